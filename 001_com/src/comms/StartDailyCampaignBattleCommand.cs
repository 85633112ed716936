/*
 * Starts a daily campaign battle through the attack-command flow. StartCoroutine stores the day
 * index, node progress and start time, then runs GetAndFightCoroutine on the session. Execute
 * resets the profile's campaign info when the last start fell on a different campaign day, stamps
 * the new start time and sends the request. PrepareWorldSetup sets up a battle without obstacles
 * and adds the campaign rewards on the last node. It also scales down raidable gold already taken
 * from the current node, picks a matching titan and pays for the battle.
 */
using System;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

namespace comms
{
	internal class StartDailyCampaignBattleCommand : AttackPlayerCommand
	{
		private int dailyCampaignDayIndex;

		private int progressAmount;

        private DateTime timeStamp;

		public StartDailyCampaignBattleCommand()
		{
		}

        public static Coroutine StartCoroutine(int dayIndex, int progressAmount, DateTime timeStamp)
		{
			StartDailyCampaignBattleCommand startDailyCampaignCommand = new StartDailyCampaignBattleCommand();
			startDailyCampaignCommand.progressAmount = progressAmount;
			startDailyCampaignCommand.dailyCampaignDayIndex = dayIndex;
            startDailyCampaignCommand.timeStamp = timeStamp;

			return Session.Instance.StartCoroutine(startDailyCampaignCommand.GetAndFightCoroutine());
		}

		protected override void Execute(WolfServiceReq req)
		{
			DailyCampaign dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(dailyCampaignDayIndex);
			DailyCampaignInfoTO info = Session.Instance.Profile.Info.DailyCampaign;
			DateTime lastStarted = DateUtils.UnixTimeStampToDateTime(info.lastStartTime);
			// Day index of the previous start, read before lastStartTime is overwritten below.
			// This comparison decides whether the stored progress still belongs to the requested
			// day.
			int lastStartedIndex = DailyCampaignUtils.GetDailyCampaignIndexForDateTime(lastStarted);

			if (lastStartedIndex != dailyCampaignDayIndex)
			{
				// Reset Campaign for every new day
				info.currentCampaignId = dailyCampaign.id;
				info.currentNodeId = 0;
				info.completed = false;
				info.raidedFromCurrentNode = new Resource[0];
			}

            // Stamped on every start, whether or not the campaign was reset.
            info.lastStartTime = DateUtils.DateTimeToUnixMSTimestamp(timeStamp);

			req.startDailyCampaignBattle = new ReqStartDailyCampaignBattle
			{
				campaignNode = progressAmount,
				campaignId = dailyCampaign.id,
                startTime = DateUtils.DateTimeToUnixMSTimestamp(timeStamp)
			};
		}

