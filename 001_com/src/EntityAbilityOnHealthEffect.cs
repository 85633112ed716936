/*
 * Fires abilities and self effects when the host entity's health lies within a range. The check
 * runs on the tick after an attack was received, or on the first tick if checkImmediately is set.
 * Each successful trigger uses up one ammo, and the effect removes itself on the tick ammo reaches
 * zero.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityAbilityOnHealthEffect : EntityEffect
{
    private AbilityOnHealthEffect template;
    private uint ammoLeft;
    /// <summary>
    /// Set by ReceiveAttack and cleared by TryCast; it marks that health must be checked on the
    /// next tick.
    /// </summary>
    private bool invalidated;

    public EntityAbilityOnHealthEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        template = effectTemplate.abilityOnHealthEffect;
        ammoLeft = template.ammo;
        invalidated = template.checkImmediately;
        // A template ammo of 0 becomes int.MaxValue, which in practice means unlimited triggers.
        if (ammoLeft == 0)
        {
            ammoLeft = 2147483647u;
        }
    }

    public uint AmmoLeft
    {
        get { return ammoLeft; }
        set { ammoLeft = value; }
    }

    public override void Tick(float deltaTime)
    {
        base.Tick(deltaTime);
        if (invalidated)
        {
            TryCast();
            // Checked right after TryCast, so the effect removes itself on the same tick its last
            // charge is spent.
            if (ammoLeft == 0)
            {
                Remove();
            }
        }
    }

    private void TryCast()
    {
        invalidated = false;
        if (ammoLeft == 0)
        {
            return;
        }

        // percentage selects HealthRatio instead of absolute Health for the range test; a null
        // range triggers at any health.
        var health = template.percentage ? Status.HealthRatio : Status.Health;
        if (template.healthRange == null || health >= template.healthRange.min && health <= template.healthRange.max)
        {
            var effectParent = CastData.Producer;
            TileLogger.Log(this, () => "AbilityOnHealthEffect triggered: " + EffectTemplate.id + " ammoLeft=" + ammoLeft + " health=" + health + " effectParent=" + effectParent);
            if (template.abilities != null && template.abilities.Length > 0)
            {
                var castData = CastData.CloneFor(entity);
                foreach (var a in template.abilities)
                {
                    Abilities.CastCustomAbilityImmediately(a, castData);
                }
            }
            if (template.abilityToParent != null)
            {
                TileLogger.Log(this, () => "AbilityOnHealthEffect abilityToParent: " + template.abilityToParent);
                // abilityToParent is cast by this entity at the producer, and abilityFromParent is
                // cast by the producer back at this entity.
                Abilities.TryCastAbility(template.abilityToParent, new CastData(entity, effectParent, entity.CenterPosition));
            }
            if (template.abilityFromParent != null)
            {
                TileLogger.Log(this, () => "AbilityOnHealthEffect abilityFromParent: " + template.abilityFromParent);
                effectParent.Abilities.TryCastAbility(template.abilityFromParent, new CastData(effectParent, entity, effectParent.CenterPosition));
            }
            if (template.selfEffects != null && template.selfEffects.Length > 0)
            {
                foreach (var e in template.selfEffects)
                {
                    if (e != null)
                    {
                        World.EffectsCaster.SelfCast(entity, e);
                    }
                }
            }

            // A failed range check uses up no ammo.
            ammoLeft--;
        }
    }

    public override void OnRemoved()
    {
        // A check still pending when the entity is removed is run once more before the base
        // removal.
        if (invalidated && entity.IsRemoved)
        {
            TryCast();
        }
        base.OnRemoved();
    }

    public override void ReceiveAttack(AttackData attackData)
    {
        base.ReceiveAttack(attackData);
        invalidated = true;
    }
}
