/*
 * Runs the war map HUD. Start reads the war stage for the map's starting contest type and fills
 * both alliances' names, points and tints. It then subscribes to stage progress and map selection
 * events, pushes a map context, shows a one-time tutorial and switches music. Each selection
 * change opens a context menu, spotlight and player list for war nodes. While a menu is open,
 * RefreshVisibility hides the listed objects and locks the sidebar. OnDestroy undoes the
 * subscription and context.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Holoville.HOTween;
using System.Linq;
using System.Collections.Generic;
using TorviNex.Lang;
using System;

public class WarMapUI : BaseHudUi
{
	[SerializeField] private UILabel leftAllianceName;
	[SerializeField] private UILabel rightAllianceName;

	[SerializeField] private UILabel leftAlliancePoints;
    [SerializeField] private UILabel rightAlliancePoints;

	/// <summary>
	/// Each widget gets the rival's background colour in Start; the left array gets the player's
	/// own alliance colour.
	/// </summary>
	[SerializeField] private UIWidget[] leftAllianceTintableObjects;
    [SerializeField] private UIWidget[] rightAllianceTintableObjects;

    [SerializeField] private UILabel timeLeftLabel;
	[SerializeField] private WarPlayersLeaderboard LeaderboardPrefab;

	[SerializeField] private WarMapNodeSelectedOverlayUI selectionUiPrefab;
	[SerializeField] private Transform contextMenuHolder;
	[SerializeField] private WarMapNodeContextMenu warNodeContextMenuPrefab;
	[SerializeField] private WarMapNodeContextMenu relicWarNodeContextMenuPrefab;

	[SerializeField] private UILabel selDebugText;
	[SerializeField] private EmblemSymbol selAllianceFlag;
	[SerializeField] private SpotLightUI SpotLightPrefab;
	[SerializeField] private PlayerHud playerHudPrefab;

	/// <summary>
	/// These objects are active only while no context menu is open; RefreshVisibility enforces this
	/// every frame.
	/// </summary>
	[SerializeField] private GameObject[] hiddenWhenContextMenuOpen;
	[SerializeField] private ButtonSymbol contestButton;

	private WarContestStage warStage;
	private Alliance myAlliance;
	private Alliance rivalAlliance;
	private SpotLightUI spotlight;
	private WarMapContext mapcontext;
	private WarMapNodeSelectedOverlayUI selectionUi;
	private WarMapNodeContextMenu warNodeContextMenu;
	/// <summary>
	/// The open menu's GameObject, or null when none is open; RefreshVisibility and
	/// CloseContextMenu both key off it.
	/// </summary>
	private GameObject currentContextMenu;
	private PlayerHud playerHud;
	
	/// <summary>
	/// Last node passed to HandleSelectionChanged, so repeating the same selection is ignored.
	/// </summary>
	private BaseMapNodeView previousNode;

    #region Unity

    private void Start()
    {
		myAlliance = Session.Instance.MyAlliance;

        warStage = Session.Instance.Contests.GetWarStage(WarMap.StartingContestType);
		
		if (contestButton != null)
		{
			// Relic wars get the relic icon; every other contest type gets the raid icon.
			contestButton.InternalNormalSprite = warStage.ContestType == ContestType.RelicWar ? "Icon_RelicWarSmall" : "Icon_RaidSmall";
			contestButton.SetState(ButtonSymbol.ButtonState.Normal);
		}

		if (contextMenuHolder == null)
		{
			// Without a holder, context menus are parented to this HUD object.
			contextMenuHolder = transform;
		}

		Alliance rival = warStage.GetRivalAlliance();
		rivalAlliance = rival;
		mapcontext = new WarMapContext(Config.GameHandle.Root);

		if (rightAllianceName)
		{
			rightAllianceName.text = rival != null ? rivalAlliance.Name : string.Empty;
		}

		TintWithAllianceColours(rightAllianceTintableObjects, rivalAlliance);


		if (warStage!=null)
		{
			warStage.ProgressUpdated += HandleProgressUpdated;
			UpdatePoints();
		}
		
		if (leftAllianceName)
        {
            leftAllianceName.text = myAlliance.Name;
		}
		
		TintWithAllianceColours(leftAllianceTintableObjects, myAlliance);
		

		if (playerHudPrefab)
		{
			// The player HUD is spawned as a child with its top-centre, top-right and morale parts
			// hidden. Its anchors are added to the inherited screenAnchors list.
			playerHud = NGUITools.AddChild(gameObject, playerHudPrefab.gameObject).GetComponent<PlayerHud>();
			
			GameObjectUtils.SetActiveIfExists(playerHud.TopCenter, false);
			GameObjectUtils.SetActiveIfExists(playerHud.TopRight, false);
			GameObjectUtils.SetActiveIfExists(playerHud.MoraleObject, false);

			if (playerHud.ScreenAnchors != null)
			{
				screenAnchors.AddRange(playerHud.ScreenAnchors);
			}
		}

		WarMap map = WarMap.Current;
		
		if (map)
		{
			map.SelectionChanged += HandleSelectionChanged;
			// The current selection is applied at once, since the subscription above only catches
			// later changes.
			HandleSelectionChanged(map.Selection);
			WarMap.Current.SetSelection(null);

			// Started by name because HandleSelectionChanged stops it by the same string; renaming
			// the method means updating both strings.
			if (gameObject.activeInHierarchy)
			{
				StartCoroutine("AnimateToCurrentNodeCoroutine");
			}
		}

		if (contextMenuHolder == null)
		{
			contextMenuHolder = transform;
		}

		// Matched by RemoveContext in OnDestroy.
		Session.Instance.Context.PushContext(mapcontext);

		if (warStage.ContestType == ContestType.RelicWar || warStage.ContestType == ContestType.RelicLeague)
		{
			string showTutKey = "relic-war-instructions";
			// The switch is set before the dialog opens, so each profile sees the tutorial only
			// once. Relic war and relic league share one key; all other types use the raid key.
			if (!Session.Instance.Profile.Info.HasSwitch(showTutKey))
			{
				Session.Instance.Profile.Info.SetSwitch(showTutKey, true, true);
				TutorialSlideDialog.ShowDialog("relic-war-instruction");
			}
		}
		else
		{
			string showTutKey = "war-instructions-raid";
			if (!Session.Instance.Profile.Info.HasSwitch(showTutKey))
			{
				Session.Instance.Profile.Info.SetSwitch(showTutKey, true, true);
				TutorialSlideDialog.ShowDialog("raid-instruction");
			}
		}

		SideBar.EnsureInit();

		// SwitchMusic returns false in some cases; PVPMap music is then tried instead.
		bool playKingdomMusic = Sound.SwitchMusic(Sound.Music.Kingdom);
		if (!playKingdomMusic)
		{
			Sound.SwitchMusic(Sound.Music.PVPMap);
		}
	}

	private void TintWithAllianceColours(UIWidget[] widgets, Alliance alliance)
	{
		foreach (UIWidget obj in widgets)
		{
			obj.color = AllianceUtils.GetBackgroundColour(alliance);
		}
	}
	
	private void OnDestroy()
    {
        if (warStage!=null)
        {
			// Unsubscribed so the stage stops calling into this destroyed HUD.
			warStage.ProgressUpdated -= HandleProgressUpdated;
		}
		
		// Session.Instance is touched only when a session still exists.
		if (Session.Exists)
		{
			Session.Instance.Context.RemoveContext(mapcontext);

			// hacky way to unlock the sidebar for nodes that kb'd us into the map
			if (SideBar.Current)
			{
				SideBar.Current.SetLock(false);
			}
		}

	}

	private void Update()
	{
		if (timeLeftLabel)
		{
			// Only a WarStageInProgress shows a countdown; any other stage blanks the label.
			WarStageInProgress warInProg = warStage as WarStageInProgress;
			
			timeLeftLabel.text = warInProg != null 
				? DateUtils.CreateFriendlyTimeSpanString(warStage.GetTimeToExpire(), Lang.Tran("war-finaltime", "FINAL"), false)
				: string.Empty;
		}

		// Running every frame keeps the hidden objects and sidebar lock in step with
		// currentContextMenu.
		RefreshVisibility();
    }

	protected void LateUpdate()
	{
		if (Session.Exists)
		{
			Session.Instance.Queues.PopNonBattleQueue();
		}
	}
    #endregion

	private void OpenContextMenu(WarMapNodeView nodeView)
	{
		// Any existing menu is destroyed first, so at most one menu is tracked at a time.
		CloseContextMenu();

		if (nodeView != null)
		{
			GameObject prefab = null;

			if (nodeView.WarStage.ContestType == ContestType.RelicLeague
				|| nodeView.WarStage.ContestType == ContestType.RelicWar)
			{
				prefab = relicWarNodeContextMenuPrefab.gameObject;
			}
			else
			{
				prefab = warNodeContextMenuPrefab.gameObject;
			}

			if (prefab != null)
			{
				warNodeContextMenu = NGUITools.AddChild(contextMenuHolder.gameObject, prefab).GetComponent<WarMapNodeContextMenu>();
			
				warNodeContextMenu.Setup(nodeView);

				currentContextMenu = warNodeContextMenu.gameObject;
				// When the menu closes itself, ContextMenuClosed clears the state and deselects.
				warNodeContextMenu.OnClosed = ContextMenuClosed;
				
				RefreshVisibility();
			}
		}
	}
	
	private void CloseContextMenu()
	{
		if (currentContextMenu != null)
		{
			Destroy(currentContextMenu);
			// Destroy is deferred, so the reference is cleared now so this frame's visibility
			// checks treat the menu as closed.
			currentContextMenu = null;
		}
	}

	private System.Collections.IEnumerator AnimateToCurrentNodeCoroutine()
	{
		WarMap warmap = WarMap.Current;
		// If there is no attackable node, the coroutine ends without panning or updating
		// LastWarNodeIndex.
		WarMapNodeView playerNode = warmap.FindPlayerAttackableNode();

		if (!playerNode)
		{
			yield break;
		}

		Vector3 endPos = playerNode.transform.position;
		// The configured tween time applies only to node 0 at full morale; otherwise 0 makes the
		// camera jump. For example, NodeIndex 0 with morale equal to initialMorale uses
		// Map_WarCameraFirstTweenTime.
		float tweenTime = playerNode.NodeIndex == 0 && IsAtFullMorale()
			? GameFeatures.Instance.Map_WarCameraFirstTweenTime
			: 0f;
		 
		TweenParms tweenParams = new TweenParms();
		EaseType easeType = GameFeatures.Instance.Map_WarCameraFirstTweenEaseType;
		tweenParams.Ease(easeType);
		WarMap.Current.Camera.PanToPosition(endPos.x, endPos.z, tweenTime, tweenParams);

		// animate from end of completed stage to current node - if the platyer has completed nodes
		if (playerNode.NodeIndex > 1
			&& (Session.Instance.Profile.Records.LastWarNodeIndex >= 0
			&& Session.Instance.Profile.Records.LastWarNodeIndex < playerNode.NodeIndex))
		{
			WarMapNodeView prevNode = warmap.GetNodeAtIndex(playerNode.NodeIndex - 1);
			
			InitSpotLight(prevNode.transform.position);
			
			if (spotlight)
			{
				// Pause 0.5 s, then wait out the 2 s spotlight tween before selecting.
				yield return new WaitForSeconds(0.5f);
				spotlight.TweenTo(playerNode.transform.position, 2f);
				yield return new WaitForSeconds(2f);
			}
		}

		// Recording the index stops the slide from replaying on the next visit to the same node.
		Session.Instance.Profile.Records.LastWarNodeIndex = playerNode.NodeIndex;

		warmap.SetSelection(playerNode);
	}
	
	private bool IsAtFullMorale()
	{
		if (warStage == null)
		{
			return false;
		}

		// Stays 0 when the config is not an AllianceWarConfig, so then only a morale of 0 counts
		// as full.
		uint initialMorale = 0;

		if (warStage.ContestTemplate.contestConfig as AllianceWarConfig != null)
		{
			initialMorale = ((AllianceWarConfig)warStage.ContestTemplate.contestConfig).initialMorale;
		}

		WarPlayerProgressTO playerProgress = warStage.FindPlayerProgress(Session.Instance.Profile);

		if (playerProgress == null)
		{
			return false;
		}

		return initialMorale == playerProgress.morale;
	}

	private void HandleProgressUpdated()
	{
		UpdatePoints();
	}

	private void HandleSelectionChanged(BaseMapNodeView v)
	{
		// Non-war views become null and take the deselection path.
		WarMapNodeView node = v as WarMapNodeView;
		
		if (previousNode == node)
		{
			return;
		}

		// Any real selection change cancels a running camera intro.
		StopCoroutine("AnimateToCurrentNodeCoroutine");
		
		if (node && node.Node!=null)
		{
			WarNodeTO warNode = node.Node;
			
			// The overlay is created once, then reused and toggled.
			if(selectionUi == null && selectionUiPrefab != null)
			{
				selectionUi = NGUITools.AddChild(gameObject, selectionUiPrefab.gameObject).GetComponent<WarMapNodeSelectedOverlayUI>();
			}

			GameObjectUtils.SetActiveIfExists(selectionUi, true);
			
			if (selectionUi)
			{
				selectionUi.SetView(node);
			}

			// Names of players at the node are joined with commas into selDebugText.
			List<string> names = warStage.GetPlayerNamesAtNode(warNode);
			
			PopulateUtil.Populate(selDebugText, string.Join(", ", names.ToArray()));
			
			InitSpotLight(node.transform.position);
			
			// show context menu for attack
			if (node != null)
			{
				OpenContextMenu(node);
			}
		}
		else
		{
			GameObjectUtils.SetActiveIfExists(selectionUi, false);
			CloseContextMenu();

			// A war view with no Node data lists the players who finished it and keeps the
			// spotlight, but opens no menu.
			if (node && node.Node == null)
			{
				var names = warStage.GetPlayerNamesWhoFinished(node.Progress);

				PopulateUtil.Populate(selDebugText, string.Join(", ", names.ToArray()));
			
				InitSpotLight(node.transform.position);
			}
			else 
			{
				PopulateUtil.Populate(selDebugText, string.Empty);
				HideSpotLight();
			}
		}

		previousNode = node;
	}

	private bool CanBattleNode(WarNodeTO node)
	{
		return WarMap.Current.CanBattleNode(node);
	}

    private void InitSpotLight(Vector3 pos)
	{
		// The spotlight is created once at 0.7 scale; later calls only reactivate it.
		if (spotlight == null)
		{
			if (SpotLightPrefab)
			{
				spotlight = NGUITools.AddChild(gameObject, SpotLightPrefab.gameObject).GetComponent<SpotLightUI>();
				
				if (spotlight)
				{
					spotlight.transform.localScale = Vector3.one * 0.7f;
				}
			}
		}
		else
		{
			spotlight.gameObject.SetActive(true);
		}

		if (spotlight)
		{
			// Tracking uses the map camera so the spotlight follows the world position on screen.
			spotlight.Track(pos, WarMap.Current.Camera.theCamera);
		}
	}

	private void HideSpotLight()
	{
		if (spotlight)
		{
			spotlight.gameObject.SetActive(false);
		}
	}

    private void UpdatePoints()
    {
        if (leftAlliancePoints && myAlliance!=null)
        {
            leftAlliancePoints.text = StringUtils.AddCommasToNumber(warStage.GetAlliancePoints(myAlliance.Id));
        }

        // Each side updates only when both its label and its alliance exist.
        if (rightAlliancePoints && rivalAlliance!=null)
		{
			rightAlliancePoints.text = StringUtils.AddCommasToNumber(warStage.GetAlliancePoints(rivalAlliance.Id));
		}
    }

    private Action GetReturnToMapFunction()
    {
        return WarMap.Current.GetReturnToMapFunction();
    }

    /// <summary>
    ///  Goes to the home-alliance map
    /// </summary>
    public void GoToAllianceMap()
    {
		Session.Instance.Scenes.GoToAllianceMap();
	}
	
	/// <summary>
	///  Goes to the call-to-wars
	/// </summary>
	public void GoToWorldMap()
	{
		Session.Instance.Scenes.GoToWorldMap(BattleType.BTUnknown);
	}
	
	public void LeaderboardClicked()
	{
		// Uses the map's current contest type, not the warStage captured in Start.
		var contestType = WarMap.Current.GetContestType();
		var war = Session.Instance.Contests.GetWarStage(contestType);

		WarPlayersLeaderboard.Show(war);
	}

	public override void Close()
	{
		Session.Instance.Scenes.GoToHomeOrLastAttack();
	}

	#region Context Menu
	private void ContextMenuClosed()
	{
		// Cleared before deselecting so CloseContextMenu does not Destroy the menu that is already
		// closing itself.
		currentContextMenu = null;

		HandleSelectionChanged(null);
	}

	private void RefreshVisibility()
	{
		// One flag drives the hidden objects, the player HUD's top-left and the sidebar lock.
		bool contextMenuClosed = currentContextMenu == null;
		Array.ForEach(hiddenWhenContextMenuOpen, (a) => GameObjectUtils.SetActiveIfExists(a, contextMenuClosed));

		if (playerHud != null)
		{
			GameObjectUtils.SetActiveIfExists(playerHud.TopLeft, contextMenuClosed);
		}

		if (SideBar.Current)
		{
			// The sidebar is locked while a menu is open; OnDestroy unlocks it.
			SideBar.Current.SetLock(!contextMenuClosed);
		}
	}
	#endregion
	
	public void OpenWarDialog()
	{
		// Opens the league stage whose type comes from the current war stage.
		var war = Session.Instance.Contests.GetLeagueStage(warStage.GetLeagueType());
		war.ShowMainDialog();
	}
}
