/*
 * World component that holds building effects registered by entity id and casts them onto
 * buildings whose tags match. Each tick after initial entities are populated, it processes pending
 * invalidations and collects the effects not yet applied. It then casts those effects on every
 * building through the world's effects caster and marks them applied. The invalidate calls only
 * set flags, so an effect's removal and its reapplication happen together on the next tick.
 * Health-triggered effects that were removed have their ammo copied into their freshly cast
 * replacements.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class GlobalBuildingEffects : TileWorldComponent
{
    List<BuildingEffect> effects = new List<BuildingEffect>();
    List<BuildingEffect> unAppliedEffectsToApply = new List<BuildingEffect>();

    public GlobalBuildingEffects() { }

    public void AddEffect(int id, com.torvinex.wolf.config.EffectTemplate effect, string[] targetTags)
    {
        effects.Add(new BuildingEffect(id, effect, targetTags));
    }

    /// <summary>
    /// Unlike InvalidateTagged and InvalidateAll, this invalidates right away, because the entries
    /// are dropped immediately afterwards and no later tick would process them.
    /// </summary>
    public void RemoveAllByEntityId(int id)
    {
        List<BuildingEffect> entityEffects = effects.FindAll(x => x.Id == id);
        for (int i = 0; i < entityEffects.Count; ++i)
        {
            BuildingEffect eff = entityEffects[i];
            eff.Invalidate();
        }
        effects.RemoveAll(x => x.Id == id);
    }

    public void InvalidateTagged()
    {
        // Only effects with at least one target tag depend on building tags. Untagged effects
        // target every building and stay applied.
        List<BuildingEffect> taggedEffects = effects.FindAll(x => x.TargetTags.Length > 0);
        for (int i = 0; i < taggedEffects.Count; ++i)
        {
            BuildingEffect eff = taggedEffects[i];
            eff.RequestInvalidate();
        }
    }

    public void InvalidateAll()
    {
        for (int i = 0; i < effects.Count; ++i)
        {
            BuildingEffect eff = effects[i];
            eff.RequestInvalidate();
        }
    }

    /// <summary>
    /// Returns each template that has no target tags or whose tags overlap the entity template's
    /// tags, whether or not it has been applied. Example: entity tags {"wall"} match an effect
    /// tagged {"wall","tower"} and an effect tagged {}, but not one tagged {"tower"}.
    /// </summary>
    public List<com.torvinex.wolf.config.EffectTemplate> GetActiveEffectsForTemplate(com.torvinex.wolf.config.EntityTemplate entityTemplate)
    {
        string[] tags = entityTemplate.tags;
        List<com.torvinex.wolf.config.EffectTemplate> activeEffects = new List<com.torvinex.wolf.config.EffectTemplate>();
        for (int i = 0; i < effects.Count; ++i)
        {
            BuildingEffect effect = effects[i];
            bool valid = effect.TargetTags.Length <= 0 || tags.Intersect(effect.TargetTags).Count() > 0;
            if (valid)
            {
                activeEffects.Add(effect.Effect);
            }
        }
        return activeEffects;
    }

    public override void Tick(float deltaTime)
    {
        Apply();
    }

    private void Apply()
    {
        // Nothing is applied before InitialEntitiesPopulated. Entries stay unapplied and are
        // collected on the first run after it.
        if (!initialised)
        {
            return;
        }

        if (effects != null)
        {
            for (int i = 0; i < effects.Count; ++i)
            {
                BuildingEffect eff = effects[i];
                // The request is processed before the Applied check, so an effect invalidated here
                // is collected as unapplied in the same pass and recast at once.
                eff.ProcessInvalidateRequest();
                if (!eff.Applied)
                {
                    unAppliedEffectsToApply.Add(eff);
                }
            }
        }
        TriggerEffectsOnAllBuildings();
        // The scratch list is emptied on every call, so an effect is cast only on the pass that
        // found it unapplied.
        unAppliedEffectsToApply.Clear();
    }

    private void TriggerEffectsOnAllBuildings()
    {
        if (unAppliedEffectsToApply.Count > 0)
        {
            World.Entities.ForEachBuilding(ApplyEffectToBuildings);

            // Every collected effect is marked applied even if no building matched its tags, so it
            // is not retried until it is invalidated again.
            unAppliedEffectsToApply.ForEach(loopEffect => loopEffect.Applied = true);
        }
    }

    /// <summary>
    /// Callback for ForEachBuilding that casts each pending effect whose tags match this building.
    /// It returns true for every building.
    /// </summary>
    private bool ApplyEffectToBuildings(EntityBuilding building)
    {
        for (int j = 0; j < unAppliedEffectsToApply.Count; j++)
        {
            var loopEffect = unAppliedEffectsToApply[j];
            if (loopEffect.TargetTags.Length <= 0 || building.Entity.HasAnyTag(loopEffect.TargetTags))
            {
                // The producer is looked up by the registering entity's id. The target is the
                // building's entity, and the cast position is that entity's center.
                TileEntity entity = World.Entities.GetEntityById(loopEffect.Id);
                CastData data = new CastData(entity, building.Entity, building.Entity.CenterPosition);


                var foundEffects = World.EffectsCaster.AddAndReturnList(data, loopEffect.Effect);
                loopEffect.AddApplied(foundEffects);
                UpdateOnHealthEffects(foundEffects, loopEffect);
            }
        }
        return true;
    }
    /// <summary>
    /// For each new health-triggered effect, finds the first stored removed effect with the same
    /// template, producer and target. It copies that effect's AmmoLeft and removes it from the
    /// stored list, so each stored effect is matched at most once.
    /// </summary>
    private void UpdateOnHealthEffects(List<EntityEffect> list, BuildingEffect loopEffect)
    {
        for (int i = 0; i < list.Count; i++)
        {
            var newEffect = list[i];
            var newHealthEffect = newEffect as EntityAbilityOnHealthEffect;

            if( newHealthEffect == null)
            {
                continue;
            }

            for (int j = 0; j < loopEffect.UnappliedHealthEffects.Count; j++)
            {
                var unappliedHealthEffectToCheck = loopEffect.UnappliedHealthEffects[j];

                if( DoHealthEffectsMatch(unappliedHealthEffectToCheck, newEffect) )
                {
                    //This effect has been removed and is now being reapplied in a fresh list.
                    //Update the new effect with the old effect data so that it gets properly recreated.
                    newHealthEffect.AmmoLeft = unappliedHealthEffectToCheck.AmmoLeft;
                    loopEffect.UnappliedHealthEffects.RemoveAt(j);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Any null template, cast data, producer or target on either side yields false, so only fully
    /// specified effects can match.
    /// </summary>
    private bool DoHealthEffectsMatch(EntityAbilityOnHealthEffect unappliedHealthEffectToCheck, EntityEffect newEffect)
    {
        if(unappliedHealthEffectToCheck != null &&
            unappliedHealthEffectToCheck.EffectTemplate != null &&
            newEffect.EffectTemplate != null &&
            unappliedHealthEffectToCheck.EffectTemplate.id == newEffect.EffectTemplate.id &&
            unappliedHealthEffectToCheck.CastData != null &&
            newEffect.CastData != null &&
            unappliedHealthEffectToCheck.CastData.Producer != null &&
            newEffect.CastData.Producer != null &&
            unappliedHealthEffectToCheck.CastData.Producer.Id == newEffect.CastData.Producer.Id &&
            unappliedHealthEffectToCheck.CastData.Target!= null &&
            newEffect.CastData.Target != null &&
            unappliedHealthEffectToCheck.CastData.Target.Id == newEffect.CastData.Target.Id)
        {
            return true;
        }

        return false;
    }

    bool initialised = false;

    public override void InitialEntitiesPopulated()
    {
        base.InitialEntitiesPopulated();
        initialised = true;
        Apply();
    }
}
