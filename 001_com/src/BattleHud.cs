/*
 * Sets up and refreshes the battle HUD: music and ambience for the current stage, a pre-battle
 * selection overlay, the boost selector, the perk boost bar, the record button and the troop and
 * dragon change buttons. Start runs its setup after the base class, then follows the director's
 * stage. Once the battle leaves NotStarted, it removes the overlay and hides the boost selector.
 * Show loads the prefab, adds it to the root UI and fills the defender name and alliance labels.
 * The dragon rooster counts candidate dragon troops that earn points in an active event.
 */
using UnityEngine;
using System.Collections.Generic;

using com.torvinex.wolf;
using com.torvinex.wolf.config;
using System;
using Wolf;
using com.torvinex.wolf.liveconfig;

public class BattleHud : BaseBattleHud
{
	[SerializeField]
	private BoostSelectorButton boostSelectorButton;
	private WorldSelectableUI selectableUI;
	[SerializeField]
	private FastForwardButton fasterButton;

	public float ArenaBoostButtonYPos;
	public float StandardBoostButtonYPos;
	public ButtonSymbol RecordBattleButton;
	public ResourceAmountSymbol PerkBoostBar;
	public ButtonSymbol ChangeTroopsButton;
	public ButtonSymbol ChangeRoostButton;
    [SerializeField]
	RoosterSymbol DragonRooster;
	
	WorldAttackerState attackerState;

	void Awake()
	{
		// Registered in Awake so the formula is in place before OnEnable refreshes the rooster.
		if (DragonRooster != null)
			DragonRooster.SetRoosterFormula(new RoosterDelegate(GetDragonsWithBoostCount));
	}

    /// <summary>
    /// Returns 0 without a profile. Candidates are the griffins available now plus the battle
    /// troops of titans whose troop is not temporary. A candidate counts when an event covers it,
    /// it has a companion titan with a known rarity, and its points for that rarity are above zero.
    /// For example, candidates scoring 5, 0 and no event give 1.
    /// </summary>
    int GetDragonsWithBoostCount()
	{
		int dragonCount = 0;
		if (!Session.HasProfile)
			return dragonCount;
		UserProfile profile = Session.Instance.Profile;
		List<TitanTemplate> titansWithDragonTroops = profile.Titans.FindTitansAvailable(IsTitanADragon, false);
		List<TroopTemplate> dragonList = new List<TroopTemplate>(16);
		profile.Griffins.GetAvailable(ServerTime.NowMs, Config.Shared.troops, dragonList);
		GetAllAvailableDragons(dragonList, profile, titansWithDragonTroops);

		int availableCount = dragonList.Count;
		
		for(int i = 0; i < availableCount; ++i)
		{
			TroopTemplate troop = dragonList[i];
			
			PointsEvent eventTitan = ResourceDropEventUtils.GetTitanTroopPointsEvent(TileWorld.Primary, troop);
			if (eventTitan == null)
				continue;
			
			// A troop with no companion titan or no rarity is skipped, as is one outside any
			// points event.
			TitanTemplate titan = model.player.PlayerTimeLimitedGriffins.GetCompanion(troop.id, Config.Shared.titans);;
		    if (titan == null)
				continue;
			
			Rarity rarity = Session.Instance.Profile.Titans.GetTitanRarity(titan);
			if (rarity == null)
				continue;
			
           int titanTroopPoties = ResourceDropEventUtils.GetTitanTroopPointsEventPoints(eventTitan, troop, rarity);
		    if (titanTroopPoties > 0)
			    dragonCount++;
		}
		
		return dragonCount;
	}

    void GetAllAvailableDragons(List<TroopTemplate> dragons, PlayerProfile profile, List<TitanTemplate> titansWithDragonTroops)
	{
		for (int i=0;i<titansWithDragonTroops.Count;i++)
		{
			TitanTemplate titan = titansWithDragonTroops [i];
			dragons.Add(titan.battleTroop);
		}
	}
    /// <summary>
    /// Only titans with a permanent battle troop qualify.
    /// </summary>
    bool IsTitanADragon(TitanTemplate titan)
	{
		return titan.battleTroop != null && !titan.isTemporaryBattleTroop;
	}

