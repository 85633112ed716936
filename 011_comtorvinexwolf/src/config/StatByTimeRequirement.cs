/*
 * Requirement variant filled from the StatByTimeRequirement sub-message: it exposes min, days and
 * max as raw integers and resolves stat to a PlayerStat through root on each read. This class only
 * stores the numbers; it compares nothing.
 */
namespace com.torvinex.wolf.config
{
		public class StatByTimeRequirement :RequirementTemplate
		{
	
		public StatByTimeRequirementTO statByTimeRequirementTO;
		protected	StatByTimeRequirement (GameConfig root,RequirementTemplateTO _base) : base (root,_base)
		{
		}
		public int min
		{
			get
			{
				// Reads from the typed TO, which stays null and makes this throw if the
				// sub-message was absent.
				return statByTimeRequirementTO.min;
			}
		}
		public int days
		{
			get
			{
				return statByTimeRequirementTO.days;
			}
		}
		public int max
		{
			get
			{
				return statByTimeRequirementTO.max;
			}
		}
		public PlayerStat stat
		{
			get
			{
				return statByTimeRequirementTO.stat == null ? null : root.GetPlayerStatById (statByTimeRequirementTO.stat);
			}
		}
		public static StatByTimeRequirement CreateStub (GameConfig root,RequirementTemplateTO _base)
		{
			return  new StatByTimeRequirement (root,_base);
		}
		public override void Populate (RequirementTemplateTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.StatByTimeRequirement != null) this.Populate (_base.StatByTimeRequirement);
		}
		public void Populate (StatByTimeRequirementTO statByTimeRequirementTO)
		{
			this.statByTimeRequirementTO = statByTimeRequirementTO;
		}
	}
}
