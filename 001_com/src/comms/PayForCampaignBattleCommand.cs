/*
 * EnqueueForCampaign queues a command holding the campaign setup. Execute later reads the setup's
 * reward cost and spends it only if it is a currency. It then fills req.payForCampaignBattle with
 * what was charged, the stone harvest time read after the spend, and the group and node being
 * fought.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    /// <summary>
    /// Pays the cost of a campaign node's battle when it starts. A currency cost is spent when the
    /// request is built; the cost goes to the server as a reward as well.
    /// </summary>
    public class PayForCampaignBattleCommand : WolfServiceCommand
    {
        private CampaignWorldSetup setup;

        public PayForCampaignBattleCommand()
        {
        }

        public static void EnqueueForCampaign(CampaignWorldSetup setup)
        {
            Session.Instance.Network.Enqueue(new PayForCampaignBattleCommand { setup = setup });
        }

        protected override void Execute(WolfServiceReq req)
        {
            UserProfile profile = Session.Instance.Profile;
            BaseReward costReward = setup.GetRewardCostToBattle();
            Resource[] spendResource = new Resource[0];
            BaseReward[] spendReward = new BaseReward[0];

            // Without a cost, both arrays stay empty, never null. A cost that is not a
            // CurrencyReward, or one whose resource is null, still goes to the server in
            // spendReward, but nothing is spent locally and spendResource stays empty.
            if (ConfigUtils.HasCost(costReward))
            {
                spendReward = new BaseReward[] { costReward };
                CurrencyReward currency = costReward as CurrencyReward;
                if (currency != null && currency.resource != null)
                {
                    profile.Resources.Spend(currency.resource);
                    spendResource = new Resource[] { currency.resource };
                }
            }

            CampaignBattleInfoTO campaignBattleInfo = null;
            // Without a PlayerNode, campaignBattleInfo is sent as null.
            if (setup.PlayerNode != null)
            {
                campaignBattleInfo = new CampaignBattleInfoTO
                {
                    campaignGroupId = setup.PlayerNode.Group.GroupTemplate.id,
                    campaignNodeId = setup.PlayerNode.NodeTemplate.id
                };
            }

            req.payForCampaignBattle = new ReqPayForCampaignBattle
            {
                spendResource = spendResource,
                stoneHarvestTime = profile.Records.stonesHarvestTimeLong,
                campaignBattleInfo = campaignBattleInfo,
                spendReward = spendReward
            };
        }
    }
}