	void OnEnable()
	{
		if (DragonRooster != null)
			DragonRooster.Refresh();
	}

	protected override void Start()
	{
		base.Start();
		
		gameObject.AddComponent<HideOnDialog>();
		
		// The grid is shown only when the view has one and the display feature is on.
		if (WorldView.Current && WorldView.Current.DeployabilityGrid && GameFeatures.Instance.Display_DeployabilityGrid)
		{
			WorldView.Current.DeployabilityGrid.Show();
		}
		
		if (Director != null)
		{
			Director.StageChanged += HandleStageChanged;
			
			
			// The overlay is created only when the HUD starts before the battle. Its panel depth
			// is one above the HUD panel.
			if (Director.Stage == BattleDirectorStage.NotStarted)
			{
				selectableUI = WorldSelectableUI.Create();
				if(selectableUI)
				{
					UIPanel panel = GetComponent<UIPanel>();
					UIPanel selectUIPanel = selectableUI.GetComponent<UIPanel>();
					
					if(selectUIPanel && panel)
						selectUIPanel.depth = panel.depth +1;
				}
				
				Sound.SwitchMusic(PointsEventUtils.GetBattleMusic(Director.Setup, Sound.Music.TroopSelect));
			}
			else if (Director.Stage == BattleDirectorStage.Started)
			{
				Sound.SwitchMusic(PointsEventUtils.GetBattleMusic(Director.Setup, Sound.Music.Battle));
			}
		}
		
		UpdateBoostSelector();
		SetupPerksBoost();
		SetupNameAndAllianceFromDefender();
		RefreshRecordingHUD();
		UpdateDragonChangeButton();
		UpdateTroopChangeButton();

		Sound.PostEvent("amb_battle", gameObject);
		// Battle music is started if nothing is playing after the stage checks above.
		if (!Sound.IsMusicActive())
		{
			Sound.SwitchMusic(PointsEventUtils.GetBattleMusic(Director.Setup, Sound.Music.Battle));
		}
	}

	public void RecordButtonPressed()
	{
        // The recorder result is only logged. The director is flagged and the button hidden
        // whatever it returns.
        bool bStartedScreenRecorder = SolraRo.ScreenRecording.StartScreenRecording(false);
		Director.BattleWasRecorded = true;
		GameObjectUtils.SetActiveIfExists(RecordBattleButton, false);

		Logger.InfoCh("plugins", "RecordButtonPressed StartScreenRecording result = " + bStartedScreenRecorder);
	}

	public void RefreshRecordingHUD()
	{
		// The flag stays false, so this always hides the record button.
		bool isRecClearToDisplay = false;
		Logger.InfoCh("plugins", "BattleRecorder - not active in battle because FULL_RELEASE"); 

		GameObjectUtils.SetActiveIfExists(RecordBattleButton, isRecClearToDisplay);
	}

	void SetupPerksBoost()
	{
		if (PerkBoostBar != null)
		{
			// The bar is hidden first and shown only for PVP battles with active events and a
			// positive cap.
			GameObjectUtils.SetActiveIfExists(PerkBoostBar, false);

			var pvpSetup = Director.Setup as PVPWorldSetup;
			if (pvpSetup != null)
			{
				var activeEvents = ResourceDropEventUtils.GetBattleActiveEvents(Director.World);
				if (activeEvents != null && activeEvents.Count > 0)
				{
					// The cap is computed for the defender's battle start time when known,
					// otherwise for the current server time in milliseconds.
					long timestamp = (pvpSetup.PlayerToAttack != null)? pvpSetup.PlayerToAttack.battleStartTime :
																		Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
					int maxPossibleSeconds = ConfigUtils.CalcMaxPossibleEventCurrencyPerk((ulong)timestamp);
					if (maxPossibleSeconds > 0)
					{
						GameObjectUtils.SetActiveIfExists(PerkBoostBar, true);

						// The attacker's event currency bonus, default 0, is shown against the cap
						// with a "+ " prefix, e.g. 30 against 120.
						int boostSeconds = (int)(pvpSetup.Attacker.Perks.GetModifierValue(PerkModifierType.EventCurrencyBonus, 0));

						PerkBoostBar.InternalAmountPrefix = "+ ";
						PerkBoostBar.ShowCapInValueLabel = true;
						PerkBoostBar.SetType(ResourceType.EventResource1);
						PerkBoostBar.SetAmount(boostSeconds, maxPossibleSeconds);
					}
				}
			}
		}
	}

