/*
 * Counts stacks gained from spells the attacker casts and spends them to give the host's
 * projectiles extra chain hits. Each spell cast sets or raises the chain count and raises the
 * stack count up to a maximum. Reaching the maximum attaches configured self effects, which Tick
 * strips again once stacks drop below it. A feature flag decides whether stacks are spent per
 * attack in ProduceAttack or per matching ability cast in OnCasted; with the flag on,
 * ModifyProjectile applies the chain count. Stacks can be mirrored into Mana for display, and
 * newAbilities[0] becomes the primary ability when stacks are gained.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class EntityAbsorbSpellCastEffect : EntityEffect, ManaAwareEntity, ManaDisplayable
{
    private AbsorbSpellCastEffect eff;
    /// <summary>
    /// Chain count given to projectiles; it is set or raised on each spell cast and is not reduced
    /// when stacks are spent.
    /// </summary>
    private uint chains;
    private uint stacks;
    private Model haveStacksOverlay;
    public event Action<uint, uint, UnityAsset> ChargeGained;

    public int Mana { get; private set; }
    public int MaxMana { get; private set; }

    /// <summary>
    /// Effects attached on reaching maximum stacks, kept so they can be removed once stacks fall.
    /// </summary>
    List<EntityEffect> maxChargeEffects = new List<EntityEffect>();
    public EntityAbsorbSpellCastEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        eff = effectTemplate.absorbSpellCast;
        // Starting stacks show as Mana only with showStacksInMana; otherwise Mana and MaxMana stay
        // 0.
        stacks = eff.startingStacks;
        if (eff.showStacksInMana)
        {
            Mana = (int)stacks;
            MaxMana = (int)eff.maximumStacks;
        }
    }

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);
        var attackerState = World.AttackerState;
        if (attackerState != null)
        {
            attackerState.SpellCasted += HandleSpellCasted;
        }

        // With this flag on, stacks are spent through the Casted event instead of in
        // ProduceAttack.
        if (parent.World.Setup.GetFeatureFlag("flareTowerStackOnCastNotAttack"))
        {
            Abilities.Casted += OnCasted;
        }

        if (eff.showStacksInMana)
        {
            Status.ManaDisplay = this;
            // Registers with every ManaAwareWorldComponent and fires ManaChanged so a display
            // shows the starting stacks.
            World.ForEachComponent<ManaAwareWorldComponent>(w => w.RegisterManaAware(this));
            if (ManaChanged != null)
            {
                ManaChanged();
            }
        }
    }

    private void HandleSpellCasted(SpellTemplate spell)
    {
        // addChains adds chains on each spell, so chains 2 over three spells gives 6; otherwise
        // each spell resets the count to eff.chains. This runs even when stacks are already at
        // maximum.
        if (eff.addChains)
        {
            chains += eff.chains;
        }
        else
        {
            chains = eff.chains;
        }
        if (stacks < eff.maximumStacks)
        {
            var upgrade = 1u;
            if (eff.scaleStacksBySpellTier && spell != null && spell.mana > 0)
            {
                // With tier scaling, the gain is the spell's mana divided by 5 using integer
                // division: mana 12 gives 2, and mana 4 gives 0.
                upgrade = (uint)spell.mana / 5;
            }
            // Clamped so stacks never exceed the maximum: stacks 4, maximum 5 and upgrade 2 give
            // an upgrade of 1.
            if (stacks + upgrade > eff.maximumStacks)
            {
                upgrade = eff.maximumStacks - stacks;
            }
            stacks += upgrade;

            // Max-charge effects are attached on the cast that brings stacks to the maximum, after
            // the previous list is cleared.
            if (stacks == eff.maximumStacks && upgrade > 0)
            {
                maxChargeEffects.Clear();
                var parent = CastData.Producer;
                foreach (var maxChargeTemplate in eff.maxChargeSelfEffect)
                {
                    maxChargeEffects.AddRange(parent.EffectsCaster.AddAndReturnList(CastData, maxChargeTemplate));
                }
            }
            
            if (ChargeGained != null)
            {
                ChargeGained(stacks, eff.maximumStacks, eff.absorbEffectPrefab);
            }
            if (eff.showStacksInMana)
            {
                // Mana moves by the same amount as stacks, and ManaAdded reports the gain with
                // this entity as the source.
                Mana = Mana + (int)upgrade;
                if (ManaAdded != null)
                    ManaAdded((int)upgrade, entity);
                if (ManaChanged != null)
                {
                    ManaChanged();
                }
            }
        }

        // Runs on every spell, even when stacks were already full.
        if (eff.newAbilities.Length > 0 && stacks >= 1)
        {
            Abilities.OverridePrimaryAbility(eff.newAbilities[0]);
        }
        TileLogger.Log(this, () => "Absorb Spell Cast Stacks: " + stacks + " / " + eff.maximumStacks);
    }

    /// <summary>
    /// A null spell skips tier scaling, so each call adds at least one stack and the loop ends at
    /// the maximum.
    /// </summary>
    public void BoostStacksToFull()
    {
        while (stacks < eff.maximumStacks)
        {
            HandleSpellCasted(null);
        }
    }

    public override void Tick(float deltaTime)
    {
        base.Tick(deltaTime);
        RemoveMaxChargeEffectsIfNecessary();
    }

    /// <summary>
    /// Called every tick; removes the max-charge effects as soon as stacks fall below the maximum.
    /// </summary>
    private void RemoveMaxChargeEffectsIfNecessary()
    {
        if (maxChargeEffects != null && maxChargeEffects.Count > 0 && stacks < eff.maximumStacks)
        {
            foreach (var effect in maxChargeEffects)
            {
                Effects.RemoveEffect(effect);
            }
            maxChargeEffects.Clear();
        }
    }

    public override void ProduceAttack(AttackData attackData)
    {
        if (!entity.World.Setup.GetFeatureFlag("flareTowerStackOnCastNotAttack"))
        {
            // Chain ammo is only set when the projectile's chain has at most one target recorded;
            // every spent stack lowers stacks and Mana by one.
            if (stacks > 0 && attackData.Attacker != null)
            {
                var projectile = attackData.Attacker.FindComponent<EntityProjectile>();
                if (projectile != null && projectile.Chain != null && projectile.Chain.Targets.Count <= 1)
                {
                    projectile.Chain.AmmoLeft = chains;
                }
                if (eff.newAbilities.Length > 0)
                {
                    // In this path, each spent stack restores the template's first ability as the
                    // primary one.
                    Abilities.OverridePrimaryAbility(Template.abilities[0]);
                }
                stacks--;
                if (ChargeGained != null)
                {
                    ChargeGained(stacks, eff.maximumStacks, null);
                }
                if (eff.showStacksInMana)
                {
                    Mana = Mana - 1;
                    if (ManaAdded != null)
                        ManaAdded(-1, entity);
                    if (ManaChanged != null)
                    {
                        ManaChanged();
                    }
                }
            }
        }

        base.ProduceAttack(attackData);
    }

    public override void ModifyProjectile(TileEntity projectileEntity)
    {
        base.ModifyProjectile(projectileEntity);
        if (entity.World.Setup.GetFeatureFlag("flareTowerStackOnCastNotAttack"))
        {
            if (stacks > 0 && projectileEntity != null)
            {
                var projectile = projectileEntity.FindComponent<EntityProjectile>();
                if (projectile != null && projectile.Chain != null && projectile.Chain.Targets.Count <= 1)
                {
                    projectile.Chain.AmmoLeft = chains;
                }
            }
        }
    }

    public void OnCasted(AbilityTemplate abilityTemplate, CastData castData)
    {
        // Only casts of the entity template's own abilities or of newAbilities spend a stack; any
        // other cast returns early.
        var foundAbility = Array.Find(Entity.Template.abilities, x => x.id == abilityTemplate.id);
        if (foundAbility == null)
        {
            //check entity new abilities
            foundAbility = Array.Find(eff.newAbilities, x => x.id == abilityTemplate.id);
            if (foundAbility == null)
            {
                //can't find it in original normal or alt abilities
                return;
            }
        }

        if (stacks > 0)
        {
            stacks--;

            // While stacks remain the new ability stays primary; spending the last stack restores
            // the template's first ability.
            if (stacks > 0)
            {
                if (eff.newAbilities.Length > 0)
                {
                    Abilities.OverridePrimaryAbility(eff.newAbilities[0]);
                }
            }
            else
            {
                if (eff.newAbilities.Length > 0)
                {
                    Abilities.OverridePrimaryAbility(Template.abilities[0]);
                }
            }

            if (ChargeGained != null)
            {
                ChargeGained(stacks, eff.maximumStacks, null);
            }
            if (eff.showStacksInMana)
            {
                Mana = Mana - 1;
                if (ManaAdded != null)
                    ManaAdded(-1, entity);
                if (ManaChanged != null)
                {
                    ManaChanged();
                }
            }
        }
    }

    public override void OnRemoved()
    {
        // After the base removal, the max-charge effects are removed whether or not stacks are at
        // maximum, and the subscriptions made in SetParent are undone.
        base.OnRemoved();
        RemoveMaxChargeEffectsIfNecessary();
        foreach (var effect in maxChargeEffects)
        {
            Effects.RemoveEffect(effect);
        }
        maxChargeEffects.Clear();
        if (World != null && World.AttackerState != null)
        {
            World.AttackerState.SpellCasted -= HandleSpellCasted;
        }

        if (entity.World.Setup.GetFeatureFlag("flareTowerStackOnCastNotAttack"))
        {
            Abilities.Casted -= OnCasted;
        }

        // The template's first ability is restored as primary.
        if (eff.newAbilities.Length > 0)
        {
            Abilities.OverridePrimaryAbility(Template.abilities[0]);
        }

        // The mana display is only cleared if it still points at this effect.
        if (eff.showStacksInMana && Status.ManaDisplay == this)
        {
            Status.ManaDisplay = null;
        }
    }

    public event Action<int, TileEntity> ManaAdded;

    public event Action ManaChanged;

    /// <summary>
    /// Stacks are shown as mana only: CanAbsorbMana refuses every giver, and AbsorbMana changes
    /// nothing.
    /// </summary>
    public bool CanAbsorbMana(TileEntity giver, int mana)
    {
        return false;
    }

    public void AbsorbMana(TileEntity giver, int totalManaAmount, List<ManaAwareEntity> shares)
    {

    }
}
