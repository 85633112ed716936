/*
 * Target kinds; Enemy is zero and is therefore the default.
 */
namespace com.torvinex.wolf.config
{
	public enum AbilityTargets
	{
		Enemy = 0,
		Friendly = 1,
		Self = 2,
		Damaged = 3,
		AbilityTargetsUnused4 = 4,
		AbilityTargetsUnused5 = 5,
	}
}
