/*
 * Sends a promo code through the base Execute with a reply callback and a no-reply callback,
 * instead of queueing it. Both callbacks are folded into one nullable result for the caller.
 */
using System;
using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Redeems a promo code; onResult gets the server's result, or null when there was no answer.
    /// </summary>
    public class RedeemPromoCode : WolfServiceCommand
    {
        private string code;

        public RedeemPromoCode()
        {
        }

        public static void Send(string code, Action<RespRedeemPromoCode.RedeemPromoCodeResult?> onResult)
        {
            RedeemPromoCode command = new RedeemPromoCode { code = code };
            // A reply without a redeemPromoCode part also gives null, the same as the no-reply
            // callback does.
            command.Execute(resp =>
            {
                RespRedeemPromoCode.RedeemPromoCodeResult? result = null;
                if (resp != null && resp.redeemPromoCode != null)
                {
                    result = resp.redeemPromoCode.result;
                }
                // onResult must not be null; it is invoked without a check on both paths.
                onResult(result);
            }, () => onResult(null));
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.redeemPromoCode = new ReqRedeemPromoCode
            {
                code = code
            };
        }
    }
}
