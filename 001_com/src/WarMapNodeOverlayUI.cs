/*
 * Draws the overlay above a war map node: the owning alliance's portrait, emblem and flag colours,
 * counts of players still fighting and already knocked out there, a defeated switch, and
 * optionally the titans used at the node. Populate reads everything from the attached
 * WarMapNodeView and its WarStage. It finishes with SetupAncient, which shows or hides the titans
 * widget on its own, unless Populate returned early for lack of an AllianceMemberPortrait. Update
 * runs every frame and fades the overview widgets by camera field of view, separately from
 * anything Populate set.
 */
using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// Populate fetches this portrait with GetComponent and returns early without it, so requiring the
/// component keeps the overlay from stopping halfway through.
/// </summary>
[RequireComponent(typeof(AllianceMemberPortrait))]
public class WarMapNodeOverlayUI : MapNodeOverlayUI
{
    [SerializeField]
    private UIWidget[] tintableObjects;
    [SerializeField]
    private UIWidget[] rivalTintableObjects;

    [SerializeField]
    private UILabel attackingPlayersLabel;
    [SerializeField]
    private UILabel defeatedPlayersLabel;


    [SerializeField]
    private UIWidget[] overviewWidgets;
    /// <summary>
    /// Field of view at which the overview widgets switch: below it (zoomed in) they fade to 0, at
    /// or above it to 1; zero or less keeps them fully opaque.
    /// </summary>
    [SerializeField]
    private float overviewZoomThreshold;
    /// <summary>
    /// Duration handed to TweenAlpha.Begin for each fade.
    /// </summary>
    [SerializeField]
    private float fadingDelay;

    [SerializeField]
    private BooleanSwitcher defeatedSwitcher;
    /// <summary>
    /// Flag colour used instead of the alliance colours once the local player has beaten this node.
    /// </summary>
    [SerializeField]
    private Color defeatedColour;

    [SerializeField]
    private TitansUsedUI AncientsUsedUI;


    [SerializeField] private EmblemSymbol emblem;
    [SerializeField] private AutoFlagColour flagColour;
    [SerializeField] private AutoFlagColour rivalFlagColour;

