/*
 * Fills a world map node's overlay according to the node type it reads from its WorldMapNodeView,
 * setting labels, progress, colour, costs and an active or disabled look. Populate dispatches on
 * the type and stores it. That stored type later decides which event handlers OnDestroy removes
 * and whether the points-event polling coroutine runs. Guardian and relic war overlays subscribe
 * to events to stay current, while points events are re-read every ten seconds while enabled.
 * Exceptions thrown during Populate are logged and not rethrown.
 */
using System;
using System.Collections;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using TorviNex.Logger;
using UnityEngine;
using Wolf;

public class WorldMapNodeOverlayUI : MapNodeOverlayUI
{
	[SerializeField] protected RoosterSymbol rooster;
	[SerializeField] protected UIProgressBar progressBar;
	[SerializeField] protected UISprite[] backgroundSprites;
	[SerializeField] protected GameObject activeNode;
	[SerializeField] protected GameObject disabledNode;
	[SerializeField] protected ButtonSymbol battleButton;

	/// <summary>
	/// Set in Populate; until then it holds the default Unspecified, so OnEnable before Populate
	/// starts no polling.
	/// </summary>
	private WorldMapNodeView.EType type;
	
	protected override void Populate()
	{
		try
		{
            if (this.NodeView != null)
            {
                WorldMapNodeView nodeView = this.NodeView as WorldMapNodeView;
				if(nodeView != null)
				{
					// A predicate from the spawner, such as the join kingdom node's, sets the
					// state first, and the type-specific setup below can override it.
					if(nodeView.EnabledPredicate != null)
					{
						SetEnabledState(nodeView.EnabledPredicate());
					}


	                this.type = nodeView.Type;
	                switch (this.type)
	                {
		                case WorldMapNodeView.EType.Campaign:
							if(nodeView.CampaignGroup != null) {
								SetCampaign(nodeView.CampaignGroup);
							}
		                    break;
		                case WorldMapNodeView.EType.PVP:
		                    SetPvp();
		                    break;
		                case WorldMapNodeView.EType.DailyCampaign:
		                    SetDailyCampaign();
		                    break;
						case WorldMapNodeView.EType.GuardianMode:
							SetupGuardian();
							break;
						case WorldMapNodeView.EType.RelicWar:
							SetupRelicWar();
							break;
						case WorldMapNodeView.EType.PointsEvent: SetupPointsEvent(); break;
	                }
				}
				// The rooster is set for every node type that has one assigned.
				if (this.rooster != null)
				{
					RoosterUtils.SetBattleStoneRooster(this.rooster);
				}
			}
        }
        catch (Exception e)
        {
			Logger.ErrorCh("UI", "Exception " + e + " when attempting to populate world map node view");
        }

    }

	private void OnEnable()
	{
		if (this.rooster != null)
		{
			this.rooster.Refresh();
		}
		StartPointsEventCoroutine();
	}

	private void OnDisable()
	{
		if (this.NodeView)
		{
			// Disabling the overlay also deactivates its node view, including when
			// UpdatePointsEvent hides the overlay.
			this.NodeView.gameObject.SetActive(false);
		}
		StopPointsEventCoroutine();
	}

	private void SetCampaign(CampaignGroup campaign)
	{
		var highlight = gameObject.AddMissingComponent<ActionHighlightUi>();
		highlight.SetHighlightKey("pve-" + campaign.id);
		
		// Nodes are localized in the World view, as well as in the map.
		PopulateUtil.Populate(this.nameLabel, string.IsNullOrEmpty(campaign.name) ? campaign.id : Lang.Tran(campaign.name));
		PopulateUtil.Populate(this.subtitleLabel, Lang.Tran(campaign.location));
		
		// Update the progress bar
		PlayerCampaignGroup group = Session.Instance.Profile.Campaign.FindGroup(campaign);
		// A group missing from the profile counts as 0 completed.
		int progress = group == null ? 0 : group.GetCompletedCount();

		if (this.progressBar)
		{
			// Completed count over node count; for example, 3 of 12 gives 0.25.
			this.progressBar.value = progress / (float)campaign.campaignNodes.Length;	
		}
		
		// Update the color
		Color overlayColor = UnityStringUtils.GetColorFromHexString(campaign.overlayColour);
		foreach (var sprite in this.backgroundSprites)
		{
			if (sprite != null)
			{
				sprite.color = overlayColor;
			}
		}
		// The campaign's unlock requirements, not its show requirements, decide the active or
		// disabled look.
		bool isEnabled = Requirements.Eval(campaign.requirements);
		SetEnabledState(isEnabled);
		
	}

