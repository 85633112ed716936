/*
 * Starts a campaign battle. StartCoroutine runs StartCampaignTask on the session. If the node
 * costs Stones, the task shows the battlestone dialog and waits for it; otherwise it waits one
 * frame. LoadCampaign then queues the start request and moves to a campaign world whose gold
 * distribution is the level loot minus what was already raided.
 */
using com.torvinex.wolf.commands;
using System.Collections;

using com.torvinex.wolf.config;

namespace comms
{
	public class StartCampaignCommand : WolfServiceCommand
	{
		PlayerCampaignNode campaignNode;

		public StartCampaignCommand ()
		{

		}

		protected override void Execute (WolfServiceReq req)
		{
			campaignNode.Started = true;
			req.startCampaignBattle = new ReqStartCampaignBattle();
			req.startCampaignBattle.campaignGroupId = campaignNode.Group.GroupTemplate.id;
			req.startCampaignBattle.campaignNodeId = campaignNode.NodeTemplate.id;
		}


		public static UnityEngine.Coroutine StartCoroutine(PlayerCampaignNode campaignNode)
		{
			return Session.Instance.StartCoroutine (StartCampaignTask (campaignNode));
		}

		static IEnumerator StartCampaignTask (PlayerCampaignNode campaignNode)
		{
			bool showBattlestoneDialog = false;
			
			BaseReward costToPlay = campaignNode.GetCostToPlay();
			if (costToPlay is CurrencyReward) {
				CurrencyReward currencyCost = costToPlay as CurrencyReward;
				if (currencyCost.resource != null && currencyCost.resource.type == ResourceType.Stones) {
					showBattlestoneDialog = true;
				}
			}
			
			if (showBattlestoneDialog)
			{
				BattleStoneUsedDialog dialog = BattleStoneUsedDialog.Show ();
				
				// Waits while the dialog exists and is unfinished; a destroyed dialog also ends
				// the wait.
				while (dialog && !dialog.HasFinished)
				{
					yield return null;
				}
			}
			else 
			{
				yield return null;
			}
			
			LoadCampaign(campaignNode);
		}
		
		
		static void LoadCampaign (PlayerCampaignNode campaignNode)
		{
			StartCampaignCommand command = new StartCampaignCommand();
			command.campaignNode = campaignNode;
			Session.Instance.Network.Enqueue(command);
			
			CampaignWorldSetup world = new CampaignWorldSetup(campaignNode.NodeTemplate.campaignLevel, campaignNode);
			StoredResources totalRaidable = new StoredResources();
			
			totalRaidable.Add(campaignNode.NodeTemplate.campaignLevel.loot);
			// For example, loot of 1000 gold with 300 already raided leaves 700 to distribute.
			// Only the Gold amount is used.
			totalRaidable.Spend(campaignNode.Raided);
			
			world.Raidable =ResourceDistributionUtils.CreateDistributedRaidable(world.Layout, totalRaidable.Get(ResourceType.Gold));
			
			Session.Instance.Scenes.GoToWorld(world);
		}

	}
}
