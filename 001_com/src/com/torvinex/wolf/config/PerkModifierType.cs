/*
 * Perk modifier kinds 0 to 22; Unassigned is zero and is therefore the default.
 * DefensiveHpMultiplierNonAlliance is 16, separate from DefensiveHpMultiplier at 2, so code that
 * handles one value does not match the other.
 */
namespace com.torvinex.wolf.config
{
	public enum PerkModifierType
	{
		Unassigned = 0,
		OffensiveGoldBonus = 1,
		DefensiveHpMultiplier = 2,
		AllianceMemberCapAdd = 3,
		AllianceLordCapAdd = 4,
		AllianceTreasurerCapAdd = 5,
		AllianceChampionCapAdd = 6,
		AllianceDefenderCapAdd = 7,
		HarvestGoldBonus = 8,
		OffensivePlatinumBonus = 9,
		AllianceSquireCapAdd = 10,
		AllianceMaxPortalLevel = 11,
		DailyElementBonusMana = 12,
		ExtraOffensiveSquad = 13,
		ExtraDefensiveSquad = 14,
		EventCurrencyBonus = 15,
		DefensiveHpMultiplierNonAlliance = 16,
		PerkModifierType17 = 17,
		PerkModifierType18 = 18,
		PerkModifierType19 = 19,
		PerkModifierType20 = 20,
		PerkModifierType21 = 21,
		PerkModifierType22 = 22,
	}
}
