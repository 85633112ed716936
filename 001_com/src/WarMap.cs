/*
 * Builds the war map scene for one contest type. It reads the contest type and an optional
 * starting node from static fields, lays out one node view per war node for both alliances, and
 * loads the raid prefab from config. Node views are kept per alliance id and rebuilt by Populate;
 * selecting a node highlights it and moves the camera. The map also answers whether the player can
 * battle a node, builds the action that returns here afterwards, and sends the player home once
 * the war ends or an alliance is gone.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Collections;
using System.Collections.Generic;

using System;

/// <summary>
/// Attached to the MapBuilder prefab
/// </summary>
public class WarMap : MapView
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; the node context menu reaches the map through this
    /// property.
    /// </summary>
    public static WarMap Current { get; private set; }
    /// <summary>
    /// This is a one-based node index to focus on when the map opens, where 0 means no focus. Awake
    /// reads it through Mathf.Abs, so 3 and -3 both focus node index 2.
    /// </summary>
    public static int StartingNodeIndex;
    /// <summary>
    /// Read once in Awake to choose which war stage the map shows.
    /// </summary>
    public static ContestType StartingContestType;

    /// <summary>
    /// The x coordinate of the line that spawn positions are mirrored across.
    /// </summary>
    public float MirrorOffset;
    /// <summary>
    /// An optional parent whose children give the positions for the player's own alliance nodes.
    /// When it is unset, the shared spawn positions are mirrored instead.
    /// </summary>
    public Transform RivalSpawnPositions;

    /// <summary>
    /// Maps an alliance id to a List&lt;WarMapNodeView&gt;. The list is stored as object and cast
    /// back on every read.
    /// </summary>
    private Dictionary<string, object> progressNodeViews;
    private WarContestStage warStage;
    private ContestType contestType;
    private Alliance rivalAlliance;
    private Alliance myAlliance;

    private WarMapNodeView WarSelectionNode { get { return Selection as WarMapNodeView; } }

    protected override void Awake()
    {
        Current = this;

        contestType = StartingContestType;
        warStage = Session.Instance.Contests.GetWarStage(contestType);
        rivalAlliance = warStage.GetRivalAlliance();
        myAlliance = Session.Instance.MyAlliance;

        progressNodeViews = new Dictionary<string, object>();
        // Lists are created only for alliances that exist; ResetProgressNodeViews adds one later
        // if it is missing.
        if(myAlliance != null)
            progressNodeViews.Add(myAlliance.Id, new List<WarMapNodeView>());
        if(rivalAlliance != null)
            progressNodeViews.Add(rivalAlliance.Id, new List<WarMapNodeView>());

        // Nodes are laid out and focused only when both sides are known.
        if(rivalAlliance != null && myAlliance != null)
        {
            Repopulate();
            if(StartingNodeIndex != 0)
            {
                // Focus on the node that is requested
                int index = Mathf.Abs(StartingNodeIndex) - 1;
                WarMapNodeView node = GetNodeAtIndex(index);
                if(node)
                {
                    Selection = node;

                    Vector3 pos = node.transform.position;
                    Current.Camera.PanToPosition(pos.x, pos.z);
                }
            }
        }

        // Relic contests prefer the relic raid prefab, and every contest falls back to the kingdom
        // raid prefab. Each prefab is read from Shared config first, then from SharedBaked.
        UnityAsset kingdomBattleMap = null;
        if(contestType == ContestType.RelicLeague || contestType == ContestType.RelicWar)
            kingdomBattleMap = Config.Shared.uiConfig.relicWarRaidPrefab ?? Config.SharedBaked.uiConfig.relicWarRaidPrefab;
        if(kingdomBattleMap == null)
            kingdomBattleMap = Config.Shared.uiConfig.kingdomRaidPrefab ?? Config.SharedBaked.uiConfig.kingdomRaidPrefab;

        // An error is logged both when no prefab is configured and when loading the configured one
        // fails.
        if(kingdomBattleMap != null)
        {
            UnityEngine.Object warPrefab = ResourceLoader.Instance.Load(kingdomBattleMap);
            if(warPrefab)
            {
                ResourceLoader.Instantiate(warPrefab);
            }
            else
            {
                Logger.ErrorCh("asset", ErrorCode.MissingAsset, "Missing kingdom raid prefab");
            }
        }
        else
        {
            Logger.ErrorCh("asset", ErrorCode.MissingAsset, "Missing kingdom raid prefab");
        }

        // Base setup runs after the war state and node views above are in place.
        base.Awake();
    }

    protected override UnityEngine.Object GetHUDPrefab()
    {
        // A prefab assigned on the component takes precedence over the config entry. The result is
        // null if neither exists.
        if(MapUIPrefab != null)
        {
            return MapUIPrefab;
        }

        if(Config.Shared.globals.warMapUI != null)
        {
            return ResourceLoader.Instance.Load(Config.Shared.globals.warMapUI);
        }

        return null;
    }

    protected override BaseMapNodeView GetDefaultNodePrefab<T>()
    {
        if(defaultNodePrefab != null)
        {
            return defaultNodePrefab;
        }

        // Falls back to the configured prefab and returns its T component, or null when the loaded
        // asset is not a GameObject.
        if(Config.Shared.globals.defaultWarMapNode != null)
        {
            UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.Shared.globals.defaultWarMapNode);
            GameObject go = prefab as GameObject;
            if(go != null)
            {
                return go.GetComponent<T>();
            }
        }

        return null;
    }

    private void Repopulate()
    {
        // Our object has been destroyed, do nothing.
        if(!this)
        {
            return;
        }

        if(myAlliance == null || rivalAlliance == null)
        {
            return;
        }
        // The rival's nodes use the spawn positions as placed. The player's own nodes use
        // RivalSpawnPositions when it is set, and otherwise the same positions mirrored across
        // MirrorOffset.
        Populate(rivalAlliance, GetSpawnPositions(spawnPositions));
        Populate(myAlliance, RivalSpawnPositions == null ? GetSpawnPositions(spawnPositions, true) : GetSpawnPositions(RivalSpawnPositions, false));
    }

    /// <summary>
    /// Destroys the alliance's existing node views and empties its list, or creates the list if the
    /// id has none yet, so Populate always starts from an empty list.
    /// </summary>
    private void ResetProgressNodeViews(Alliance alliance)
    {
        object viewsObj = null;
        if(progressNodeViews.TryGetValue(alliance.Id, out viewsObj))
        {
            List<WarMapNodeView> views = (List<WarMapNodeView>)viewsObj;
            foreach(WarMapNodeView view in views)
            {
                if(view)
                    Destroy(view.gameObject);
            }
            views.Clear();
        }
        else
        {
            progressNodeViews.Add(alliance.Id, new List<WarMapNodeView>());
        }
    }

    private Alliance GetOtherAlliance(Alliance alliance)
    {
        // Any alliance other than the player's own maps to the player's alliance.
        return alliance == myAlliance ? rivalAlliance : myAlliance;
    }

    private List<Vector3> GetSpawnPositions(Transform spawnsParent, bool mirror = false)
    {
        List<Vector3> positions = new List<Vector3>();

        for(int i = 0, iend = spawnsParent.childCount; i < iend; ++i)
        {
            Vector3 pos = spawnsParent.GetChild(i).position;
            if(mirror)
            {
                // Mirror the horizontal position of spawn points
                pos.x = MirrorOffset + (MirrorOffset - pos.x);
            }
            positions.Add(pos);
        }

        return positions;
    }

    private void Populate(Alliance attackingAlliance, List<Vector3> positions)
    {
        ResetProgressNodeViews(attackingAlliance);

        List<WarMapNodeView> currentViews = (List<WarMapNodeView>)progressNodeViews[attackingAlliance.Id];
        WarProgressItemTO progress = warStage.GetProgressOfAlliance(attackingAlliance.Id);
        // Views are cleared before this check, so an alliance with no progress ends up with no
        // nodes.
        if(progress == null)
        {
            return;
        }

        // One position more than the node count is needed, because the extra one holds the portal;
        // e.g. 5 nodes need at least 6 positions.
        if(progress.nodes.Length > positions.Count - 1)
        {
            Logger.Error(ErrorCode.WarMap, string.Format("There are not enough positions ({0}) to fit the nodes returned from the server ({1}).", positions.Count, progress.nodes.Length));
            return;
        }

        WarNodeTO[] nodes = progress.nodes;

        // The portal (first node) will always sit at the end, so allocate that position and update the nodeSpawns list
        Vector3 lastSpawn = positions[positions.Count - 1];
        positions.Remove(lastSpawn);
        // This keeps the last nodes.Length positions. With 8 positions and 5 nodes, the last
        // position goes to the portal, and the first 2 of the remaining 7 are dropped, leaving 5.
        positions.RemoveRange(0, positions.Count - nodes.Length);

        WarPlayerProgressTO playerProgress = GetPlayerProgress();
        // A value of -1 marks a player with no progress in this war.
        int playerWins = (playerProgress != null) ? playerProgress.wins : -1;
        WarMapNodeView node = CreateNodeView<WarMapNodeView>(lastSpawn);
        currentViews.Add(node);
        // The portal node takes index nodes.Length, one past the last base, e.g. 5 when there are
        // five bases.
        node.Init(this, progress, progress.nodes.Length, playerWins);
        node.Clicked += SetSelection;

        for(int i = 0, iend = nodes.Length; i < iend; ++i)
        {
            // After the trim above, positions holds exactly nodes.Length entries; the clamp only
            // guards the index.
            Vector3 spawn = positions[Mathf.Min(i, positions.Count - 1)];

            node = CreateNodeView<WarMapNodeView>(spawn);
            currentViews.Add(node);
            node.Init(this, progress, i, playerWins);
            node.Clicked += SetSelection;
        }

        // Always ensure that we are deselected
        SetSelection(null);
    }

    /// <summary>
    /// The next node to attack is the one whose index equals the win count, e.g. 2 wins gives node
    /// index 2. Returns null when there is no player progress or no such node.
    /// </summary>
    public WarMapNodeView FindPlayerAttackableNode()
    {
        WarPlayerProgressTO playerProgress = GetPlayerProgress();
        if(playerProgress == null)
        {
            return null;
        }

        return GetNodeAtIndex(playerProgress.wins);
    }

    public void GoToPlayerAttackableNode()
    {
        WarMapNodeView node = FindPlayerAttackableNode();

        if(node != null)
        {
            Selection = node;

            Vector3 pos = node.transform.position;
            Camera.PanToPosition(pos.x, pos.z, 1f);
        }
    }

    public WarMapNodeView GetNodeAtIndex(int index)
    {
        // Searches only the player's own alliance nodes by NodeIndex. List.Find returns null when
        // nothing matches.
        return ((List<WarMapNodeView>)progressNodeViews[myAlliance.Id]).Find(c => c.NodeIndex == index);
    }

    private WarPlayerProgressTO GetPlayerProgress()
    {
        return warStage.FindPlayerProgress(Session.Instance.Profile);
    }

    public override void SetSelection(BaseMapNodeView value)
    {
        // Selection still holds the previous node here because base.SetSelection runs last, so the
        // old node is unhighlighted before the new one is highlighted.
        if(Selection)
        {
            ((WarMapNodeView)Selection).SetSelected(false);
        }

        if(value)
        {
            ((WarMapNodeView)value).SetSelected(true);

            float panTime = GameFeatures.Instance.Map_WarCameraPanTime;
            float zoomTime = GameFeatures.Instance.Map_WarCameraZoomTime;
            float zoomAmount = GameFeatures.Instance.Map_WarCameraZoomAmount;

            // Get the position of the beacons game object & use this as the focal point
            Vector3 loc = value.transform.position;

            // The configured focus offset shifts the pan target along x only. Pan and zoom timings
            // come from GameFeatures.
            Camera.SoftPanToPosition(loc.x + GameFeatures.Instance.Map_WarCameraFocusOffset, loc.z, panTime);
            Camera.AnimateFOV(zoomAmount, zoomTime);
        }

        base.SetSelection(value);
    }

    public int GetSelectionIndex()
    {
        // Returns 0 when nothing is selected and NodeIndex + 1 otherwise, which is the encoding
        // Awake decodes from StartingNodeIndex.
        int nodeWinIndex = 0;
        if(Selection)
        {
            nodeWinIndex = WarSelectionNode.NodeIndex + 1;
        }

        return nodeWinIndex;
    }

    public WarContestStage GetWarStage()
    {
        return warStage;
    }

    public ContestType GetContestType()
    {
        return contestType;
    }

    public Action GetReturnToMapFunction()
    {
        // The index is captured now, so later selection changes do not alter where the action
        // returns. The contest type is read when the action runs.
        int index = Current.GetSelectionIndex();
        return new Action(() =>
        {
            ContestType contestType = GetContestType();
            Session.Instance.Scenes.GoToWarMap(contestType, index);
        });
    }

    public eCanBattleResult GetCanBattleReasoning(WarNodeTO node)
    {
        // The checks run in order and the first failure is returned. In contests that allow each
        // titan only once, the player needs at least one available titan not yet used in this war.
        // Then morale must be above 0, and then the stage must allow attacking this node.
        if(warStage != null && RelicUtils.ContestUsesTitanOnlyOnce(warStage))
        {
            UserProfile player = Session.Instance.Profile; 
            List<string> usedTitans = warStage.GetAllTitansUsed(player.Clide, player.Alliance);
            PlayerTitans titans = player.Titans;
            
            List<TitanTemplate> unusedAvailableTitans = titans.FindTitansAvailable(x => !usedTitans.Contains(x.id));
            if(unusedAvailableTitans.Count <= 0)
            {
                Debug.Log("<color=lime>Can't battle as have no titans</color>");
                return eCanBattleResult.NoTitansAvailable;
            }
        }

        int playerMorale = warStage.GetPlayerMorale(Session.Instance.Profile);

        if(playerMorale <= 0)
        {
            return eCanBattleResult.NoMoral;
        }

        // Any refusal from the stage itself is reported as NoBattleUnknown.
        return warStage.CanPlayerAttackNode(Session.Instance.Profile, node.nodeId) ? eCanBattleResult.CanBattle : eCanBattleResult.NoBattleUnknown;      
    }

    public bool CanBattleNode(WarNodeTO node)
    {
        // These are the same checks as GetCanBattleReasoning, reduced to a bool.
        if(warStage != null && RelicUtils.ContestUsesTitanOnlyOnce(warStage))
        {
            UserProfile player = Session.Instance.Profile; 
            List<string> usedTitans = warStage.GetAllTitansUsed(player.Clide, player.Alliance);
            PlayerTitans titans = player.Titans;
            
            List<TitanTemplate> unusedAvailableTitans = titans.FindTitansAvailable(x => !usedTitans.Contains(x.id));
            if(unusedAvailableTitans.Count <= 0)
            {
                Debug.Log("<color=lime>Can't battle as have no titans</color>");
                return false;
            }
        }

        int playerMorale = warStage.GetPlayerMorale(Session.Instance.Profile);

        return playerMorale > 0 && warStage.CanPlayerAttackNode(Session.Instance.Profile, node.nodeId);      
    }

    public Alliance OtherAlliance
    {
        get
        {
            // The stage is looked up again on each read rather than using the rival cached in
            // Awake.
            return Session.Instance.Contests.GetWarStage(contestType).GetRivalAlliance();
        }
    }

    void Update()
    {
        ContestStageBase stage = Session.Instance.Contests.Get(contestType);
        // Leaves the map once the rival or the player's alliance is gone, or once the contest is
        // finished or has no stage. Disabling the component stops Update from sending the player
        // home again on later frames.
        if(rivalAlliance == null || Session.Instance.MyAlliance == null || stage is WarStageFinished || stage is WarStageNone)
        {
            Session.Instance.Scenes.GoToHomeWorld();
            enabled = false;
            return;
        }

        if(Session.Exists)
        {
            Alliance myAlliance = Session.Instance.MyAlliance;
            // Member online status is reloaded whenever it is not recent.
            if(myAlliance != null && myAlliance.Members.HasRecentOnlineStatus() == false)
            {
                myAlliance.Members.LoadOnlineStatus();
            }
        }
    }

    public override IEnumerator OnBeforeMapViewLoaded()
    {
        // Alliance - load members if allianced
        if(UserProfile.Current.InAlliance)
        {
            AllianceMembers members = UserProfile.Current.Alliance.Members;

            // The map view waits until members are loaded. The success callback does nothing
            // because the loop below polls members.Loaded.
            if(!members.Loaded)
            {
                bool failed = false;

                members.Load(
                    delegate
                    {
                        // no op
                    },
                    delegate
                    {
                        // On failure the player is sent home, and the flag ends the wait loop.
                        failed = true;
                        Session.Instance.Scenes.GoToHomeWorld();
                    });                

                while(!members.Loaded && !failed)
                {
                    yield return null;
                }
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The static is cleared so that nothing reaches a destroyed map through Current.
        Current = null;
    }

    /// <summary>
    /// These are the results of GetCanBattleReasoning. The context menu turns NoMoral and
    /// NoTitansAvailable into button text.
    /// </summary>
    public enum eCanBattleResult
    {
        CanBattle,
        NoTitansAvailable,
        NoMoral,
        NoBattleUnknown,
    }
}
