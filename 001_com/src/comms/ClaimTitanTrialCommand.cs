/*
 * Claims one reward threshold of a titan trial. The factory stores the trial and the chosen
 * reward. Execute writes the claim request and applies the reward locally in the way the reward
 * dialog's claim mode picks. It sends the result as the single claim entry and marks the threshold
 * as claimed in the quest state.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
	public class ClaimTitanTrialCommand : WolfServiceCommand
	{
		private TitanTrial titanTrialTemplate;
		private TitanTrialReward titanTrialReward;
		
		//----------------------------------------------------------------------
		public static ClaimTitanTrialCommand CreateAndEnqueue(TitanTrial template, TitanTrialReward reward)
		{
			ClaimTitanTrialCommand command = new ClaimTitanTrialCommand
			{
				titanTrialTemplate = template,
				titanTrialReward = reward,
			};
			Session.Instance.Network.Enqueue(command);
			
			return command;
		}
		
		//----------------------------------------------------------------------
		protected override void Execute(WolfServiceReq req)
		{
			ReqClaimTitanTrial titanTrialClaim = new ReqClaimTitanTrial
			{
				trialId = titanTrialTemplate.id,
	            rewardThresholdAmount = titanTrialReward.threshold,
			};

			var claimReward = new ClaimRewardTO();
			req.claimTitanTrial = titanTrialClaim;
			
			BaseReward reward = titanTrialReward.reward;
			claimReward.rewardTemplate = reward;
			
			UserInventory inv = Session.Instance.Profile.Inventory;
			RewardDialog.RewardClaimMode mode = RewardDialog.GetRewardClaimMode(reward);
			switch (mode)
			{
			    // Stash-mode rewards go straight into the inventory with 0 passed as the time
			    // argument.
			    case RewardDialog.RewardClaimMode.Stash:
			        inv.Add(reward, 0); // Don't calculate time.
			        break;
			    
			    default:
	                var rewardResults = Session.Instance.Profile.Records.ApplyReward(reward, inv);
	                // Claim data is attached only when applying the reward gave a building id
	                // above zero.
	                if (rewardResults.buildingId > 0)
	                    claimReward.claimData = rewardResults.PopulateToTO();
			        break;
			}

	        titanTrialClaim.claimRewards = new[] { claimReward };

	        Session.Instance.Profile.Quests.SetTitanTrialClaimedThreshold(titanTrialTemplate.id, titanTrialReward.threshold);
		}
	}
}
