/*
 * Equalises health across all valid targets in range. On attach, and on every Tick until removal,
 * it sums health figures for targets that pass CanCastToTarget and works out one ratio. It then
 * sets each target's health to that fraction of the target's own max health. A world config flag
 * chooses between a pooled ratio (total health over total max) and the mean of the individual
 * ratios.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityAverageHealthEffect : EntityEffect
{
    private AverageHealthEffect eff;
    private readonly List<TileEntity> targets = new List<TileEntity>();
    /// <summary>
    /// Set in OnRemoved; Tick checks it after base.Tick, so no averaging runs once the effect has
    /// been removed.
    /// </summary>
    private bool removed;

    public EntityAverageHealthEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        eff = effectTemplate.averageHealth;
    }

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);
        // Averaging happens immediately on attach instead of waiting for the first Tick.
        TriggerEffectTick();
    }

    public override void Tick(float deltaTime)
    {
        base.Tick(deltaTime);
        if (!removed)
        {
            TriggerEffectTick();
        }
    }

    public override void OnRemoved()
    {
        base.OnRemoved();
        removed = true;
    }

    private void TriggerEffectTick()
    {
        targets.Clear();
        float totalHealth = 0;
        float totalMaxHealth = 0;
        float totalRatio = 0;
        Tiles.ForEachEntityInRange(CenterPosition, -eff.range, eff.range, delegate(TileEntity t, float distance)
        {
            if (entity.Abilities.CanCastToTarget(t, eff.targets, eff.targetableFlags, eff.notTargetableFlags, false, false))
            {
                totalHealth += t.Status.Health;
                totalMaxHealth += t.Status.MaxHealth;
                totalRatio += t.Status.HealthRatio;
                targets.Add(t);
            }
            return true;
        }, true);

        // With no targets, nothing changes, and neither division can run on a zero count.
        if (targets.Count > 0)
        {
            float avgRatio;
            // Example with targets at 50/100 and 300/300: the pooled ratio is 350/400 = 0.875,
            // while the mean ratio is (0.5 + 1.0)/2 = 0.75. Each target then gets that fraction of
            // its own max.
            if (Config.WorldConfig.useNeverwhereHealthAvgEffect == true)
            {
                avgRatio = Mathf.Clamp01(totalHealth / totalMaxHealth);
            }
            else
            {
                avgRatio = Mathf.Clamp01(totalRatio / targets.Count);
            }

            // It's important to iterate backwards as this could cause targets to die
            for (int i = targets.Count - 1; i >= 0; i--)
            {
                EntityStatus status = targets[i].Status;
                status.SetHealth(status.MaxHealth * avgRatio);
            }
            TileLogger.Log(this, delegate { return string.Format("Average health % {0} applied to {1}", avgRatio.ToString("P"), targets.Count); });
        }
    }
}
