/*
 * Drives the home canvas HUD, which is built from a prefab by Load. Awake creates a PlayerHud
 * child, which notifications and the Escape handler rely on. Start creates the context menu and
 * keeps panels in step with the world editor's edit mode, open dialogs and the context menu. Each
 * LateUpdate polls video-ad availability on a one-second schedule. If no queued canvas or
 * non-battle action ran that frame, it then updates the profile's live bundles and timelines.
 * Button handlers open dialogs or change scenes, and rooster badges get their counting formulas in
 * Start and refresh in OnEnable.
 */
using Fabric;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;


/// <summary>
/// Start fetches WorldEditorUI with GetComponent and later code uses it without a null check, so
/// the attribute guarantees it is present.
/// </summary>
[RequireComponent(typeof(WorldEditorUI))]
public class CanvasHud : BaseHudUi
{
	public CanvasContextMenu ContextMenu { get; private set; }
	public PlayerHud PlayerHud { get; private set; }

	/// <summary>
	/// This is the shared primary world, not one owned by this HUD; BattleClicked scans its
	/// entities.
	/// </summary>
	public TileWorld World
	{
		get { return TileWorld.Primary; }
	}

	[SerializeField]
    PlayerHud playerHudPrefab;
    public GameObject CanvasUI;
    public GameObject EditModeUI;
    public GameObject Bottom;
    public ButtonSymbol BattleSelfButton;
    public Toast QuestNotificationPrefab;
    public Toast TitanTrialNotificationPrefab;
    public Toast GenericNotificationPrefab;
    public CanvasContextMenu ContextMenuPrefab;
    public RoosterSymbol ShopRooster;
    public RoosterSymbol LogRooster;
    public RoosterSymbol KingdomRooster;
    public RoosterSymbol BattleRooster;

    [SerializeField] GameObject VideoButtonRoot;
    [SerializeField] GameObject MithrilDisplayButton;

    private const float REFRESH_VIDEO_INTERVAL = 1f;
    /// <summary>
    /// Game time at or after which RefreshVideo polls again; CheckForVideoNow sets it to the
    /// current time so the next LateUpdate polls.
    /// </summary>
    public float VideoRefreshTime { get; private set; }

    private WorldEditorUI Editor;

    public void CheckForVideoNow()
    {
        VideoRefreshTime = UnityEngine.Time.time;
    }

    public void Awake()
    {
        RefreshDebugHUD();

        // Without a prefab PlayerHud stays null, yet SpawnNotification, NotificationsToaster and
        // EscKeyHandleOverride dereference it.
        if(playerHudPrefab)
        {
            PlayerHud = NGUITools.AddChild(CanvasUI, playerHudPrefab.gameObject).GetComponent<PlayerHud>();
            PlayerHud.EscKeyHandleOverride = EscKeyHandleOverride;
            if (PlayerHud.ScreenAnchors != null)
            {
                // The player HUD's anchors are merged into the inherited screenAnchors list.
                screenAnchors.AddRange(PlayerHud.ScreenAnchors);
            }
        }
    }

    public void Start()
    {
        var profile = Session.Instance.Profile;

        // HideOnDialog reports dialog open and close through HandleOnDialogOpen.
        gameObject.AddComponent<HideOnDialog>().CustomHandler = HandleOnDialogOpen;
        Editor = GetComponent<WorldEditorUI>();
        Editor.EditModeChanged += HandleEditModeChanged;

        if (ContextMenuPrefab)
        {
            // When CanvasUI is unset the menu is parented to this object instead.
            ContextMenu = NGUITools.AddChild(CanvasUI ? CanvasUI : gameObject, ContextMenuPrefab.gameObject).GetComponent<CanvasContextMenu>();
            ContextMenu.OpenStateChanged += HandleContextMenuStateChanged;
        }

        // Runs before any dialog is queued so the panels match the editor's current mode from the
        // first frame.
        UpdateUIModeView();
        // The name prompt is only queued, and LateUpdate later runs it through PopNonBattleQueue.
        if (string.IsNullOrEmpty(profile.Name) && !DeviceSettings.Tutorial)
        {
            // Could make it skippable.
            Session.Instance.Queues.QueueNonBattle(() => NamePlayerDialog.Show());
        }

        SetUpRoosters();
        // The video button starts hidden, and the forced poll lets the next LateUpdate decide
        // whether to show it.
        GameObjectUtils.SetActiveIfExists(VideoButtonRoot, false);
        CheckForVideoNow();

        // Shown only when the flag is on and the mithril cap is above zero; nothing here hides it
        // again.
        if (FeatureFlags.CheckFlag("mithril") && Session.Instance.Profile.Resources.GetCap(ResourceType.Mithril) > 0)
        {
            GameObjectUtils.SetActiveIfExists(MithrilDisplayButton, true);
        }
    }

