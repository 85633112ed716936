/*
 * Builds and queues a premium payment that skips the rest of a contest stage. TryAndEnqueue looks
 * up the stage, prices the time left with TimeCost, and queues the command only when
 * Requirements.Act reports success. Execute then spends that same cost on the local profile, fills
 * the request and tracks an analytics event. The stage id and cost are fixed at queue time, so the
 * request carries the price computed then, not one recomputed when the request is built.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays premium to skip the wait until a contest's current stage ends; the price follows the
    /// time left. Nothing is sent once the stage has run out.
    /// </summary>
    public class PayToSkipContestCommand : WolfServiceCommand
    {
        private string contestId;
        private Resource spent;

        public PayToSkipContestCommand()
        {
        }

        public static void TryAndEnqueue(ContestTemplate contestTemplate)
        {
            ContestStageBase stage = Session.Instance.Contests.Get(contestTemplate.type);
            if (stage == null)
            {
                return;
            }

            System.TimeSpan timeLeft = stage.GetTimeToExpire();
            if (timeLeft.TotalSeconds <= 0)
            {
                return;
            }

            Resource cost = ConfigUtils.CreateResource(ResourceType.Premium, TimeCost.GetCostForTime(timeLeft));
            // The command is queued only on a successful result. Nothing is spent before that,
            // because the spend happens in Execute.
            Requirements.Act(cost, result =>
            {
                if (result.Success)
                {
                    Session.Instance.Network.Enqueue(new PayToSkipContestCommand
                    {
                        contestId = stage.Id,
                        spent = cost
                    });
                }
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            // The premium leaves the local profile when the request is built, not when the server
            // answers.
            Session.Instance.Profile.Resources.Spend(spent);

            req.payToSkipContest = new ReqPayToSkipContest
            {
                contestId = contestId,
                spent = spent
            };

            Analytics.TrackEvent("ig.skip", new Dictionary<string, string>
            {
                {"ig_item", contestId},
                {"ig_item_quantity", "1"},
                {"ig_currency_type_spend", spent.type.ToString()},
                {"ig_currency_quantity_spend", spent.amount.ToString()},
                {"ig_item_group", "contest"}
            });
        }
    }
}
