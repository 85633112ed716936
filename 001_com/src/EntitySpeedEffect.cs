/*
 * Multiplies walk and cast speed by template values, adjusted by titan gear bonuses, while
 * attached, and divides the same factors back out on removal. ApplyToEntityStatSetting applies the
 * same factors to stat settings. Both helpers recompute the factor from speedEffect and
 * titanGearModifier on every call, so removal divides by the applied value as long as those inputs
 * are unchanged.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class EntitySpeedEffect : EntityEffect
{
	private SpeedEffect speedEffect;
	private TitanGearEffectModifier titanGearModifier;

	public EntitySpeedEffect( EffectTemplate effectTemplate, TitanGearEffectModifier titanGearEffectModifier ) : base( effectTemplate )
	{
		this.speedEffect = effectTemplate.speedEffect;
		this.titanGearModifier = titanGearEffectModifier;
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );

		if( this.speedEffect != null )
		{
			// A zero multiplier is skipped both here and on removal, which avoids dividing by
			// zero.
			if( this.speedEffect.walkSpeedMulti != 0f )
			{
				this.Navigation.WalkSpeedMultiplier *= CalculateWalkModifierWithBonus();
			}
			if( this.speedEffect.castSpeedMulti != 0f )
			{
				this.Abilities.CastSpeedMultiplier *= CalculateCastModifierWithBonus();
			}
		}
	}

	public override void OnRemoved()
	{
		base.OnRemoved();

		if( this.speedEffect != null )
		{
			if( this.speedEffect.walkSpeedMulti != 0f )
			{
				this.Navigation.WalkSpeedMultiplier /= CalculateWalkModifierWithBonus();
			}
			if( this.speedEffect.castSpeedMulti != 0f )
			{
				this.Abilities.CastSpeedMultiplier /= CalculateCastModifierWithBonus();
			}
		}
	}

	public static bool CanApply( CastData castData )
	{
		return castData.Target.Abilities.HasAbilities;
	}

	public override void ApplyToEntityStatSetting( EntityStatSettings settings )
	{
		base.ApplyToEntityStatSetting( settings );
		if( this.speedEffect.castSpeedMulti != 0f )
		{
			settings.EffCastSpeedMulti *= CalculateCastModifierWithBonus();
		}
		if( this.speedEffect.walkSpeedMulti != 0f )
		{
			settings.EffWalkSpeedMulti *= CalculateWalkModifierWithBonus();
		}
	}

	private float CalculateWalkModifierWithBonus()
	{
		var walkSpeedModifier = speedEffect.walkSpeedMulti;
		if( this.titanGearModifier != null 
			&& this.titanGearModifier.WalkSpeedPercentModifier != 1f)
		{
			// The gear scales only the part of the multiplier above or below 1. For example,
			// walkSpeedMulti 1.2 with gear 1.5 adds 0.2 * 0.5 = 0.1 and gives 1.3. A slow of 0.8
			// with the same gear adds -0.1 and gives 0.7, so the gear deepens slows too.
			var originalBonus = ( speedEffect.walkSpeedMulti - 1f ) * ( this.titanGearModifier.WalkSpeedPercentModifier - 1f );
			walkSpeedModifier += originalBonus;
		}

		return walkSpeedModifier;
	}

	private float CalculateCastModifierWithBonus()
	{
		var castSpeedModifier = speedEffect.castSpeedMulti;
		if( this.titanGearModifier != null
			&& this.titanGearModifier.CastSpeedPercentModifier != 1f )
		{
			var originalBonus = ( speedEffect.castSpeedMulti - 1f ) * ( this.titanGearModifier.CastSpeedPercentModifier - 1f );
			castSpeedModifier += originalBonus;
		}
		return castSpeedModifier;
	}
}
