/*
 * Wraps a VillagerPathNodeTO. Position, facing, flags and the numeric settings pass straight
 * through. Populate turns the node's link ids into VillagerPathNode objects and its ability ids
 * into AbilityTemplate objects through GameConfig, building both arrays afresh on each call.
 */
namespace com.torvinex.wolf.config
{
	public class VillagerPathNode
	{
		protected GameConfig root;
		public VillagerPathNodeTO villagerPathNodeTO;
		public VillagerPathNode[] links;
		public AbilityTemplate[] abilities;
		
		protected VillagerPathNode( GameConfig root, VillagerPathNodeTO villagerPathNodeTO )
		{
			this.root = root;
			this.villagerPathNodeTO = villagerPathNodeTO;
		}
		
		public string id
		{
			get { return villagerPathNodeTO.id; }
		}

		public float x
		{
			get { return villagerPathNodeTO.x; }
		}

		public float y
		{
			get { return villagerPathNodeTO.y; }
		}

		public float z
		{
			get { return villagerPathNodeTO.z; }
		}

		public float facing
		{
			get { return villagerPathNodeTO.facing; }
		}

		public bool entry
		{
			get { return villagerPathNodeTO.entry; }
		}

		public bool returnable
		{
			get { return villagerPathNodeTO.returnable; }
		}

		public float posRange
		{
			get { return villagerPathNodeTO.posRange; }
		}

		public float abilityChance
		{
			get { return villagerPathNodeTO.abilityChance; }
		}

		public int priorityPaths
		{
			get { return villagerPathNodeTO.priorityPaths; }
		}

		public static VillagerPathNode CreateStub( GameConfig root, VillagerPathNodeTO villagerPathNodeTO )
		{
			return new VillagerPathNode( root, villagerPathNodeTO );
		}
		
		public void Populate( VillagerPathNodeTO villagerPathNodeTO )
		{
			this.villagerPathNodeTO = villagerPathNodeTO;
// Each link id is looked up in order, so links ["a", "b"] give a two-element array whose slots
// hold root's results for "a" and then "b". A null list leaves the previous array in place, and an
// empty one gives a zero-length array.
string[] arrayLinks = villagerPathNodeTO.links; if ( arrayLinks != null ) { int n = arrayLinks.Length; links = new VillagerPathNode[n]; for ( int i = 0; i < n; i++ ) links[i] = root.GetVillagerPathById( arrayLinks[i] ); }
// Abilities are resolved the same way through GetAbilityById, one slot per id in order. A null
// list leaves the earlier array untouched.
string[] arrayAbilities = villagerPathNodeTO.abilities; if ( arrayAbilities != null ) { int n = arrayAbilities.Length; abilities = new AbilityTemplate[n]; for ( int i = 0; i < n; i++ ) abilities[i] = root.GetAbilityById( arrayAbilities[i] ); }
		}
	}
	
}
