/*
 * Builds the world map scene. On start it places node views for PvP, tournament, campaigns,
 * guardian mode, the temple, the daily campaign and the kingdom destinations. Each node gets an
 * overlay prefab and the shared off-screen indicator prefab, plus a click handler that opens a
 * dialog or changes scene. The kingdom, war and relic war nodes are rebuilt together whenever
 * alliance membership or a contest stage changes, through handlers added in Start and removed in
 * OnDestroy. A coroutine re-runs the daily campaign refresh just after the current campaign ends.
 * On arrival the camera pans to the node that matches the incoming battle type, or to the daily
 * campaign node on a day not yet seen.
 */
using System;
using System.Collections;
using UnityEngine;
using Wolf;
using com.torvinex.wolf.config;

public class WorldMap : MapView
{
	/// <summary>
	/// Assigned in Awake and set back to null in OnDestroy, so it refers to a live map only while
	/// one exists.
	/// </summary>
	public static WorldMap Current { get; private set; }
	/// <summary>
	/// Overlay prefabs and anchor transforms for the nodes; most spawn methods skip their node when
	/// the anchor, and in some cases the prefab, is unassigned.
	/// </summary>
	[SerializeField] private MapNodeOverlayUI pvpNodeUiPrefab = null;
	[SerializeField] private MapNodeOverlayUI ptNodeUiPrefab = null;
	[SerializeField] private Transform ptNodePos = null;
	[SerializeField] private MapNodeOverlayUI dailyCampaignNodeUiPrefab = null;
	[SerializeField] private MapNodeOverlayUI joinKingdomNodeUiPrefab = null;
	[SerializeField] private Transform joinKingdomNodePos = null;
	[SerializeField] private MapNodeOverlayUI goToKingdomUiPrefab = null;
	[SerializeField] private Transform goToKingdomUiPos = null;
	[SerializeField] private MapNodeOverlayUI goToWarMapUiPrefab = null;
	[SerializeField] private Transform goToGuardianUiPos = null;
	[SerializeField] private MapNodeOverlayUI goToGuardianpUiPrefab = null;
	[SerializeField] private Transform goToWarMapUiPos = null;
	[SerializeField] private MapNodeOverlayUI goToRelicWarMapUiPrefab = null;
	[SerializeField] private Transform goToWarRelicMapUiPos = null;
	[SerializeField] private MapNodeOverlayUI astralisTempleUiPrefab = null;
	[SerializeField] private Transform astralisTemplePos = null;
	[SerializeField] private OffScreenIndicator offScreenPrefab = null;
	/// <summary>
	/// Handles to the nodes that RefreshKingdomNodes rebuilds; a field is only reassigned when its
	/// node is recreated.
	/// </summary>
	private WorldMapNodeView goToKingdomNode = null;
	private WorldMapNodeView goToWarMapNode = null;
	private WorldMapNodeView goToRelicWarMapNode = null;
	private WorldMapNodeView joinKingdomNode;
	private Coroutine dailyCampaignRefreshCoroutine;
	/// <summary>
	/// Day index of the last daily campaign handled; starting at -1 lets any index of zero or more
	/// trigger the first refresh.
	/// </summary>
	private long dailyCampaignDayIndex = -1;

	protected override void Awake()
	{
		// Assigned before base.Awake runs, so Current is already set during the base
		// initialisation.
		Current = this;
		base.Awake();
	}
	
	protected override void Start()
	{
		base.Start();

		Sound.SwitchMusic(Sound.Music.PVPMap);
		Analytics.TrackEvent(
			"app.view",
			"app_funnel_page",
			"world_map_shown");

		SpawnPVPNode();
		SpawnPtNode();

		SpawnCampaignNodes();
		SpawnGuardianNode();
		SpawnAstralisTempleNode();
		// Besides spawning, this schedules the timer that calls it again when the day's campaign
		// ends.
		RefreshDailyCampaignNodes();

		RefreshKingdomNodes();

		// Subscriptions are made only when a profile exists, matching the guarded removal in
		// OnDestroy.
		if (Session.HasProfile) {
			Session.Instance.Profile.AllianceMembershipChanged += HandleAllianceMembershipChanged;
			if (Session.Instance.Contests != null) {
				Session.Instance.Contests.StageChanged += HandleContestStageChanged;
			}
		}
		
		Sound.PostEvent("amb_map", this.gameObject);
	}

