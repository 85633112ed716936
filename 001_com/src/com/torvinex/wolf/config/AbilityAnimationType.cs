/*
 * Animation kinds 0 to 17; UnsetAnimation is 10, not zero, so a default field reads as Attack
 * rather than unset.
 */
namespace com.torvinex.wolf.config
{
	public enum AbilityAnimationType
	{
		Attack = 0,
		SecondaryAttack = 1,
		Idle = 2,
		Celebrate = 3,
		Yawn = 4,
		Prey = 5,
		Talk = 6,
		Sleep = 7,
		Awake = 8,
		Travel = 9,
		UnsetAnimation = 10,
		AbilityAnimationType11 = 11,
		AbilityAnimationType12 = 12,
		AbilityAnimationType13 = 13,
		AbilityAnimationType14 = 14,
		AbilityAnimationType15 = 15,
		AbilityAnimationType16 = 16,
		AbilityAnimationType17 = 17,
	}
}
