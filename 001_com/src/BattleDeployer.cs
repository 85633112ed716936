/*
 * Drives deploying troops and spells during a battle. It listens to the squad and spell bars'
 * button events and to the director's stage changes, and tracks the one button being dragged. On
 * release it turns the pointer position into a tile and asks that button to deploy there. The
 * radius views made for the dragged button sit in one list and are cancelled when the drag changes
 * or the battle ends, or marked deployed after a successful deploy. Public click handlers open the
 * squad, dragon and titan selectors and pass confirmed choices into the attacker state.
 */
using UnityEngine;
using System.Collections.Generic;

using com.torvinex.wolf.config;
using comms;

public class BattleDeployer : WorldDependent
{
	public BattleSpellsBar SpellsBar;
	public BattleSquadsBar SquadsBar;
	public GameObject DeployTip;
	public BooleanSwitcher BattleInProgressSwitcher;

	// optional switch container - will activate/deactivate based if titan gear button should be active
	public GameObject TitanGearButton;

	/// <summary>
	/// Holds the radius views added by the dragged button. Each drag change cancels them and clears
	/// the list, and a successful deploy marks them deployed and clears it. The Finished stage only
	/// cancels them.
	/// </summary>
	readonly List<DeployRadiusView> deployRangeViews = new List<DeployRadiusView>();

	/// <summary>
	/// Starts true, so the first Update with the HUD below the threshold disables the child
	/// renderers once. After that, renderers are toggled only when the state flips.
	/// </summary>
	bool showingRenderers = true;

	void Start()
	{
		hud = GetComponent<BattleHud>();

		// The director is set before the stage handler is subscribed and before the initial call
		// below that reads it.
		director = World.FindComponent<BattleDirector>();

		director.StageChanged += HandleStageChanged;

		if (WorldView.Current)
		{
			// Camera dragging is allowed only while no deploy button is held and the UI does not
			// block the touch.
			WorldView.Current.Camera.IsDraggableHandle = IsoCameraDraggable;
		}
		
		if (SquadsBar)
		{
			SquadsBar.ButtonPressed += OnDeployButtonPress;
		}
		
		if (SpellsBar)
		{
			SpellsBar.ButtonPressed += OnDeployButtonPress;
		}

		GameObjectUtils.SetActiveIfExists(TitanGearButton, TitanGear.IsFeatureFlagEnabled() && TitanGear.MeetsButtonShowRequirement());

		// Applies the stage already in effect at startup, which the subscription above does not
		// replay.
		HandleStageChanged(director.Stage);
	}

	void Update()
	{
		UpdateRenderersEnabled();

		if (DeployTip && director != null)
		{
			// The tip shows only before the battle starts, with a session that has no current
			// prompt and an unfinished tutorial. Any failing check hides it.
			var show = director.Stage == BattleDirectorStage.NotStarted;

			if (show)
			{
				// hide if dialog in the way
				show = Session.Exists
					&& Session.Instance.Prompts != null
					&& Session.Instance.Prompts.GetCurrent() == null;

				show &= !UserProfile.Current.Info.TutorialFinished;
			}

			DeployTip.SetActive(show);
		}
	}

	void UpdateRenderersEnabled()
	{
		if (hud)
		{
			// Renderers show only above 0.8 visibility, so 0.75 hides them and 0.85 shows them.
			var isShowing = hud.VisiblityAnimation > 0.8f;

			if (showingRenderers != isShowing)
			{
				showingRenderers = isShowing;

				// Includes inactive children, so renderers under disabled objects are switched
				// too.
				foreach (var renderer in GetComponentsInChildren<Renderer>(true))
				{
					renderer.enabled = isShowing;
				}
			}
		}
	}

	// deployer reacts to stage changes
	void HandleStageChanged(BattleDirectorStage stage)
	{
		if (BattleInProgressSwitcher)
		{
			// The switcher is on for every stage other than NotStarted.
			BattleInProgressSwitcher.SetSwitch(stage != BattleDirectorStage.NotStarted);
		}

		switch (stage)
		{
			case BattleDirectorStage.Started:
				// save troops
				var battleType = director.Setup.GetBattleType();
				var pvpSetup = director.Setup as PVPWorldSetup;

				// The troop setup is saved except for daily campaign battles and when the relic
				// rule says the titan is used only once. pvpSetup is null for non-PVP setups and
				// is passed that way.
				if (battleType != BattleType.BTDailyCampaign && !RelicUtils.BattleUsesTitanOnlyOnce(pvpSetup))
				{
					Session.Instance.Profile.Troops.SaveBattleSetup(World.Setup.PopulateToTO());
				}

				if (SpellsBar)
				{
					SpellsBar.BattleStarted();
				}
				break;

			case BattleDirectorStage.Finished:
				// The list is not cleared here, so the next drag change cancels these views again
				// before clearing.
				foreach (var view in deployRangeViews)
				{
					if (view)
					{
						view.Cancelled();
					}
				}
				break;
		}
	}
	
