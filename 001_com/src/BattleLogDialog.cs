/*
 * Shows the player's recent attacks or defences as a selectable list, with a detail panel and
 * titan portrait for the chosen battle. Show picks and instantiates the dialog prefab, Start
 * pauses the tile world and hooks the tabs or refreshes directly, and OnDestroy unpauses it.
 * Refresh filters and sorts the profile's battle records and hands them to Populate, whose per-row
 * callback wires each click to SetSelected. The showAttacks flag, set by the tab handler, is read
 * by every later step, and previousLogItemClicked tracks the one row whose button is disabled to
 * mark the selection.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleLogDialog : BaseDialog
{
    public SAPooledUITable Grid;
	public UILabel noRecentAttacks;
    public BattleLogItem LogItemPrefab;
    public BattleLogDetail Detail;
    public BooleanSwitcher BattleLogPanel;
    public FloatingTitanPortrait FloatingTitanContainer;
	public SATabbedUI Tabs;
	/// <summary>
	/// Read in Start; 0 opens the attacks tab, 1 the defences tab.
	/// </summary>
	private int initialTabIndex = 0;
	/// <summary>
	/// Stays false when there are no tabs, so a layout without tabs lists defences.
	/// </summary>
	private bool showAttacks = false;

    private ButtonSymbol previousLogItemClicked;
    
    public static void Show(bool startWithDefence = false)
    {
        // The shared config asset wins over the baked one, and the redesign asset replaces both
        // only when the global flag is on and that asset is set.
        var asset = Config.Shared.uiDialogMigration.BattleLogDialog ?? Config.SharedBaked.uiDialogMigration.BattleLogDialog;
        if (Config.Globals.defenseReportingDialogRedesign && Config.Shared.uiDialogMigration.BattleLogDialogRedesign != null)
        {
            asset = Config.Shared.uiDialogMigration.BattleLogDialogRedesign;
        }
        var dialog = RootUI.AddDialogPrefab<BattleLogDialog>(ResourceLoader.Instance.Load(asset, false));
		// Start runs after this returns, so the index set here is the one Start passes to the
		// tabs.
		if (dialog && startWithDefence)
		{
			dialog.initialTabIndex = 1;
		}
    }

    protected override string GetTrackingAppFunnelPage ()
	{
		return "battle_log";
	}

    protected override void Start()
    {
        base.Start();
        if (TileWorld.Primary != null)
        {
            TileWorld.Primary.Paused = true;
        }
		if (Tabs) 
		{
			Tabs.TabChanged += HandleTabChanged;
			Tabs.SetActiveTab (initialTabIndex);
		}
		else 
		{
			Refresh ();
		}
        RoosterUtils.SetRoosterToCurrentTime(RoosterType.LogViewTime);
    }

	private void HandleTabChanged (int tabIndex)
	{
		// Tab 0 is attacks; any other index shows defences.
		showAttacks = tabIndex == 0;
		Refresh ();
	}

	private void Refresh ()
	{
		var profile = Session.Instance.Profile;
		var battles = showAttacks ? profile.Records.RecentAttacks : profile.Records.RecentDefences;
		// Only battles with replay inputs and no campaign id are listed; FindAll returns a new
		// list, so the sort below leaves the profile's records in their own order.
		battles = battles.FindAll (b => b.replay != null && b.replay.inputs != null && b.replay.inputs.Length > 0 && string.IsNullOrEmpty(b.campaignId));
		// Newest first: for timestamps 200 and 100 the comparer gives 100 - 200 = -100, so the
		// battle at 200 sorts ahead.
		battles.Sort((left, right) => (int)(right.timestamp - left.timestamp));
		Populate(battles);
	}

    public void SetSelected(BattleResultTO result, BattleLogItem ui)
    {
        
        if (Detail)
        {
            Detail.Populate(result, showAttacks, Session.Instance.Profile);
        }

        if (FloatingTitanContainer)
        {
            var titanConfigId = result.replay != null ? result.replay.titanConfigId : null;

            var template = Config.Shared.GetTitanById(titanConfigId);
            FloatingTitanContainer.SetTemplate( template);
        }


        // The old row is re-enabled and the new one disabled, so the disabled button marks the
        // current selection.
        if (previousLogItemClicked)
        {
            previousLogItemClicked.Enabled = true;
        }
        
        var logItemBS = ui.GetComponent<ButtonSymbol>();
        if (logItemBS)
        {
            logItemBS.Enabled = false;
        }
        previousLogItemClicked = logItemBS;
    }


	public void Populate(List<BattleResultTO> battles)
	{
		var isActive = battles != null && battles.Count > 0;
		BattleLogPanel.SetSwitch(isActive);

        
        // Clearing the selection lets the first row built below select itself.
        if (previousLogItemClicked)
        {
            previousLogItemClicked.Enabled = true;
            previousLogItemClicked = null;
        }

        if (isActive)
		{
            Grid.Populate(LogItemPrefab, battles,
                (ui, battleResult) =>
                {
                    NGUITools.SetActive(ui.gameObject, true);
                    ui.Populate(battleResult, showAttacks);
                    var bs = ui.GetComponent<ButtonSymbol>();
                    // Clearing handlers before adding one keeps a reused row from also firing an
                    // earlier battle's selection.
                    bs.ResetOnClick();
                    bs.OnClick += o => SetSelected(battleResult, ui);

                    // Only the first row gets here with no selection, because SetSelected then
                    // fills previousLogItemClicked.
                    if (previousLogItemClicked == null)
                    {
                        SetSelected(battleResult, ui);
                    }
                });
        }
	}

	void OnDestroy()
	{
		// Undoes the pause set in Start.
		if (TileWorld.Primary != null)
		{
			TileWorld.Primary.Paused = false;
		}
	}

}