    void EscKeyHandleOverride()
    {
        // Escape closes the context menu first, then an open side bar, and otherwise falls back to
        // the player HUD's own action.
        if (ContextMenu.Opened)
            ContextMenu.Close();
        else if (SideBar.Current && SideBar.Current.Opened)
            SideBar.Current.Close();
        else PlayerHud.PerformEscKeyAction();
    }

    void ChatOpenedCloseChanged(bool opened)
    {
        if (Editor != null)
        {
            // While chat is open, selection in the world editor is turned off.
            Editor.Selectable = !opened;
        }
    }

    void OnEnable()
    {
        Sound.SetGroupVolume("HomeCanvas", 0.8f);
        RefreshRoosters();
    }

    void OnDisable()
    {
        Sound.SetGroupVolume("HomeCanvas", 0.0f);
    }

    void HandleOnDialogOpen(bool opened)
    {
        // `!this` catches a destroyed Unity object whose handler still fires.
        if (!this || !Session.Exists)
            return;

        if (opened)
        {
            gameObject.SetActive(false);
        }
        else
        {
            // On close the HUD comes back only if the current world view is visible, so closing a
            // dialog over another view keeps it hidden.
            if (WorldView.Current && WorldView.Current.Visible)
                gameObject.SetActive(true);
        }
    }

	public void RefreshDebugHUD()
	{
		if (BattleSelfButton == null)
			return;

		bool showDebug = false;
		// The self-battle button appears only in debug builds or the editor, and never when
		// HideDebugHUD is set.
		if( !DeviceSettings.HideDebugHUD )
		{
			showDebug = Debug.isDebugBuild || Application.isEditor;
		}
		
		if( showDebug )
		{
			BattleSelfButton.gameObject.SetActive(true);
			BattleSelfButton.Enable();
			BattleSelfButton.OnClick += BattleSelfClicked;
		}
		else
		{
			BattleSelfButton.gameObject.SetActive(false);
		}
	}

    protected void LateUpdate()
    {
        // The video poll runs every frame, before the early return below.
        RefreshVideo();

        // UPDATE USER ASSET PLAYER LOGIC
        if (!Session.Exists ||
            UserProfile.Current == null ||
            Session.Instance.Queues.PopCanvasQueue(this) ||
            Session.Instance.Queues.PopNonBattleQueue())
            return;

        UserProfile p = UserProfile.Current;

        if (p.LiveBundles != null)
        {
            p.LiveBundles.Update();
        }
        // Timelines need the flag, a finished tutorial and a fully shown HUD (VisiblityAnimation
        // at 1).
        if (p.Timelines != null && FeatureFlags.CheckFlag("bundleTimelines") && p.Info.TutorialFinished && VisiblityAnimation >= 1f)
        {
            p.Timelines.Update();
        }
    }

    public ToastStacker NotificationsToaster { get { return this.PlayerHud.NotificationsToaster; } }

    public Toast SpawnNotification()
    {
        return PlayerHud.SpawnNotification();
    }

    public Toast SpawnNotification(Toast notificationPrefab, float delay = 0)
    {
        return PlayerHud.SpawnNotification(notificationPrefab, delay);
    }

    void HandleEditModeChanged()
    {
        UpdateUIModeView();
    }

    void HandleContextMenuStateChanged(bool opened)
    {
        // An open menu hides the bottom bar and the top-left and top-center groups.
        GameObjectUtils.SetActiveIfExists(Bottom, !opened);
        if (PlayerHud)
        {
            GameObjectUtils.SetActiveIfExists(PlayerHud.TopLeft, !opened);
            GameObjectUtils.SetActiveIfExists(PlayerHud.TopCenter, !opened);

            if (SideBar.Current)
            {
                // The lock also stays on while edit mode is active, so closing the menu in edit
                // mode keeps the side bar locked.
                SideBar.Current.SetLock(opened || Editor.EditMode);
            }
        }
    }

