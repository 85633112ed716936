/*
 * Represents one node of a war map. Init binds the node to a progress entry and index, looks up
 * the war stage, subscribes to its ProgressUpdated event, builds the player emblems and 3D
 * visuals, and colours and scales the sprite. Each progress update rebuilds the emblems,
 * repopulates the overlay and raises OnRefresh, while role and castle visuals are built only in
 * Init. OnDestroy unsubscribes from the stage so a destroyed node stops receiving updates.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class WarMapNodeView : BaseMapNodeView
{
    /// <summary>
    /// Raised at the end of Init and after each progress update, once the emblems have been
    /// rebuilt.
    /// </summary>
    public Action OnRefresh;

    [SerializeField]
    private SpriteRenderer sprite;
    [SerializeField]
    private Sprite singleSprite;
    [SerializeField]
    private Sprite multiSprite;

    [SerializeField]
    private Transform emblemContainer;
    [SerializeField]
    private Transform playerTransform;
    [SerializeField]
    internal Transform playerSpawns;

    [SerializeField]
    private WarMapPlayerNodeView playerNodePrefab;

    /// <summary>
    /// Size of the pool of nearest spawn points that each emblem picks from at random.
    /// </summary>
    [SerializeField]
    private int playerSpread;
    /// <summary>
    /// Cap on emblems shown; zero or less means only the number of spawn points limits them.
    /// </summary>
    [SerializeField]
    private int maxVisiblePlayers;

    [SerializeField]
    private BooleanSwitcher rivalAllianceSwitcher;

    [SerializeField]
    [Header("3D Visuals")]
    private CastleLevelVisuals[] castleLevelVisuals;

    [SerializeField]
    private CastleLevelVisuals[] relicCastleLevelVisuals;

    [SerializeField]
    private RoleVisuals[]       roleVisuals;

    private GameObject          currentRoleVisuals;
    private GameObject          currentCastleLevelVisuals;
    private GameObject          selectedGo;

    public WarProgressItemTO Progress { get; private set; }
    public int NodeIndex { get; private set; }
    /// <summary>
    /// Null when NodeIndex reaches the node count; UpdateEmblems then shows the players who have
    /// finished.
    /// </summary>
    public WarNodeTO Node { get { return NodeIndex < Progress.nodes.Length ? Progress.nodes[NodeIndex] : null; } }
    public WarContestStage WarStage { get; private set; }
    public bool IsRival { get; private set; }
    public WarPlayerProgressTO PlayerProgress { get; private set; }

    [Serializable]
    private class CastleLevelVisuals
    {
        [SerializeField]
        public int           minCastleLevel;

        [SerializeField]
        public GameObject    prefab;
    }

    [Serializable]
    private class RoleVisuals
    {
        [SerializeField]
        public AllianceRoleReference role;

        [SerializeField]
        public GameObject     prefab;
    }

    private void Awake()
    {
        // The shared config is tried first and the baked config is used as a fallback.
        var selected = Config.Shared.globals.warOutpostSelectedPrefab ?? Config.SharedBaked.globals.warOutpostSelectedPrefab;
        if( selected != null )
        {
            // The selection marker is created once as a hidden child of the node; SetSelected
            // toggles it later.
            selectedGo = Instantiate( ResourceLoader.Instance.Load( selected, false ) as GameObject, transform.position, Quaternion.identity ) as GameObject;
            selectedGo.transform.parent = transform;
            selectedGo.SetActive( false );
        }
    }

    public void Init(WarMap warMap, WarProgressItemTO progress, int nodeIndex, int playerProgress)
    {
        this.Progress = progress;
        this.NodeIndex = nodeIndex;
        
        this.WarStage = Session.Instance.Contests.GetWarStage(warMap.GetContestType());
        // Paired with the unsubscribe in Reset, which OnDestroy calls.
        this.WarStage.ProgressUpdated += HandleProgressUpdated;
        this.IsRival = progress.alliance.id != Session.Instance.MyAlliance.Id;

        // Update emblems separately since other GameObject UI prefabs need to know this. 
        UpdateEmblems();
        // Runs only here, so role and castle visuals do not follow later progress updates.
        Update3DVisuals();

        if (OnRefresh != null) OnRefresh();

        if (rivalAllianceSwitcher != null)
        {
            rivalAllianceSwitcher.SetSwitch(IsRival);
        }

        // Set node colour depending on progress.
        if (nodeIndex < Progress.nodes.Length)
        {
            Color nodeColour;
            // Relative to the player's progress index, e.g. 3: node 3 is white, nodes 0 to 2 light
            // grey, later nodes dim green-grey.
            if (nodeIndex == playerProgress)
            {
                nodeColour = Color.white;
            }
            else if (nodeIndex < playerProgress)
            {
                nodeColour = new Color(0.9f, 0.9f, 0.9f);
            }
            else
            {
                nodeColour = new Color(0.5f, 0.55f, 0.5f);
            }

            if (sprite)
            {
                sprite.color = nodeColour;
                // The last node is 1.5 times size; others grow with index, e.g. index 2 of 5 gives
                // 1 + 0.25 * 0.4 = 1.1.
                if (nodeIndex == progress.nodes.Length - 1)
                {
                    sprite.transform.localScale = Vector3.one * 1.5f;
                }
                else
                {
                    sprite.transform.localScale = Vector3.one * (1 + (0.25f * (nodeIndex / (float)progress.nodes.Length)));
                }
            }
        }
        else if (sprite)
        {
            sprite.enabled = false;
        }
        
        SetSelected(false);
    }

    private void HandleProgressUpdated()
    {
        // The event can fire after Unity has destroyed this object, and the implicit bool check
        // catches that.
        if (this)
        {
            UpdateEmblems();
            if (overlayUi != null)
            {
                overlayUi.Repopulate();
            }

            if (OnRefresh != null) OnRefresh();
        }
    }

    void OnDestroy()
    {
        Reset();
    }

    private void Reset()
    {
        if (WarStage != null)
        {
            WarStage.ProgressUpdated -= HandleProgressUpdated;
        }
    }

    public void SetSelected(bool selected)
    {
        GameObjectUtils.SetActiveIfExists(selectedGo, selected);
    }

    public Alliance GetAlliance()
    {
        // Returns the stage's rival alliance when this progress belongs to the local alliance,
        // otherwise the local alliance.
        return Progress.alliance.id == Session.Instance.MyAlliance.Id ?
                    WarStage.GetRivalAlliance() :
                    Session.Instance.MyAlliance;
    }

    public WarPlayerProgressTO GetOwnerProgress()
    {
        var alliance = GetAlliance();

        if (alliance != null && Node != null)
        {
            var progress = WarStage.GetProgressOfAlliance(alliance.Id);
            if (progress != null && progress.playerProgress != null)
            {
                // Matches the player whose clide equals the node's clide; null if none.
                return Array.Find(progress.playerProgress, (a) => a.clide == Node.clide);
            }
        }

        return null;
    }

    private List<WarPlayerProgressTO> GetPlayerProgress()
    {
        return WarStage.GetPlayerProgressAtNode(Node);
    }

    private void UpdateEmblems()
    {
        // Without the container or prefab there is nowhere to place emblems, so nothing is
        // rebuilt.
        if (!this || emblemContainer == null || playerNodePrefab == null) return;

        var player = Node == null ? WarStage.GetPlayersWhoFinished(Progress) : GetPlayerProgress().ToArray();
        GenerateEmblemSymbols(player);
    }

    private void GenerateEmblemSymbols(WarPlayerProgressTO[] players)
    {
        // Cleanup current emblem symbols.
        var childObjs = emblemContainer.GetComponentsInChildren<Transform>();
        foreach (var child in childObjs)
        {
            // GetComponentsInChildren includes the container's own Transform, which must not be
            // destroyed.
            if (child != emblemContainer.transform)
            {
                Destroy(child.gameObject);
            }
        }

        // Sort the player progress based on the relevance of their role
        Array.Sort(players, (l, r) => { return GetRoleRelevance(r.role) - GetRoleRelevance(l.role); });

        // Find all active spawn locations and sort based on distance to node.
        var spawns = new List<Transform>(playerSpawns.GetComponentsInChildren<Transform>());
        // The spawn root comes back from GetComponentsInChildren too and is not a spawn point.
        spawns.Remove(playerSpawns.transform);
        spawns.Sort((l, r) =>
        {
            // The int cast truncates, so spawns whose squared distances differ by less than 1
            // compare as equal.
            return (int)((l.position - this.transform.position).sqrMagnitude - (r.position - this.transform.position).sqrMagnitude);
        });

        // Seeding from the alliance id and node position makes the random spawn choice repeat on
        // every rebuild, so emblems don't jump around.
        UnityEngine.Random.seed = GetAlliance().Id.GetHashCode() + transform.position.GetHashCode();

        // Account for emblem limit.
        var count = Mathf.Min(maxVisiblePlayers, spawns.Count);
        // E.g. cap 5, 8 spawns, 3 players gives 3; with no cap, 12 players and 8 spawns gives 8
        // after the next line.
        count = maxVisiblePlayers > 0 ? Mathf.Min(players.Length, count) : players.Length;
        count = Mathf.Min(count, spawns.Count);
        for (int i = 0; i < count; i++)
        {
            var player = players[i];

            // Clamp spawn index. 
            int randSpawn = Mathf.Clamp(UnityEngine.Random.Range(0, playerSpread), 0, spawns.Count - 1);
            // Clamped index into the nearest spawns; as spawns are removed, the clamp keeps it in
            // range.
            var spawn = spawns[randSpawn];

            // Generate an emblem symbol & Setup dependent on defeat status.
            var emblemNode = Instantiate(playerNodePrefab, spawn.position, Quaternion.identity) as WarMapPlayerNodeView;
            emblemNode.transform.parent = emblemContainer;
            emblemNode.Setup(player, IsRival);

            // The local player's own emblem is moved to the fixed player position, though its
            // spawn is still removed.
            if( player.clide == Session.Instance.Profile.Clide && playerTransform != null )
            {
                // players own node, move to special position
                emblemNode.transform.position = playerTransform.position;
            }

            // Remove the selected spawn from available spawn locations.
            spawns.RemoveAt(randSpawn);
        }
    }

    private int GetRoleRelevance(string roleId)
    {
        var role = Config.Shared.GetAllianceRoleConfigById(roleId);
        // Unknown roles get -1, so the descending sort puts them last.
        return role != null ? role.warRelevance : -1;
    }

    private void Update3DVisuals()
    {
        // Nodes holding the alliance creator role get no role or castle visuals.
        if (Node != null && Node.role == Config.Shared.globals.allianceCreatorRole.id )
        {
            return; // No visuals for castle itself, yet.
        }

        UpdateRoleVisuals();
        UpdateCastleLevelVisuals();
    }

    private void UpdateRoleVisuals()
    {
        if (currentRoleVisuals != null)
        {
            GameObject.Destroy(currentRoleVisuals);
        }

        var progress = GetOwnerProgress();
        if (progress == null)
            return;

        // If the owner's role has no visual, the default role's visual is used.
        var visual = Array.Find(roleVisuals, (a) => { return a.role.id == progress.role; });
        if (visual == null)
        {
            // without any specific role, just spawn the default
            // in some places it is possible that we hide the node to be a specific role, so we can always show the default one here
            visual = Array.Find(roleVisuals, (a) => { return a.role.id == Config.Shared.globals.allianceDefaultRole.id; });
        }

        if (visual != null && visual.prefab != null)
        {
            currentRoleVisuals = (GameObject)ResourceLoader.Instantiate(visual.prefab);
            currentRoleVisuals.transform.parent = this.transform;
            currentRoleVisuals.transform.localPosition = Vector3.zero;
        }
    }

    private void UpdateCastleLevelVisuals()
    {
        if (currentCastleLevelVisuals != null)
        {
            GameObject.Destroy(currentCastleLevelVisuals);
        }

        if (Node == null)
            return;

        CastleLevelVisuals visual = null;
        // Relic contests try the relic visuals first and fall back to the normal list if none
        // matches.
        if (WarStage.ContestType == ContestType.RelicLeague || WarStage.ContestType == ContestType.RelicWar)
        {
            visual = AppUtils.GetElementAtLastPassedPredicate(relicCastleLevelVisuals, (a) => { return a.minCastleLevel <= Node.castleLevel; });
        }
        if (visual == null)
        {
            visual = AppUtils.GetElementAtLastPassedPredicate(castleLevelVisuals, (a) => { return a.minCastleLevel <= Node.castleLevel; });
        }

        if (visual != null && visual.prefab != null)
        {
            currentCastleLevelVisuals = (GameObject)ResourceLoader.Instantiate(visual.prefab);
            currentCastleLevelVisuals.transform.parent = this.transform;
            currentCastleLevelVisuals.transform.localPosition = Vector3.zero;
        }
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        if (playerSpawns != null)
        {
            // Marks each spawn point in the editor so playerSpread and placement can be checked.
            for (int i = 0; i < playerSpawns.childCount; i++)
            {
                var child = playerSpawns.GetChild(i);
                Gizmos.DrawSphere(child.position, 0.1f);
            }
        }
    }
}
