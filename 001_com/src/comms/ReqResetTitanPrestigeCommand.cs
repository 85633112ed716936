using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays to give a titan back all its allowed prestiges; spent and reset when the request is
    /// built, and onDone runs once the server has answered.
    /// </summary>
    public class ReqResetTitanPrestigeCommand : WolfServiceCommand
    {
        private TitanTemplate titan;
        private Resource cost;

        public ReqResetTitanPrestigeCommand()
        {
        }

        public static void ResetTitanPrestige(TitanTemplate titan, Resource cost, Action onDone)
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
            profile.Resources.Spend(cost);
            profile.Titans.ResetNumPrestigesAllowed(titan);

            req.resetTitanPrestige = new ReqResetTitanPrestige
            {
                titanId = titan.id,
                spent = cost
            };
        }
    }
}
