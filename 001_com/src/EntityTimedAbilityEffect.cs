/*
 * Fires one of several timed ability sets on its entity. Timings are sorted by minTime, and as
 * time passes the earliest due one becomes the active timing. The active timing fires when enough
 * enemies with the right tags are in range, or at once if it has no such requirement. Firing casts
 * its abilities as a self-cast and removes this effect. On removal, a pending active timing fires,
 * and if nothing has fired the fallback abilities are cast instead.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class EntityTimedAbilityEffect : EntityEffect
{
    private float time;
    private float nextTimingTime;
    private bool stopped;
    private bool triggered;
    
    private TimedAbilityEffect template;
    private List<TimedAbilityEffectTiming> timings;
    private TimedAbilityEffectTiming activeTiming;

    public EntityTimedAbilityEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        template = effectTemplate.timedAbilityEffect;
        

        timings = new List<TimedAbilityEffectTiming>(template.timings);
        // Math.Sign turns the float difference into a -1, 0 or 1 ordering.
        timings.Sort((TimedAbilityEffectTiming t1, TimedAbilityEffectTiming t2) => Math.Sign(t1.minTime - t2.minTime));
    }
    
    public override void Tick(float deltaTime)
    {
        base.Tick(deltaTime);

        time += deltaTime;
        // nextTimingTime lets later ticks skip the check until the next timing's minTime is
        // reached.
        if (!stopped && time >= nextTimingTime)
        {
            if (timings.Count > 0)
            {
                TimedAbilityEffectTiming timing = timings[0];
                if (time >= timing.minTime)
                {
                    // A later timing whose minTime has passed replaces a pending one. With timings
                    // at 2s and 5s, if the 2s timing has not fired by 5s, the 5s timing becomes
                    // active.
                    activeTiming = timing;
                    timings.RemoveAt(0);
                    TileLogger.Log(this, () => "ActiveTiming time = " + activeTiming.minTime);
                }
                else
                {
                    nextTimingTime = timing.minTime;
                }
            }
            else
            {
                // The list is empty, so no more timings activate. A pending active timing still
                // stays live.
                stopped = true;
            }
        }

        ProcessActiveTiming();
    }

    private void ProcessActiveTiming()
    {
        if (activeTiming == null)
        {
            return;
        }

        uint prefCountReq = activeTiming.targetableCount;
        string[] targetableFlags = activeTiming.targetableFlags;
        string[] notTargetableFlags = activeTiming.notTargetableFlags;


        // The target requirement only applies when both a count and some targetable flags are set.
        // Otherwise the timing fires on the tick it becomes active.
        if (prefCountReq > 0 && targetableFlags.Length > 0)
        {
            int count = 0;
            Tiles.ForEachEntityInRange(CenterPosition, 0, activeTiming.targetableRange, (TileEntity target, float distance) =>
            {
                if (!Owner.IsEnemy(target))
                {
                    return true;
                }
                if (!Abilities.MatchesTargetableTags(target, targetableFlags, notTargetableFlags))
                {
                    return true;
                }
                count++;
                // Returning false ends the scan. With targetableCount 3, the scan stops at the
                // third matching enemy.
                return count < prefCountReq;
            });

            if (count >= prefCountReq)
            {
                TileLogger.Log(this, () => "TriggerTiming due to going above pref count, minTime=" + activeTiming.minTime);
                TriggerTiming();
                // Removal runs OnRemoved, which finds triggered set and activeTiming null and does
                // nothing more.
                Effects.RemoveEffect(this);
            }
        }
        else
        {
            TileLogger.Log(this, () => "TriggerTiming due to no pref, minTime=" + activeTiming.minTime);
            TriggerTiming();
            Effects.RemoveEffect(this);
        }
    }

    private void TriggerTiming()
    {
        if (activeTiming != null)
        {
            TriggerAbilities(activeTiming.abilities);
            triggered = true;
            activeTiming = null;
            stopped = true;
        }
    }
    
    public override void OnRemoved ()
    {
        base.OnRemoved();

        // The effect was removed before any timing fired or became active, for example by
        // expiring, so the fallback is cast.
        if (activeTiming == null && !triggered) // Switch to fallback
        {
            TriggerAbilities(template.fallbackAbility);
        }
        else if (activeTiming != null) // Kill triggers immediately
        {
            TileLogger.Log(this, () => "TriggerTiming due to death. time = " + activeTiming.minTime);
            TriggerTiming();
        }
    }

    private void TriggerAbilities(AbilityTemplate[] abilities)
    {
        if (abilities.Length == 0)
        {
            return;
        }
        
        CastData castData = CastData.CreateSelfCast(entity);
        foreach (AbilityTemplate ability in abilities)
        {
            Abilities.CastCustomAbilityImmediately(ability, castData);
        }
    }
}