	bool IsoCameraDraggable()
	{
		return DraggingDeployButton == null && !RootUI.IsTouchBlockedByUI(false);
	}
	
	void OnDeployButtonPress(BattleDeployButton btn, bool pressed)
	{
		// Deploys only on release, while a button is held and the touch is not over blocking UI.
		// This runs before the drag is reset below, so the radius views are still in the list.
		if (!pressed && DraggingDeployButton && !RootUI.IsTouchBlockedByUI(true))
		{
			DeployFromButton(btn);
		}

		SetDraggingDeployButton(pressed ? btn : null);
	}
	
	void SetDraggingDeployButton(BattleDeployButton btn)
	{
		// Re-selecting the same button does nothing, so repeated press events do not rebuild its
		// views.
		if (btn == DraggingDeployButton)
			return;
		
		if (DraggingDeployButton)
		{
			DraggingDeployButton.SetDragging(false);
			// Unsubscribing the previous button keeps its cancel request from clearing a newer
			// drag.
			DraggingDeployButton.CancelDeployRequest -= OnDeployButtonCancelRequest;
		}
		
		DraggingDeployButton = btn;
		
		foreach (var view in deployRangeViews)
		{
			if (view)
			{
				view.Cancelled();
			}
		}
		deployRangeViews.Clear();
		
		var ctx = director.Context;
		
		// A button that cannot start deploying gets no dragging visuals, and the context returns
		// to NotDragging, though DraggingDeployButton still holds it.
		if (btn && btn.CanStartDeploy())
		{
			DraggingDeployButton.CancelDeployRequest += OnDeployButtonCancelRequest;
			
			btn.SetDragging(true);
			
			btn.AddRadiusView(SpellsBar, deployRangeViews);
			
			if (ctx != null)
			{
				// DeployTroopButton maps to DraggingTroop; every other button type maps to
				// DraggingSpell.
				ctx.draggingDeploy = (btn is DeployTroopButton)
									? BattleDraggingState.DraggingTroop
									: BattleDraggingState.DraggingSpell;
			}
		}
		else if (ctx != null)
		{
			ctx.draggingDeploy = BattleDraggingState.NotDragging;
		}
		
		// Runs on every change, including clearing the drag, so the session context is always
		// invalidated after the state moves.
		Session.Instance.Context.InvalidateContext();
	}
	
	void OnDeployButtonCancelRequest()
	{
		SetDraggingDeployButton(null);
	}
	
	void DeployFromButton(BattleDeployButton btn)
	{
		if (Session.Exists)
		{
			var dialog = Session.Instance.Prompts.GetCurrent();
			// A current prompt that both pauses and is tappable swallows the release.
			if(dialog != null && dialog.PromptAction.pause && dialog.PromptAction.tappable)
				return;
		}

		TilePosition deployPosition;
		
		if (WorldView.Current)
		{
			var worldPosition = World.Inputs.GetDeployPositionFromView(WorldView.Current, Input.mousePosition);

			// The view position is rounded from the tile's top-left, then truncated to ints for
			// the tile coordinates.
			worldPosition = TileWorldUtils.RoundFromTopLeft(worldPosition);

			deployPosition = new TilePosition((int) worldPosition.x, (int) worldPosition.y);
		}
		else
		{
			// Without a world view, the deploy falls back to tile (20, 20).
			deployPosition = new TilePosition(20, 20);
		}
		
		// Views are marked deployed only on success. On failure they stay listed and are cancelled
		// by the drag reset that follows.
		if (btn.TryDeploy(deployPosition))
		{
			foreach (var view in deployRangeViews)
			{
				if (view)
				{
					view.Deployed();
				}
			}
			deployRangeViews.Clear();
		}
	}
	
	public void ChangeSquadsClicked()
	{
		var setup = World.Setup;
		
		var squadSelector = BattleSetupTroopSelector.Show(setup.TroopsAvailable, setup.SquadsGiven, GameFeatures.Instance.Battle_TroopSelectPrefill);
		// On confirm, the selection is written into the shared setup and the squad change is
		// reported. The event is tracked with the battle id for PVP setups and with null data
		// otherwise.
		squadSelector.OnConfirm = ()=>
		{
			squadSelector.PopulateToBattleWorldSetup(setup);
			World.AttackerState.SetupSquadChanged();

			Dictionary<string, string> event_data = null;
			if (setup as PVPWorldSetup != null)
			{
				event_data = new Dictionary<string, string>();
				event_data.Add("transaction_id", (setup as PVPWorldSetup).battleId);
			}
			Analytics.TrackEvent("pvp.troop.select", event_data);

		};
		
		Analytics.TrackEvent("app.view", "app_funnel_page", "battle_select_troop");
	}