    void UpdateUIModeView()
    {
        var editing = Editor.EditMode;

        if (SideBar.Current)
        {
            SideBar.Current.SetLock(editing);
        }

        // Exactly one of CanvasUI and EditModeUI is active, depending on edit mode.
        GameObjectUtils.SetActiveIfExists(CanvasUI, !editing);
        GameObjectUtils.SetActiveIfExists(EditModeUI, editing);
    }

    static public GameObject LoadPrefab()
    {
        return ResourceLoader.Instance.Load("UI/CanvasHud", true) as GameObject;
    }

    static public CanvasHud Load()
    {
        return RootUI.AddPrefab<CanvasHud>(LoadPrefab());
    }

	public void StartEditModeClicked()
	{
		Editor.GetWorldEditor().StartEditMode();
	}

	public void BattleClicked()
	{
        bool hasStuffToFinish = false;
        BaseAction[] ba = Config.Globals.battleBtnNeedsUnwrapAction;
        // With no unwrap actions configured, the building scan is skipped and the button always
        // goes to the world map.
        if (ba != null && ba.Length > 0)
        {
            World.Entities.ForEachTargetableBuilding((building) => {
                if (building.WorkInProgress && building.CanFinishWork())
                {
                    hasStuffToFinish = true;
                    // Returning false stops the walk at the first building whose work can be
                    // finished.
                    return false;
                }
                return true;
            });
        }


        if(hasStuffToFinish)
        {
            Session.Instance.Actions.Run(ba);
        }
        else
        {
            Session.Instance.Scenes.GoToWorldMap(BattleType.BTUnknown);
        }


	}

	public void BattleLogClicked()
	{
		BattleLogDialog.Show(false);
	}

	public void Rankings()
	{
		HonorLeaderboard.ShowDefaultToRunning();
	}

	public void PointsEvent()
	{
		PointsEventDialog.Show();
	}

    public void OpenHub()
    {
        HubDialog.Show();
    }

	public void NotificationClicked()
	{
		BattleLogDialog.Show(false);
	}

    public void PlayerIconClicked()
    {
        AvatarDialog.ShowAvatarOrLegacyFlagCreator();
    }

    public void HubClicked()
    {
        PersonalTournamentStage pt = Session.Instance.Contests.PersonalTournament;
        if (pt != null)
        {
            pt.ShowMainDialog();
        }
    }

	public override void SetVisible(bool visible, bool animated = false)
	{
		base.SetVisible(visible, animated);
        // Becoming visible forces a video poll on the next LateUpdate.
        if (visible)
        {
            CheckForVideoNow();
        }
	}

	public void BattleSelfClicked(ButtonSymbol button)
	{
		// The button is disabled so a second click cannot start another battle.
		button.Enabled = false;
        BattleSelfStart();
	}

	public static void BattleSelfStart()
	{
        UserProfile p = Session.Instance.Profile;
        // Builds a debug battle from the player's own profile, adds battle-streak rewards and
        // skips the intro.
        BattleWorldSetup sCampaignSetup = comms.AttackPlayerCommand.CreateDebugBattleSetup(p, false);
        sCampaignSetup.PopulateRewardsForBattleStreak(p.Records.BattleStreak);
        sCampaignSetup.BattleIntro = false;
        Session.Instance.Scenes.GoToWorld(sCampaignSetup);
	}

    public void OpenShop()
    {
        ShopDialog.Show();
    }

	public void OpenAlliance()
	{
		bool isAllianceDisabled = !AllianceUtils.AreAlliancesUnlocked();
		// Alliance members and players whose alliances are still locked both go to the alliance
		// map.
		if (Session.Instance.Profile.InAlliance || isAllianceDisabled)
        {
            // Each choice runs after DelayButton's 0.2 second wait.
            StartCoroutine(DelayButton(() => { Session.Instance.Scenes.GoToAllianceMap(); }));
        }
		else if (Session.Instance.Profile.MembershipRequest != null && Session.Instance.Profile.MembershipRequest.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Requested)
        {
            StartCoroutine(DelayButton(() => { WaitingJoinAllianceDialog.Show(); }));
        }
		else
        {
            StartCoroutine(DelayButton(() => { JoinAllianceDialog.Show(); }));
        }
	}

    IEnumerator DelayButton(Action callback)
    {
        // WaitForSeconds uses scaled game time.
        yield return new WaitForSeconds(0.2f);
        callback();
    }

    private void RefreshRoosters()
    {
        RefreshRooster(KingdomRooster);
        RefreshRooster(LogRooster);
        RefreshRooster(ShopRooster);
        RefreshRooster(BattleRooster);
    }

