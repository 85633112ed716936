/*
 * Lets the player assign one troop to each squad banner, choosing from a grid of troops. The grid
 * has one entry per troop upgrade path, and paths the player has not unlocked are shown disabled.
 * Show stores optional troop and squad lists plus a prefill flag on the new dialog. Start falls
 * back to the profile's lists, builds both grids, and registers the dialog as the profile's
 * in-progress squad selection. Each change of troop re-checks whether every banner has a troop,
 * which enables the confirm button. Confirming, or closing once every banner is filled, writes the
 * squads into the profile's battle setup when SaveToProfile is set, then calls OnConfirm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorviNex.Lang;
using UnityEngine;

public class BattleSetupTroopSelector : BaseDialog, ISquadSelectedProvider
{
	public BattleSetupBanner bannerPrefab;
	public TroopSelectorDraggableTroop unitPrefab;
	public ButtonSymbol ConfirmButton;

    public SAUIGrid bannersGrid;
    public UIGrid troopsGrid;
	
	List<com.torvinex.wolf.config.TroopTemplate> troopsAvailable;
    List<Squad> initialSquads;

    public Action OnConfirm;
    public bool SaveToProfile = true;

	bool prefilledTroops = true;

    public static BattleSetupTroopSelector Show(List<com.torvinex.wolf.config.TroopTemplate> troopsAvaviable = null, List<Squad> squads = null, bool prefilledTroops = true)
    {
		UnityEngine.Object dialog = ResourceLoader.Instance.Load("UI/TroopSelectDialog", false);
        BattleSetupTroopSelector troopDialog = RootUI.AddDialogPrefab<BattleSetupTroopSelector>(dialog);
		// These fields are set right after the prefab is added and are read in Start. Null lists
		// mean Start uses the profile's data instead.
		troopDialog.troopsAvailable = troopsAvaviable;
        troopDialog.initialSquads = squads;
		troopDialog.prefilledTroops = prefilledTroops;
        return troopDialog;
    }

	protected override string GetTrackingAppFunnelPage()
	{
		return "canvas_browse_troop";
	}

    List<TroopSelectorDraggableTroop> troops = new List<TroopSelectorDraggableTroop>();
	List<BattleSetupBanner> banners = new List<BattleSetupBanner>();

	protected override void Start()
	{
		base.Start();

        if (troopsAvailable == null)
        {
            troopsAvailable = Session.Instance.InitUserProfile().Troops.GetTroopsAvailable();
        }

        if (initialSquads == null)
		{
            initialSquads = Session.Instance.InitUserProfile().Troops.GetSquads();
		}

        int bannerCount = 0;
		bannersGrid.Populate<BattleSetupBanner, Squad>(bannerPrefab, initialSquads, (bannerUI, squad) =>
		{
            // bannerCount is captured by the callback and increments once per squad, which numbers
            // the banner names and offsets their positions.
            bannerUI.name = "Banner " + bannerCount + " " +  squad.Banner.id;
			bannerUI.transform.position = new Vector3(bannerCount, bannerCount, 0);

			bannerUI.Banner = squad.Banner;
			// When prefilledTroops is false, every banner starts empty, so the confirm button
			// stays disabled until all are filled.
			bannerUI.Troop = prefilledTroops ? squad.PortalTroop : null;
			bannerUI.OnTroopChanged += this.OnTroopSelectionChanged;
			bannerCount++;
		}, banners);

		int troopCount = 0;

        Dictionary<string, com.torvinex.wolf.config.TroopTemplate> unlockedTroopsByUpgradePath = new Dictionary<string, com.torvinex.wolf.config.TroopTemplate>();
        foreach (com.torvinex.wolf.config.TroopTemplate t in troopsAvailable)
        {
            if (!string.IsNullOrEmpty(t.upgradePath_id))
            {
                // Maps each upgrade path to the available troop that follows it. If two available
                // troops share a path, the later one wins.
                unlockedTroopsByUpgradePath[t.upgradePath_id] = t;
            }
        }

        // One entry per upgrade path: the level 1 troop, restricted to troops with positive
        // offensive power and without the "hidden" tag.
        List<com.torvinex.wolf.config.TroopTemplate> templates = Config.Shared.troops.Where(t => !String.IsNullOrEmpty(t.upgradePath_id) &&
        t.level == 1 &&
        t.offensivePower > 0 && 
        !(t.tags != null && t.tags.Contains("hidden"))).ToList();

        EntityConfigUtils.Sort(templates);

        ContentFiller.ContentFill(troopsGrid.gameObject, unitPrefab, troops, templates, (troopUI, troop) =>
		{
            com.torvinex.wolf.config.TroopTemplate displayTroop;
            // The grid shows the player's unlocked troop for the path if there is one. Otherwise
            // it shows the level 1 template, greyed out and with the component disabled.
            bool unlocked = unlockedTroopsByUpgradePath.TryGetValue(troop.upgradePath_id, out displayTroop);

            if(!unlocked)
            {
                // find level 1 troop
                displayTroop = troop;
            }
            
                // The post-increment means the name uses the old count and the position uses the
                // new one: the first troop is named "Troop 0 ..." and placed at (1,1,0).
                troopUI.name = "Troop "  + troopCount++ + " " + displayTroop.id;
                troopUI.transform.localPosition = new Vector3(troopCount, troopCount, 0);

                troopUI.SetTroop(displayTroop, unlocked);
                BooleanSwitcher.SetSwitch(troopUI.gameObject, unlocked );
                troopUI.enabled = unlocked;
           
            
		});

		UpdateConfirmButton();
		// Registers this dialog with the profile. OnDestroy clears the registration again.
		Session.Instance.InitUserProfile().Troops.InProgressSquadSelection = this;
	}

    public void OnDestroy()
    {
        if (Session.Exists && Session.Instance.Profile != null )
        {
            Session.Instance.Profile.Troops.InProgressSquadSelection = null;

            if(this.troopsAvailable != null)
		    {
                if(Session.Instance.Profile.Troops.GetTroopsAvailable() != null)
                {
                    // check that we've got the same (number) of detail objects as we had when this dialogue first opened
                    if(this.troopsAvailable.Count == Session.Instance.Profile.Troops.GetTroopsAvailable().Count)
                    {
                        RoosterUtils.SetCountAndCurrentTime(RoosterType.TroopsAvailableCount, troopsAvailable.Count, RoosterType.TroopsViewTime);
                    }
                }
		    }
        }
    }

	private bool AreAllTroopsSelected()
	{
		// With no banners, All returns true, so an empty selection counts as complete.
		return banners.All((b) => { return b.Troop != null; });
	}

	public void PopulateToBattleWorldSetup(WorldSetup setup)
	{
        setup.SquadsGiven.Clear();
        setup.SquadsGiven.AddRange(GetSquads());
	}

	public List<Squad> GetSquads()
	{
		List<Squad> squads = new List<Squad>();

		foreach (BattleSetupBanner banner in banners)
		{
			// Each banner becomes a TroopPortal squad. PortalTroop is null when the banner has no
			// troop yet.
			squads.Add(new Squad(com.torvinex.wolf.model.BattleSquadTO.DeployType.TroopPortal, banner.Banner, 0 )
            {
				PortalTroop = banner.Troop
            });
		}

		return squads;
	}

	private void OnTroopSelectionChanged()
	{
		UpdateConfirmButton();
		// Any troop change also invalidates the session context, so anything that depends on it is
		// computed again.
		Session.Instance.Context.InvalidateContext();
	}

	private void UpdateConfirmButton()
	{
		if(ConfirmButton)
		{
			ConfirmButton.Enabled = AreAllTroopsSelected();
		}
	}

	public void ConfirmSelection()
	{
        if(SaveToProfile)
        {
            UserProfile profile = Session.Instance.Profile;
            com.torvinex.wolf.model.BattleBannerSetupTO[] newSquads = TileWorldUtils.ConvertToSquadTo(GetSquads());

		    com.torvinex.wolf.model.BattleSetupTO setup = profile.Troops.BattleSetup;
            // The saved squads are replaced rather than merged: the array is cleared and then
            // refilled from the banners.
            ArrayUtils.ClearArray(ref setup.squads);
            ArrayUtils.AddToArray(ref setup.squads, newSquads);

            profile.Troops.SaveBattleSetup(setup);
            profile.Troops.ChangedSquadSelection();
        }

		if(OnConfirm != null) 
			OnConfirm();
	}

	public void ConfirmSelectionIfLegal()
	{
		if(AreAllTroopsSelected())
			ConfirmSelection();
	}

	public override void Close()
	{
		base.Close();
		// Closing saves the selection only when every banner has a troop. An incomplete selection
		// is dropped without calling OnConfirm.
		ConfirmSelectionIfLegal();
	}
}