	private void HandleAllianceMembershipChanged()
	{
		// Unity's destroyed-object check; an event that arrives after the map is destroyed does
		// nothing.
		if (!this) {
			return;
		}

		RefreshKingdomNodes();
	}

	private void HandleContestStageChanged(ContestType type)
	{
		if (!this) {
			return;
		}

		RefreshKingdomNodes();
	}

	/// <summary>
	/// The spawn methods destroy the node they last created before deciding whether to recreate it,
	/// so repeated refreshes don't stack duplicates.
	/// </summary>
	private void RefreshKingdomNodes()
	{
		SpawnJoinKingdomNode();
		SpawnGoToKingdomNode();
		SpawnGoToWarMapNode();
		SpawnGoToRelicWarMapNode();
	}

	private void SpawnPVPNode()
	{
		// The battle streak picks a spawn position cyclically; for example, streak 7 with 3
		// children uses child 1.
		var index = Session.Instance.Profile.Records.BattleStreak % spawnPositions.childCount;
		var child = spawnPositions.GetChild(index);
		var nodeView = CreateNodeView<WorldMapNodeView>(child.position);
		nodeView.SetOverlay(WorldMapNodeView.EType.PVP, pvpNodeUiPrefab, offScreenPrefab);
		nodeView.Clicked = PVPNodeClicked;
	}
	
	private void SpawnPtNode()
	{
		if (ptNodePos && PersonalTWorldOverlay.ShouldShow())
		{
			var nodeView = CreateNodeView<WorldMapNodeView>(ptNodePos.position);
			nodeView.SetOverlay(WorldMapNodeView.EType.Tournament, ptNodeUiPrefab, offScreenPrefab);
			nodeView.Clicked = PTNodeClicked;
		}
	}

