/*
 * Consumes one interval of a subscription reward held as an inventory item. Execute acts only when
 * the item's reward is a subscription reward with a template. It moves the item's next claim time
 * past now and sends that time with the current time. Once the next claim reaches expiry, it
 * removes the item and shows the expired dialog.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using TorviNex.Logger;

namespace comms
{
	public class ClaimSubscriptionRewardCommand : WolfServiceCommand
	{
		private UserProfile profile;
		private InventoryItemTO item;

	    //----------------------------------------------------------------------
		public static void CreateAndEnqueue(UserProfile profile, InventoryItemTO item)
		{
			var command = new ClaimSubscriptionRewardCommand()
			{
				profile = profile,
				item = item
			};
			Session.Instance.Network.Enqueue(command);
		}

	    //----------------------------------------------------------------------
		protected override void Execute(WolfServiceReq req)
		{
			if (item.reward != null && item.reward is RewardSubscriptionReward && ((RewardSubscriptionReward)item.reward).rewardSubscription != null)
			{
		        RewardSubscriptionTemplate rewardSubscription = ((RewardSubscriptionReward) item.reward).rewardSubscription;
				long now = ServerTime.NowMs;
				long consumcTime = item.nextClaimTime;
				long intervalDurationInMs = ConfigUtils.GetRewardSubscriptionIntervalLengthInSeconds(rewardSubscription.intervalType)*1000L;
				// Steps by whole intervals until the time is no longer before now. For example,
				// next claim 1000, interval 500 and now 2200 give 1500, 2000, then 2500. A zero or
				// negative interval skips the loop and keeps the old time.
				while (intervalDurationInMs > 0 && consumcTime < now) // A little safety check to not go infinite
				{
					consumcTime += intervalDurationInMs;
				}

				req.consumeSubscriptionReward = new ReqConsumeSubscriptionReward()
				{
					subscriptionId = rewardSubscription.id,
					consumeTime = now,
					nextClaimTime = consumcTime,
				};
				item.nextClaimTime = consumcTime;

				if (item.nextClaimTime >= item.expiryTime)
				{
					profile.Inventory.Remove(item, true);
					ItemExpiredDialog.Show(item);
				}
			}
		}
	}
}
