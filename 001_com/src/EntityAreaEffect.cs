/*
 * Applies a configured effect to every valid target in range of the holder, rescanning either on a
 * fixed timer or only after something moves. SetParent creates a CustomEffectsManager and copies
 * the cast modifiers into it. In OnChange mode, SetParent also subscribes handlers that raise a
 * dirty flag. Tick first checks CanApply, then takes the timer path or the dirty-flag path; both
 * call TickCommon, which rebuilds targetsList through EntityInRangeDelegate and hands it to the
 * manager. OnRemoved relies on the manager that SetParent created: it removes everything the
 * manager applied and detaches the same handlers.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityAreaEffect : EntityEffect
{
    /// <summary>
    /// Shared array passed to HasAnyTag in CanApply; a producer carrying this tag blocks the effect
    /// just as a busy one does.
    /// </summary>
    private static readonly string[] FreezeTag = { "freeze" };
    private AreaEffect areaEffect;
    /// <summary>
    /// Copy of the template's target list, made in the constructor and passed to CanCastToTarget
    /// for each candidate.
    /// </summary>
    private AbilityTargets[] targets;
    /// <summary>
    /// Reused scratch list: TickCommon clears it before each scan and then passes it to the
    /// manager.
    /// </summary>
    private readonly List<TileEntity> targetsList = new List<TileEntity>();

    private CustomEffectsManager manager;
    /// <summary>
    /// Seconds between scans in TimeFrequency mode; replaced by the template's updateFrequency when
    /// an area effect is present.
    /// </summary>
    private float updateFreq = .25f;
    /// <summary>
    /// Countdown to the next timed scan. When the template has no effectTime, it starts at a random
    /// point below updateFreq, e.g. between 0 and 0.25 s with the default.
    /// </summary>
    private float delayLeft;
    /// <summary>
    /// Dirty flag for OnChange mode; starting true makes the first Tick scan once even if nothing
    /// has moved.
    /// </summary>
    private bool needsOnChangeUpdate = true;
    public bool CanConfuse { get; private set; }
    /// <summary>
    /// A counter rather than a bool: each SetConfused(true) adds one and each SetConfused(false)
    /// removes one. Targeting counts as confused while it is above zero, so overlapping confusions
    /// need matching releases.
    /// </summary>
    private int confused;

    public EntityAreaEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        this.areaEffect = effectTemplate.areaEffect;
        if (this.areaEffect != null)
        {
            updateFreq = this.areaEffect.updateFrequency;
            targets = new AbilityTargets[this.areaEffect.targets.Length];

            Array.Copy(this.areaEffect.targets, targets, this.areaEffect.targets.Length);
            CanConfuse = this.areaEffect.canBeConfused;
        }
    }

    public void SetConfused(bool isConfused)
    {
        if (isConfused)
        {
            confused++;
        }
        else
        {
            confused--;
        }
    }

    public AreaEffect AreaEffect
    {
        get { return areaEffect; }
    }

    public override bool RemovingShouldInformOthers()
    {
        return true;
    }

    /// <summary>
    /// Another effect with the same template has left the entity, so the manager drops its active
    /// targets; the manager is null until SetParent has run.
    /// </summary>
    public override void EffectWithSameTemplateRemovedFromEntity()
    {
        if (this.manager != null)
        {
            manager.ClearActiveTargets();
        }
    }

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);

        // OnChange mode is chosen only when a template exists and asks for it; otherwise no event
        // handlers are hooked.
        bool updateOnChange = this.areaEffect != null && this.areaEffect.updateType == AreaEffectUpdateType.OnChange;

        manager = new CustomEffectsManager(entity, updateOnChange);
        // The manager casts with its own CastData, so the cast modifier is copied into it; the
        // TitanGear modifier is copied only when both feature checks pass.
        if (CastData != null)
        {
            manager.CastData.Modifier = CastData.Modifier;
            if (TitanGear.IsFeatureFlagEnabled() && TitanGear.ComplicatedSpellFixEnabled())
            {
                manager.CastData.TitanGearModifier = CastData.TitanGearModifier;
            }
        }

        if (updateOnChange)
        {
            // Four sources mark a rescan as due: moves the manager reports, the holder's own
            // moves, editor moving-tile changes and any entity added to the world. OnRemoved
            // detaches each one.
            manager.EntityMovedEvent += OnEntityMoved;
            if (parent.Position != null)
            {
                parent.Position.Moved += OnEntityMoved;
            }

            if (parent.World != null && parent.World.Editor != null)
            {
                parent.World.Editor.MovingTileChanged += OnWorldEditorMoved;
            }

            if (parent.World != null && parent.World.Entities != null)
            {
                parent.World.Entities.Added += OnWorldEntityAdded;
            }
        }

        if (EffectTemplate.effectTime == null)
        {
            delayLeft = GetRandomFloat(0, updateFreq);
        }
    }

    /// <summary>
    /// Callback for ForEachEntityInRange. It collects each entity that passes CanCastToTarget, with
    /// confusion applied while the counter is above zero, and returns true so the scan visits every
    /// entity in range.
    /// </summary>
    private bool EntityInRangeDelegate(TileEntity t, float distance)
    {
        if (entity.Abilities.CanCastToTarget(t, targets, areaEffect.targetableFlags, areaEffect.notTargetableFlags, false, confused > 0))
        {
            targetsList.Add(t);
        }
        return true;
    }

    public override void Tick(float deltaTime)
    {
        if (this.areaEffect != null)
        {
            // When CanApply fails, the whole tick is skipped, including base.Tick, so the
            // remaining lifetime does not count down while the producer is busy or frozen.
            if (!CanApply(this.areaEffect, CastData))
            {
                return;
            }

            if (this.areaEffect.updateType == AreaEffectUpdateType.TimeFrequency)
            {
                TickTimeFrequency(deltaTime);
            }
            else if (this.areaEffect.updateType == AreaEffectUpdateType.OnChange)
            {
                TickOnChange(deltaTime);
            }
        }

        base.Tick(deltaTime);
    }

    private void TickTimeFrequency(float deltaTime)
    {
        // Example with updateFreq 0.25 and deltaTime 0.1: delayLeft goes 0.15, 0.05, -0.05, the
        // third tick scans, and delayLeft resets to 0.25 with the overshoot dropped.
        delayLeft -= deltaTime;
        if (delayLeft <= 0)
        {
            delayLeft = updateFreq;

            TickCommon();
        }
    }

    private void TickOnChange(float deltaTime)
    {
        // Several change events before the next Tick still produce only one scan.
        if (needsOnChangeUpdate)
        {
            TickCommon();
            needsOnChangeUpdate = false;
        }
    }

    private void TickCommon()
    {
        if (this.areaEffect != null)
        {
            targetsList.Clear();

            // Scans from -range to +range around CenterPosition, filling targetsList through
            // EntityInRangeDelegate before the manager sees it.
            Tiles.ForEachEntityInRange(CenterPosition, -this.areaEffect.range, this.areaEffect.range, this.EntityInRangeDelegate, true);
            manager.Update(targetsList, this.areaEffect.effect, this.areaEffect.updateType == AreaEffectUpdateType.TimeFrequency);
        }
    }

    /// <summary>
    /// The new position is unused; the handler only marks that a rescan is due, which is why the
    /// editor and entity-added handlers can pass null.
    /// </summary>
    private void OnEntityMoved(EntityPosition newPosition)
    {
        if (needsOnChangeUpdate == false)
        {
            needsOnChangeUpdate = true;
        }
    }

    private void OnWorldEditorMoved()
    {
        if (this.Entity != null && this.Entity.World != null && this.Entity.World.Editor != null)
        {
            OnEntityMoved(null);
        }
    }

    private void OnWorldEntityAdded(TileEntity entity)
    {
        if (entity != null)
        {
            OnEntityMoved(null);
        }
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        // Everything the manager applied to targets is taken back before the handlers are
        // detached.
        manager.RemoveAll();

        manager.EntityMovedEvent -= OnEntityMoved;

        if (this.Entity != null && this.Entity.Position != null)
        {
            this.Entity.Position.Moved -= OnEntityMoved;
        }

        if (this.Entity != null && this.Entity.World != null && this.Entity.World.Editor != null)
        {
            this.Entity.World.Editor.MovingTileChanged -= OnWorldEditorMoved;
        }

        if (this.Entity != null && this.Entity.World != null && this.Entity.World.Entities != null)
        {
            this.Entity.World.Entities.Added -= OnWorldEntityAdded;
        }
    }

    /// <summary>
    /// Static, so callers can check it without an instance. Only templates with checkForBusy look
    /// at the producer, and then a busy or freeze-tagged producer blocks the effect. castData and
    /// its Producer must be set whenever checkForBusy is on.
    /// </summary>
    public static bool CanApply(AreaEffect template, CastData castData)
    {
        if (template.checkForBusy)
        {
            TileEntity t = castData.Producer;
            if (t.Status.Busy)
            {
                return false;
            }

            if (t.HasAnyTag(FreezeTag))
            {
                return false;
            }
        }

        return true;
    }
}
