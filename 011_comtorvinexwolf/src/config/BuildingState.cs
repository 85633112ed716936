/*
 * Wraps a BuildingStateTO with no derived values: CreateStub stores the root config and the data,
 * and Populate only replaces the data.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingState
	{
		protected GameConfig root;

		public BuildingStateTO buildingStateTO;

		protected BuildingState(GameConfig root, BuildingStateTO buildingStateTO)
		{
			this.root = root;
			this.buildingStateTO = buildingStateTO;
		}

		public static BuildingState CreateStub(GameConfig root, BuildingStateTO buildingStateTO)
		{
			return new BuildingState(root, buildingStateTO);
		}

		public void Populate(BuildingStateTO buildingStateTO)
		{
			this.buildingStateTO = buildingStateTO;
		}

	}
}
