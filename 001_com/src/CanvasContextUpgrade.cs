/*
 * Drives the upgrade panel for a building tile. Populate fills the level labels, description, stat
 * bars, stats tooltip, upgrade button and time label from the base class's buildingTemplate and
 * the given entity. Update keeps the time label counting down each frame. A click on the upgrade
 * button does one of three things: it pays premium currency to skip running work, finishes work
 * whose timer has run out, or checks requirements and enqueues an upgrade or obstacle-removal
 * command. prevEntity remembers the last populated entity so the button animates only when the
 * same building, or the one that replaced it, is shown again.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using comms;
using JsonFx.Json;
using UnityEngine;

public class CanvasContextUpgrade : CanvasContextBase
{
    public UILabel ItemLevelLabel;
    public UILabel NextLevelLabel;
    public UILabel ItemDescLabel;
    public UILabel TimeToComplete;
    public GameObject HasUpgradesContainer;
    public UpgradeButton UpgradeButton;
    public List<StatBarSymbol> StatBars;
    public CustomTextTooltipAnchor StatsTooltip;

    /// <summary>
    /// Entity given to the previous Populate call. The next call compares against it to decide
    /// whether the button animates, and End resets it to null.
    /// </summary>
    private TileEntity prevEntity;

    protected virtual void Start()
    {
        if (UpgradeButton)
        {
            var button = UpgradeButton.GetComponent<ButtonSymbol>();
            // Start routes clicks to UpgradeButtonClicked only for buttons with no ClickTarget of
            // their own.
            if (button && button.ClickTarget == null)
            {
                button.OnClick += (obj) => { UpgradeButtonClicked(); };
            }
        }
    }

    public override void Populate(TileEntity entity)
    {
        base.Populate(entity);

        var currentLevel = buildingTemplate.level;
        var nextLevel = buildingTemplate.level + 1;
        // canUpgrade is true only when a next-level template exists, and it also decides whether
        // HasUpgradesContainer is shown.
        var canUpgrade = EntityConfigUtils.FindNextLevel<BuildingTemplate>(buildingTemplate) != null;
        var building = entity.Building;
        var beingBuilt = building.BeingBuilt;

        GameObjectUtils.SetActiveIfExists(HasUpgradesContainer, canUpgrade);

        // The level shift below happens only when NextLevelLabel exists; without that label
        // ItemLevelLabel always shows the template level unchanged.
        if (NextLevelLabel)
        {
            // While the building is being built the labels shift down by one: a level-3 template
            // shows current 2 and next 3.
            if (beingBuilt)
            {
                nextLevel = currentLevel;
                currentLevel--;
            }
            else if (!canUpgrade)
            {
                // A nextLevel of 0 marks a building with no further level, and the check below
                // hides NextLevelLabel for it.
                nextLevel = 0;
            }
        }

        PopulateUtil.Populate(ItemLevelLabel, EntityConfigUtils.GetLevelString(currentLevel));

        if (NextLevelLabel != null)
        {
            if (nextLevel > 0)
            {
                NextLevelLabel.gameObject.SetActive(true);
                NextLevelLabel.text = EntityConfigUtils.GetLevelString(nextLevel);
            }
            else
            {
                NextLevelLabel.gameObject.SetActive(false);
            }
        }
        
        PopulateUtil.Populate(ItemDescLabel, EntityConfigUtils.GetDesc(buildingTemplate));

        if (StatBars != null)
        {
            EntityStatSettings displaySettings = new EntityStatSettings();
            displaySettings.SubstatDisplay = EntityStatSettings.SubStateDisplayType.ToolTip;
            displaySettings.Entity = entity;

            // While under construction the bars show this template's plain stats; otherwise they
            // show its upgrade stats.
            if (beingBuilt)
            {
                StatBarSymbol.PopulateStats(StatBars, buildingTemplate, displaySettings);
            }
            else
            {
                StatBarSymbol.PopulateUpgradeStats(StatBars, buildingTemplate, displaySettings, false);
            }
        }

        UpdateToolTip();
        // Animation is requested only when the same entity is populated again, or when it is the
        // entity that replaced the previously shown building. A first populate, or one after End,
        // updates the button without animation.
        UpdateUpgradeButton(prevEntity != null && 
            (prevEntity == entity || prevEntity.Building.ReplacedBy == entity));
        UpdateUpgradeTime();

        prevEntity = entity;
    }

    /// <summary>
    /// Runs every frame so a running timer keeps counting down while the panel is open.
    /// </summary>
    protected virtual void Update()
    {
        if (CurrentEntity != null)
        {
            UpdateUpgradeTime();
        }
    }

    protected virtual void UpdateUpgradeButton(bool animated)
    {
        if (UpgradeButton)
        {
            UpgradeButton.UpdateForBuilding(CurrentEntity.Building, animated);
        }
    }

    /// <summary>
    /// Builds the tooltip text. A building under construction gets only its current stats; any
    /// other building gets current and next-level stats combined. The tooltip prefab is loaded from
    /// UIConfig the first time it is missing.
    /// </summary>
    private void UpdateToolTip()
    {
        if (StatsTooltip)
        {
            TileEntity entity = CurrentEntity;
            var building = entity.Building;
            var beingBuilt = building.BeingBuilt;
            if (StatsTooltip.ToolTipPrefab == null)
            {
                var prefab = ResourceLoader.Instance.Load<GameObject>(Config.UIConfig.statTooltipPrefab);
                if (prefab)
                {
                    StatsTooltip.ToolTipPrefab = prefab.GetComponent<Tooltip>();
                }
            }

            EntityStatSettings displaySettings = new EntityStatSettings();
            displaySettings.Entity = entity;
            string tipString;
            var stats = EntityStatDisplayUtils.GenerateStats(buildingTemplate, displaySettings);
            EntityStatDisplayUtils.UnrollSubStats(stats);

            if (beingBuilt)
            {
                tipString = EntityStatDisplayUtils.CombinedStatsString(stats.ToArray(), null);
            }
            else
            {
                var nextStats = EntityStatDisplayUtils.GenerateStats(
                    EntityConfigUtils.FindNextLevel<BuildingTemplate>(buildingTemplate), displaySettings);
                EntityStatDisplayUtils.UnrollSubStats(nextStats);
                tipString = EntityStatDisplayUtils.CombinedStatsString(stats.ToArray(), nextStats.ToArray()); 
            }

            // Removing before adding keeps a single subscription, even though this method runs on
            // every Populate and on each TitanChanged event. The result is that the tooltip is
            // rebuilt whenever the junction's titan changes.
            if (entity.TitanJunction != null)
            {
                entity.TitanJunction.TitanChanged -= this.UpdateToolTip;
                entity.TitanJunction.TitanChanged += this.UpdateToolTip;
            }

            StatsTooltip.Set(Lang.Tran("stats-stats", "Stats"), tipString);
        }
    }

    /// <summary>
    /// Picks one of two localized texts and fills its time placeholder. During work the value is
    /// the seconds left on the running timer; otherwise it is the next level's upgradeSecs, so 90
    /// upgradeSecs is formatted and inserted as the time. A result of zero, including when there is
    /// no next level, clears the label.
    /// </summary>
    private void UpdateUpgradeTime()
    {
        if (TimeToComplete && CurrentEntity != null)
        {
            int timeToRemove = 0;
            string key;
            var building = CurrentEntity.Building;
            // The int cast below truncates, so less than one second left yields 0 and clears the
            // label.
            if (building.WorkInProgress)
            {
                key = "timeLeftToUpgrade";
                // While work is in progress the remaining time on the current timer is shown.
                timeToRemove = (int)building.GetTimeRemainingToFinish().TotalSeconds;
            }
            else
            {
                key = "timeToUpgrade";
                BuildingTemplate nextLevel = building.FindNextLevel();
                if (nextLevel != null)
                {
                    timeToRemove = nextLevel.upgradeSecs;
                }
            }

            if (timeToRemove > 0)
            {
                TimeToComplete.text = Lang.Tran(key, 
                    new Dictionary<string, string> { { "time", DateUtils.CreateFriendlyTimeSpanString(timeToRemove, string.Empty) } });
            }
            else
            {
                TimeToComplete.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Ignores clicks when no entity is shown or it has been removed, and stops camera zoom before
    /// acting. With work running, a positive remaining time starts a premium-currency check for the
    /// skip cost, while zero remaining finishes the work directly. With no work running, the next
    /// level's requirements are checked before an upgrade command is enqueued. A removable obstacle
    /// with no next level goes through the same command with a null target.
    /// </summary>
    public virtual void UpgradeButtonClicked()
    {
        if (CurrentEntity == null || CurrentEntity.IsRemoved)
        {
            return;
        }

        WorldView.Current.Camera.StopZooming();

        var building = CurrentEntity.Building;
        Logger.InfoCh("UI", "Upgrade button clicked upgrading = " + building.WorkInProgress);
        if (building.WorkInProgress)
        {
            // If the timer isn't complete then offer to pay to skip
            var timeRemaining = building.GetTimeRemainingToFinish();
            if (timeRemaining.TotalSeconds > 0)
            {
                // The skip cost is wrapped as a Premium resource amount so it can be passed to
                // Requirements.Act like any other cost.
                var cost = ConfigUtils.CreateResource(ResourceType.Premium, building.GetSkipWorkCost());

                Requirements.Act(cost, (result) =>
                    {
                        if (result.Success)
                        {
                            PayToSkipBuildingWorkCommand.StartSequence(building, null);
                            UpdateUpgradeButton(false);
                            // After a paid skip the button is refreshed without animation and the
                            // panel closes.
                            this.End();
                        }
                        else if (!result.Cancelled)
                        {
                            // A failed but not cancelled check closes the panel; a cancelled check
                            // leaves it open and only logs the cost as JSON.
                            End();
                        }
                        else
                        {
                            Logger.InfoCh("UI", $"Failed requirements for {JsonFx.Json.JsonWriter.Serialize(cost)}");
                        }
                    });
            }
            else
            {
                // The timer has already reached zero, so no payment is asked and the work is
                // finished at once.
                FinishBuildingWorkCommand.StartSequence(building);
                UpdateUpgradeButton(false);
                this.End();
            }
        }
        else
        {
            var upgrade = building.FindNextLevel();
            if (upgrade != null)
            {
                Requirements.Act(upgrade, (result) =>
                    {
                        if (result.Success)
                        {
                            // Unlike the skip paths, starting an upgrade keeps the panel open and
                            // animates the button update.
                            StartUpgradeBuildingCommand.CreateAndEnqueue(building, upgrade);
                            UpdateUpgradeButton(true);
                        }
                        else if (!result.Cancelled)
                        {
                            this.End();
                        }
                    });
            }
            else if (building.IsRemovableObstacle())
            {
                // Obstacle removal uses the building's own template as the requirement and
                // enqueues the command with null as the next level.
                Requirements.Act(building.TemplateAsBuilding, (result) =>
                    {
                        if (result.Success)
                        {
                            StartUpgradeBuildingCommand.CreateAndEnqueue(building, null);
                            UpdateUpgradeButton(true);
                        }
                        else if (!result.Cancelled)
                        {
                            End();
                        }
                    });

            }
        }            
    }

    /// <summary>
    /// Clears prevEntity so the first Populate after closing never animates the button.
    /// </summary>
    protected override void End()
    {
        prevEntity = null;
        base.End();
    }
}