	private void SetPvp()
	{
		var highlight = gameObject.AddMissingComponent<ActionHighlightUi>();
		highlight.SetHighlightKey("pvp");

		int streak = Session.Instance.Profile.Records.BattleStreak;
		
		PopulateUtil.Populate(this.nameLabel, Lang.Tran("battle-streak", "streak", StringUtils.AddCommasToNumber(streak), "Streak: [streak]"));

		if (this.battleButton)
		{
			this.battleButton.OnClick += HandleBattleButtonOnClick;

			var res = this.battleButton.GetComponent<ResourceAmountSymbol>();
			if (res)
			{
				res.Set(ResourceType.Stones, 1);
			}
		}

		// In tutorial group 20, before the prologue battle is done and when the translation
		// exists, any child label whose object name contains "name" shows the fight text.
		if (UserProfile.Current != null 
		    && UserProfile.Current.Info.TutorialGroup == 20
		    && !UserProfile.Current.Info.HasSwitch("sc-done-prologue-battle")
		    && Lang.HasTran("world-fight"))
		{
			var labels = GetComponentsInChildren<UILabel>();
			foreach (var l in labels)
			{
				if (!l || !l.gameObject.name.ToLower().Contains("name"))
				{
					continue;
				}

				l.text = Lang.Tran("world-fight", "Fight!");
			}
		}
	}

	private void SetDailyCampaign() {
		var highlight = gameObject.AddMissingComponent<ActionHighlightUi>();
		highlight.SetHighlightKey("dailyCampaign");

		if (this.battleButton) {
			var res = this.battleButton.GetComponent<ResourceAmountSymbol>();
			if (res) {
				// Shows the world config battle cost on the button, where SetPvp shows one stone.
				Resource drachmaCost = Config.WorldConfig.battleCost;
				res.Set(drachmaCost.type, drachmaCost.amount);
			}
		}
	}

	private void SetupGuardian()
	{
		UserProfile.Current.GuardianMode.ActiveChanged += HandleGuardianModeChanged;
		UpdateGuardianMode();
	}
	
	private void HandleGuardianModeChanged()
	{
		UpdateGuardianMode();
	}

	private void SetupRelicWar()
	{
		// The handler receives every contest stage change and filters for RelicWar itself;
		// OnDestroy removes it.
		Session.Instance.Contests.StageChanged += UpdateRelicWar;
		UpdateRelicWar(ContestType.RelicWar);
	}
	
	private void UpdateRelicWar(ContestType contestType)
	{
		if (contestType != ContestType.RelicWar)
			return;
		
		var user = Session.Instance.Profile;
		var relic = RelicUtils.GetChallengingRelic(user);
		// Cleared first, so with no relic the subtitle stays empty.
		PopulateUtil.Populate(this.subtitleLabel, string.Empty);
		if (relic != null)
		{
			if (!(Session.Instance.Contests.RelicWar is WarStageNone))
			{
				PopulateUtil.Populate(this.subtitleLabel, Lang.Tran("relicwar-war-in-progress"));	
			}
			else
			{
				PopulateUtil.Populate(this.subtitleLabel, Lang.Tran("relicwar-rally-in-progress"));
			}
		}
	}

