/*
 * Tracks one player's progress through a single campaign group. The constructor creates one
 * PlayerCampaignNode per template node, in template order, then overlays saved progress from a
 * PlayedCampaignGroupTO by matching node ids. Progression depends on the list order: the current
 * node is the first uncompleted one, and each node finds its predecessor by index. PopulateToTO
 * writes the state back and keeps only nodes that have been started.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class PlayerCampaignGroup
{
    /// <summary>
    /// Filled once in the constructor in the same order as template.campaignNodes. GetCurrentNode
    /// and PlayerCampaignNode.GetPreviousNode both rely on that order.
    /// </summary>
    public readonly List<PlayerCampaignNode> Nodes = new List<PlayerCampaignNode>();

    public PlayerCampaignGroup(UserCampaign playerCampaign, CampaignGroup template,
            PlayedCampaignGroupTO groupTo=null)
    {
        PlayerCampaign = playerCampaign;
        GroupTemplate = template;

        foreach (var node in template.campaignNodes)
        {
            Nodes.Add(new PlayerCampaignNode(this, node));
        }

        if (groupTo != null)
        {
            // A saved node whose id matches no template node is logged and skipped, so its
            // progress is dropped on the next save.
            foreach (var nodeTo in groupTo.playedNodes)
            {
                PlayerCampaignNode node = FindNode(nodeTo.nodeId);
                if (node != null)
                {
                    node.PopulateFromTo(nodeTo);
                }
                else
                {
                    //this can happen if nodes are deleted from the config, no need for design alert
                    Logger.WarnCh("config", "Campaign node id " + nodeTo.nodeId + " does not exist in config.");
                }
            }
        }
    }

	public UserCampaign PlayerCampaign { get; private set; }
    public CampaignGroup GroupTemplate { get; private set; }

    public int GetCompletedCount()
    {
        int count = 0;

        foreach (PlayerCampaignNode node in Nodes)
        {
            if (node.Completed)
            {
                ++count;
            }
        }

        return count;
    }

    /// <summary>
    /// Returns the first node in list order that is not completed, or null when all nodes are
    /// completed or the group has none. For example, with A done, B not done and C done, it returns
    /// B.
    /// </summary>
    public PlayerCampaignNode GetCurrentNode()
    {
        foreach (PlayerCampaignNode node in Nodes)
        {
            if (!node.Completed)
            {
                return node;
            }
        }

        return null;
    }

	public PlayerCampaignNode FindNode(string nodeId)
	{
		return this.Nodes.Find(g => g.NodeTemplate.id == nodeId);
	}

	public PlayedCampaignGroupTO PopulateToTO()
	{
		var groupTO = new PlayedCampaignGroupTO
		{
			groupId = this.GroupTemplate.id
		};
		// Only nodes marked Started are appended, so template nodes the player never touched add
		// no node entries.
		ArrayUtils.AddToArray(ref groupTO.playedNodes, this.Nodes
			.Where(n => n.Started)
			.Select(n => n.PopulateToTO()).ToArray());
		return groupTO;
	}
}
