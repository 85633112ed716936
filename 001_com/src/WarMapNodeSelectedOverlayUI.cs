/*
 * Fills the panel for the selected war map node and handles its Battle/Scout and Replay buttons.
 * Populate caches the node view and the session's war stage for that contest type. BattleClicked
 * and ReplayClicked read these cached fields, so Populate has to run first. The button label
 * follows WarMap.Current.CanBattleNode, while BattleClicked makes its own morale and attack check
 * to choose between attacking and visiting the player.
 */
using System;

using UnityEngine;
using com.torvinex.wolf.config;

public class WarMapNodeSelectedOverlayUI : MapNodeOverlayUI
{
    private WarContestStage warStage;
    private WarMapNodeView nodeView;

    [SerializeField]
    private ButtonSymbol battleButton;
    [SerializeField]
    private ResourceAmountSymbol battleCost;
    [SerializeField]
    private ButtonSymbol replayButton;

    [SerializeField]
    private UILabel pointsLabel;

    protected override void Populate()
    {
        nodeView = NodeView as WarMapNodeView;
        // The stage is looked up again in the session by the node's contest type rather than taken
        // straight from the node view.
        warStage = nodeView ? Session.Instance.Contests.GetWarStage(nodeView.WarStage.ContestType) : null;
        if (nodeView)
        {
            if (nodeView.Node != null)
            {
                PopulateUtil.Populate(nameLabel, nodeView.Node.playerName);
                PopulateUtil.Populate(pointsLabel, WolfLang.String(warStage.ContestTemplate.currency, nodeView.Node.rewardPoints));

                if( battleButton != null )
                {
                    // The same button serves both actions; only its label and the cost display
                    // change here, and BattleClicked decides what actually happens.
                    if (CanBattleNode())
                    {
                        battleButton.SetText(Lang.Tran("war-battle", "Battle"));

                        if (battleCost != null)
                        {
                            // Shows a cost of one morale next to the Battle label.
                            battleCost.Set(ResourceType.Morale, 1, false);
                            battleCost.Show();
                        }
                    }
                    else
                    {
                        battleButton.SetText(Lang.Tran("war-scout", "Scout"));

                        if (battleCost != null)
                        {
                            battleCost.Hide();
                        }
                    }
                }

                if (replayButton)
                {
                    // Replay is usable only when at least one replay exists for this node id.
                    replayButton.Enabled = warStage.FindReplaysForNode(nodeView.Node.nodeId).Count > 0;
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
    }

    public bool CanBattleNode()
    {
        return WarMap.Current.CanBattleNode( nodeView.Node );
    }

    public void BattleClicked()
    {
        if (nodeView != null && nodeView.Node != null)
        {
            var morale = warStage.GetPlayerMorale(Session.Instance.Profile);
            // With no morale left, or when the stage refuses the attack, the click falls through
            // to visiting the player instead.
            if( morale > 0 && warStage.CanPlayerAttackNode(Session.Instance.Profile, nodeView.Node.nodeId)) 
            {
                comms.AttackWarNodeCommand.StartCoroutine(nodeView.Node, warStage.ContestType);
            }
            else
            {
                comms.GetPlayerCommand.StartVisitCoroutine(nodeView.Node.clide, WarMap.Current.GetReturnToMapFunction(), nodeView.Node.nodeId, warStage.Id );
            }
        }

    }

    public void ReplayClicked()
    {
        if (nodeView != null)
        {
            var replays = warStage.FindReplaysForNode(nodeView.Node.nodeId);
            if (replays.Count > 0)
            {
                // The alliance of the node's progress entry is used to look up each replay
                // attacker's progress.
                var attacingAllianceId = (NodeView as WarMapNodeView).Progress.alliance.id;
                // Keeps replays whose attacker has more wins than this node's index, i.e. got past
                // it; e.g. wins 4 on NodeIndex 2 passes.
                Predicate<BattleReplayId> validAndOvercomesDefenderWin = (BattleReplayId r) =>
                {
                    var progress = warStage.FindPlayerProgress(r.AttackClide, attacingAllianceId);
                    return progress != null && progress.wins > nodeView.NodeIndex;
                };

                var playersWhoCanBeChallengedToFight = replays.FindAll(validAndOvercomesDefenderWin);
                // If no replay passes the filter, the full list is kept so a replay is still
                // played.
                if (playersWhoCanBeChallengedToFight.Count > 0)
                {
                    Debug.Log("Replays = " + replays.Count + " wins = " + playersWhoCanBeChallengedToFight.Count);
                    replays = playersWhoCanBeChallengedToFight;
                }

                // Integer Random.Range excludes its upper bound, so the index runs from 0 to Count
                // - 1.
                var id = replays[UnityEngine.Random.Range(0, replays.Count)];
                comms.ReplayAttackCommand.StartCoroutine(id, WarMap.Current.GetReturnToMapFunction());
            }
        }
    }
}
