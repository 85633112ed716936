/*
 * Ability tag values numbered from 1, so a zeroed enum field matches no named member; 6 to 9 are
 * spares.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum AbilityTag
	{
		Primary = 1,
		SpawnAnyDir = 2,
		SpawnOnTarget = 3,
		PreferenceOnly = 4,
		ManualCast = 5,
		AbilityTagUnused6 = 6,
		AbilityTagUnused7 = 7,
		AbilityTagUnused8 = 8,
		AbilityTagUnused9 = 9
	}
}
