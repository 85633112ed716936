using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays to skip the player's donation cooldown on an alliance project. The price is spent when
    /// the request is built; onDone runs when the server has answered.
    /// </summary>
    public class PayToSkipAllianceProjectCooldownCommand : WolfServiceCommand
    {
        private AllianceProjectTemplate template;
        private Resource skipCost;

        public PayToSkipAllianceProjectCooldownCommand()
        {
        }

        public static void CreateAndEnqueue(AllianceProjectTemplate template, Resource skipCost, Action onDone)
        {
            PayToSkipAllianceProjectCooldownCommand command = new PayToSkipAllianceProjectCooldownCommand
            {
                template = template,
                skipCost = skipCost
            };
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
            Session.Instance.Profile.Resources.Spend(skipCost);

            req.payToSkipProjectDonation = new ReqPayToSkipProjectDonation
            {
                projectTemplateId = template.id,
                spent = skipCost
            };
        }
    }
}
