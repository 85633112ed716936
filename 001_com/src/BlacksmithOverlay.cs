/*
 * Shows a badge above the tracked blacksmith. A countdown appears while a troop upgrade runs, a
 * ready badge appears once its finish time has passed, and an upgrade-available badge appears when
 * no upgrade runs and ConfigUtils reports at least one troop upgrade. Upgrade state is read from
 * the profile's troops at start and on upgrade start and finish events. Availability is also
 * recomputed on every resource change. Update only reads these cached fields and the server time.
 */
using UnityEngine;
using System;
using com.torvinex.wolf.config;

public class BlacksmithOverlay : CanvasBuildingOverlayUI
{
    public UILabel TimeLabel;

    [SerializeField] private GameObject inProgress;
    [SerializeField] private GameObject ready;
    [SerializeField] private GameObject upgradeAvailable;

    private TroopTemplate upgradingTroop;
    private DateTime upgradeFinishTime;
    /// <summary>
    /// Forced false while an upgrade runs; otherwise it is true when the reported upgrade count is
    /// positive.
    /// </summary>
    private bool upgradeIsAvailable;

    protected override void Start()
    {
        base.Start();
        // Only two badges are reset here; upgradeAvailable is set by the first Update.
        GameObjectUtils.SetActiveIfExists(inProgress, false);
        GameObjectUtils.SetActiveIfExists(ready, false);
        UpdateUpgradingTroop();

        if(Session.Exists && Session.Instance.Profile!=null)
        {
            PlayerTroops troops = Session.Instance.Profile.Troops;
            troops.UpgradeStarted += HandleUpgradeStarted;
            troops.UpgradeFinished += HandleUpgradeFinished;

            StoredResources resources = Session.Instance.Profile.Resources;
            // Resource changes can alter the available-upgrade count, so availability is
            // recomputed on each change.
            resources.Changed += HandleResourceChange;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if(Session.Exists && Session.Instance.Profile!=null)
        {
            PlayerTroops troops = Session.Instance.Profile.Troops;
            troops.UpgradeStarted -= HandleUpgradeStarted;
            troops.UpgradeFinished -= HandleUpgradeFinished;
            
            StoredResources resources = Session.Instance.Profile.Resources;
            resources.Changed -= HandleResourceChange;
        }
    }

    protected override bool HideWhenWorkInProgress()
    {
        return true;
    }

    void HandleUpgradeStarted (TroopTemplate troop)
    {
        UpdateUpgradingTroop();
    }

    void HandleUpgradeFinished (TroopTemplate troop)
    {
        UpdateUpgradingTroop();
    }

    void HandleResourceChange (ResourceType type, int total, int delta)
    {
        UpdateIfUpgradeIsAvailable();
    }

    protected void Update()
    {
        if(TrackingEntity!=null && upgradingTroop!=null)
        {
            // Example: an upgrade finishing at server time T shows a 30-second countdown at T-30
            // and the ready badge from T onward.
            TimeSpan timeLeft = upgradeFinishTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
            if(timeLeft.TotalSeconds > 0)
            {
                GameObjectUtils.SetActiveIfExists(upgradeAvailable, false);
                GameObjectUtils.SetActiveIfExists(inProgress, true);
                GameObjectUtils.SetActiveIfExists(ready, false);
                if (TimeLabel)
                {
                    TimeLabel.text = DateUtils.CreateFriendlyTimeSpanString(timeLeft);
                }
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(upgradeAvailable, false);
                GameObjectUtils.SetActiveIfExists(inProgress, false);
                GameObjectUtils.SetActiveIfExists(ready, true);
            }
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(inProgress, false);
            GameObjectUtils.SetActiveIfExists(ready, false);

            GameObjectUtils.SetActiveIfExists(upgradeAvailable, upgradeIsAvailable);
        }
    }

    private void UpdateUpgradingTroop()
    {
        if(Session.Exists && Session.Instance.Profile!=null)
        {
            // The lookup covers the whole profile, not this entity. The finish time is refreshed
            // only when a troop is found; otherwise Update ignores it because upgradingTroop is
            // null.
            upgradingTroop = Session.Instance.Profile.Troops.FindUpgradingTroop();
            if(upgradingTroop!=null)
            {
                upgradeFinishTime = Session.Instance.Profile.Troops.FindFinishUpgradeTime();
            }
            // Runs after upgradingTroop is updated, so availability reflects the new running
            // state.
            UpdateIfUpgradeIsAvailable();
        }
    }

    private void UpdateIfUpgradeIsAvailable()
    {
        if(Session.Exists && Session.Instance.Profile!=null)
        {
            if(upgradingTroop!=null)
            {
                upgradeIsAvailable = false;
            }
            else
            {
                // Example: a count of 0 hides the available badge, and any count above 0 shows it.
                upgradeIsAvailable = ConfigUtils.GetTroopUpgradesAvailable(Session.Instance.Profile) > 0;
            }
        }
    }

    public void OnReadyClicked()
    {
        if(TrackingEntity!=null && upgradingTroop!=null)
        {
            // Completion goes through the profile's troops; the overlay's fields change only
            // through the upgrade event handlers.
            Session.Instance.Profile.Troops.TryFinishUpgrade();
        }
    }
    
    public static BlacksmithOverlay Create( TileEntity entity )
    {
        // Returns null when the prefab fails to load, no world view is current, or the prefab
        // lacks this component.
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.blacksmithOverlay);
        if(prefab && WorldView.Current)
        {
            BlacksmithOverlay ui = WorldView.Current.AddOverlayUiPrefab<BlacksmithOverlay>(prefab);
            if(ui!=null)
            {
                ui.Track(entity);
            }
            else
            {
                Logger.Error(LoggerTag.UI, "Not BlacksmithOverlay.");
            }
            return ui;
        }
        return null;
    }

    /// <summary>
    /// Selects the blacksmith in the world editor when the available badge is clicked.
    /// </summary>
    public void OnAvailableClicked()
    {
        if (TrackingEntity != null)
        {
            TileWorld world = WorldView.Current.World;
            if (world != null)
            {
                WorldEditor editor = world.Editor;
                if (editor != null)
                {
                    editor.Select(TrackingEntity);
                }
            }
        }
    }
}