    private void SetupAncient()
    {
        // Stays false on every path where a check fails, so the widget is hidden unless a
        // non-empty titan list is found for this node.
        bool showAncients = false;
        if (FeatureFlags.CheckFlag("showAncientsOnRaidMap", false))
        {
            // currently this will only show something important if there is a combat war map on which one titan is used N times
            WarMapNodeView warNode = NodeView as WarMapNodeView;
            if (warNode && this)
            {
                if (warNode.Node != null && warNode.WarStage != null)
                {
                    var ownerAlliance = warNode.GetAlliance();

                    var isMine = ownerAlliance == Session.Instance.MyAlliance;
                    // Skipped when GetAlliance returns the local alliance.
                    if (!isMine)
                    {
                        // only show for other people
                        if (RelicUtils.ContestUsesTitanOnlyOnce(warNode.WarStage))
                        {
                            // with the titan rule this is a list of progress, because each player can go there once
                            WarPlayerProgressTO playerProgress = warNode.WarStage.FindPlayerProgress(Session.Instance.Profile);
                            if (playerProgress != null && playerProgress.progress != null)
                            {
                                // Both bounds are checked because NodeIndex can be past the end of
                                // the player's progress array.
                                if (warNode.NodeIndex >= 0 && playerProgress.progress.Length > warNode.NodeIndex)
                                {
                                    WarNodeProgressTO nodeProgress = playerProgress.progress[warNode.NodeIndex];
                                    if (nodeProgress != null && nodeProgress.usedTitanIds != null && nodeProgress.usedTitanIds.Length > 0)
                                    {
                                        if (AncientsUsedUI != null)
                                        {
                                            bool[] destroyFlags = null;

                                            if (nodeProgress.usedTitanIds != null)
                                            {
                                                // Only the last used titan is flagged, and only if
                                                // the node was won; e.g. three titans on a won node
                                                // give false, false, true.
                                                destroyFlags = new bool[nodeProgress.usedTitanIds.Length];
                                                for (int i = 0; i < nodeProgress.usedTitanIds.Length; ++i)
                                                {
                                                    if (i < nodeProgress.usedTitanIds.Length - 1)
                                                    {
                                                        destroyFlags[i] = false;
                                                    }
                                                    else
                                                    {
                                                        destroyFlags[i] = nodeProgress.state == com.torvinex.wolf.model.WarNodeState.Won;
                                                    }
                                                }
                                            }

                                            AncientsUsedUI.Setup(nodeProgress.usedTitanIds, destroyFlags);
                                        }

                                        // Set even when AncientsUsedUI is unassigned, because a
                                        // non-empty titan list was found for the node.
                                        showAncients = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObjectUtils.SetActiveIfExists( AncientsUsedUI, showAncients );
    }

    protected override void Populate()
    {
        WarMapNodeView warNode = NodeView as WarMapNodeView;
        if (warNode && this)
        {
            if (warNode.Node != null && warNode.WarStage != null)
            {
                var playerProgress = warNode.WarStage.FindPlayerProgress(Session.Instance.Profile);
                // Rival nodes are never marked defeated; for own-side nodes, wins 3 and NodeIndex
                // 2 means this node is beaten.
                bool defeated = !warNode.IsRival && playerProgress != null && playerProgress.wins > warNode.NodeIndex;

                var allianceMemberPortrait = GetComponent<AllianceMemberPortrait>();
                if (!allianceMemberPortrait) return;

                var ownerProgress = warNode.GetOwnerProgress();
                var alliance = warNode.GetAlliance();

                // With owner progress the portrait also gets the node's castle level; otherwise it
                // is built from the node data alone.
                if (ownerProgress != null)
                {                    
                    allianceMemberPortrait.Setup(ownerProgress, alliance.Info.Flag, warNode.Node.castleLevel);
                }
                else
                {
                    allianceMemberPortrait.Setup(warNode.Node, alliance.Info.Flag);
                }

                if (emblem)
                {
                    emblem.Setup(alliance);
                }

                if (flagColour)
                {
                    if (!defeated)
                    {
                        flagColour.Setup(alliance);
                    }
                    else
                    {
                        // A defeated node drops the alliance colours for the fixed defeated
                        // colour.
                        flagColour.Setup(defeatedColour, Color.blue);
                    }
                }

                // The flag on the opposite side is the stage's rival alliance when the owner is
                // the local alliance, otherwise the local alliance.
                var rivalAlliance = alliance == Session.Instance.MyAlliance ? warNode.WarStage.GetRivalAlliance() : Session.Instance.MyAlliance;
                if (rivalFlagColour)
                {
                    rivalFlagColour.Setup(rivalAlliance);
                }

                ShowAttackingPlayerCount(warNode);
                ShowDefeatedPlayerCount(warNode);

                if (defeatedSwitcher != null)
                {
                    defeatedSwitcher.SetSwitch(defeated);
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        SetupAncient();
    }

    protected override void Update()
    {
        base.Update();
        if (Camera.main != null)
        {
            foreach (UIWidget widget in overviewWidgets)
            {
                // A threshold of zero or less turns fading off and forces full opacity.
                if (overviewZoomThreshold > 0f)
                {
                    var fov = Camera.main.fieldOfView;
                    // Called every frame, so the tween keeps re-targeting the value chosen by the
                    // current field of view.
                    TweenAlpha.Begin(widget.gameObject, fadingDelay, fov < overviewZoomThreshold ? 0f : 1f);
                }
                else
                {
                    widget.alpha = 1;
                }
            }
        }
    }

    private void ShowAttackingPlayerCount(WarMapNodeView warNode)
    {
        if (attackingPlayersLabel != null)
        {
            // Players at this node with morale left count as still attacking.
            var players = warNode.WarStage.GetPlayerProgressAtNode(warNode.Node).FindAll(a => a.morale > 0);
            attackingPlayersLabel.text = players.Count.ToString();
            // The label is hidden when the count is zero.
            attackingPlayersLabel.gameObject.SetActive(players.Count > 0);
        }
    }

    private void ShowDefeatedPlayerCount(WarMapNodeView warNode)
    {
        if( defeatedPlayersLabel != null )
        {
            // Morale of exactly zero counts as defeated, the complement of the attacking count.
            var players = warNode.WarStage.GetPlayerProgressAtNode(warNode.Node).FindAll(a => a.morale == 0);
            defeatedPlayersLabel.text = players.Count.ToString();
            defeatedPlayersLabel.gameObject.SetActive( players.Count > 0 );
        }
    }
}
