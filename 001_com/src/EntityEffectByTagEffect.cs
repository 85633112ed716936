/*
 * Every 0.25 s, applies a configured effect through a CustomEffectsManager to every entity in the
 * world that passes targeting. When the only targetable flag is "castle", it targets just the
 * defensive owner's castle instead. The target list is rebuilt each time and passed to
 * manager.Update, and OnRemoved has the manager remove everything it applied.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class EntityEffectByTagEffect : EntityEffect
{
    private const float UpdateFreq = .25f;
    private CustomEffectsManager manager;
    /// <summary>
    /// Starts at 0, so the first Tick scans immediately.
    /// </summary>
    private float delayLeft;
    private EffectByTagEffect effectByTag;
    private readonly List<TileEntity> targetsList = new List<TileEntity>();

    public EntityEffectByTagEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        effectByTag = effectTemplate.effectByTag;
    }

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);
        manager = new CustomEffectsManager(entity, false);
        if (CastData != null)
        {
            manager.CastData.Modifier = CastData.Modifier;
        }
    }

    public override void Tick(float deltaTime)
    {
        delayLeft -= deltaTime;
        if (delayLeft <= 0 && effectByTag != null)
        {
            delayLeft = UpdateFreq;
            targetsList.Clear();

            // The castle shortcut needs exactly one flag equal to "castle"; with more flags the
            // normal scan runs. The castle is added without a CanCastToTarget check.
            if (effectByTag.targetableFlags != null && effectByTag.targetableFlags.Length == 1 && effectByTag.targetableFlags[0] == "castle")
            {
                TileEntity castle = World.DefensiveOwner.Castle;
                if (castle != null)
                {
                    targetsList.Add(castle);
                }
            }
            else
            {
                // Scans the whole world with no range limit; the delegate returns true to visit
                // every entity.
                World.Entities.ForEachEntity(EntityInRangeDelegate);
            }

            // The list is passed even when empty.
            manager.Update(targetsList, effectByTag.effect, true);
        }

        base.Tick(deltaTime);
    }

    private bool EntityInRangeDelegate(TileEntity t)
    {
        if (entity.Abilities.CanCastToTarget(t, effectByTag.targets, effectByTag.targetableFlags, effectByTag.notTargetableFlags, false, false))
        {
            targetsList.Add(t);
        }

        return true;
    }

    public override void OnRemoved()
    {
        base.OnRemoved();
        manager.RemoveAll();
    }
}
