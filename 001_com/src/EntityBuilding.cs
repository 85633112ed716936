/*
 * Tracks timed work on a building, with the kind of work set by UpgradeTarget while WorkInProgress
 * is true: equal to the current template means construction, another template means upgrade, and
 * null means removal. Each Start method stamps start and finish times from server time, adds a
 * busy locker, refreshes the owner's builder counts and raises WorkStarted. FinishWork then ends
 * the work. A finished build only clears state. An upgrade swaps in a new entity copied from this
 * one's layout data. A removal deletes the entity. WorkFinished fires after any of these. Work
 * state round-trips through the layout building record as a Unix start stamp plus a target id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using Wolf;

public class EntityBuilding : EntityComponent, EntityInteractable
{
    // Members...
    #region fields
    public EntityBuilding PlacementParent;
    public TileEntity ReplacedBy; // for when a building has completed an upgrade and a new building has been placed in its spot
    #endregion

    public EntityBuilding()
    {

    }


    public bool WorkInProgress { get; private set; }

    public DateTime WorkStartTime { get; private set; }

    public DateTime WorkFinishTime { get; private set; }

    public BuildingTemplate UpgradeTarget { get; private set; }
    /// <summary>
    /// An entity under construction counts as level 0.
    /// </summary>
    public int EffectiveLevel
    {
        get { return BeingBuilt ? 0 : Template.level; }
    }

    public BannerTemplate ProvidesBanner
    {
        get { return TemplateAsBuilding != null ? TemplateAsBuilding.banner : null; }
    }

    /// <summary>
    /// During removal the target is null, so this is false then, and a removal never counts as
    /// construction.
    /// </summary>
    public bool BeingBuilt
    {
        get { return UpgradeTarget == TemplateAsBuilding; }
    }

    /// <summary>
    /// Any non-null target other than the current template means an upgrade.
    /// </summary>
    public bool BeingUpgraded
    {
        get { return UpgradeTarget != null && UpgradeTarget != TemplateAsBuilding; }
    }

    /// <summary>
    /// Removal is the only work kind with a null target; a null target with no work in progress
    /// just means the building is idle.
    /// </summary>
    public bool BeingRemoved
    {
        get { return WorkInProgress && UpgradeTarget == null; }
    }

    public event Action<BuildingTemplate> WorkStarted;

    public event Action<BuildingTemplate> WorkFinished;

    override public void SetParent(TileEntity parent)
    {
        base.SetParent(parent);
    }

    public BuildingTemplate FindNextLevel(bool showHidden = false)
    {
        return EntityConfigUtils.FindNextBuildingLevel(TemplateAsBuilding, showHidden);
    }

    /// <summary>
    /// Work is done once server time reaches the finish time, and equal times count as done.
    /// </summary>
    public bool CanFinishWork()
    {
        return WorkInProgress && WorkFinishTime.CompareTo(BasicServerTime.Instance.GetCurrentTime()) <= 0;
    }

    /// <summary>
    /// Construction uses the current template's upgradeSecs as its duration.
    /// </summary>
    public void StartBuilding()
    {
        WorkInProgress = true;
        UpgradeTarget = TemplateAsBuilding;
        SetWorkStartTime(UpgradeTarget.upgradeSecs, BasicServerTime.Instance.GetCurrentTime());
        Status.AddBusyLocker(this);
        Owner.InvalidateBuilderCounts();
		
        if (WorkStarted != null)
            WorkStarted.Invoke(UpgradeTarget);
		Owner.OnOwnedBuildingStartUpgrade (this);
        
    }

    /// <summary>
    /// A null target returns before any state changes, so no locker is added and no event fires.
    /// </summary>
    public void StartUpgrade(BuildingTemplate targetUpgrade)
    {
        if (targetUpgrade == null)
            return;
        WorkInProgress = true;
        UpgradeTarget = targetUpgrade;
        SetWorkStartTime(targetUpgrade.upgradeSecs, BasicServerTime.Instance.GetCurrentTime());
        Status.AddBusyLocker(this);
        Owner.InvalidateBuilderCounts();
		
        if (WorkStarted != null)
            WorkStarted.Invoke(targetUpgrade);
        Owner.OnOwnedBuildingStartUpgrade(this);
    }

    public void StartRemove()
    {
        WorkInProgress = true;
        UpgradeTarget = null;
        SetWorkStartTime(TemplateAsBuilding.upgradeSecs, BasicServerTime.Instance.GetCurrentTime());
        Status.AddBusyLocker(this);
        Owner.InvalidateBuilderCounts();
		
        // Removal is timed by the current template's upgradeSecs, and listeners receive null as
        // the target.
        if (WorkStarted != null)
            WorkStarted.Invoke(null);
		Owner.OnOwnedBuildingStartRemove (this);
    }

    /// <summary>
    /// Backdates the start by the full duration, so the finish time equals now and CanFinishWork is
    /// true at once. Unlike the Start methods, it does not refresh builder counts, raise
    /// WorkStarted or notify the owner.
    /// </summary>
    public void SetBuildingReadyForCompletion(BuildingTemplate targetUpgrade) // for debug
	{
		WorkInProgress = true;
		UpgradeTarget = targetUpgrade;
		SetWorkStartTime(targetUpgrade.upgradeSecs, BasicServerTime.Instance.GetCurrentTime().AddSeconds(-targetUpgrade.upgradeSecs));
        Status.AddBusyLocker(this);
    }

    /// <summary>
    /// Only removals finish on their own, by enqueueing the finish command. Builds and upgrades are
    /// not finished here.
    /// </summary>
    public void TryAutoFinishWork()
    {
        if (BeingRemoved && CanFinishWork())
        {
            comms.FinishBuildingWorkCommand.Enqueue(this);
        }
    }

    /// <summary>
    /// Starts an upgrade to the next level, hidden levels included, then finishes it at once. If
    /// there is no next level, any work already running is finished instead.
    /// </summary>
    public void DebugUpgrade()
    {
        BuildingTemplate newTemplate = FindNextLevel(true);
        if (newTemplate != null)
        {
            StartUpgrade(newTemplate);
        }
        if (WorkInProgress)
        {
            FinishWork();
        }
    }


    /// <summary>
    /// Sets the template one level lower on the same upgrade path as the target and runs it through
    /// FinishWork's upgrade branch, without stamping times or adding a busy locker.
    /// </summary>
    public void DebugDowngrade()
    {
        BuildingTemplate newTemplate = EntityConfigUtils.FindBuildingByPathAndLevel(Template.upgradePath, Template.level - 1, false);
        if (newTemplate != null)
        {
            WorkInProgress = true;
            UpgradeTarget = newTemplate;
            FinishWork();
        }
    }

    /// <summary>
    /// Zeroes the building's charges at the current server time, if it has a charges component.
    /// </summary>
    public void DebugResetCharge()
    {
        if (TemplateAsBuilding != null)
        {
            EntityBuildingCharges charges = this.entity.FindComponent<EntityBuildingCharges>();
            if (charges != null)
            {
                charges.SetCharges(0, ServerTime.Now);
            }
        }
    }



    /// <summary>
    /// Does nothing when idle. The target is saved before the branches clear it, so WorkFinished
    /// still receives it.
    /// </summary>
    public void FinishWork()
    {
        if (!WorkInProgress)
            return;

        WorkInProgress = false;
        BuildingTemplate completedUpgradeTarget = UpgradeTarget;
        // Construction: only the busy locker and the target are cleared, and the entity stays.
        if (BeingBuilt)
        {
            Status.RemoveBusyLocker(this);
            UpgradeTarget = null;
            Owner.OnOwnedBuildingFinishedBuild(this);
        }
        else if (UpgradeTarget != null)
        {
            // Upgrade: snapshots this entity's layout data and points it at the new template id.
            // The saved upgrade target is cleared so the replacement does not load itself as still
            // upgrading. The replacement is added with the same id at this entity's top-left
            // position.
            LayoutEntity to = new LayoutEntity(Config.GameHandle.Root);
            entity.PopulateToLayoutTO(to);
            to.entityId = UpgradeTarget.id;
            if (to.building != null)
            {
                to.building.upgradeTargetId = null;
            }
            // Tiles are given up and the entity removed before the replacement is added at the
            // same spot.
            entity.Position.GiveUpTiles();
            entity.Remove();

            Vector3 tl = Position.TopLeft;
            TileEntity newEntity = World.Factory.Add(UpgradeTarget, Owner, (int)to.id, tl.x, tl.y, 0, null, null);
            // ReplacedBy lets holders of this component reach the entity that took its place.
            this.ReplacedBy = newEntity;
            newEntity.PopulateFromLayoutTO(to);
            UpgradeTarget = null;
            Owner.OnOwnedBuildingFinishedUpgrade(this);
        }
        else
        {
            // Removal: the entity is deleted and the owner is notified.
            entity.Remove();
            Owner.OnOwnedBuildingFinishedRemove(this);
        }
        Owner.InvalidateBuilderCounts();
		
        if (WorkFinished != null)
            WorkFinished.Invoke(completedUpgradeTarget);
    }

    /// <summary>
    /// The result is negative once the finish time has passed.
    /// </summary>
    public TimeSpan GetTimeRemainingToFinish()
    {
        return WorkFinishTime.Subtract(BasicServerTime.Instance.GetCurrentTime());
    }

    /// <summary>
    /// TimeCost prices the remaining span, which can be negative after the finish time.
    /// </summary>
    public int GetSkipWorkCost()
    {
        return TimeCost.GetCostForTime(GetTimeRemainingToFinish());
    }

    /*** Serialisation */

    private void SetWorkStartTime(int upgradeSecs, DateTime startTime)
    {
        // Example: a start of 12:00:00 with upgradeSecs 90 gives a finish of 12:01:30.
        WorkStartTime = startTime;
        WorkFinishTime = startTime.AddSeconds(upgradeSecs);
    }

    /// <summary>
    /// A positive upgradeStartTime marks work in progress; a missing building record or a zero
    /// stamp leaves the component idle.
    /// </summary>
    override public void PopulateFromLayoutTO(LayoutEntity to)
    {
        BuildingState bts = to.building;
        if (bts != null && bts.upgradeStartTime > 0)
        {
            // An empty target id means removal, timed by the current template.
            if (string.IsNullOrEmpty(bts.upgradeTargetId))
            {
                WorkInProgress = true;
                UpgradeTarget = null;
                SetWorkStartTime(TemplateAsBuilding.upgradeSecs, DateUtils.UnixTimeStampToDateTime(bts.upgradeStartTime));
                Status.AddBusyLocker(this);
            }
            else
            {
                BuildingTemplate targetUpgrade = Config.Shared.GetBuildingById(bts.upgradeTargetId);
                if (targetUpgrade != null)
                {
                    // Construction (target equals the current template) is always restored, while
                    // a real upgrade is restored only when the world setup allows an upgrading
                    // state; otherwise it is dropped.
                    if (targetUpgrade == Template || World.Setup.CanHaveUpgradingState)
                    {
                        WorkInProgress = true;
                        UpgradeTarget = targetUpgrade;
                        SetWorkStartTime(UpgradeTarget.upgradeSecs, DateUtils.UnixTimeStampToDateTime(bts.upgradeStartTime));
                        Status.AddBusyLocker(this);
                    }
                    else
                    {
                        // Strip not valid upgrades
                        WorkInProgress = false;
                        UpgradeTarget = null;
                    }
                }
                else
                {
                    // Unknown target ids are logged and the work is dropped, and the load goes on.
                    Logger.Error(LogChannels.missing_config, "Target building upgrade id '" + bts.upgradeTargetId + "' doesn't exist in Config.");

                    // Strip data
                    WorkInProgress = false;
                    UpgradeTarget = null;
                }
            }
        }
    }

    /// <summary>
    /// Creates the building record if it is missing. An idle building writes 0 and null, which
    /// PopulateFromLayoutTO reads back as idle.
    /// </summary>
    override public void PopulateToLayoutTO(LayoutEntity to)
    {
        BuildingState bts = to.building;
        if (bts == null)
        {
            bts = to.building = new BuildingState(Config.GameHandle.Root);
        }
        if (WorkInProgress)
        {
            bts.upgradeStartTime = DateUtils.DateTimeToUnixMSTimestamp(WorkStartTime);
            // A null target id encodes removal.
            bts.upgradeTargetId = (UpgradeTarget != null) ? UpgradeTarget.id : null;
        }
        else
        {
            bts.upgradeStartTime = 0;
            bts.upgradeTargetId = null;
        }
    }

    /// <summary>
    /// Adds the building view and, per template flags, the fountain and beacon defence views.
    /// </summary>
    override public void PopulateViewComponents(GameObject go)
    {
        base.PopulateViewComponents(go);

        go.AddMissingComponent<BuildingViewComponent>();

        BuildingTemplate t = TemplateAsBuilding;
        if (t != null)
        {
            if (t.addFountainDefenceView)
            {
                go.AddMissingComponent<FountainDefenceView>();
            }
            if (t.addBeaconDefenceView)
            {
                go.AddMissingComponent<BeaconDefenceView>();
            }
        }
    }

    public bool IsRemovableObstacle()
    {
        return TemplateAsBuilding.type == BuildingType.Obstacle;
    }

    /// <summary>
    /// Only decorations and relic buildings can be sold.
    /// </summary>
    public bool IsSellable()
    {
        return TemplateAsBuilding.type == BuildingType.Decoration || TemplateAsBuilding.type == BuildingType.RelicBuilding;
    }
    /// <summary>
    /// A press finishes ready work by starting the finish command sequence, and returns whether the
    /// press was handled.
    /// </summary>
    public bool PressedOnCanvasView()
    {
        if (CanFinishWork())
        {
            comms.FinishBuildingWorkCommand.StartSequence(this);
            return true;
        }
        return false;
    }

}