    public void VideoAdSettingsChanged()
    {
        CheckForVideoNow();
    }

    private void RefreshVideo()
    {
        // Until the scheduled time arrives nothing is polled; both branches below schedule the
        // next poll one second ahead, e.g. a poll at 10.3 s schedules 11.3 s.
        if (VideoRefreshTime > Time.time)
            return;

        if(GameFeatures.Instance.Test_LogVideoAdThinking)
        {
        }

        if (VideoAds.AreVideoAdsEnabled() && Session.Instance.VideoAds.IsBrandEngagementReady)
        {
            var canWatchAd = Session.Instance.VideoAds.CanWatchAd(VideoAds.SourceTypes.Canvas);
            if(GameFeatures.Instance.Test_LogVideoAdThinking)
            {
            }
            GameObjectUtils.SetActiveIfExists(VideoButtonRoot, canWatchAd);
            VideoRefreshTime = Time.time + REFRESH_VIDEO_INTERVAL;
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(VideoButtonRoot, false);
            VideoRefreshTime = Time.time + REFRESH_VIDEO_INTERVAL;
        }
        
    }

    private void RefreshRooster(RoosterSymbol rooster)
    {
        if (rooster != null)
        {
            rooster.Refresh();
        }
    }

    private void SetUpRoosters()
    {
        // The kingdom, log and shop roosters get count formulas, and RoosterUtils sets up the
        // battle rooster.
        SetUpRooster(KingdomRooster, IsKingdomLeagueActiveAndUnseen);
        SetUpRooster(LogRooster, GetLogRoosterCount);
        SetUpRooster(ShopRooster, GetShopRoosterCount);

        RoosterUtils.SetBattleStoneRooster(BattleRooster);
    }

    private void SetUpRooster(RoosterSymbol rooster, RoosterDelegate formula)
    {
        if (rooster != null)
        {
            rooster.SetRoosterFormula(formula);
        }
    }

    private int IsKingdomLeagueActiveAndUnseen()
    {
        // Always returns 0.
        return 0;
    }
    
    private int GetLogRoosterCount()
    {
        var profile = Session.Instance.Profile;

        List<BattleResultTO> battles = profile.Records.RecentDefences;
        // Only recent defences with recorded replay inputs and no campaign id are counted.
        battles = battles.FindAll((BattleResultTO b) => { return b.replay != null && b.replay.inputs != null && b.replay.inputs.Length > 0 && string.IsNullOrEmpty(b.campaignId); });

        int count = 0;

        DateTime viewedTime = RoosterUtils.GetRoosterValueAsTime(RoosterType.LogViewTime);
        long timestamp = DateUtils.DateTimeToUnixMSTimestamp(viewedTime);
        foreach(BattleResultTO battle in battles)
        {
            // Battle timestamps and the last view time are compared in Unix milliseconds; e.g.
            // with the view at 1000 and battles at 900 and 1500, the count is 1.
            if ((long)battle.timestamp > timestamp)
            {
                count++;
            }
        }
        return count;
    }

    private int GetShopRoosterCount()
    {
        ShopCategory[] shops = Config.Shared.shopCategories;
        int total = 0;
        // The count sums per-category rooster counts over every configured shop category.
        foreach(ShopCategory shop in shops)
        {
            total += ConfigUtils.GetRoosterCountForShopCategory(shop);
        }
        return total;
    }

	void OnDestroy()
	{
		if (SideBar.Current)
		{
            // This releases any side-bar lock set by edit mode or the menu so it does not outlive
            // the HUD.
            SideBar.Current.SetLock(false);
		}
	}

    public void WatchVideo()
    {
        // In the supplemental test mode a selection dialog opens, and closing it forces a video
        // poll.
        if (FeatureFlags.CheckFlag("videoSupplementalChests") && Config.Shared.videoConfig.abTestMode == "supplemental")
        {
            VideoAdSelectDialog adSelectDialog = VideoAdSelectDialog.Show();
            if (adSelectDialog != null)
            {
                adSelectDialog.Closed += (SABaseDialog baseDialog) =>
                {
                    CheckForVideoNow();
                };
            }
        }
        else
        {
            ChestDialog.ShowVideoChest(VideoAds.SourceTypes.Canvas, Config.Shared.videoConfig.defunctChestId_id);
            // The direct chest path hides the button, but the next scheduled poll can show it
            // again.
            GameObjectUtils.SetActiveIfExists(VideoButtonRoot, false);
        }
    }
}
