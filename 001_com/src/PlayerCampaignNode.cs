/*
 * Holds one campaign node's per-player state (started, completed, raided resources) beside its
 * config template and owning group. CanPlay grants access based on the group's ordering flag and
 * the node's lockedAfterWin flag. Play checks CanPlay first. It then either pays the battle cost
 * through Requirements.Act and starts the battle in the callback, or starts it directly when there
 * is no cost. PopulateFromTo and PopulateToTO convert the state to and from the saved form.
 */
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class PlayerCampaignNode
{
    public bool Started;
    public bool Completed;
    public StoredResources Raided = new StoredResources();

    public PlayerCampaignNode(PlayerCampaignGroup group,
            CampaignNode nodeTemplate)
    {
        Group = group;
        NodeTemplate = nodeTemplate;
    }

    public PlayerCampaignGroup Group { get; private set; }
    public CampaignNode NodeTemplate { get; private set; }

    public PlayerCampaignNode GetPreviousNode()
    {
        // Uses the index in the group's list, not the template id. The first node (index 0) has no
        // predecessor and gets null.
        int nodeId = Group.Nodes.IndexOf(this);
        return (nodeId > 0 ? Group.Nodes[nodeId - 1] : null);
    }

    /// <summary>
    /// Falls back to a CurrencyReward built from the world config's campaignBattleCost when the
    /// template sets no battleCost.
    /// </summary>
    public BaseReward GetCostToPlay()
    {
        if (NodeTemplate.battleCost == null)
        {
            return new CurrencyReward(Config.Shared.Root)
            {
                resource = Config.WorldConfig.campaignBattleCost,
            };
        }

        return NodeTemplate.battleCost;
    }

    /// <summary>
    /// In ordered groups, the previous node must be completed; the first node always qualifies. In
    /// either kind of group, lockedAfterWin blocks a node that is already completed. For example,
    /// in an ordered group, node 2 fails while node 1 is uncompleted. With node 1 done, node 2
    /// still fails if it is lockedAfterWin and completed.
    /// </summary>
    public bool CanPlay()
    {
        if (Group.GroupTemplate.campaignNodesOrdered)
        {
            var previousNode = GetPreviousNode();
            bool previousNodeCompleted = (previousNode == null || previousNode.Completed);

            if (NodeTemplate.lockedAfterWin)
            {
                return (!Completed && previousNodeCompleted);
            }

            return (previousNodeCompleted);
        }
        else
        {
            if (NodeTemplate.lockedAfterWin)
            {
                return (!Completed);
            }
        }

        return true;
    }

    public void Play()
    {
        if (!CanPlay())
        {
            return;
        }

        BaseReward battleCost = GetCostToPlay();

        if (ConfigUtils.HasCost(battleCost))
        {
            // The battle starts only inside the callback once the cost is met. On failure, a
            // dialog appears only for costs that ShouldShowCostError accepts.
            Requirements.Act(battleCost, requirementResult =>
            {
                if (requirementResult.Success)
                {
                    Sound.PostEvent("button_battle", null);
                    comms.StartCampaignCommand.StartCoroutine(this);
                }
                else if (ShouldShowCostError(battleCost))
                {
                    var dialogData = new BasicDialog.DialogData("title-headline-2");
                    dialogData.Title = Lang.Tran("campaign-not-enough-resource-title", "Insufficient Funds");

                    // Uses the node's custom cantAffordText only if a translation exists for it;
                    // otherwise shows the generic body text.
                    if (NodeTemplate != null &&
                        NodeTemplate.cantAffordText != null &&
                        Lang.HasTran(NodeTemplate.cantAffordText))
                    {
                        dialogData.Body = Lang.Tran(NodeTemplate.cantAffordText);
                    }
                    else
                    {
                        dialogData.Body = Lang.Tran("campaign-not-enough-resource-generic-body", "You do not have enough resources to play this level.");
                    }

                    BasicDialog.Show(dialogData);
                }
            });
        }
        else
        {
            comms.StartCampaignCommand.StartCoroutine(this);
        }
    }

    /// <summary>
    /// Returns false for a null cost and for any CurrencyReward, so this dialog appears only for
    /// other cost types.
    /// </summary>
    private bool ShouldShowCostError(BaseReward reward)
    {
        if (reward == null)
        {
            return false;
        }

        if (reward is CurrencyReward)
        {
            //show generic errors for currency
            return false;
        }

        return true;
    }

    /// <summary>
    /// Any node restored from saved data counts as started, even if not completed, which keeps it
    /// in the next PopulateToTO.
    /// </summary>
    public void PopulateFromTo(PlayedCampaignNodeTO to)
    {
        Started = true;
        Completed = to.completed;
        Raided.SetFrom(to.raided);
    }

    public PlayedCampaignNodeTO PopulateToTO()
    {
        var nodeTO = new PlayedCampaignNodeTO
        {
            nodeId = NodeTemplate.id,
            completed = Completed
        };

        ArrayUtils.AddToArray(ref nodeTO.raided, Raided.CreateTos().ToArray());

        return nodeTO;
    }
}
