/*
 * Runs the alliance map HUD: it routes node clicks to dialogs, context menus or a camera zoom,
 * keeps at most one context menu open, and redraws contest displays when the contest stage
 * changes. Start publishes the instance through Current, subscribes to map clicks, and returns
 * early when the map, alliance unlocking or the alliance is missing, which leaves mapcontext null.
 * Opening a menu hides the side areas and locks the side bar; OnContextMenuClosed undoes this,
 * pushes the map context again and destroys the menu. The HUD also picks one role overlay per role
 * id to stay visible at every zoom.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Wolf;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class AllianceMapUI : BaseHudUi {

    // These are prefabs that have the AllianceContextMenu script
    [SerializeField] private AllianceRoleSlotContextMenu roleSlotContextMenuPrefab;
    [SerializeField] private AllianceProjectDefaultContextMenu projectContextMenuPrefab;
    [SerializeField] protected AllianceProjectContextMenu relicProjectContextMenuPrefab;
    [SerializeField] private UILabel allianceNameLabel;
    [SerializeField] private UILabel allianceLevelLabel;
    [SerializeField] private GameObject topLeftArea;
    [SerializeField] private GameObject bottomLeftArea;
	[SerializeField] private GameObject[] hiddenInPreview;
	[SerializeField] private GameObject relicWarsButton;
	[SerializeField] private UIWidget contestDisplayArea;
	/// <summary>
	/// Remembered so OnEnable can redraw the contest displays for the last stage it saw.
	/// </summary>
	private ContestType lastContestType;

    /// <summary>
    /// Holds at most one overlay per role id with the top-level spot; see ShouldShowRoleAtTopLevel.
    /// </summary>
    private Dictionary<string, AllianceMapRoleNodeOverlayUI> topLevelNodesByRoleId = new Dictionary<string, AllianceMapRoleNodeOverlayUI>();

    private AllianceContextMenu currentContextMenu;
    public bool HasContextMenuOpen {
        get { return currentContextMenu != null; }
    }
    private MapNode currentMapNode;

    private Alliance alliance;

    public static AllianceMapUI Current {
        get;
        private set;
    }

    private AllianceMapContext mapcontext;

    void Awake() {
        var profile = Session.Instance.Profile;
        profile.Contests.StageChanged += HandleContestStageChanged;
        // Draws the contest displays once at startup, before any stage change arrives.
        HandleContestStageChanged(ContestType.ContestTypeUnknown);

    }

    void Start() {
        // Assigned before any early return, so Current is set even when the map is missing or
        // alliances are locked.
        Current = this;
        gameObject.AddComponent<HideOnDialog>();


        if (AllianceMap.Current) AllianceMap.Current.NodeClicked += HandleNodeClicked;
        else return;

        // When alliances are locked, the locked dialog is shown and its button closes the HUD. The
        // hiddenInPreview objects are hidden only if that dialog has a ButtonSymbol. Returning
        // here leaves alliance and mapcontext unset.
        if (!AllianceUtils.AreAlliancesUnlocked()) {
            UnityAsset kingdomAsset = Config.Shared.uiConfig.kingdomLockedDialog;
            if (kingdomAsset != null) {
                GameObject kingdomPrefab = ResourceLoader.Instance.Load(kingdomAsset) as GameObject;
                GameObject dialog = NGUITools.AddChild(this.gameObject, kingdomPrefab);
                ButtonSymbol bs = dialog.GetComponentInChildren<ButtonSymbol>();
                if (bs != null) {
                    bs.OnClick += (ButtonSymbol button) => { this.Close(); };
					System.Array.ForEach(hiddenInPreview, (GameObject a) => GameObjectUtils.SetActiveIfExists(a, false));
				}
			}
            return;
        }

        alliance = Session.Instance.MyAlliance;
		GameObjectUtils.SetActiveIfExists(relicWarsButton, FeatureFlags.CheckFlag("relicWars", false));
        // Without an alliance, only the relic-wars button state is applied; mapcontext stays null,
        // so later menus receive a null MapContext.
        if (alliance == null) return;
        
        mapcontext = new AllianceMapContext(Config.GameHandle.Root);
        Session.Instance.Context.PushContext(mapcontext);
        if (this.allianceNameLabel != null) {
            this.allianceNameLabel.text = Lang.Tran("alliance-name", new Dictionary<string, string> {
                { "AllianceName", (this.alliance.Name) }
            }, "Alliance [AllianceName]");
            this.alliance.Info.FameUpdated += this.UpdateAllianceLevel;
        }
        if (allianceLevelLabel != null) {
            this.UpdateAllianceLevel();
        }
        
        // Falls back to the PVP map music when switching to the kingdom music fails.
        if (!Sound.SwitchMusic(Sound.Music.Kingdom)) {
            Sound.SwitchMusic(Sound.Music.PVPMap);
        }

        SideBar.EnsureInit(this.gameObject);
    }

    protected void LateUpdate() {
        if (Session.Exists) {
            Session.Instance.Queues.PopNonBattleQueue();
        }
    }

    private void UpdateAllianceLevel() {
        this.allianceLevelLabel.text = Lang.Tran("alliance-level", new Dictionary<string, string> {
            { "AllianceLevel", (this.alliance.Info.TotalLevel.ToString()) }
        }, "Level [AllianceLevel]");
    }

    /// <summary>
    /// Closes any open menu first. Typed alliance nodes open their dialogs. Role nodes get the
    /// role-slot menu. Project nodes open a menu only when the camera is zoomed in past both
    /// thresholds; otherwise the camera pans and zooms onto the node over one second. Example:
    /// thresholds of 30 and 40 give a limit of 30, so a field of view of 35 zooms in instead of
    /// opening a menu.
    /// </summary>
    public void HandleNodeClicked(BaseMapNodeView node) {
        CloseCurrentContextMenu();

        if (node is AllianceMapNodeView) {
            AllianceMapNodeView allianceMapNode = node as AllianceMapNodeView;
            switch (allianceMapNode.NodeType) {
                case AllianceMapNodeType.ThroneRoom:
                    AllianceHubDialog.Show(Session.Instance.MyAlliance, this);
                    break;
                case AllianceMapNodeType.WarRoom:
                    if (GameFeatures.Instance.Features_KingdomLeague && Session.Instance.Contests.KingdomLeague.FindAvailableContest() != null) {
                        Session.Instance.Contests.KingdomLeague.ShowMainDialog();
                    } else {
						Session.Instance.Contests.War.ShowMainDialog();
                    }
                    break;
                case AllianceMapNodeType.Workshop:
                    WorkshopDialog.Show();
                    break;
            }
        }
        else if (node is AllianceMapRoleNodeView) {
            AllianceMapRoleNodeView roleNode = node as AllianceMapRoleNodeView;
            AllianceRoleSlotContextMenu menu = OpenContextMenu(roleSlotContextMenuPrefab, node);
            roleNode.SetupContextMenu(menu);
        }
        else if (node is AllianceMapProjectNodeView) {
            IsoCamera camera = AllianceMap.Current.Camera;
            AllianceMapProjectNodeView projectNode = node as AllianceMapProjectNodeView;
            float minZoomLevel = Mathf.Min(GameFeatures.Instance.Map_AllianceZoomThreshold_Project, GameFeatures.Instance.Map_AllianceZoomThreshold_Role);
            float zoomMoveTime = 1f;
            if (camera.FieldOfView < minZoomLevel)
            {
                AllianceProjectContextMenu menuPrefab = projectNode.ProjectTemplate.relicProject ? relicProjectContextMenuPrefab : projectContextMenuPrefab;
                AllianceProjectContextMenu menu = OpenContextMenu(menuPrefab, node);
                projectNode.SetupContextMenu(menu);
                projectNode.DoBounceAnimation();
                PlaySelectedSound();
            }
            else
            {
                Vector3 nodePos = projectNode.transform.position;
                camera.SoftPanToPosition(nodePos.x, nodePos.z, zoomMoveTime);
                camera.AnimateFOV(GameFeatures.Instance.Map_AllianceProjectZoomAmount, zoomMoveTime);
                MapView.CurrentMap.Selection = null;
            }
        }
        
        // Typed alliance nodes bounce and play the sound here; project nodes do this only inside
        // the zoomed-in branch above.
        if (node is AllianceMapNodeView) {
            AllianceMapNodeView allianceMapNode = node as AllianceMapNodeView;
            allianceMapNode.DoBounceAnimation();
            PlaySelectedSound();
        }
    }

    private void PlaySelectedSound() {
        if (!Sound.PostEvent("alliancenode_selected")) {
            Sound.PostEvent("building_select");
        }
    }

    /// <summary>
    /// Closes any open menu before leaving the scene.
    /// </summary>
    public override void Close() {
        CloseCurrentContextMenu();
        Session.Instance.Scenes.GoToHomeOrLastAttack();
    }

    /// <summary>
    /// Detaches from the contest stage and fame events, removes the map context, and unlocks the
    /// side bar, each guarded by the matching session check.
    /// </summary>
    void OnDestroy() {
        if (Session.HasProfile) {
            UserProfile profile = Session.Instance.Profile;
            profile.Contests.StageChanged -= HandleContestStageChanged;
        }
        if (Session.Exists) {
            Session.Instance.Context.RemoveContext(mapcontext);
            if (SideBar.Current) {
                SideBar.Current.SetLock(false);
            }
        }
        if (alliance != null) {
            alliance.Info.FameUpdated -= UpdateAllianceLevel;
        }
    }

    /// <summary>
    /// Called without a node, so the camera does not pan.
    /// </summary>
    public void OpenProjectContextMenu(AllianceProjects.ProjectStatusPair statusPair) {
        AllianceProjectDefaultContextMenu menu = OpenContextMenu(projectContextMenuPrefab);
        menu.Setup(statusPair);
    }

    /// <summary>
    /// Only asks an open menu to close. Cleanup and destruction happen in OnContextMenuClosed,
    /// which is registered on the menu's OnClosed event.
    /// </summary>
    public void CloseCurrentContextMenu() {
        if (currentContextMenu && currentContextMenu.IsOpen) {
            currentContextMenu.Close();
        }
    }

    public void OpenLeaderboards() {
        AllianceInfoDialog.Show(alliance, AllianceInfoDialog.AllianceInfoTab.Members);
    }

    /// <summary>
    /// Instantiates the prefab as a child of this HUD, gives it the map context and the close
    /// handler, hides the side areas, and locks the side bar. When a node is given, the camera pans
    /// so the node sits at a screen offset of (100, 0).
    /// </summary>
    private T OpenContextMenu<T>(T contextMenuPrefab, BaseMapNodeView node = null) where T : AllianceContextMenu {
        CloseCurrentContextMenu();
        T menu = null;
        if (contextMenuPrefab != null) {

            menu = NGUITools.AddChild(this.gameObject, contextMenuPrefab.gameObject).GetComponent<T>();
            menu.MapContext = this.mapcontext;
            menu.OnClosed += OnContextMenuClosed;
        }
        if (topLeftArea) {
            topLeftArea.SetActive(false);
        }
        if (bottomLeftArea) {
            bottomLeftArea.SetActive(false);
        }
        currentContextMenu = menu;
        menu.Open();

        if (SideBar.Current) {
            SideBar.Current.SetLock(true);
        }

        if (node) {
            IsoCamera camera = AllianceMap.Current.Camera;
            Vector3 nodePos = node.transform.position;
            camera.SoftPanToPositionWithScreenOffset(new Vector2(nodePos.x, nodePos.z), new Vector2(100, 0));
        }

        return menu;
    }

    /// <summary>
    /// The Unity null check skips cleanup when the HUD itself is already destroyed. Otherwise it
    /// marks the throne room closed in the map context and pushes the context again, then reverses
    /// what OpenContextMenu did and clears the references.
    /// </summary>
    private void OnContextMenuClosed() {
        if (!this) return;

        if (SideBar.Current) {
            SideBar.Current.SetLock(false);
        }
        if (mapcontext != null) {
            mapcontext.throneRoomOpen = BooleanOrDontCare.False;
            Session.Instance.Context.PushContext(mapcontext);
        }
        if (currentMapNode) {
            currentMapNode.SetHighlightVisible(false);
        }
        if (topLeftArea) {
            topLeftArea.SetActive(true);
        }
        if (bottomLeftArea) {
            bottomLeftArea.SetActive(true);
        }
        if (currentContextMenu) {
            Destroy(currentContextMenu.gameObject);
        }
        currentContextMenu = null;
        currentMapNode = null;
    }

    public void AllianceEmblemClicked() {
        if (Session.Instance.Profile.CanChangeAllianceFlag()) {
            FlagCreatorDialog.ShowAlliance();
        }
    }

    /// <summary>
    /// Checks in order: an in-progress war opens the war map, an available league contest opens the
    /// league dialog, a post-war stage opens the war map, and anything else opens the war dialog.
    /// The instruction slides are shown once per profile, guarded by the switch.
    /// </summary>
    public void OpenWar() {
		if (Session.Instance.Contests.War is WarStageInProgress) {
			Session.Instance.Scenes.GoToWarMap(ContestType.War, 0);
		}else if(Session.Instance.Contests.KingdomLeague.FindAvailableContest() != null){
			Session.Instance.Contests.KingdomLeague.ShowMainDialog();
		}else if (Session.Instance.Contests.War is WarStagePost) {
			Session.Instance.Scenes.GoToWarMap(ContestType.War, 0);
		} else {
			Session.Instance.Contests.War.ShowMainDialog();
		}

		string instructionsKey = "war-instructions";
		if (!Session.Instance.Profile.Info.HasSwitch(instructionsKey))
		{
			Session.Instance.Profile.Info.SetSwitch(instructionsKey, true);
			TutorialSlideDialog.ShowDialog("war-instruction");
		}
    }

	public void OpenRelicWar(){
        RelicUtils.OpenRelicsDialog();
	}

    public void PointsEvent() {
        PointsEventDialog.Show();
    }

    public void GoToWorldMap() {
        Session.Instance.Scenes.GoToWorldMap();
    }

    /// <summary>
    /// Takes unfinished projects whose predicate holds, in descending progress, and clicks the
    /// first one that has a node on the map. If none has a node, nothing happens.
    /// </summary>
    public void SelectInProgressProject() {
        AllianceProjects projects = Session.Instance.Profile.Alliance.Projects;
        var validStatues = projects.States.FindAll(x => x.EvaluatePredicate() && !x.Complete);
        var sortedStatuses = validStatues.OrderByDescending(x => x.Progress);
        AllianceMapProjectNodeView[] mapNodes = AllianceMap.Current.GetComponentsInChildren<AllianceMapProjectNodeView>();

        foreach (var projectStatus in sortedStatuses) {
            AllianceMapProjectNodeView node = System.Array.Find(mapNodes, x => x.ProjectTemplate.id == projectStatus.Template.id);
            if (node != null) {
                HandleNodeClicked(node);
                break;
            }
        }
    }

    /// <summary>
    /// Clicks the first node on the given upgrade path; when there is no match, nothing happens.
    /// </summary>
    public void SelectProjectByUpgradePath(string upgradePathId) {
        var mapNodes = AllianceMap.Current.GetComponentsInChildren<AllianceMapProjectNodeView>();
        var node = mapNodes.FirstOrDefault(x => x.ProjectTemplate.upgradePath.id == upgradePathId);
        if (node != null) {
            HandleNodeClicked(node);
        }
    }

    /// <summary>
    /// The first qualifying overlay for a role id claims the spot. Later overlays are refused while
    /// the holder still qualifies, and take the spot once it no longer does. Example: two empty
    /// slots for the same role give true to the first caller and false to the second, until the
    /// first slot is filled.
    /// </summary>
    public bool ShouldShowRoleAtTopLevel(string id, AllianceMapRoleNodeOverlayUI node) {
        if (!node.ShouldShowTopLevel()) return false;
        
        AllianceMapRoleNodeOverlayUI uiWithID;
        topLevelNodesByRoleId.TryGetValue(id, out uiWithID);

        if (uiWithID != null) {
            if (uiWithID == node) {
                return true;
            }

            if (!uiWithID.ShouldShowTopLevel()) {
                topLevelNodesByRoleId.Remove(id);
                topLevelNodesByRoleId[id] = node;
                return true;
            }
            else {
                return false;
            }
        }
        else {
            topLevelNodesByRoleId[id] = node;
            return true;
        }
    }

    /// <summary>
    /// Redraws with the last known stage, because changes may have been missed while the HUD was
    /// disabled.
    /// </summary>
    void OnEnable() {
        HandleContestStageChanged(lastContestType);
    }

	private void HandleContestStageChanged(ContestType type){
		if (contestDisplayArea) {
			lastContestType = type;
			// Old children are destroyed before repopulating, so repeated stage changes do not
			// stack displays. Without a display area, nothing is drawn and the stage is not
			// recorded.
			GameObjectUtils.DestroyChildren(contestDisplayArea);
			Session.Instance.Contests.PopulateCanvasDisplays(contestDisplayArea);
		}
	}
}
