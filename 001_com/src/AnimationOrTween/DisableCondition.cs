/*
 * Uses the same -1, 0 and 1 signs as Direction, with 0 meaning never disable.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
