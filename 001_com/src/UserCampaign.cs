/*
 * Keeps the player's campaign progress as a list of PlayerCampaignGroup objects, rebuilt from the
 * PlayerTO on load and written back on save. Groups are matched to config templates by id; groups
 * missing from config are logged and dropped. FindGroup can lazily create an empty group for a
 * template the player has not played yet.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class UserCampaign : PlayerComponent
{
	private List<PlayerCampaignGroup> campaignGroups = new List<PlayerCampaignGroup>();

	public override void PopulateFromTO(PlayerTO to)
	{
		this.campaignGroups.Clear();
		if (to.campaignInfo != null)
		{
			foreach (var campaign in to.campaignInfo.campaignGroups)
			{
				var template = Config.Shared.GetCampaignGroupById(campaign.groupId);
				if (template != null)
				{
					this.campaignGroups.Add(new PlayerCampaignGroup(this, template, campaign));
				}
				else
				{
					Logger.WarnCh("config", "Campaign id " + campaign.groupId + " does not exist in config.");
				}
			}
		}
	}

	public PlayerCampaignGroup FindGroup(CampaignGroup group, bool createIfNotFound = false)
	{
		return this.FindGroup(group.id, createIfNotFound);
	}

	/// <summary>
	/// With createIfNotFound, the new group is appended and saved with the rest on the next
	/// PopulateToTO. Without it, a group the player has never played returns null.
	/// </summary>
	public PlayerCampaignGroup FindGroup(string groupId, bool createIfNotFound = false)
	{
		var campaignGroup = this.campaignGroups.Find(g => g.GroupTemplate.id == groupId);
		if (campaignGroup == null && createIfNotFound)
		{
			var template = Config.Shared.GetCampaignGroupById(groupId);
			if (template != null)
			{
				campaignGroup = new PlayerCampaignGroup(this, template);
				this.campaignGroups.Add(campaignGroup);
			}
			else
			{
				Logger.WarnCh("config", "Campaign group id " + groupId + " does not exist in config.");
			}
		}
		return campaignGroup;
	}

	public override void PopulateToTO(PlayerTO to)
	{
		var campaignInfo = to.campaignInfo;
		if (campaignInfo == null) {
			to.campaignInfo = campaignInfo = new CampaignInfoTO();
		}

		// The array is cleared before adding, so each save replaces the previous groups instead of
		// appending to them.
		ArrayUtils.ClearArray<PlayedCampaignGroupTO>(ref campaignInfo.campaignGroups);
		ArrayUtils.AddToArray(ref campaignInfo.campaignGroups,
				this.campaignGroups.Select(g => g.PopulateToTO()).ToArray());
	}
}