	void UpdateTroopChangeButton() {
		// Troops can be changed only when squads are not fixed by config.
		bool show = !SquadsProvidedInConfig;
		GameObjectUtils.SetActiveIfExists(ChangeTroopsButton, show);
	}

	void UpdateDragonChangeButton()
	{
		TileEntity entityRoost = Session.Instance.Profile.EntitiesOwner.TitanBattleRoost;
		if (entityRoost == null)
		{
			DisableDragonButton();
			return;
		}

		EntityTitanJunction titanJunction = entityRoost.TitanJunction;
		EntityTroopJunciton junction = entityRoost.TroopJunction;

		var campaignSetup = World.Setup as CampaignWorldSetup;

		Predicate<TitanTemplate> filter = null;
		if (titanJunction != null)
		{
			filter = titanJunction.TitanFilter;

			if (campaignSetup != null)
			{
				filter = s => titanJunction.TitanFilter(s) && Array.IndexOf(campaignSetup.Campaign.bannedTitans_id, s.id) < 0;
			}
		}
		var titansWithBattleTroops = Session.Instance.Profile.Titans.FindTitansAvailable(filter, false);


		var numAvailableTroopOptions = Session.Instance.Profile.Griffins.Count;
		

		// Hidden when squads are fixed, the roost junction holds no troop, a campaign overrides
		// the titan troop, or there is at most one choice in total. For example, one griffin and
		// no titans gives one choice and hides it.
		if (SquadsProvidedInConfig || 
			(junction != null && junction.Troop == null) ||
			(campaignSetup != null && campaignSetup.TitanTroopOverride != null) ||
			(numAvailableTroopOptions + titansWithBattleTroops.Count) <= 1)
		{
			DisableDragonButton();
		}

		if (DragonRooster != null) 
			DragonRooster.Refresh();
	}

	void DisableDragonButton() {
		// Before hiding, the troops button takes the roost button's position and fills its slot.
		ChangeTroopsButton.transform.localPosition = ChangeRoostButton.transform.localPosition;
		GameObjectUtils.SetActiveIfExists(ChangeRoostButton, false);
	}

	void OnDestroy()
	{
		Sound.PostStopEvent("amb_battle", gameObject);
	}

	/// <summary>
	/// Looked up lazily from the world and cached once found. It stays null while the world is
	/// missing.
	/// </summary>
	WorldAttackerState AttackerState
	{
		get
		{
			if(attackerState == null && World != null)
				attackerState = World.FindComponent<WorldAttackerState>();
			
			return attackerState;
		}
	}

	/// <summary>
	/// Treated as false when no attacker state is found.
	/// </summary>
	bool SquadsProvidedInConfig
	{
		get
		{
			var aState = AttackerState;
			if (aState != null)
				return aState.SquadsProvidedInConfig;

			return false;
		}
	}

	void HandleStageChanged(BattleDirectorStage stage)
	{
		if (stage == BattleDirectorStage.Started)
		{
			Sound.SwitchMusic(PointsEventUtils.GetBattleMusic(Director.Setup, Sound.Music.Battle));
		}

		// Any stage past NotStarted re-evaluates the boost selector, which then hides, and
		// destroys the overlay.
		if (stage != BattleDirectorStage.NotStarted)
		{
			UpdateBoostSelector();

			if (selectableUI)
				Destroy(selectableUI.gameObject);
		}
	}
	
