/// <summary>
/// Titan tag string constants; BlocksSpellTowerStealing's value is "noSpellTowerSteal".
/// </summary>
public static class TitanTags
{
	public const string Hidden = "hidden";
	public const string BlocksSpellTowerStealing = "noSpellTowerSteal";
}
