/*
 * Base for effects attached to an entity. SetParent rolls a lifetime from the template through the
 * world random, scales it by the cast's effectTimeMultiplier and reads stopAfterAttack. Tick
 * counts the lifetime down and removes the effect when it expires, or after the first produced
 * attack when StopAfterAttack is set. Subclasses override hooks for attacks, projectiles, mana,
 * resistances and stat settings; the default hooks pass values through unchanged, and the layout
 * and view methods are sealed as empty.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public abstract class EntityEffect : EntityComponent
{
    /// <summary>
    /// Must be assigned before SetParent for its effectTimeMultiplier to scale the lifetime.
    /// </summary>
    public CastData CastData;
    public int SortSubIndex;
    public int StackGroup;
    public bool invalidated;

    public EntityEffect(EffectTemplate effectTemplate)
    {
        EffectTemplate = effectTemplate;
    }

    public float timeLeft { get; protected set; }
    public EffectTemplate EffectTemplate { get; protected set; }

    public bool StopAfterAttack { get; private set; }

    protected bool FirstAttackProduced;

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);

        if (EffectTemplate != null)
        {
            // Example: a rolled 4 s with an effectTimeMultiplier of 1.5 gives 6 s.
            timeLeft = World.Random.GetValue(EffectTemplate.effectTime);

            if (CastData != null && CastData.Modifier != null)
            {
                timeLeft *= CastData.Modifier.effectTimeMultiplier;
            }

            StopAfterAttack = EffectTemplate.stopAfterAttack;
        }
    }

    public virtual bool RemovingShouldInformOthers()
    {
        return false;
    }

    public virtual void EffectWithSameTemplateRemovedFromEntity()
    {

    }

    protected float GetRandomFloat(float min, float max)
    {
        // Three sources, in order: the world random when it is allowed; otherwise, with the config
        // flag on, a new SARandom seeded with the entity id; otherwise the global
        // UnityEngine.Random, reseeded with the entity id, which also changes its state for any
        // other caller.
        bool worldIsAvailable = this.World != null && this.World.Random.GetIsAllowed();
        if (worldIsAvailable)
        {
            return this.World.Random.Range(min, max);
        }

        // Not ideal, since the value we end up here needed to evaluate on client and server at the same time for 
        //  the server to get ahead of the client. but shared config won't allow random numbers at this point anyway. but
        //  this issue does exist already for random delayed ability effects.
        if (Config.Shared.globals.dontAllowRandomNumbersWhilstLoadingTileWorld)
        {
            SARandom random = new SARandom();
            random.SetSeed(entity.Id);
            return random.Range(min, max);
        }

        UnityEngine.Random.seed = entity.Id;
        return UnityEngine.Random.Range(min, max);
    }

    public virtual int Priority
    {
        get { return EffectTemplate != null ? EffectTemplate.priority : 0; }
    }

    public string StackKey
    {
        get { return EffectTemplate != null ? EffectTemplate.stackKey : null; }
    }

    public bool DispelAsBuff
    {
        get { return EffectTemplate != null ? EffectTemplate.dispelAsBuff : false; }
    }

    public bool DispelAsDebuff
    {
        get { return EffectTemplate != null ? EffectTemplate.dispelAsDebuff : false; }
    }

    public override void Tick(float deltaTime)
    {
        // A lifetime of zero or less means no timed expiry. Example: 0.1 left with deltaTime 0.2
        // reaches -0.1 and the effect is removed this tick.
        if (timeLeft > 0)
        {
            timeLeft -= deltaTime;
            if (timeLeft <= 0)
            {
                Remove();
            }
        }

        // The flag is set by the base ProduceAttack, so subclasses overriding it must call base
        // for stopAfterAttack to work.
        if (StopAfterAttack == true)
        {
            if (FirstAttackProduced == true)
            {
                Remove();
            }
        }
    }

    /// <summary>
    /// Only sets the public flag; nothing in this class reads it.
    /// </summary>
    public void Invalidate()
    {
        invalidated = true;
    }

    public virtual void SetTimeLeft(float value)
    {
        timeLeft = value;
    }

    /// <summary>
    /// Removal goes through the entity's Effects collection rather than being done here.
    /// </summary>
    protected void Remove()
    {
        this.Effects.RemoveEffect(this);
    }

    public sealed override void PopulateViewComponents(GameObject go)
    {

    }

    public sealed override void PopulateFromLayoutTO(LayoutEntity to)
    {

    }

    public sealed override void PopulateToLayoutTO(LayoutEntity to)
    {

    }

    public virtual void ProduceAttack(AttackData attackData)
    {
        FirstAttackProduced = true;
    }

    public virtual void ReceiveAttack(AttackData attackData)
    {

    }

    public virtual void ModifyProjectile(TileEntity projectile)
    {

    }

    public virtual int GetManaProduced(int current)
    {
        return current;
    }

    public virtual float GetResistance(string resistType, float currentResistance)
    {
        return currentResistance;
    }

    public virtual float GetEffectResistance(string effectStackKey, float currentResistance)
    {
        return currentResistance;
    }

    public virtual void ApplyToEntityStatSetting(EntityStatSettings settings)
    {

    }
}
