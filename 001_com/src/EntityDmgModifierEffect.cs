/*
 * Rewrites the damage of attacks the holder produces or receives, using separate production and
 * receiving modifiers. ShouldApplyModification decides whether a modifier acts: it checks for a
 * null modifier, the re-entrancy lock and the optional first-attack-per-template rule.
 * DoModification then filters by heal/damage direction, damage type and tags, and changes
 * attackData.Damage additively or multiplicatively with cast and TitanGear multipliers. It can
 * also attach life steal, cast trigger abilities and add effects. The lock stays set across those
 * casts, so attacks they cause are not modified again by this effect.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityDmgModifierEffect : EntityEffect
{
    /// <summary>
    /// Templates, not entities, are recorded, so two entities of the same template count as one for
    /// the first-attack rule; entries are added on every check, duplicates included.
    /// </summary>
    private readonly List<EntityTemplate> attackedBy = new List<EntityTemplate>();
    private readonly List<EntityTemplate> attacked = new List<EntityTemplate>();
    private DamageModifierEffect ProductionModifier;
    private DamageModifierEffect ReceivingModifier;
    /// <summary>
    /// Set from the moment the damage is written until the end of DoModification;
    /// ShouldApplyModification returns false while it is set.
    /// </summary>
    private bool locked;

    public EntityDmgModifierEffect(EffectTemplate effectTemplate, DamageModifierEffect productionModifier, DamageModifierEffect receivingModifier) : base(effectTemplate)
    {
        ProductionModifier = productionModifier;
        ReceivingModifier = receivingModifier;
    }

    /// <summary>
    /// The production side checks against the target and matches tags on the target; the base call
    /// marks FirstAttackProduced for stopAfterAttack.
    /// </summary>
    public override void ProduceAttack(AttackData attackData)
    {
        bool applyModification = ShouldApplyModification(ProductionModifier, attacked, attackData.Target);
        DoModification(ProductionModifier, attackData, true, applyModification);

        base.ProduceAttack(attackData);
    }

    /// <summary>
    /// The receiving side checks against earlier attackers and matches tags on the attacker.
    /// </summary>
    public override void ReceiveAttack(AttackData attackData)
    {
        bool applyModification = ShouldApplyModification(ReceivingModifier, attackedBy, attackData.Attacker);
        DoModification(ReceivingModifier, attackData, false, applyModification);
    }

    private bool ShouldApplyModification(DamageModifierEffect modifier, List<EntityTemplate> previousAttacks, TileEntity currentAttack)
    {
        if (modifier == null || locked)
        {
            return false;
        }

        if (!modifier.firstAttackOnEachEntityBonus)
        {
            return true;
        }

        // The template is recorded even when already present, and the result reports whether it
        // was new.
        var value = !previousAttacks.Contains(currentAttack.Template);
        previousAttacks.Add(currentAttack.Template);
        return value;
    }

    private void DoModification(DamageModifierEffect modifier, AttackData attackData, bool targetTags, bool applyModification)
    {
        if (!applyModification) { return; }

        // Damage of zero or more counts as damage and negative damage as healing; HealOnly skips
        // damage, DamageOnly skips heals.
        if (attackData.Damage >= 0)
        {
            if (modifier.direction == DamageModifierDirection.HealOnly)
            {
                return;
            }
        }
        else
        {
            if (modifier.direction == DamageModifierDirection.DamageOnly)
            {
                return;
            }
        }

        if (!MatchesDamageType(modifier, attackData))
        {
            return;
        }

        if (!MatchesTargetType(modifier, attackData, targetTags))
        {
            return;
        }

        float modDamage;

        if (modifier.additive == true)
        {
            float additiveValue = modifier.value;
            float baseDamage = attackData.Damage;

            // Additive amounts are scaled through a fresh CastData. Its source is the original
            // producer when known, otherwise the holder, and it carries the cast's Modifier.
            var source = (this.CastData != null && this.CastData.Producer != null) ? this.CastData.Producer : entity;
            CastData castData = new CastData(source, entity, entity.CenterPosition);

            if (this.CastData != null)
            {
                castData.Modifier = this.CastData.Modifier;
            }

            // With the flag on, the value is multiplied by damageMultiplier and then by the gear
            // value, e.g. 10 × 1.5 × 1.2 = 18. Otherwise AddCastDataTitanGearMultiplier adds the
            // gear percent onto damageMultiplier first.
            if (Config.Shared.globals.gearWithSpellDamageProdutionMultiplyAdditiveByGear)
            {
                additiveValue *= castData.Modifier.damageMultiplier;
                if (this.CastData != null && this.CastData.TitanGearModifier != null)
                {
                    float gearModifier = this.CastData.TitanGearModifier.GetDamageProductionPercentModifierForEffect(EffectTemplate);
                    additiveValue *= gearModifier;
                    attackData.TitanGearMultiplierUsed = gearModifier;
                }
            }
            else
            {
                float multiplier = AddCastDataTitanGearMultiplier(this.CastData, castData.Modifier.damageMultiplier);
                additiveValue *= multiplier;
            }

            modDamage = baseDamage + additiveValue;

            // Keeps the additive result from crossing zero: with positive RawDamage, 5 plus -8
            // gives 0 rather than -3; for healing the result is capped at 0 from above.
            if (attackData.RawDamage > 0)
            {
                modDamage = Mathf.Max(0, modDamage);
            }
            else
            {
                modDamage = Mathf.Min(0, modDamage);
            }
        }
        else
        {
            // Multiplicative case: damage is multiplied by the modifier value, possibly adjusted
            // by gear; TitanGearMultiplierUsed is recorded only when gear changed the multiplier.
            float modifierMultiplier = AddOrMultiplyCastDataTitanGearMultiplier(this.CastData, modifier.value);
            modDamage = attackData.Damage * modifierMultiplier;
            // Like the additive branch, this checks CastData for null, so
            // multiplicative modifiers work without a cast.
            if (this.CastData != null && this.CastData.TitanGearModifier != null)
            {
                if (modifierMultiplier != modifier.value)
                {
                    attackData.TitanGearMultiplierUsed = modifierMultiplier;
                }
            }
        }

        attackData.Damage = modDamage;
        locked = true;

        // Life steal waits until the target has received the attack, then heals the holder by the
        // final damage times lifeSteal, capped at max health; e.g. 40 × 0.25 heals 10. It is not
        // attached when the holder is the target.
        if (modifier.lifeSteal != 0 && attackData.Target != entity)
        {
            attackData.ReceivedOnTargetListner = () =>
            {
                if (attackData.Damage > 0)
                {
                    float steal = attackData.Damage * modifier.lifeSteal;
                    TileLogger.Log(this, delegate { return string.Format("Life stolen: {0} from {1}", steal.ToString("0.00"), attackData.Target); });
                    Status.SetHealth(Mathf.Min(Status.MaxHealth, Status.Health + steal));
                }
            };
        }

        if (modifier.triggerAbilities.Length > 0)
        {
            // Trigger abilities fire for direct attacks, and for inherited attacks only when the
            // attacker is a projectile; they are cast from the attacker onto the target's centre.
            if (!attackData.Inherited || attackData.Attacker.Template is ProjectileTemplate)
            {
                CastData cd = new CastData(attackData.Attacker, attackData.Target, attackData.Target.CenterPosition);

                if (CastData != null)
                {
                    cd.Modifier = CastData.Modifier;
                }

                foreach (AbilityTemplate a in modifier.triggerAbilities)
                {
                    Caster.Cast(a, cd);
                }
            }
        }

        // Apply effect.
        if (MatchesDamageType(modifier, attackData) && MatchesTargetType(modifier, attackData, targetTags) && modifier.applyEffects != null && modifier.applyEffects.Length > 0)
        {
            CastData cd = new CastData(attackData.Attacker, attackData.Target, attackData.Target.CenterPosition);
            if (CastData != null)
            {
                cd.Modifier = CastData.Modifier;
            }
            foreach (EffectTemplate effect in modifier.applyEffects)
            {
                EffectsCaster.Add(cd, effect);
            }
        }

        locked = false;
    }

    /// <summary>
    /// Config chooses between multiplying and adding the gear percent. startMultiplier comes back
    /// unchanged when there is no gear or the TitanGear helper returns null.
    /// </summary>
    float AddOrMultiplyCastDataTitanGearMultiplier(CastData castData, float startMultiplier)
    {
        if (castData != null && castData.TitanGearModifier != null)
        {
            float? originalResult;

            if (Config.Shared.globals.gearUsesPercentageOfSpellDamageProductionRatherThanAdding == true)
            {
                float gearModifier = castData.TitanGearModifier.GetDamageProductionPercentModifierForEffect(EffectTemplate);
                originalResult = TitanGear.MultiplyPercentage(startMultiplier, gearModifier);
            }
            else
            {
                originalResult = AddCastDataTitanGearMultiplier(castData, startMultiplier);
            }

            if (originalResult.HasValue)
            {
                return originalResult.Value;
            }
        }

        return startMultiplier;
    }

    /// <summary>
    /// Adds the gear percent through TitanGear.AddPercentage, with the same fallback to
    /// startMultiplier.
    /// </summary>
    float AddCastDataTitanGearMultiplier(CastData castData, float startMultiplier)
    {
        if (castData != null && castData.TitanGearModifier != null)
        {
            float gearModifier = castData.TitanGearModifier.GetDamageProductionPercentModifierForEffect(EffectTemplate);
            float? originalResult = TitanGear.AddPercentage(startMultiplier, gearModifier);
            if (originalResult.HasValue)
            {
                return originalResult.Value;
            }
        }

        return startMultiplier;
    }

    private bool MatchesDamageType(DamageModifierEffect modifier, AttackData attackData)
    {
        // An empty list matches every damage type.
        return modifier.damageTypes.Length == 0 || Array.IndexOf(modifier.damageTypes, attackData.Type) >= 0;
    }

    /// <summary>
    /// An empty list matches everything. Otherwise the target's tags (production) or the attacker's
    /// tags (receiving) are checked, and a projectile with a parent is judged by its parent's tags.
    /// Returns on the first matching tag.
    /// </summary>
    private bool MatchesTargetType(DamageModifierEffect modifier, AttackData attackData, bool target)
    {
        if (modifier.targetTypes.Length == 0)
        {
            return true;
        }

        TileEntity owner = target ? attackData.Target : attackData.Attacker;
        if (owner.Template is ProjectileTemplate && owner.ParentEntity != null)
        {
            owner = owner.ParentEntity;
        }

        var tags = owner.TagHashSet;
        foreach (string type in modifier.targetTypes)
        {
            if (tags.Contains(type))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only a non-additive production modifier feeds the stat multiplier; additive and receiving
    /// modifiers leave stat settings alone.
    /// </summary>
    public override void ApplyToEntityStatSetting(EntityStatSettings settings)
    {
        base.ApplyToEntityStatSetting(settings);
        if ((ProductionModifier != null) && (!ProductionModifier.additive))
        {
            settings.EffDmgMulti *= ProductionModifier.value;
        }
    }
}
