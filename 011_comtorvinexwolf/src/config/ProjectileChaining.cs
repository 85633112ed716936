/*
 * Wraps a ProjectileChainingTO, reading chainCount straight from the record and exposing branching
 * as an IntRange that Populate builds.
 */
namespace com.torvinex.wolf.config
{
	public class ProjectileChaining
	{
		protected GameConfig root;
		public ProjectileChainingTO projectileChainingTO;
		
		protected ProjectileChaining(GameConfig root, ProjectileChainingTO projectileChainingTO)
		{
			this.root = root;
			this.projectileChainingTO = projectileChainingTO;
		}
		
		public uint chainCount { get { return projectileChainingTO.chainCount; } }
		
		private IntRange _branching;
		public IntRange branching { get { return _branching; } }
		
		public static ProjectileChaining CreateStub(GameConfig root, ProjectileChainingTO projectileChainingTO)
		{
			return new ProjectileChaining(root, projectileChainingTO);
		}
		
		public void Populate(ProjectileChainingTO projectileChainingTO)
		{
			this.projectileChainingTO = projectileChainingTO;
			
			// Build, then fill: CreateStub only wraps the range record, and the Populate call
			// below copies its data in. A null branching builds no new range, so on a first
			// Populate branching stays null.
			if (projectileChainingTO.branching != null) _branching = IntRange.CreateStub(root, projectileChainingTO.branching);
			
			if (_branching != null) _branching.Populate(projectileChainingTO.branching);
		}
	}
}
