/*
 * Runs the start of relic donations as a coroutine with a three-way result. StartRelicDonations
 * first evaluates the relic type's registration requirements against the session's requirement
 * context and stops there if they fail. Otherwise it captures the fee and runs StartCoroutine on
 * the session. Execute spends that fee locally as the request is built, and the coroutine adds the
 * same Resource back unless the reply reports StartStatus.Ok.
 */
using System;
using System.Collections;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Enrols the player's alliance in the donations for a relic. The relic type's registration
    /// requirements are checked first; the registration fee is spent when the request is built and
    /// given back when the server refuses.
    /// </summary>
    public class ReqStartRelicDonationsCommand : WolfServiceCommand
    {
        public enum eStartRelicDonationsResult
        {
            OK,
            FAIL,
            FAILED_REQUIREMENTS
        }

        private RelicData relic;
        private Resource fee;

        public ReqStartRelicDonationsCommand()
        {
        }

        public static void StartRelicDonations(RelicData relic, Action<eStartRelicDonationsResult> onResult)
        {
            RelicTypeData relicType = relic.relicType;
            // A missing relic type or missing requirements means no check, and the request goes
            // ahead.
            if (relicType != null && relicType.registrationRequirements != null)
            {
                BasePredicate predicate = BasePredicate.Create(relicType.registrationRequirements);
                if (!predicate.Evaluate(Session.Instance.RequirementContext))
                {
                    onResult(eStartRelicDonationsResult.FAILED_REQUIREMENTS);
                    return;
                }
            }

            // With no relic type the fee is null. Both the spend and the refund pass it through
            // HasCost.
            ReqStartRelicDonationsCommand command = new ReqStartRelicDonationsCommand
            {
                relic = relic,
                fee = relicType != null ? relicType.registrationFee : null
            };
            Session.Instance.StartCoroutine(command.StartCoroutine(onResult));
        }

        protected override void Execute(WolfServiceReq req)
        {
            if (ConfigUtils.HasCost(fee))
            {
                Session.Instance.Profile.Resources.Spend(fee);
            }

            req.startRelicDonations = new ReqStartRelicDonations
            {
                relicId = relic.id,
                fee = fee
            };
        }

        private IEnumerator StartCoroutine(Action<eStartRelicDonationsResult> onResult)
        {
            WolfServiceResult result = new WolfServiceResult();
            yield return Session.Instance.StartCoroutine(Execute(result));

            // A missing reply or a missing startRelicDonations part counts as failure, just like a
            // non-Ok status.
            bool ok = result.Response != null && result.Response.startRelicDonations != null
                && result.Response.startRelicDonations.status == StartStatus.Ok;
            // The refund checks HasCost the same way the spend did, so a fee that was never spent
            // is never added back.
            if (!ok && ConfigUtils.HasCost(fee))
            {
                Session.Instance.Profile.Resources.Add(fee);
            }
            // onResult is called without a null check on every path, including the requirements
            // failure above.
            onResult(ok ? eStartRelicDonationsResult.OK : eStartRelicDonationsResult.FAIL);
        }
    }
}
