/*
 * Queues a resource exchange. When Execute runs, it applies the spend and the purchase to the
 * local profile, fills the request's buy section, and sends an ig.buy analytics event recording
 * both sides.
 */
namespace comms
{
  using System.Collections.Generic;
  using com.torvinex.wolf.config;
  using com.torvinex.wolf.commands;

	class BuyResourceCommand : WolfServiceCommand
  {
    private Resource purchaseResource;
    private Resource spendResource;
    private string transactionTrackingId;
    private string eventId;

		public BuyResourceCommand ()
    {
    }

    public static void CreateAndEnqueue (Resource purchaseResource, Resource spendResource,
                                        string transactionTrackingId = null, string eventId = null)
    {
      var cmd = new BuyResourceCommand () {
        purchaseResource = purchaseResource,
        spendResource = spendResource,
        transactionTrackingId = transactionTrackingId,
        eventId = eventId
      };
      // This only queues the command; nothing is spent until Execute runs.
      Session.Instance.Network.Enqueue (cmd);
    }

    protected override void Execute (WolfServiceReq req)
    {
      var profile = Session.Instance.Profile;
      if (profile != null) {
        var reqBuyResource = new ReqBuyResource () {
          purchaseResource = purchaseResource,
          spendResource = spendResource,
          eventId = eventId
        };

        // Apply client side until the server gets a change to reject it.
        profile.Resources.Spend (reqBuyResource.spendResource.type, reqBuyResource.spendResource.amount);
        // Example: spending 50 Stones for 1000 Gold lowers Stones by 50 and raises Gold by 1000
        // straight away.
        profile.Resources.Add (reqBuyResource.purchaseResource.type, reqBuyResource.purchaseResource.amount);

        req.buyResource = reqBuyResource;
				var disc = new Dictionary<string, string> {
					{ "ig_item", purchaseResource.type.ToString () },
					{ "ig_item_currency_type", purchaseResource.type.ToString () },
					{ "ig_item_quantity", purchaseResource.amount.ToString () },
					{ "ig_currency_type_spend", spendResource.type.ToString () },
					{ "ig_currency_quantity_spend", spendResource.amount.ToString () },
					{ "ig_item_group", "resource" }
				};
				// transaction_id is added only when a tracking id was passed and is not empty.
				if (!string.IsNullOrEmpty (transactionTrackingId)) {
					disc ["transaction_id"] = transactionTrackingId;
				}
				Analytics.TrackEvent ("ig.buy", disc);
      } else {
        // With no profile, the request gets no buyResource section and no analytics event is sent.
        Logger.WarnCh ("comms", "Executed BuyResourceCommand but owner's profile is null.");
      }
    }
  }
}
