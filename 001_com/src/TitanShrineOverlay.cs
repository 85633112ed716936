/*
 * Building overlay for the titan shrine. It shows either a countdown for the titan currently being
 * prestiged or a marker when any available titan could be upgraded now. Refresh makes that choice
 * from the session profile and runs at Start, on every inventory change, and about once a second
 * from Update. Start subscribes to the inventory event and OnDestroy unsubscribes. The upgrade
 * button selects the tracked building in the world editor.
 */
using System;
using UnityEngine;

using com.torvinex.wolf.config;


/// <summary>
/// TitanShrineOverlay lets the user see if they can or can't upgrade a titan.
/// </summary>
public class TitanShrineOverlay : CanvasBuildingOverlayUI
{
    //_____________________________________
    //PRIVATE SERIALIZED VARS
    [SerializeField]
	private GameObject upgradeAvailable;

    [SerializeField]
    private GameObject workingRoot;

    [SerializeField]
    private UILabel workingLabel;

	//_____________________________________
	//PRIVATE VARS
	private TroopTemplate upgradingTroop;
	private DateTime upgradeFinishTime;
	private bool upgradeIsAvailable;
	/// <summary>
	/// MinValue makes the first Update refresh straight away.
	/// </summary>
	private DateTime timeOfLastUpdate = DateTime.MinValue;

    //_____________________________________
    //UNITY FUNCTIONS
	protected override void Start()
	{
		// Both displays start hidden, and Refresh then turns on the one that applies.
		GameObjectUtils.SetActiveIfExists(upgradeAvailable, false);
        GameObjectUtils.SetActiveIfExists(workingRoot, false);

		if (Session.Exists && Session.Instance.Profile != null)
		{
            var inventory = Session.Instance.Profile.Inventory;
			if (inventory != null)
			{
				inventory.InventoryChanged += HandleInventoryChange;
			}			
		}

		Refresh();

		base.Start();
	}

	void Update()
	{
		// Throttles the polling so the countdown and the upgrade check run roughly once per second
		// rather than every frame.
		if ((DateTime.UtcNow - timeOfLastUpdate).TotalSeconds > 1.0f)
		{
			Refresh();
			timeOfLastUpdate = DateTime.UtcNow;
		}
	}
	
	void HandleInventoryChange()
	{
		Refresh();     
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (Session.Exists && Session.Instance.Profile != null)
		{
            var inventory = Session.Instance.Profile.Inventory;
			if (inventory != null)
			{
				inventory.InventoryChanged -= HandleInventoryChange;
			}			
		}
	}

    //_____________________________________
    //OVERRIDDEN

    protected override bool HideWhenWorkInProgress()
    {
        // Reports to the base class that this overlay should be hidden while work is in progress.
        return true;
    }

    //_____________________________________
    //PRIVATE FUNCTIONS

    private void UpdatePrestigingProgress()
    {
        var playerTitans = Session.Instance.Profile.Titans;

        var prestigingTitanId = playerTitans.GetPrestigingTitanId();
        var prestigingTimeLeft  = playerTitans.GetTimeUntilPrestigeCompletes(prestigingTitanId);

        // A remaining time of zero or less shows the translated "Complete" text, with "Complete"
        // as the fallback.
        if (prestigingTimeLeft.TotalSeconds > 0)
        {
            if (workingLabel)
            {
                workingLabel.text = DateUtils.CreateFriendlyTimeSpanString(prestigingTimeLeft, string.Empty, false);
            }
        }
        else
        {
            if (workingLabel)
            {
                workingLabel.text = Lang.Tran("titan-shrine-overlay-prestiging-complete", "Complete");
            }
        }
    }

    private void Refresh()
	{
		if (Session.Exists && Session.Instance.Profile != null)
		{
			// An empty or null prestiging titan id means no prestige is running.
			var titanIsBeingPrestiged = !string.IsNullOrEmpty(Session.Instance.Profile.Titans.GetPrestigingTitanId());
			if (titanIsBeingPrestiged)
			{
				GameObjectUtils.SetActiveIfExists(workingRoot, true);
				GameObjectUtils.SetActiveIfExists(upgradeAvailable, false);

				UpdatePrestigingProgress();
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(workingRoot, false);
                GameObjectUtils.SetActiveIfExists(upgradeAvailable, CheckIfUpgradeIsAvailable(Session.Instance.Profile));
            }
		}
	}

	private bool CheckIfUpgradeIsAvailable(UserProfile profile)
	{
		if (profile == null)
		{
			return false;
		}
		
		// Materials are read once and shared by the checks for all titans, and the loop stops at
		// the first upgradeable one.
		var materials = profile.Inventory.GetAllMaterials();
        var titansAvailable = profile.Titans.FindTitansAvailable();

        foreach (var titan in titansAvailable)
        {
            if (TitanUtils.IsTitanUpgradeableRightNow(profile, titan, materials))
			{
				return true;
			}
        }

		return false;
	}

    //_____________________________________
    //STATIC FUNCTIONS

    public static TitanShrineOverlay Create(TileEntity entity)
    {
        UnityEngine.Object asset = ResourceLoader.Instance.Load(Config.UIConfig.titanShrineOverlayUI);
        // Returns null when the asset fails to load or there is no current world view.
        if (asset && WorldView.Current)
        {
            var overlayUi = WorldView.Current.AddOverlayUiPrefab<TitanShrineOverlay>(asset);
            if (overlayUi != null)
            {
                overlayUi.Track(entity);
            }
            else
            {
                Logger.Error("Not Titan Shrine Overlay.");
            }
            return overlayUi;
        }
        return null;
    }

	public void OnUpgradeClicked()
	{
		if (TrackingEntity != null)
		{
            var world = WorldView.Current.World;
            if (world != null)
            {
                var editor = world.Editor;
                if (editor != null)
                {
                    // Selecting the building in the editor is the upgrade action. Nothing happens
                    // without a tracked entity, a world or an editor.
                    editor.Select(TrackingEntity);
                }
            }
		}
	}
}