	public void ChangeDragonClicked()
	{
		var entityRoost = Session.Instance.Profile.EntitiesOwner.TitanBattleRoost;
		// Without a battle roost there is nothing to choose, so no dialog opens.
		if (entityRoost == null)
		{
			return;
		}

		var junction = entityRoost.TroopJunction;

		System.Predicate<TitanTemplate> filter = null;
		if (junction != null)
		{
			filter = junction.TitanFilter;

			var campaignSetup = World.Setup as CampaignWorldSetup;
			if (campaignSetup != null)
			{
				// In campaign battles, the junction filter also excludes the campaign's banned
				// titan ids.
				filter = s => junction.TitanFilter(s) && System.Array.IndexOf(campaignSetup.Campaign.bannedTitans_id, s.id) < 0;
			}
		}

		// A missing junction or a titan-defence junction uses the defence texts; any other
		// junction uses the roost texts.
		var isPvpDragon = junction == null || junction.Type == BuildingType.TitanDefence;
		// Pre-selects the titan paired with the junction's current troop, among the titans
		// available to the profile. It is null without a junction or troop.
		var filteredTitan = junction == null || junction.Troop == null ? null : model.player.PlayerTimeLimitedGriffins.GetCompanion(junction.Troop.id, Session.Instance.Profile.Titans.FindTitansAvailable(null, false));



		var settings = new TitanBrowserSettings
		{
			Filter = filter,
			SelectedTitanId = filteredTitan == null? null : filteredTitan.id,
			ShowTitanTroopStats = true,
			OverWriteSelecButtonText = Lang.Tran(isPvpDragon? "titan-defence-select" : "titan-roost-select"),
			BrowserDescText = Lang.Tran(isPvpDragon ? "titan-defence-browse-desc" : "titan-roost-browse-desc"),
		};

		settings.CanPerformUpgrade = false;
		settings.ShowEventBonus = false;

		if(Session.HasInstance)
			Session.Instance.UiEvents.Fire(new OnShowBeastSelectDialog(CheckDragonChanged, settings));

		Analytics.TrackEvent("app.view", "app_funnel_page", "battle_select_dragon");
	}

	void CheckDragonChanged(TitanTemplate dragon, TroopTemplate troop)
	{
		UserProfile profile = Session.Instance.Profile;
		TileEntity entityRoost = profile.EntitiesOwner.TitanBattleRoost;
		// The old troop is read before the change command so it can be compared with the result.
		// Re-picking the same template, or ending with no troop, leaves the squad unchanged.
		TroopTemplate oldTroop = entityRoost.TroopJunction.Troop;
		
		ChangeBuildingCommand.ChangeTroop(entityRoost.Building, troop);
		
		TroopTemplate newTroop = entityRoost.TroopJunction.Troop;
		
		if(newTroop != null && oldTroop != newTroop)
		{
			World.AttackerState.SetupSquadChanged();
		}
	}

	public void ChangeTitanClicked()
	{
		var setup = World.Setup;

		var settings = setup.GetTitanBrowserSettings();

		var titanSelector = BattleSetupBrowseTitanPanel.Show(settings);
		if (titanSelector != null)
		{
			// Both a selection and closing the panel run the check. On close it passes the setup's
			// current titan, which only counts as a change if level or rarity moved.
			titanSelector.OnTitanSelected += titan =>
			{
				CheckTitanChanged(titan);
			};

			titanSelector.Closed += closedDialog =>
			{
				CheckTitanChanged(World.Setup.TitanGiven);
			};
		}

		Analytics.TrackEvent("app.view", "app_funnel_page", "battle_select_titan");
	}

	void CheckTitanChanged(TitanTemplate titan)
	{
		var setup = World.Setup;

		// A null titan means no titan: level 0 and null rarity.
		int level = 0;
		Rarity titanRarity = null;

		if (titan != null)
		{
			level = setup.GetUserTitanLevel(titan.id);
			titanRarity = setup.GetUserTitanRarity(titan.id);
		}

		// The change and its analytics happen only when titan, level or rarity differ from the
		// setup.
		if (titan != setup.TitanGiven ||
		    setup.TitanLevel != level ||
		    setup.TitanRarity != titanRarity)
		{
			World.AttackerState.ChangeTitan(titan, level, titanRarity);

			Analytics.TrackEvent("pvp.titan.select", "ig_item", titan != null ? titan.id : null);
		}
	}

	public void ShowTitanGearClicked()
	{
		var setup = World.Setup;

		// Gear is shown only for a titan already in the setup.
		if (setup.TitanGiven != null)
		{
			TitanGearDialog.ShowInGameOverlay(setup.TitanGiven.id);
		}
	}

	BattleHud hud;
	BattleDirector director;
	/// <summary>
	/// The button currently held, or null. hud and director are set in Start.
	/// </summary>
	BattleDeployButton DraggingDeployButton;
}
