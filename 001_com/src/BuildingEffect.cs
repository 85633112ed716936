/*
 * Tracks one effect template that an entity applies to buildings matching its target tags,
 * together with the effects it has produced on those buildings. Invalidating it removes every
 * tracked effect from its entity and keeps the removed health-triggered effects, so that a later
 * reapply can carry their state over. RequestInvalidate only sets a flag, and the work happens
 * when ProcessInvalidateRequest is called.
 */
using System.Collections.Generic;

public class BuildingEffect
{
    private List<EntityEffect> appliedList = new List<EntityEffect>();
    private List<EntityEffect> unappliedList = new List<EntityEffect>();
    private List<EntityAbilityOnHealthEffect> unappliedHealthEffects = new List<EntityAbilityOnHealthEffect>();

    public BuildingEffect(int entityId, com.torvinex.wolf.config.EffectTemplate eff, string[] tags)
    {
        Id = entityId;
        Effect = eff;
        TargetTags = tags;
        Applied = false;
        InvalidateRequested = false;
    }

    public int Id { get; private set; }
    public com.torvinex.wolf.config.EffectTemplate Effect { get; private set; }
    public string[] TargetTags { get; private set; }
    public bool Applied { get; set; }
    public bool InvalidateRequested { get; private set; }
    public List<EntityAbilityOnHealthEffect> UnappliedHealthEffects { get { return unappliedHealthEffects; } }

    /// <summary>
    /// Appends without removing duplicates. GlobalBuildingEffects passes the list returned by the
    /// effects caster for one building at a time.
    /// </summary>
    public void AddApplied(IEnumerable<EntityEffect> effects)
    {
        appliedList.AddRange(effects);
    }

    /// <summary>
    /// Entries with a null entity or null effect container are not removed from anything, but they
    /// still move to the unapplied list. Both unapplied lists are cleared first, so only effects
    /// from the latest invalidation are kept for matching.
    /// </summary>
    public void Invalidate()
    {
        unappliedList.Clear();
        unappliedHealthEffects.Clear();
        for (int i = 0; i < appliedList.Count; ++i)
        {
            EntityEffect applied = appliedList[i];
            if (applied != null &&
                applied.Entity != null &&
                applied.Entity.Effects != null)
            {
                applied.Invalidate();
                applied.Entity.Effects.RemoveEffect(applied);

                if (applied is EntityAbilityOnHealthEffect)
                {
                    unappliedHealthEffects.Add(applied as EntityAbilityOnHealthEffect);
                }
            }

        }
        unappliedList.AddRange(appliedList);
        appliedList.Clear();
        Applied = false;
    }

    public void RequestInvalidate()
    {
        InvalidateRequested = true;
    }

    /// <summary>
    /// The flag is cleared only after Invalidate runs, so one request leads to exactly one
    /// invalidation.
    /// </summary>
    public void ProcessInvalidateRequest()
    {
        if (InvalidateRequested)
        {
            Invalidate();
            InvalidateRequested = false;
        }
    }


}