	private void UpdateGuardianMode()
	{
		UserGuardianMode gm = UserProfile.Current != null ? UserProfile.Current.GuardianMode : null;
		if(gm == null)
		{
			return;
		}
		
		if(gm.IsEnrolled)
		{
			SetEnabledState(true);
			PopulateUtil.Populate(this.subtitleLabel, Lang.Tran("guardian-battle"));
		}
		else
		{
			// When not enrolled, an honour requirement of zero or less enables joining; a positive
			// amount disables the node and shows that amount with thousands separators.
			int honor = gm.GetHonorRequiredToStart();
			if(honor <= 0)
			{
				SetEnabledState(true);
				PopulateUtil.Populate(this.subtitleLabel, Lang.Tran("guardian-join"));
			}
			else
			{
				SetEnabledState(false);
				PopulateUtil.Populate(this.subtitleLabel, Lang.Tran("guardian-insufficient-honour", "honor", StringUtils.AddCommasToNumber(honor)));
			}
		}
	}

	private void StartPointsEventCoroutine() {
		if (this.type == WorldMapNodeView.EType.PointsEvent) {
			// Started by name so that StopCoroutine with the same name can stop it.
			StartCoroutine("RefreshLivePointsEvents");
		}
	}

	private void StopPointsEventCoroutine() {
		if (this.type == WorldMapNodeView.EType.PointsEvent) {
			StopCoroutine("RefreshLivePointsEvents");
		}
	}

	private IEnumerator RefreshLivePointsEvents() {
		// Waits one frame, then updates every 10 s until stopped by OnDisable or OnDestroy.
		yield return null;
		while (true) {
			UpdatePointsEvent();
			yield return new WaitForSeconds(10f);
		}
	}

	private void SetupPointsEvent() {
		UpdatePointsEvent();
		StartPointsEventCoroutine();
	}

	/// <summary>
	/// Only the first listed event is shown. With the flag off or no event, the overlay's
	/// GameObject is deactivated, and OnDisable then hides the node view and stops the polling.
	/// </summary>
	private void UpdatePointsEvent() {
		if (!FeatureFlags.CheckFlag("pointsEvents", false)) {
			GameObjectUtils.SetActiveIfExists(this.gameObject, false);
			return;
		}

		System.Collections.Generic.List<com.torvinex.wolf.liveconfig.PointsEvent> pointsEventsToShow = PointsEventUtils.GetPointsEventsToShow();
		if (pointsEventsToShow != null && pointsEventsToShow.Count > 0 && pointsEventsToShow[0] != null) {
			SetEnabledState(true);
			PopulateUtil.Populate(this.nameLabel, Lang.Tran(pointsEventsToShow[0].eventName));
			PopulateUtil.Populate(this.subtitleLabel, Lang.Tran(pointsEventsToShow[0].eventFlavor));
			// An event that is shown but no longer running replaces its flavour subtitle with the
			// completion text.
			if (!PointsEventUtils.IsEventRunning(pointsEventsToShow[0])) {
				PopulateUtil.Populate(this.subtitleLabel, Lang.Tran("Event-Complete", "Event Complete"));
			}
		}
		else {
			GameObjectUtils.SetActiveIfExists(this.gameObject, false);
		}
	}

	
	protected virtual void OnDestroy()
	{
		// Removes only what Populate subscribed for the stored type.
		if (type == WorldMapNodeView.EType.GuardianMode)
		{
			if (UserProfile.Current != null)
				UserProfile.Current.GuardianMode.ActiveChanged -= HandleGuardianModeChanged;
		}
		if (type == WorldMapNodeView.EType.RelicWar)
		{
			if (Session.Instance != null && Session.Instance.Contests != null)
				Session.Instance.Contests.StageChanged -= UpdateRelicWar;
		}
		StopPointsEventCoroutine();
	}

	private void HandleBattleButtonOnClick(ButtonSymbol obj)
	{
		// The battle button behaves the same as clicking the node's collider.
		OnColliderClicked();
	}
	
	private void SetEnabledState(bool state)
    {
		// The active and disabled children always hold opposite states.
		GameObjectUtils.SetActiveIfExists(this.activeNode, state);
		GameObjectUtils.SetActiveIfExists(this.disabledNode, !state);
    }

    public BaseMapNodeView GetNodeView()
    {
        return this.NodeView;
    }
}
