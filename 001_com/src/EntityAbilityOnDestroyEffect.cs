/*
 * Casts a list of abilities when the entity it sits on is removed while dead, and adjusts the mana
 * that entity produces. On removal, unless invalidated, it builds cast data either from the
 * original caster or as a self cast. It then casts each ability at once, or after its cast time
 * through a task started on the producer's owner.
 */
using System.Collections;
using com.torvinex.wolf.config;

public class EntityAbilityOnDestroyEffect : EntityEffect
{
    private AbilityOnDestroyEffect eff;

    public EntityAbilityOnDestroyEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        if (effectTemplate != null)
        {
            eff = effectTemplate.abilityOnDestroyEffect;
        }
    }

    public override void OnRemoved()
    {
        if (!invalidated && eff != null && entity.Status.Dead)
        {
            // useOriginalCaster only takes effect when CastData is set; otherwise the entity casts
            // on itself.
            var castData = eff.useOriginalCaster && CastData != null ? CastData.CloneFor(entity) : CastData.CreateSelfCast(entity);
            foreach (var t in eff.abilities)
            {
                var data = castData;
                if (TitanGear.ComplicatedSpellFixEnabled())
                {
                    // With the feature enabled, the shared castData's TitanGear modifier is
                    // cleared before each ability gets its own modified copy.
                    castData.TitanGearModifier = null;
                    data = TitanGearEffectModifier.AddTitanGearModifiers(t, castData);
                }
                if (t.castTime > 0)
                {
                    data.Producer.Owner.StartTask(CastAfterCastTime(t, data));
                }
                else
                {
                    Abilities.CastCustomAbilityImmediately(t, data);
                }
            }
        }
        base.OnRemoved();
    }

    private IEnumerator CastAfterCastTime(AbilityTemplate a, CastData castData)
    {
        yield return a.castTime;
        Abilities.CastCustomAbilityImmediately(a, castData);
    }

    /// <summary>
    /// Adds bonusManaOnDestruction, negated when isNegative, only for buildings whose template mana
    /// is positive. For example, current 10 with a bonus of 3 marked negative gives 7; the int cast
    /// drops any fraction.
    /// </summary>
    public override int GetManaProduced(int current)
    {
        var mana = current;
        var bonusMana = 0;
        if (eff.bonusManaOnDestruction > 0)
        {
            bonusMana = (int)eff.bonusManaOnDestruction;
            if (eff.isNegative)
            {
                bonusMana = bonusMana * -1;
            }
        }
        if (bonusMana != 0)
        {
            var templateAsBuilding = entity.TemplateAsBuilding;
            if (templateAsBuilding != null && templateAsBuilding.mana > 0)
            {
                mana = mana + bonusMana;
            }
        }
        return mana;
    }
}
