/*
 * The two public StartCoroutine overloads reduce a shop item or a chest config to an id and a
 * cost, and the private overload stores these with the purchase context and the current server
 * time in a new command whose BuyCoroutine runs on the session. The Execute override spends the
 * cost and fills req.buyChest from the stored fields. BuyCoroutine waits on the base
 * Execute(result) behind a quick-load transition, then deals with offline and rejected replies.
 * The refund in BuyCoroutine matches the spend in Execute, and both are guarded by cost != null,
 * so the local resources add up again when the server refuses.
 */
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using UnityEngine;

namespace comms
{
    /// <summary>
    /// Buys a shop chest, for the player or as a gift. The cost is spent locally when the request
    /// is built and given back if the server rejects the purchase; the chest's reward arrives as a
    /// notification with the reply.
    /// </summary>
    public class BuyChestCommand : WolfServiceCommand
    {
        private string shopChestId;
        private Resource cost;
        private PurchaseContext purchaseContext;
        /// <summary>
        /// Stamped with ServerTime.NowMs when the command is created, not when the request is
        /// filled, so the request carries the moment the purchase started.
        /// </summary>
        private long chestBuyTime;

        public BuyChestCommand()
        {
        }

        public static Coroutine StartCoroutine(ShopChestItem chest, PurchaseContext purchaseContext)
        {
            return StartCoroutine(chest.id, chest.cost, purchaseContext);
        }

        public static Coroutine StartCoroutine(ShopChestConfig chest, PurchaseContext purchaseContext)
        {
            // For a config, the price comes from ResourceDropEventUtils.GetLiveChestCost and is
            // not read off the config itself.
            return StartCoroutine(chest.id, ResourceDropEventUtils.GetLiveChestCost(chest), purchaseContext);
        }

        private static Coroutine StartCoroutine(string shopChestId, Resource cost, PurchaseContext purchaseContext)
        {
            BuyChestCommand command = new BuyChestCommand
            {
                shopChestId = shopChestId,
                cost = cost,
                purchaseContext = purchaseContext ?? PurchaseContext.Self(),
                chestBuyTime = ServerTime.NowMs
            };
            return Session.Instance.StartCoroutine(command.BuyCoroutine());
        }

        protected override void Execute(WolfServiceReq req)
        {
            // With a null cost nothing is spent, no ig.buy event is tracked and BuyCoroutine has
            // nothing to give back.
            if (cost != null)
            {
                Session.Instance.Profile.Resources.Spend(cost);
            }

            req.buyChest = new ReqBuyChest
            {
                shopChestId = shopChestId,
                chestBuyTime = chestBuyTime,
                cost = cost,
                recipients = purchaseContext.recipients(),
                message = purchaseContext.giftMessage
            };

            if (cost != null)
            {
                Analytics.TrackEvent("ig.buy", new Dictionary<string, string>
                {
                    {"ig_item", shopChestId},
                    {"ig_currency_type_spend", cost.type.ToString()},
                    {"ig_currency_quantity_spend", cost.amount.ToString()},
                    {"ig_item_quantity", "1"},
                    {"ig_item_group", "chest"}
                });
            }
        }

        private IEnumerator BuyCoroutine()
        {
            var transition = Transition.Show(TransitionType.QuickLoad);
            WolfServiceResult result = new WolfServiceResult();
            yield return Session.Instance.StartCoroutine(Execute(result));
            // Released before either dialog below opens, on every path.
            transition.Release();

            if (result.Offline)
            {
                OfflineUtils.ShowOfflineDialog();
                yield break;
            }

            // A null Response that is not offline gets neither a refund nor a dialog. Any other
            // reply is a rejection if buyChest is missing or its status is anything but Ok; for
            // example, status ChestNotAvailable returns the cost and shows the unavailable text.
            if (result.Response != null && (result.Response.buyChest == null || result.Response.buyChest.status != RespBuyChest.BuyChestStatus.Ok))
            {
                if (cost != null)
                {
                    Session.Instance.Profile.Resources.Add(cost);
                }

                var data = new BasicDialog.DialogData("title-headline-2");
                data.Title = Lang.Tran("buychest-noreward-title", "Chest");
                data.Headline = Lang.Tran("buychest-noreward-headline", "Sorry!");
                // Only ChestNotAvailable picks the unavailable text; a missing buyChest part or
                // any other non-Ok status gets the generic line.
                data.Body = result.Response.buyChest != null && result.Response.buyChest.status == RespBuyChest.BuyChestStatus.ChestNotAvailable
                    ? Lang.Tran("buychest-unavailable", "This chest is not currently available.")
                    : Lang.Tran("buychest-noreward", "Better luck next time...");
                BasicDialog.Show(data);
            }
        }
    }
}
