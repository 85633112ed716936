/*
 * EnqueueForDailyCampaign queues a command carrying only the battle id. Execute takes the cost
 * from the shared battleConfig rather than from a setup, so each daily battle is charged the toll
 * configured at the moment the request is filled.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays the battle toll of a daily campaign battle when it starts; spent when the request is
    /// built.
    /// </summary>
    public class PayForDailyCampaignBattleCommand : WolfServiceCommand
    {
        private string battleId;

        public PayForDailyCampaignBattleCommand()
        {
        }

        public static void EnqueueForDailyCampaign(string battleId)
        {
            Session.Instance.Network.Enqueue(new PayForDailyCampaignBattleCommand { battleId = battleId });
        }

        protected override void Execute(WolfServiceReq req)
        {
            UserProfile profile = Session.Instance.Profile;
            Resource cost = Config.Shared.battleConfig.battleCost;
            // Stays an empty array when HasCost fails. The stone harvest time sent below is read
            // after any spend.
            Resource[] spendResource = new Resource[0];
            if (ConfigUtils.HasCost(cost))
            {
                profile.Resources.Spend(cost);
                spendResource = new Resource[] { cost };
            }

            req.payForDailyCampaignBattle = new ReqPayForDailyCampaignBattle
            {
                spendResource = spendResource,
                battleId = battleId,
                stoneHarvestTime = profile.Records.stonesHarvestTimeLong
            };
        }
    }
}