	public override string GetExitText()
	{
		return Lang.Tran("question-retreat", "Retreat?");
	}
	
	public override string GetExitButtonText()
	{
		return Lang.Tran("button-retreat", "Retreat!");
	}

	public static BattleHud Show()
	{
		var prefab = (GameObject) ResourceLoader.Instance.Load("UI/BattleHud", false);
		var hud = RootUI.AddPrefab<BattleHud>(prefab);

		TileWorld world = TileWorld.Primary;

		var defender = world.DefensiveOwner.PlayerInfo;
		// Without player info or its profile, the setup's defender name is used, shown as
		// "Unknown" when empty, with a blank alliance.
		if (defender == null || defender.Profile == null)
		{
			if (string.IsNullOrEmpty(world.Setup.Defender.Name))
			{
				hud.nameLbl.text = "Unknown";
			}
			else
			{
				hud.nameLbl.text = world.Setup.Defender.Name;
			}
			if (hud.allianceLbl)
			{
				hud.allianceLbl.text = string.Empty;
			}
		}
		else
		{
			hud.nameLbl.text = defender.Name;
			
			if (hud.allianceLbl)
			{
				hud.allianceLbl.text = defender.Alliance != null? defender.Alliance.Name : string.Empty;
			}
		}

		return hud;
	}
	
	public void UpdateBoostSelector()
	{
		if (boostSelectorButton)
		{
			// Shows only when boosts are allowed, squads are not fixed, the battle has not started
			// and the tutorial is finished. Each check runs only if the earlier ones passed.
			bool show = Director.Setup.CanUseBoosts && !SquadsProvidedInConfig;
			
			if (show)
			{
				show = Director.Stage == BattleDirectorStage.NotStarted;
			}
			
			if (show)
			{
				show = Session.Exists &&
					   UserProfile.Current != null &&
					   UserProfile.Current.Info.TutorialFinished;
			}

			if (show)
			{
				// Setups that tick time during troop selection use the arena Y position; all
				// others use the standard one.
				bool enableArenaBoostingUI = false;
				var battleSetup = Director.Setup as BattleWorldSetup;
				if (battleSetup != null && battleSetup.TickTimeDuringTroopSelection)
					enableArenaBoostingUI = true;
			
				GameObjectUtils.SetActiveIfExists(boostSelectorButton, true);
				if (boostSelectorButton != null)
				{
					Vector3 newPos = (boostSelectorButton.transform as Transform).localPosition;
					newPos.y = enableArenaBoostingUI ? ArenaBoostButtonYPos : StandardBoostButtonYPos;
					(boostSelectorButton.transform as Transform).localPosition = newPos;
				}

				// Only the first used boost is shown as equipped.
				if (World.AttackerState.BoostsUsed.Count > 0)
				{
					boostSelectorButton.BoostEqipped(World.AttackerState.BoostsUsed[0]);
				}
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(boostSelectorButton, false);
			}
		}
	}
	
	public void OnSelectBoost()
	{
		// Lists only battle setup boosts. A pick is added to the attacker state and the selector
		// is re-evaluated, and closing the dialog refreshes the button.
		var dialog = BoostSelectorDialog.Show(OnBoostSelected, boost => boost is BattleSetupBoost);
		if (dialog != null)
		{
			dialog.Closed += BoostDialogClosed;
		}
	}
	
	void BoostDialogClosed(SABaseDialog dialog)
	{
		if (boostSelectorButton != null)
		{
			boostSelectorButton.Refresh();
		}
	}
	
	void OnBoostSelected(BaseBoost boost)
	{
		World.AttackerState.AddBoost(boost);
		UpdateBoostSelector();
	}

	public override void Close()
	{
		// Skipped once the overlay has been destroyed after the stage change.
		if (selectableUI)
		{
			selectableUI.Close();
		}
		
		base.Close();
	}
}
