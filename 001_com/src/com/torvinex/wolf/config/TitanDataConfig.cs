/*
 * Enums for titan trials, visibility, elements and gear effect modifiers. Each is numbered
 * implicitly from 0 in declaration order.
 */
namespace com.torvinex.wolf.config
{
	public enum TitanTrialType {
		TTTUnknown,
		TTTWin,
		TTTLevel,
		TTTMastery,
		TTTRarity
	}

	public enum TitanVisibilityType
	{
		Visible,
		HiddenInCarousel,
		TimeLimited,
		DebugOnly,
		TitanVisibilityUnused2,
		TitanVisibilityUnused3,
		TitanVisibilityUnused4,
		TitanVisibilityUnused5,
	}

}
namespace com.torvinex.wolf.config
{

	/// <summary>
	/// The implicit values run from TitanElementFire 0 to TitanElementChaos 7, then from
	/// GriffinCoreFire 8 to GriffinCoreWildcard 14, with Unused at 15.
	/// </summary>
	public enum TitanElementType {
		TitanElementFire,
		TitanElementIce,
		TitanElementLightning,
		TitanElementNature,
		TitanElementDeath,
		TitanElementWildcard,
		TitanElementPrism,
		TitanElementChaos,
		GriffinCoreFire,
		GriffinCoreIce,
		GriffinCoreLightning,
		GriffinCoreNature,
		GriffinCoreDeath,
		GriffinCoreChaos,
		GriffinCoreWildcard,
		Unused
	}

	/// <summary>
	/// AbilityWalkSpeed is 5 and AbilityCastSpeed is 6, following the members at 3 and 4.
	/// </summary>
	public enum TitanGearEffectModifierType {
		EffectTickingEffectDamage,
		AbilityDamage,
		EffectDamageProductionModifier,
		TitanGearEffectModifierTypeUnused3,
		TitanGearEffectModifierTypeUnused4,
		AbilityWalkSpeed,
		AbilityCastSpeed,
	}

}
