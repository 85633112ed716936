using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays to give a titan back all its allowed prestiges; a currency cost is spent and the count
    /// reset when the request is built, and onDone runs once the server has answered.
    /// </summary>
    public class ReqResetTitanPrestigeCommand : WolfServiceCommand
    {
        private TitanTemplate titan;
        private BaseReward cost;

        public ReqResetTitanPrestigeCommand()
        {
        }

        public static void ResetTitanPrestige(TitanTemplate titan, BaseReward cost, Action onDone)
        {
            ReqResetTitanPrestigeCommand command = new ReqResetTitanPrestigeCommand { titan = titan, cost = cost };
            command.Execute(resp =>
            {
                if (onDone != null)
                {
                    onDone();
                }
            }, null);
        }

        protected override void Execute(WolfServiceReq req)
        {
            UserProfile profile = Session.Instance.Profile;
            CurrencyReward currency = cost as CurrencyReward;
            Resource spent = currency != null ? currency.resource : null;
            if (spent != null)
            {
                profile.Resources.Spend(spent);
            }
            profile.Titans.ResetNumPrestigesAllowed(titan);

            req.resetTitanPrestige = new ReqResetTitanPrestige
            {
                titanId = titan.id,
                spent = spent
            };
        }
    }
}
