/*
 * Animation kinds an ability can play, numbered from zero; entries 11 to 17 are generically named
 * spare slots.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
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
		/// <summary>
		/// UnsetAnimation is 10, not 0, so a zeroed or unset field reads as Attack.
		/// </summary>
		UnsetAnimation = 10,
		AbilityAnimationType11 = 11,
		AbilityAnimationType12 = 12,
		AbilityAnimationType13 = 13,
		AbilityAnimationType14 = 14,
		AbilityAnimationType15 = 15,
		AbilityAnimationType16 = 16,
		AbilityAnimationType17 = 17
	}
}
