/*
 * Creates status effects from effect templates and attaches them to the cast's target. Add and
 * AddAndReturnList first let the target's Effects refresh a matching effect, and only when that
 * fails are new effects built. Add also rolls the target's resistance for the template's
 * resistible type and only logs a resisted cast. AddAndReturnList skips that roll and hands back
 * the effects actually attached. AddEffects gives every effect from one call the same stack group
 * number, taken from a counter on this component, and builds one effect for each non-null section
 * of the template whose extra check passes.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EffectsFactory : TileWorldComponent
{
    public readonly HashSet<int> TempStackGroupScan = new HashSet<int>();
    /// <summary>
    /// Stack group counter; each AddEffects call takes the current value and then increments it, so
    /// the first call gets 0.
    /// </summary>
    public int nextStackGroup;

    /// <summary>
    /// Casts a template from an entity onto itself at its center position; a given modifier
    /// replaces the CastData's Modifier, otherwise the one set by the CastData constructor stays.
    /// </summary>
    public int SelfCast(TileEntity entity, EffectTemplate effTemplate, CastModifier castModifier = null)
    {
        var castData = new CastData(entity, entity, entity.CenterPosition);
        if (castModifier != null)
        {
            castData.Modifier = castModifier;
        }
        return Add(castData, effTemplate);
    }

    public int Add(CastData castData, EffectTemplate effTemplate)
    {
        var stackGroup = 0;
        // A null template adds nothing. When TryRefresh succeeds, the existing effect was renewed
        // instead and no resistance roll is made.
        if (effTemplate != null && !castData.Target.Effects.TryRefresh(effTemplate, castData))
        {
            var resistance = castData.Target.Effects.GetResistance(effTemplate.resistibleType);
            // When the resistance roll succeeds nothing is attached; a log entry is the only
            // result. The message is passed as a lambda, so formatting is left to the logger.
            if (World.Random.Chance(resistance))
            {
                TileLogger.Log(castData.Target, () => string.Format("Apply effect '{0}' was resisted due to resistance {1} = {2}", effTemplate.id, effTemplate.resistibleType, resistance));
            }
            else
            {
                AddEffects(castData, effTemplate);
            }
        }
        return stackGroup;
    }
    
    /// <summary>
    /// Unlike Add, no resistance roll is made. The returned list holds only effects the target's
    /// Effects accepted, and it is empty when the template is null or was refreshed.
    /// </summary>
    public List<EntityEffect> AddAndReturnList(CastData castData, EffectTemplate effTemplate)
    {
        var stackGroup = new List<EntityEffect>();
        if (effTemplate != null && !castData.Target.Effects.TryRefresh(effTemplate, castData))
        {
            AddEffects(castData, effTemplate, stackGroup);
        }
        return stackGroup;
    }

    /// <summary>
    /// Stack group and cast data are set before AddEffect, so the effect carries them when the
    /// target takes it. Effects that AddEffect rejects are not put in output.
    /// </summary>
    private void ApplyEffect(EntityEffect effect, int stackGroup, CastData castData, List<EntityEffect> output)
    {
        effect.StackGroup = stackGroup;
        effect.CastData = castData;
        if (castData.Target.Effects.AddEffect(effect))
        {
            if (output != null)
            {
                output.Add(effect);
            }
        }
    }

    private void AddEffects(CastData castData, EffectTemplate effTemplate, List<EntityEffect> output = null)
    {
        // Post-increment: this call uses the current value and the next call gets one more, so 5
        // here leaves nextStackGroup at 6. The number is used up even if no effect ends up
        // attached.
        var stackGroup = nextStackGroup++;
        // Each section of the template is checked separately, so one template can attach several
        // effects of different kinds under one stack group, in the order written here.
        if (effTemplate.tickingEffect != null && EntityTickerEffect.CanApply(effTemplate.tickingEffect, castData))
        {
            ApplyEffect(new EntityTickerEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.stunEffect != null && EntityStunEffect.CanApply(castData))
        {
            ApplyEffect(new EntityStunEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.speedEffect != null && EntitySpeedEffect.CanApply(castData))
        {
            // The speed effect is the only one built with the cast's TitanGearModifier.
            ApplyEffect(new EntitySpeedEffect(effTemplate, castData.TitanGearModifier), stackGroup, castData, output);
        }
        if (effTemplate.resistEffect != null)
        {
            ApplyEffect(new EntityResistEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.dmgProductionModifier != null)
        {
            // Production and receiving damage modifiers become two separate effects, each with the
            // other side passed as null.
            ApplyEffect(new EntityDmgModifierEffect(effTemplate, effTemplate.dmgProductionModifier, null), stackGroup, castData, output);
        }
        if (effTemplate.dmgReceivingModifier != null)
        {
            ApplyEffect(new EntityDmgModifierEffect(effTemplate, null, effTemplate.dmgReceivingModifier), stackGroup, castData, output);
        }
        if (effTemplate.areaEffect != null && EntityAreaEffect.CanApply(effTemplate.areaEffect, castData))
        {
            ApplyEffect(new EntityAreaEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.effectByTag != null)
        {
            ApplyEffect(new EntityEffectByTagEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.switchOwnerEffect != null && SwitchOwnerEffect.CanApply(castData))
        {
            ApplyEffect(new SwitchOwnerEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.preferenceEffect != null && EntityPreferenceEffect.CanApply(castData))
        {
            ApplyEffect(new EntityPreferenceEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.abilityOnDestroyEffect != null)
        {
            ApplyEffect(new EntityAbilityOnDestroyEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.elementalEffect != null)
        {
            ApplyEffect(new EntityElementalEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.timedAbilityEffect != null)
        {
            ApplyEffect(new EntityTimedAbilityEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.abilityOnHealthEffect != null)
        {
            ApplyEffect(new EntityAbilityOnHealthEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.modifyTagEffect != null)
        {
            ApplyEffect(new EntityModifyTagEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.reflectDmgEffect != null)
        {
            ApplyEffect(new EntityReflectDmgEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.sleepingGuardEffect != null)
        {
            ApplyEffect(new EntitySleepingGuardEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.disruptEffect != null)
        {
            ApplyEffect(new EntityDisruptionEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.bombRunnerEffect != null)
        {
            ApplyEffect(new FlyingBomberEffect(effTemplate), stackGroup, castData, output);
        }
        // bonusHealth, minHealth and averageHealth are only applied to targets whose MaxHealth is
        // positive.
        if (effTemplate.bonusHealth != null && castData.Target.Status.MaxHealth > 0)
        {
            ApplyEffect(new EntityBonusHealthEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.absorbSpellCast != null)
        {
            ApplyEffect(new EntityAbsorbSpellCastEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.absorbSpellBoost != null)
        {
            ApplyEffect(new EntityAbsorbSpellBoostEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.timeReverser != null)
        {
            ApplyEffect(new EntityTimeReverserEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.minHealth != null && castData.Target.Status.MaxHealth > 0)
        {
            ApplyEffect(new EntityMinHealthEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.averageHealth != null && castData.Target.Status.MaxHealth > 0)
        {
            ApplyEffect(new EntityAverageHealthEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.rangeModifierEffect != null)
        {
            ApplyEffect(new EntityRangeModifierEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.swapPositionEffect != null)
        {
            ApplyEffect(new EntitySwapPositionEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.abilityOnEndEffect != null)
        {
            ApplyEffect(new EntityAbilityOnEndEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.confuseTargetEffect != null)
        {
            ApplyEffect(new EntityConfuseTargetEffect(effTemplate), stackGroup, castData, output);
        }
        if (effTemplate.rangedTargetingEffect != null)
        {
            ApplyEffect(new EntityRangedTargetingEffect(effTemplate), stackGroup, castData, output);
        }
    }
}
