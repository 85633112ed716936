/*
 * Wraps a VillagerConfigTO. The ratio and the two uint caps pass straight through. Four troop ids
 * and one ability id are resolved through GameConfig each time their property is read. Populate
 * replaces the transfer object without resolving anything.
 */
namespace com.torvinex.wolf.config
{
	public class VillagerConfig
	{
		protected GameConfig root;
		public VillagerConfigTO villagerConfigTO;
		
		protected VillagerConfig( GameConfig root, VillagerConfigTO villagerConfigTO )
		{
			this.root = root;
			this.villagerConfigTO = villagerConfigTO;
		}
		
		public float villagerToBuildingRatio
		{
			get { return villagerConfigTO.villagerToBuildingRatio; }
		}

		public uint maxVillagersHighLod
		{
			get { return villagerConfigTO.maxVillagersHighLod; }
		}

		public uint maxVillagersLowLod
		{
			get { return villagerConfigTO.maxVillagersLowLod; }
		}

		public TroopTemplate basicVillager
		{
			// Only a null id skips the lookup. The transfer object's default is the empty string,
			// which is passed to GetTroopById as it is. The same holds for the other troop
			// properties and for celebrateAbility with GetAbilityById.
			get { return villagerConfigTO.basicVillager == null ? null : root.GetTroopById( villagerConfigTO.basicVillager );  }
		}

		public TroopTemplate builderVillager
		{
			get { return villagerConfigTO.builderVillager == null ? null : root.GetTroopById( villagerConfigTO.builderVillager );  }
		}

		public TroopTemplate minerVillager
		{
			get { return villagerConfigTO.minerVillager == null ? null : root.GetTroopById( villagerConfigTO.minerVillager );  }
		}

		public TroopTemplate petVillager
		{
			get { return villagerConfigTO.petVillager == null ? null : root.GetTroopById( villagerConfigTO.petVillager );  }
		}

		public AbilityTemplate celebrateAbility
		{
			get { return villagerConfigTO.celebrateAbility == null ? null : root.GetAbilityById( villagerConfigTO.celebrateAbility );  }
		}

		public static VillagerConfig CreateStub( GameConfig root, VillagerConfigTO villagerConfigTO )
		{
			return new VillagerConfig( root, villagerConfigTO );
		}
		
		public void Populate( VillagerConfigTO villagerConfigTO )
		{
			this.villagerConfigTO = villagerConfigTO;
		}
	}
	
}
