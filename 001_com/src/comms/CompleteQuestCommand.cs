/*
 * Completes a quest and claims its rewards. Execute sends an analytics event with the quest's
 * progress and records the quest as completed at the current server time. It awards the linked
 * achievement, then writes the complete-quest request. It applies every reward locally, building
 * one claim entry per reward in template order.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;

namespace comms
{
	public class CompleteQuestCommand : WolfServiceCommand
	{
		private QuestTemplate template;

		//----------------------------------------------------------------------
		protected override void Execute(WolfServiceReq req)
		{
			UserProfile profile = Session.Instance.Profile;
			// The status is read, and its progress turned into an event parameter, before the
			// quest is marked completed below.
			QuestStatus qs = profile.Quests.GetQuestStatus(template);
			
			string etype = "ig.quest.collect";
			Dictionary<string, string> parameters = new Dictionary<string, string>()
			{
				{"ig_item_group", Config.Shared.GetQuestById(template.id).upgradePath}, // NOTE: Hax. Using group instead of upgradePath since DWH import is hax.
				{"ig_item", template.id},
				{"ig_progress", qs.GetPercentageProgress().ToString()}
			};
			Analytics.TrackEvent(etype, parameters);

			profile.Quests.AddCompletedQuest(new CompletedQuestTO() { id = template.id, 
				 												      completedTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs() });

	        WolfSocial.AwardAchievement(template);

			ReqCompleteQuest reqCompleteQuest = new ReqCompleteQuest
			{
				questId = template.id
			};
			req.completeQuest = reqCompleteQuest;

			List<ClaimRewardTO> claimRewardTOs = new List<ClaimRewardTO>();

	        foreach (BaseReward reward in template.rewards)
	        {
	            var claimReward = new ClaimRewardTO();
	            claimRewardTOs.Add(claimReward);
	            claimReward.rewardTemplate = reward;

	            UserInventory inv = Session.Instance.Profile.Inventory;

	            // Material and evolution material rewards go straight into the inventory with time
	            // argument 0. All other rewards go through ApplyReward, and only those that report
	            // a building id above zero carry claim data.
	            if (reward is EvolutionMaterialReward || reward is MaterialReward)
	            {
	                inv.Add(reward, 0); // Don't clalculate time.
	            }
	            else
	            {
	                var rewardResults = Session.Instance.Profile.Records.ApplyReward(reward, inv);
	                if (rewardResults.buildingId > 0)
	                    claimReward.claimData = rewardResults.PopulateToTO();
	            }
	        }
	        // Claim entries keep the order of template.rewards; an empty reward list gives an
	        // empty array.
	        req.completeQuest.claimRewards = claimRewardTOs.ToArray();
		}

		//----------------------------------------------------------------------
	    public static void CreateAndEnqueue(QuestTemplate template)
	    {
	        CompleteQuestCommand command = new CompleteQuestCommand();
	        command.template = template;

	        Session.Instance.Network.Enqueue(command);
	    }
	}
}
