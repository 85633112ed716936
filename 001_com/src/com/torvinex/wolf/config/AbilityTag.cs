/*
 * Tags numbered from 1; a default field holds 0, which names no tag.
 */
namespace com.torvinex.wolf.config
{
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
		AbilityTagUnused9 = 9,
	}
}
