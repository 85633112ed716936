/// <summary>
/// Troop tag string constants, compiled into each referencing assembly.
/// </summary>
public static class TroopTags
{
	public const string DeployAnywhere = "deployAnywhere";
	public const string Villager = "villager";
}
