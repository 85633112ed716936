/*
 * Building kinds 0 to 22, not flags. Chargable (10) and Chargeable (14) are distinct values, and
 * ChargeableAndMithrilUpgradeable has its own value 21, not 14|18 (30).
 */
namespace com.torvinex.wolf.config
{
	public enum BuildingType
	{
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
		Chargable = 10,
		Obstacle = 11,
		TitanBattleTroop = 12,
		AlliancePortal = 13,
		Chargeable = 14,
		Tavern = 15,
		StatuePlinth = 16,
		Decoration = 17,
		MithrilUpgradeable = 18,
		RelicBuilding = 19,
		AlchemyHut = 20,
		ChargeableAndMithrilUpgradeable = 21,
		AstronomyTower = 22,
	}
}
