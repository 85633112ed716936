/*
 * EnqueueForGuardian queues a command holding the PVP setup. Execute asks the setup for its toll,
 * spends it when HasCost passes, and fills req.payForGuardianModeBattle, as PayForBattleCommand
 * does but with no battleType.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays the toll of a guardian mode battle when it starts; spent when the request is built.
    /// </summary>
    public class PayForGuardianBattleCommand : WolfServiceCommand
    {
        private PVPWorldSetup setup;

        public PayForGuardianBattleCommand()
        {
        }

        public static void EnqueueForGuardian(PVPWorldSetup setup)
        {
            Session.Instance.Network.Enqueue(new PayForGuardianBattleCommand { setup = setup });
        }

        protected override void Execute(WolfServiceReq req)
        {
            UserProfile profile = Session.Instance.Profile;
            Resource cost = setup.GetCostToBattle();
            // Sent empty, not null, when there is no cost. The stone harvest time below is read
            // after the spend.
            Resource[] spendResource = new Resource[0];
            if (ConfigUtils.HasCost(cost))
            {
                profile.Resources.Spend(cost);
                spendResource = new Resource[] { cost };
            }

            req.payForGuardianModeBattle = new ReqPayForGuardianModeBattle
            {
                spendResource = spendResource,
                battleId = setup.battleId,
                stoneHarvestTime = profile.Records.stonesHarvestTimeLong
            };
        }
    }
}
