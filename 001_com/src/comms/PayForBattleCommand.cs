using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays the toll of a multiplayer or survival battle when it starts. The cost is spent when the
    /// request is built, and the stone harvest time after spending goes with it.
    /// </summary>
    public class PayForBattleCommand : WolfServiceCommand
    {
        private PVPWorldSetup setup;

        public PayForBattleCommand()
        {
        }

        public static void Enqueue(PVPWorldSetup setup)
        {
            Session.Instance.Network.Enqueue(new PayForBattleCommand { setup = setup });
        }

        protected override void Execute(WolfServiceReq req)
        {
            UserProfile profile = Session.Instance.Profile;
            Resource cost = setup.GetCostToBattle();
            Resource[] spendResource = new Resource[0];
            if (ConfigUtils.HasCost(cost))
            {
                profile.Resources.Spend(cost);
                spendResource = new Resource[] { cost };
            }

            req.payForBattle = new ReqPayForBattle
            {
                spendResource = spendResource,
                battleId = setup.battleId,
                stoneHarvestTime = profile.Records.stonesHarvestTimeLong,
                battleType = setup.battleType
            };
        }
    }
}
