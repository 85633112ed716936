/*
 * Multiplies the entity's ability range while attached and divides the same factor back out on
 * removal, so stacked effects of this kind can be removed in any order.
 */
using com.torvinex.wolf.config;

public class EntityRangeModifierEffect : EntityEffect
{
	RangeModifierEffect rangeModifierEffect;

	public EntityRangeModifierEffect( EffectTemplate effectTemplate ) : base( effectTemplate )
	{
		this.rangeModifierEffect = effectTemplate.rangeModifierEffect;
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );

		// A zero multiplyValue is skipped on both sides, since the later division by it would give
		// infinity.
		if( this.rangeModifierEffect != null && this.rangeModifierEffect.multiplyValue != 0f )
		{
			this.Abilities.RangeMultiplier *= this.rangeModifierEffect.multiplyValue;
		}
	}

	public override void OnRemoved()
	{
		base.OnRemoved();

		if( this.rangeModifierEffect != null && this.rangeModifierEffect.multiplyValue != 0f )
		{
			this.Abilities.RangeMultiplier /= this.rangeModifierEffect.multiplyValue;
		}
	}

	public static bool CanApply( CastData castData )
	{
		var ability = castData.Target.Abilities.PrimaryAbility;

		// Only targets whose primary ability spawns at least one projectile qualify.
		return ability != null && ability.spawnProjectiles != null && ability.spawnProjectiles.Length > 0;
	}
}
