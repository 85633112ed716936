namespace com.torvinex.wolf.config {
	/// <summary>
	/// BuildingType enum together with the BuildingUpgradeGroup enum define the available building types.
	/// The following is the hierarchy of building types:
	/// BuildingUpgradeGroup
	/// |
	/// |__BuildingType
	///      |
	///      |__BuildingBaseType
	///           |
	///           |__BuildingSpecificType
	/// </summary>
	/// <remarks>
	/// When adding a new type it should be added where <i><b>it makes a difference for the determined upgrade path</b></i>. 
	/// Here are the possible candidates for additional types:
	/// <list type="bullet">
	/// 	<item>BuildingType: building upgrade paths can be separate</item>
	/// 	<item>BuildingBaseType: building upgrade paths can be separeted and specific upgrade paths can be unlocked seperately (visual/stat change)</item>
	/// 	<item>BuildingSpecificType: building upgrade paths can be figured out just based on this. Example: "ug_castle"</item>
	/// </list>
	/// </remarks>
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum BuildingType
	{

		/// <summary>
		/// Numbers are serialized; rename unused slots 16 and 17 when adding.
		/// </summary>
		UndefinedBuildingType = 0,
		Default = 1,
		Production = 2,
		Storage = 3,
		Titan = 4,
		TroopUnlock = 5,
		TroopUpgrade = 6,
		TroopPortal = 7,
		TitanDefence = 8,
		Castle = 9,
		/// <summary>
		/// Chargable and Chargeable are distinct values 10 and 14; neither may be renumbered.
		/// </summary>
		Chargable = 10,
		Obstacle = 11,
		TitanBattleTroop = 12,
		AlliancePortal = 13,
		/// <summary>
		/// Separate value from Chargable above despite the similar name.
		/// </summary>
		Chargeable = 14,
		Tavern = 15,
		BuildingTypeUnusedType16 = 16,
		BuildingTypeUnusedType17 = 17
	}
}
