/*
 * Modifier direction; DamageOnly is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum DamageModifierDirection
	{
		DamageOnly = 0,
		HealOnly = 1,
		DamageOrHeal = 2,
		DamageModifierDirectionUnused3 = 3,
		DamageModifierDirectionUnused4 = 4,
	}
}