		protected override void PrepareWorldSetup(PVPWorldSetup setup)
		{
			// No Obstacles in Daily Campaign
			setup.CanHaveObstacles = false;
			setup.battleType = BattleType.BTDailyCampaign;
			setup.DailyCampaignDayIndex = dailyCampaignDayIndex;

			DailyCampaign dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(dailyCampaignDayIndex);

			//Add the Defenders info
			setup.Defender.Name = dailyCampaign.name.Tran();
			setup.Defender.Alliance = null;

			// Only the final node, GetCompleteCount() minus one, carries the campaign's own
			// rewards. For example, with a count of 5, a progressAmount of 4 qualifies.
			if (progressAmount == DailyCampaignUtils.GetCompleteCount() - 1)
			{
				// Planet complete reward
				foreach (BaseReward reward in dailyCampaign.rewards) {
					if (reward is ChestReward) {
						ClientChestTemplate chestTemplate = Config.Shared.GetClientChestById(((ChestReward)reward).chestId_id);

						// The chest list is created on first use.
						if (setup.Rewards.WinningChests == null) {
							setup.Rewards.WinningChests = new System.Collections.Generic.List<ClientChestTemplate>();
						}

						setup.Rewards.WinningChests.Add(chestTemplate);
					}
					else if (reward is CurrencyReward) {
						Resource r = ((CurrencyReward)reward).resource;
						setup.Rewards.WinningResources.Add(r.type, r.amount);
					}
				}
			}

			UserProfile profile = Session.Instance.Profile;

			// Adjust the gold to be based off of how much gold was raided previously today.
			DailyCampaignInfoTO info = profile.Info.DailyCampaign;

			// Get how much gold is left for raids
			var totalGold = setup.FindTotalResourceGivenToRaid(ResourceType.Gold);

			DateTime lastTimeStarted = DateUtils.UnixTimeStampToDateTime(info.lastStartTime);
			int campaignLastStartDayIndex = DailyCampaignUtils.GetDailyCampaignIndexForDateTime(lastTimeStarted);

			var raidedOnThisNode = 0;

			// Gold raided earlier only counts when the last start fell on the same campaign day as
			// this battle.
			if (dailyCampaignDayIndex == campaignLastStartDayIndex)
			{
				// Find the amount of gold raided already during this node 
				foreach (Resource res in info.raidedFromCurrentNode)
				{
					if (res.type == ResourceType.Gold)
					{
						raidedOnThisNode += res.amount;
					}
				}
			}

			if (raidedOnThisNode > 0)
			{
				// just subtract from gold raids until we run out
				var newTotalGold = Mathf.Max(totalGold - raidedOnThisNode, 0);

				foreach (var structure in setup.Raidable.buildings)
				{
					foreach (var res in structure.resource)
					{
						if (res.type == ResourceType.Gold)
						{
							// rescale based on the new total
							var newRes = (uint)res.amount * (long)newTotalGold / totalGold;
							res.amount = (int)newRes;
						}
					}
				}
			}

			// Set The Titan's Information
			PlayerTitans titans = profile.Titans;

			//If we  don't already have a titan for the element type
			if (
				setup.TitanGiven == null ||
				(setup.TitanGiven.elementType != dailyCampaign.elementType && setup.TitanGiven.elementType != dailyCampaign.griffinElementType)
			) {

				// Remove Previously Populated, if any. This happend whens swapping DCs
				setup.TitanGiven = null;

				// Find Titan
				var titanList = titans.FindTitansAvailable(x =>
					x.elementType == dailyCampaign.elementType || x.elementType == dailyCampaign.griffinElementType, false);

				// Picks the highest-level available titan whose element matches either campaign
				// element. When none matches, TitanGiven stays null and the rarity and suppression
				// steps are skipped. A titan given earlier is kept only if it already matches one
				// of these elements.
				titans.GetHighestLevelTitanFromList(titanList, out setup.TitanGiven, out setup.TitanLevel);
				if (setup.TitanGiven != null)
				{
					setup.TitanRarity = Session.Instance.Profile.Titans.GetTitanRarity(setup.TitanGiven); //need this for gear AI
					// Stores the suppressed level, computed from the layout, the defender titan
					// levels and the battle type, in place of the raw highest level.
					setup.TitanLevel = SpellTowerSupression.CalculateSuppressedTitanLevel(setup.TitanGiven, setup.TitanLevel, setup.Layout, setup.GetEffectiveDefenderTitanLevels(), setup.GetBattleType());
				}

				if (Config.Shared.globals.updateTitanGearForDailyCampaigns == true)
				{
					setup.UpdateTitanGearFromTitanGiven(profile);
				}

			}

			if (Config.Shared.globals.logDailyCampaignInformation && info != null)
			{
				Logger.LogCh("tileworld", "Campaign Battle. campaign id: '" + info.currentCampaignId + "' node id: " + info.currentNodeId + ", lastStartTime: " + info.lastStartTime);
			}

			// Paid last, once the setup is fully configured.
			setup.PayForBattle();
		}

		/// <summary>
		/// Returns null when there is no response or the response lacks the daily campaign section.
		/// </summary>
		protected override PlayerToAttackTO GetPlayerToAttack(WolfServiceResult result) 
		{
			WolfServiceResp resp = result.Response;
			
			if (resp != null && resp.startDailyCampaignBattle != null)
			{
				return resp.startDailyCampaignBattle.playerToAttack;
			}
			
			return null;
		}

		protected override bool CostsBattleStone() {
			return true;
		}

		/// <summary>
		/// Shows a localized error dialog when the battle could not be started.
		/// </summary>
		protected override void OnFailed(WolfServiceResult result) {
			var dialogData = new BasicDialog.DialogData("title-headline-2") {
				Title = "dailycampaign-error-title".Tran("Daily Campaign"),
				Headline = "dailycampaign-error-headline".Tran("Sorry!"),
				Body = "dailycampaign-error-body".Tran("We were unable to find the campaign.")
			};
			BasicDialog.Show(dialogData);
		}
	}
}
