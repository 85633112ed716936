/*
 * Event value pairing a BuildingListEntry with a TileEntity, both set once by the constructor and
 * exposed only through read-only properties.
 */
namespace Crafting {

	public struct OnBuildingSelected {
		public OnBuildingSelected(BuildingListEntry buildingEntry, TileEntity building) {
			this.buildingEntry = buildingEntry;
			this.building = building;
		}

		public BuildingListEntry BuildingEntry{
			get {return buildingEntry;}
		}

		public TileEntity Building{
			get {return building;}
		}

		private BuildingListEntry buildingEntry;
		private TileEntity building;
	}

}
