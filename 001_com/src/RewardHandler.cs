/*
 * Routes incoming rewards. OnAdded drops any reward whose id is already among the recent rewards
 * and records every other one. It stops there for claimed or template-less rewards, and otherwise
 * dispatches on source type. Chests open at once when they match the auto-open chest id and are
 * queued otherwise. Video-ad rewards are stashed or claimed according to their claim mode, then
 * reported to the video ad service. Every other type goes through HandleReward, which either
 * claims silently or enqueues a reward dialog.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using UnityEngine;

public static class RewardHandler
{
	public static void OnAdded(RewardTO reward, UserProfile profile)
	{
		if(profile.Records.RecentRewards.Exists(to => to.id == reward.id))
		{
			// Active reward already exists
			return;
		}

        // The reward is recorded before the claimed check, so claimed rewards still count when
        // later duplicates are checked.
        profile.Records.RecentRewards.Add(reward);

		if (reward.claimed)
		{
            return;
		}
		
		if (reward.rewardTemplate == null)
		{
			return;
		}

        switch (reward.rewardTemplate.sourceType)
		{
			case RewardSourceType.Chest:
                string clientChestId = BoostPurchaseDialog.GetAutoOpenClientChestId();

                // With no auto-open chest id, every chest dialog is queued for a time outside
                // battle.
                if (!string.IsNullOrEmpty(clientChestId) && (reward.rewardTemplate.sourceId == clientChestId))
                {
                    ChestDialog.Show(reward);
                }
                else
                {
                    Session.Instance.Queues.QueueNonBattle(() => ChestDialog.Show(reward));
                }
				
				break;

            case RewardSourceType.VideoAd:
                
                if ((reward != null))
                { 
                    var mode = RewardDialog.GetRewardClaimMode(reward.rewardTemplate);

                    if (mode == RewardDialog.RewardClaimMode.Stash)
                    {
                        comms.StashRewardCommand.CreateAndEnqueue(Session.Instance.Profile, reward);
                    }
                    else
                    {
                        comms.ClaimRewardCommand.CreateAndEnqueue(Session.Instance.Profile, reward);
                    }
                }

                Session.Instance.VideoAds.RewardClaimed(true, reward);
                break;

            case RewardSourceType.WatchCraft:
                HandleReward(reward);
                break;

            default:
                HandleReward(reward);
                break;
		}
	}

	/// <summary>
	/// Automatically handle the way a given <see cref="RewardTO"/> is awarded and notifies a player.
	/// </summary>
   	private static void HandleReward(RewardTO reward, bool forceSilent = false)
    {
        if (forceSilent || ShouldClaimSilently(reward.rewardTemplate))
        {
            Debug.Log("Claiming " + reward.id + " silently.");
            comms.ClaimRewardCommand.CreateAndEnqueue(Session.Instance.Profile, reward);
        }
        else
        {
            RewardDialog.Enqueue(reward);
        }
    }

    private static bool ShouldClaimSilently(BaseReward rewardTemplate)
    {
        // Only league level rewards and troop donation rewards are claimed without a dialog; a
        // null template always leads to the dialog.
        return ((rewardTemplate != null) && ((rewardTemplate is LeagueLevelReward) || (rewardTemplate.sourceType == RewardSourceType.TroopDonation)));
    }
}