	private void RefreshDailyCampaignNodes() {
		// Acts only when the day index has passed the last one handled, so repeated calls on the
		// same day add no second node.
		if (!FeatureFlags.CheckFlag("dailyCampaigns", false)) {
			return;
		}
		int dayIndex = DailyCampaignUtils.GetDailyCampaignIndex();
		if (dayIndex > dailyCampaignDayIndex) {
			DailyCampaign campaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex);
			if (campaign != null && dailyCampaignNodeUiPrefab != null) {
				if (campaign.showRequirement == null || Requirements.Eval(campaign.showRequirement)) {
					// The campaign's map x and y become world x and z at height 0.
					Vector3 campaignPos = new Vector3(campaign.mapPositionX, 0, campaign.mapPositionY);
					var nodeView = CreateNodeView<WorldMapNodeView>(campaignPos);
					nodeView.SetDailyCampaign(dailyCampaignNodeUiPrefab, offScreenPrefab, dayIndex);
				}
			}

			// Recorded even when no node was created, so a failing show requirement is not
			// rechecked until the next day.
			dailyCampaignDayIndex = dayIndex;

			// Stopping any earlier timer keeps only one pending refresh.
			if (dailyCampaignRefreshCoroutine != null) {
				StopCoroutine(dailyCampaignRefreshCoroutine);
				dailyCampaignRefreshCoroutine = null;
			}

			DateTime campaignEnd = DailyCampaignUtils.GetCampaignEnd(dayIndex);
			DateTime now = BasicServerTime.Instance.GetCurrentTime();
			// The delay is campaign end minus server time; for example, 90 s left gives a wait of
			// 91 s in RefreshDailyCampaign.
			dailyCampaignRefreshCoroutine = StartCoroutine(RefreshDailyCampaign(campaignEnd - now));
		}
	}

	private IEnumerator RefreshDailyCampaign(TimeSpan delay) {
		// The extra second makes the re-check land after the campaign end rather than exactly on
		// it.
		yield return new WaitForSeconds((float) delay.TotalSeconds + 1);
		RefreshDailyCampaignNodes();
	}

	private void SpawnJoinKingdomNode()
	{
        if(this.joinKingdomNode != null) {
            Destroy(this.joinKingdomNode.gameObject);
        }

		if (this.joinKingdomNodePos && Session.Instance.MyAlliance == null)
		{
			// The shared config value takes priority and the baked one is the fallback; if both
			// are null the node is not shown.
			RequirementTemplate requirement = Config.Shared.uiConfig.joinAllianceShowRequirement ?? Config.SharedBaked.uiConfig.joinAllianceShowRequirement;
			if (requirement == null || !Requirements.Eval(requirement))
				return;

			var nodeView = CreateNodeView<WorldMapNodeView>(this.joinKingdomNodePos.position);

			// Read by the overlay's Populate to switch between its active and disabled visuals.
			nodeView.EnabledPredicate = AllianceUtils.AreAlliancesUnlocked;
			nodeView.SetOverlay(WorldMapNodeView.EType.Kingdom, this.joinKingdomNodeUiPrefab, offScreenPrefab);
			nodeView.Clicked = JoinKingdomClicked;
            this.joinKingdomNode = nodeView;
		}
	}

	private void SpawnGoToKingdomNode()
	{
		if (this.goToKingdomNode != null) {
			Destroy(this.goToKingdomNode.gameObject);
		}

		if (this.goToKingdomUiPos && Session.Instance.MyAlliance != null)
		{
			var nodeView = CreateNodeView<WorldMapNodeView>(this.goToKingdomUiPos.position);
			nodeView.SetOverlay(WorldMapNodeView.EType.Kingdom, this.goToKingdomUiPrefab, offScreenPrefab);
			nodeView.Clicked = GoToKingdomClicked;
			this.goToKingdomNode = nodeView;
		}
	}

	private void SpawnGoToWarMapNode()
	{
		if (goToWarMapNode != null) {
			Destroy(goToWarMapNode.gameObject);
		}

		// Needs an alliance and a war contest that allows entering the war map.
		if (goToWarMapUiPos && Session.Instance.MyAlliance != null && IsInKingdomRaid())
		{
			var nodeView = CreateNodeView<WorldMapNodeView>(goToWarMapUiPos.position);
			nodeView.SetOverlay(WorldMapNodeView.EType.War, goToWarMapUiPrefab, offScreenPrefab);
			nodeView.Clicked = GoToWarMapClicked;
			this.goToWarMapNode = nodeView;
		}
	}

	private void SpawnGoToRelicWarMapNode()
	{
		// With the flag off this returns before any existing node is destroyed.
		if (!FeatureFlags.CheckFlag("relicWars", false))
			return;

		if (this.goToRelicWarMapNode != null) {
			Destroy(this.goToRelicWarMapNode.gameObject);
		}

		if (this.goToWarRelicMapUiPos && Session.Instance.MyAlliance != null)
		{
			// The node exists only while the profile has a challenging relic.
			RelicData relic = RelicUtils.GetChallengingRelic(Session.Instance.Profile);
			if (relic != null)
			{
				var nodeView = CreateNodeView<WorldMapNodeView>(goToWarRelicMapUiPos.position);
				nodeView.SetOverlay(WorldMapNodeView.EType.RelicWar, goToRelicWarMapUiPrefab, offScreenPrefab);
				nodeView.Clicked = GoToRelicWarMapClicked;
				this.goToRelicWarMapNode = nodeView;
			}
		}
	}



	private void SpawnCampaignNodes()
	{
		// Adds one node for each campaign group that passes its show requirements. The node view
		// component comes from the group's own map view prefab, and its overlay comes from the
		// group's UI prefab through SetCampaign.
		foreach (var campaign in Config.Shared.campaignGroups)
		{
			if (!Requirements.Eval(campaign.showRequirements))
			{
				continue;
			}
			
			var camapignPos = new Vector3(campaign.mapPositionX, 0, campaign.mapPositionY);
			GameObject overlay = ResourceLoader.Instance.Load(campaign.mapViewPrefab) as GameObject;
			var nodeView = CreateNodeView<WorldMapNodeView>(camapignPos, overlay.GetComponent<WorldMapNodeView>());
			if (nodeView)
			{
				nodeView.SetCampaign(campaign, offScreenPrefab);
			}
		}
	}
	
	private void SpawnGuardianNode()
	{
		if (goToGuardianUiPos != null && goToGuardianpUiPrefab != null && Session.Instance.Profile.GuardianMode.ShouldShowOnWorldMap())
		{
			var nodeView = CreateNodeView<WorldMapNodeView>(goToGuardianUiPos.position);
			nodeView.SetOverlay(WorldMapNodeView.EType.GuardianMode, goToGuardianpUiPrefab, offScreenPrefab);
			nodeView.Clicked = GoToGuardianModeClicked;

		}	
	}

	private void SpawnAstralisTempleNode() 
	{
		if (astralisTemplePos && astralisTempleUiPrefab && Config.Shared.globals.astralisTempleEnabled) {
		{
			// No click handler is assigned to this node.
			var nodeView = CreateNodeView<WorldMapNodeView>(astralisTemplePos.position);
			nodeView.SetOverlay(WorldMapNodeView.EType.AstralisTemple, astralisTempleUiPrefab, offScreenPrefab);
		}	
		}
	}

	private void PTNodeClicked(BaseMapNodeView view)
	{
		// Clicks are ignored while the camera is panning, as in the other handlers except the
		// guardian one.
		if (!isPanning)
		{	
			Session.Instance.Contests.PersonalTournament.ShowMainDialog();
		}
	}

	private void PVPNodeClicked(BaseMapNodeView view)
	{
		if (!isPanning)
		{
			comms.FindPlayerToAttackPvPCommand.StartCoroutine();
		}
	}

	private void JoinKingdomClicked(BaseMapNodeView view)
	{
		// Membership is checked again at click time, against the alliance button requirement
		// rather than the show requirement used at spawn.
		if (!isPanning && Session.Instance.MyAlliance == null)
		{
            RequirementContext context = Session.Instance.RequirementContext;
            BasePredicate predicate = BasePredicate.Create(Config.Shared.uiConfig.allianceButtonRequirement);
            if (predicate.Evaluate(context))
            {
                JoinAllianceDialog.Show();
            }
            else
            {
                // On failure the dialog body is the predicate's short message for the current
                // requirement context.
                BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
                {
                    Title = Lang.Tran("join-alliance-failed-title", "Join Kingdom"),
					Headline = Lang.Tran("join-alliance-failed-headline", "Sorry!"),
                    Body = predicate.GetShortMessage(context)
                });
            }
        }
	}

	private void GoToKingdomClicked(BaseMapNodeView view)
	{
		if (!isPanning)
		{
			Session.Instance.Scenes.GoToAllianceMap();
		}
	}

	private void GoToWarMapClicked(BaseMapNodeView view)
	{
		if (!isPanning)
		{
			Session.Instance.Scenes.GoToWarMap(ContestType.War);
		}
	}

	private void GoToRelicWarMapClicked(BaseMapNodeView view)
	{
		if (isPanning)
			return;

		RelicData relic = RelicUtils.GetChallengingRelic(Session.Instance.Profile);
		if (relic == null)
			return;
		//Just take the default action and send the player into the relic war if theres one in progress
		if (Session.Instance.Contests.RelicWar is WarStageNone)
		{
			//otherwise create/assist in the rally
			Session.Instance.Scenes.GotoAllianceMapAndSelectProjectByUpgradePath(relic.relicType.allianceProject.upgradePath.id);
			return;
		}

		// Past WarStageNone the war map opens only if the relic war allows it; otherwise the click
		// does nothing.
		if (Session.Instance.Contests.RelicWar.CanGoToWarMap())
			Session.Instance.Scenes.GoToWarMap(ContestType.RelicWar);
	}


	private void GoToGuardianModeClicked(BaseMapNodeView view)
	{
		Session.Instance.Profile.GuardianMode.ShowMainDialog();
	}

	public override IEnumerator OnViewArrival(SceneFlightPlan flightPlan)
	{
		float zoom = 1.5f;
		Camera.AnimateFromFOVPercent(0.0f, zoom);


		// Battle types other than the four below leave the type Unspecified, so no focus is chosen
		// from the flight plan.
		var nodeType = WorldMapNodeView.EType.Unspecified;
		switch (flightPlan.To.FocusBattleType) {
		case BattleType.BTPvP:
			nodeType = WorldMapNodeView.EType.PVP;
			break;
		case BattleType.BTGuardian:
			nodeType = WorldMapNodeView.EType.GuardianMode;
			break;
		case BattleType.BTWar:
			nodeType = WorldMapNodeView.EType.War;
			break;
		case BattleType.BTDailyCampaign:
			nodeType = WorldMapNodeView.EType.DailyCampaign;
			break;
		}

		// Check to see if we should be pointing to the daily campaign.
		if (nodeType == WorldMapNodeView.EType.Unspecified) {
			int dayIndex = DailyCampaignUtils.GetDailyCampaignIndex();
			// The seen index is kept in device settings, so the daily campaign is focused at most
			// once per new day on a device.
			if (dayIndex > DeviceSettings.DailyCampaignSeenDayIndex) {
				nodeType = WorldMapNodeView.EType.DailyCampaign;
				DeviceSettings.DailyCampaignSeenDayIndex = dayIndex;
			}
		}

		if (nodeType != WorldMapNodeView.EType.Unspecified)
		{
			// Scans direct children in order and pans to the first active node view of the chosen
			// type.
			int numChildren = this.transform.childCount;
			for(int i = 0; i < numChildren; i++)
			{
				GameObject loopChild = this.transform.GetChild( i ).gameObject;
				if(loopChild != null && loopChild.activeInHierarchy)
				{
					WorldMapNodeView loopView = loopChild.GetComponent<WorldMapNodeView>();
					if(loopView != null && loopView.Type == nodeType)
					{
						Vector3 position = loopView.transform.position;
						Camera.PanToPosition(position.x, position.z);

						//need this so the background can catch up to the camera
						Camera.UpdateBound();
						break;
					}
				}
			}
		}


		if (this.HudUi)
		{
			// The HUD is hidden and then shown again with the second argument set to true, so the
			// show starts from a hidden state.
			this.HudUi.SetVisible(false);
			this.HudUi.SetVisible(true, true);
			yield break;
		}
	}

	public override IEnumerator OnViewDeparture(SceneFlightPlan flightPlan)
	{
		float zoom = 1.5f;
		// Lerp with t = 0 yields minZoom, so the field of view animates to the minimum zoom before
		// leaving.
		Camera.AnimateFOV(Mathf.Lerp(Camera.minZoom, Camera.maxZoom, 0.0f), zoom);
		
		SceneFlightPlan.SceneData dest = flightPlan.To;
		if(dest != null && dest.Type == SceneType.CampaignMap && dest.Campaign != null)
		{
			// The campaign's map x and y are the same pair that SpawnCampaignNodes places on the
			// world x and z axes.
			Camera.HardPanToPosition(dest.Campaign.mapPositionX, dest.Campaign.mapPositionY, zoom);
		}
		
		if (this.HudUi)
		{
			this.HudUi.SetVisible(false, true);
			// Departure waits 0.75 s while the HUD hides.
			yield return new WaitForSeconds(0.75f);
		}
	}


	protected override void OnDestroy()
	{
		base.OnDestroy();

		// Cleared before the unsubscriptions, matching the order used in Awake and Start.
		Current = null;

		if (Session.HasProfile) {
			Session.Instance.Profile.AllianceMembershipChanged -= HandleAllianceMembershipChanged;
			if (Session.Instance.Contests != null) {
				Session.Instance.Contests.StageChanged -= HandleContestStageChanged;
			}
		}

		// Stops the ambience that Start posted on this object.
		Sound.PostStopEvent("amb_map", this.gameObject);
	}

	private static bool IsInKingdomRaid()
	{
		// Returns false when there is no contests object or no war contest.
		return Session.Instance.Contests != null
			&& Session.Instance.Contests.War != null
			&& Session.Instance.Contests.War.CanGoToWarMap();
	}
}
