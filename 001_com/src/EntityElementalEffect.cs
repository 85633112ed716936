/*
 * Turns the holder into a mana absorber. On attach it registers with each ManaAwareWorldComponent
 * and becomes the status's mana display. It accepts mana from givers within manaRange, stores up
 * to MaxMana, and scales outgoing damage and walk speed by how full it is. Reaching max casts the
 * fullManaEffect effects on itself. On removal it unregisters, undoes its speed bonus and casts
 * the full-mana or normal-mana death abilities according to the stored mana.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityElementalEffect : EntityEffect, ManaAwareEntity, ManaDisplayable
{
    private ElementalEffect elementalEff;
    /// <summary>
    /// Applied to each produced attack: 1 until mana is absorbed, then 1 + dmgIncreaseMultiplier ×
    /// fill ratio.
    /// </summary>
    private float dmgMultiplier = 1;
    /// <summary>
    /// Walk-speed bonus currently added to navigation, kept so later absorbs add only the
    /// difference and removal subtracts exactly this amount.
    /// </summary>
    private float speedMultiplierAdded;



    public EntityElementalEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        this.elementalEff = effectTemplate.elementalEffect;
        // maxMana is truncated to an int.
        this.MaxMana = (int)this.elementalEff.maxMana;
    }

    public event Action<int, TileEntity> ManaAdded;

    public event Action ManaChanged;

    public int Mana { get; private set; }
    public int MaxMana { get; private set; }

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);
        Status.ManaDisplay = this;

        World.ForEachComponent<ManaAwareWorldComponent>(delegate(ManaAwareWorldComponent w) { w.RegisterManaAware(this); });
    }

    #region ManaAwareEntity implementation
    public bool CanAbsorbMana(TileEntity giver, int mana)
    {
        return Position.IsInRange(giver, elementalEff.manaRange);
    }

    public void AbsorbMana(TileEntity giver, int totalManaAmount, List<ManaAwareEntity> shares)
    {
        // Every absorb gains at least 1 mana, even when the amount is zero or negative. The
        // attacker state in shares takes the whole amount, so only the elementals split it.
        int gain = Mathf.Max(1, totalManaAmount / Mathf.Max(1, shares.FindAll(s => s is EntityElementalEffect).Count));
        // Max mana
        int total = gain + Mana;
        // Example: Mana 18, MaxMana 20 and gain 5 give 23, capped to 20, so a diff of 2 is
        // reported.
        if (total > MaxMana)
        {
            total = MaxMana;
        }

        // When already full, nothing changes, so events and max-mana effects fire only on a real
        // increase.
        if (total !=  Mana)
        {
            int diff = total - Mana;
            // Save last absorbation amount.
            Mana = total;

            // Calculate damage multiplier.
            float s = ((float)Mana) / ((float)this.MaxMana);
            // Example: dmgIncreaseMultiplier 0.5 with Mana 10 of 20 gives s = 0.5 and a multiplier
            // of 1.25.
            this.dmgMultiplier = 1 + (this.elementalEff.dmgIncreaseMultiplier * s);

            // Calculate walkspeed multiplier increase.
            float walkSpeedMultiplier = this.elementalEff.speedIncreaseMultiplier * s;
            if (this.Navigation != null)
            {
                // Only the change since the last absorb is applied; a bonus going from 0.1 to 0.2
                // adds 0.1.
                this.Navigation.WalkSpeedMultiplier += (walkSpeedMultiplier - this.speedMultiplierAdded);
            }

            this.speedMultiplierAdded = walkSpeedMultiplier;

            TileLogger.Log(this, delegate { return "Absorb mana " + gain + " out of " + totalManaAmount + " between " + shares.Count + " (" + Mana + "/" + MaxMana + ") dmgMultiplier " + dmgMultiplier + " speedMultiplierAdded " + speedMultiplierAdded; });

            // Mana only grows here and stops at MaxMana, so this fires at most once per effect.
            if (Mana == MaxMana)
            {
                OnMaxManaReached();
            }

            if (ManaAdded != null)
            {
                ManaAdded(diff, entity);
            }

            if (ManaChanged != null)
            {
                ManaChanged();
            }
        }
    }

    private void OnMaxManaReached()
    {
        TileLogger.Log(this, delegate { return "Max mana reached!"; });
        CastData castClone = CastData.CreateSelfCast(entity);

        foreach (EffectTemplate tmpl in this.elementalEff.fullManaEffect)
        {
            EffectsCaster.Add(castClone, tmpl);
        }
    }
    #endregion

    public override void ProduceAttack(AttackData attackData)
    {
        attackData.Damage *= dmgMultiplier;
        base.ProduceAttack(attackData);
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        // Cleared only if the display still points here, so a display set by something else is
        // kept.
        if (Status.ManaDisplay == this)
        {
            Status.ManaDisplay = null;
        }

        // Reset walk speed multiplier.
        if (this.Navigation != null)
        {
            this.Navigation.WalkSpeedMultiplier -= this.speedMultiplierAdded;
        }

        World.ForEachComponent<ManaAwareWorldComponent>(delegate(ManaAwareWorldComponent w) { w.UnregisterManaAware(this); });

        // Full mana casts fullManaDeathAbility; at least a third casts normalManaDeathAbility;
        // below that nothing is cast. With MaxMana 30 the threshold is 9.9, so 10 qualifies and 9
        // does not.
        if (Mana >= MaxMana)
        {
            CastData castClone = CastData.CreateSelfCast(entity);

            foreach (AbilityTemplate abilityTemplate in this.elementalEff.fullManaDeathAbility)
            {
                this.Abilities.CastCustomAbilityImmediately(abilityTemplate, castClone);
            }

        }
        else if (Mana >= MaxMana*0.33f)
        {
            CastData castClone = CastData.CreateSelfCast(entity);

            foreach (AbilityTemplate abilityTemplate in this.elementalEff.normalManaDeathAbility)
            {
                this.Abilities.CastCustomAbilityImmediately(abilityTemplate, castClone);
            }
        }
    }
}
