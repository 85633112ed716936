using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays to finish a titan's prestige at once: the price is spent and the prestige finished as
    /// ReqFinishTitanPrestigeCommand does when the request is built; onDone runs once the server
    /// has answered.
    /// </summary>
    public class ReqPayToSkipTitanPrestigeCommand : WolfServiceCommand
    {
        private TitanTemplate titan;
        private Resource cost;

        public ReqPayToSkipTitanPrestigeCommand()
        {
        }

        public static void SkipTitanPrestige(TitanTemplate titan, Resource cost, Action onDone)
        {
            ReqPayToSkipTitanPrestigeCommand command = new ReqPayToSkipTitanPrestigeCommand { titan = titan, cost = cost };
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
            ReqFinishTitanPrestigeCommand.ApplyFinish(profile.Titans, titan.id);

            req.payToSkipTitanPrestige = new ReqPayToSkipTitanPrestige
            {
                titanId = titan.id,
                spent = cost
            };
        }
    }
}
