/*
 * Drives the popup shown for one war map node. Setup fills in the title, player, role, reward and
 * relic details from the node's data, and decides which of the battle, replay and scout buttons
 * are enabled. The battle button is rechecked whenever the war stage reports progress, through a
 * handler added in Setup and removed in OnDestroy. The button handlers start an attack, a replay
 * chosen from the node's recorded battles, or a visit to the node's player, and each is given an
 * action that returns to the war map.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;
using com.torvinex.wolf.config;
using System.Linq;
using com.torvinex.wolf.model;

public class WarMapNodeContextMenu : MonoBehaviour
{
    /// <summary>
    /// Invoked by Close just before the menu is destroyed.
    /// </summary>
    public Action OnClosed;

    [SerializeField] private UILabel titleLabel;
    [SerializeField] private ButtonSymbol battleButton;
    [SerializeField] private ResourceAmountSymbol battleCost;
    [SerializeField] private ButtonSymbol replayButton;
    [SerializeField] private ButtonSymbol scoutButton;
    [SerializeField] private UILabel pointsLabel;
    [SerializeField] private UILabel nameLabel;
    [SerializeField] private UILabel roleLabel;
    [SerializeField] private EmblemSymbol playerEmblem;
    [SerializeField] private ResourceAmountSymbol resourceReward;
    [SerializeField] private GameObject[] rewardObjects;

    [SerializeField] private GameObject relicNode;
    [SerializeField] private UISprite relicIcon;
    [SerializeField] private UILabel relicLabel;

    private WarContestStage warStage;
    private WarMapNodeView nodeView;

    private void Awake()
    {
        // All buttons start disabled, and Setup enables only the ones this node allows.
        if(battleButton != null)
        {
            battleButton.Enabled = false;
        }

        if(replayButton != null)
        {
            replayButton.Enabled = false;
        }

        if(scoutButton != null)
        {
            scoutButton.Enabled = false;
        }
    }

    public void Setup(WarMapNodeView node)
    {
        nodeView = node;
        // The stage is fetched through the session by the node's contest type and kept for the
        // button handlers.
        warStage = Session.Instance.Contests.GetWarStage(nodeView.WarStage.ContestType);

        if(nodeView)
        {
            if(nodeView.Node != null)
            {
                if(titleLabel != null)
                {
                    // The alliance creator's node is titled as the castle. Other nodes get a
                    // one-based base number, e.g. NodeIndex 0 gives Base 1.
                    string title = nodeView.Node.role != Config.Shared.globals.allianceCreatorRole.id
                                   ? Lang.Tran("war-context-menu-title-base", "BaseIndex", (nodeView.NodeIndex + 1).ToString(), "Base [BaseIndex]")
                                   : Lang.Tran("war-context-menu-title-king", "Castle");
                    titleLabel.text = title;
                }
                
                PopulateUtil.PopulateAlliance(roleLabel, nodeView.Node.role, nodeView.Node.castleLevel);
                PopulateUtil.Populate(nameLabel, nodeView.Node.playerName);
                if(resourceReward != null)
                {
                    resourceReward.Set(warStage.ContestTemplate.currency, nodeView.Node.rewardPoints);
                }

                string nodeClide = node.Node.clide;
                Alliance nodeAlliance = node.GetAlliance();
                // The emblem comes from the progress of the node's player within the node's
                // alliance. It is set only when that progress exists.
                WarPlayerProgressTO playerProgressTO = node.WarStage.FindPlayerProgress(nodeClide, nodeAlliance.Id);
                if(playerProgressTO != null && playerEmblem != null)
                {
                    playerEmblem.Setup(playerProgressTO.flag, playerProgressTO.clide);
                }

                if(battleButton)
                {
                    bool shouldShowRewards = ShouldShowRewards(nodeView);
                    // Reward objects are shown only when ShouldShowRewards allows it.
                    Array.ForEach(rewardObjects, a => GameObjectUtils.SetActiveIfExists(a, shouldShowRewards));

                    RefreshBattleButton();

                    // A cost of 1 morale is shown only when the button is enabled at setup time.
                    if(battleButton.Enabled && battleCost)
                    {
                        battleCost.Set(ResourceType.Morale, 1);
                        battleCost.Show();
                    }
                    // Keeps the button current as the war progresses. The handler is removed in
                    // OnDestroy.
                    warStage.ProgressUpdated += RefreshBattleButton;
                }

                if(replayButton)
                {
                    // Replay is enabled when at least one recorded battle exists for this node.
                    replayButton.Enabled = warStage.FindReplaysForNode(nodeView.Node.nodeId).Count > 0;
                }

                if(scoutButton)
                {
                    UserProfile user = Session.Instance.Profile;
                    // Scouting is offered only for nodes of an alliance other than the player's
                    // own.
                    if(user.Alliance.Id != nodeAlliance.Id)
                    {
                        scoutButton.Enabled = true;
                    }
                }

                //Show relic node button if we are challenging a relic.
                RelicData relicData =warStage.ContestType == ContestType.RelicWar ? RelicUtils.GetChallengingRelic(Session.Instance.Profile) : null;
                // Only relic war contests look for a challenged relic. Any other contest type, or
                // the absence of a relic, hides the relic node.
                if(relicData != null)
                {
                    GameObjectUtils.SetActiveIfExists(relicNode, true);
                    PopulateUtil.Populate(relicLabel, Lang.Tran(relicData.name));
                    if(relicIcon != null)
                    {
                        ResourceLoader.Instance.LoadInto(relicIcon, relicData.relicListImage);
                    }
                }
                else
                {
                    GameObjectUtils.SetActiveIfExists(relicNode, false);
                }
            }
            else
            {
                // A node view without node data hides the menu.
                gameObject.SetActive(false);
            }
        }
    }

    public void RefreshBattleButton()
    {
        // The enabled state comes from WarMap.CanBattleNode, while the label comes from the
        // reasoning call below.
        bool canBattle = CanBattleNode();
        battleButton.Enabled = canBattle;
        bool showPointTotal = true;
        if(warStage != null)
        {
            WarMap.eCanBattleResult result = WarMap.Current.GetCanBattleReasoning(nodeView.Node);
            // No Morale and No Ancients replace the label. A NoBattleUnknown refusal keeps the
            // Battle label on a disabled button.
            if(result == WarMap.eCanBattleResult.NoMoral)
            {
                battleButton.SetText(Lang.Tran("no-moral-battle", "No Morale"));
                showPointTotal = false;
            }
            else if (result == WarMap.eCanBattleResult.NoTitansAvailable)
            {
                battleButton.SetText(Lang.Tran("no-titan-battle", "No Ancients"));
                showPointTotal = false;
            }
        }

        if(showPointTotal)
        {
            battleButton.SetText(Lang.Tran("war-battle", "Battle"));
        }
    }

    void OnDestroy()
    {
        if(warStage != null)
        {
            warStage.ProgressUpdated -= RefreshBattleButton;
        }
    }

    public bool CanBattleNode()
    {
        return WarMap.Current.CanBattleNode(nodeView.Node);
    }

    // Button event
    public void BattleClicked()
    {
        if(!battleButton.enabled)
        {
            return;
        }

        // Eligibility is checked again at click time, because state can change after the last
        // refresh.
        if(nodeView != null && nodeView.Node != null && CanBattleNode())
        {
            comms.AttackWarNodeCommand.StartCoroutine(nodeView.Node, warStage.ContestType);
        }
    }

    private bool ShouldShowRewards([NotNull]WarMapNodeView warNode)
    {
        WarPlayerProgressTO playerProgress = nodeView.WarStage.FindPlayerProgress(Session.Instance.Profile);
        if(playerProgress == null)
        {
            return false;
        }


        // A node counts as beaten once the player's wins exceed its index, e.g. 3 wins beat nodes
        // 0 to 2.
        bool isWin = playerProgress.wins > warNode.NodeIndex;
        // Rewards show only for an unbeaten, non-rival node while the player's morale is above 0.
        return !isWin &&  playerProgress.morale > 0 && !warNode.IsRival;
    }

    // Button event
    public void ReplayClicked()
    {
        if(!replayButton.Enabled)
        {
            return;
        }

        if(nodeView != null)
        {
            List<BattleReplayId> replays = warStage.FindReplaysForNode(nodeView.Node.nodeId);
            if(replays.Count > 0)
            {
                // Weight the choice selections towards a win replay
                string nodeAllianceId = nodeView.Progress.alliance.id;
                // Keeps the replays whose attacker, looked up under the node progress's alliance
                // id, has more wins than this node's index.
                List<BattleReplayId> allianceReplays = replays.FindAll(r =>
                        {
                            WarPlayerProgressTO progress = warStage.FindPlayerProgress(r.AttackClide, nodeAllianceId);
                            return progress != null && progress.wins > nodeView.NodeIndex;
                        });

                if(allianceReplays.Count > 0)
                {
                    Debug.Log("Replays = " + replays.Count + " wins = " + allianceReplays.Count);
                    replays = allianceReplays;
                }

                // The choice is uniform. Random.Range with int arguments excludes the upper bound,
                // so indexes 0 to Count - 1 can all come up.
                BattleReplayId replay = replays[UnityEngine.Random.Range(0, replays.Count)];
                ScreenRecordingDialog.OnDialogAnswered callback = delegate
                {
                    // The replay starts only after the recording dialog is answered, and it is
                    // given an action that returns to the war map at the current selection.
                    comms.ReplayAttackCommand.StartCoroutine(replay, WarMap.Current.GetReturnToMapFunction());
                };
                ScreenRecordingDialog.Show(callback);
            }
        }
    }

    // Button event
    public void ScoutClicked()
    {
        if(!scoutButton.Enabled)
        {
            return;
        }

        // Visits the node's player, passing the node id, the stage id and the return-to-map
        // action.
        comms.GetPlayerCommand.StartVisitCoroutine(nodeView.Node.clide, WarMap.Current.GetReturnToMapFunction(), nodeView.Node.nodeId, warStage.Id);
    }

    public void Close()
    {
        if(OnClosed != null)
        {
            OnClosed();
        }

        // The menu is destroyed only after the callback has run.
        Destroy(gameObject);
    }
}
