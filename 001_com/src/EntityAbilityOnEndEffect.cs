/*
 * When removed, however the entity ended, casts the configured abilities and then self-casts the
 * configured effects, using either the original caster's cast data or a self cast.
 */
using System.Collections;
using com.torvinex.wolf.config;

public class EntityAbilityOnEndEffect : EntityEffect
{
    private AbilityOnEndEffect eff;

    public EntityAbilityOnEndEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        if (effectTemplate != null)
        {
            eff = effectTemplate.abilityOnEndEffect;
        }
    }

    public override void OnRemoved()
    {
        if (eff != null)
        {
            var castData = eff.useOriginalCaster && CastData != null ? CastData.CloneFor(entity) : CastData.CreateSelfCast(entity);
            foreach (var t in eff.abilities)
            {
                if (t.castTime > 0)
                {
                    // Abilities with a positive cast time run as a task on the producer's owner;
                    // the task yields the cast time before casting.
                    castData.Producer.Owner.StartTask(CastAfterCastTime(t, castData));
                }
                else
                {
                    Abilities.CastCustomAbilityImmediately(t, castData);
                }
            }

            foreach (var t in eff.selfEffects)
            {
                if (t != null)
                {
                    // Self effects are cast on this entity and reuse the cast data's modifier.
                    World.EffectsCaster.SelfCast(entity, t, castData.Modifier);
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
}
