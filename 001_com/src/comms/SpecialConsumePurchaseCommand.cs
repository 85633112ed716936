/*
 * Consumes an in-app purchase for either a configured bundle or a live time-limited bundle.
 * Execute sends whichever ids are set, along with the store type, and reports the SKU to WolfIAP.
 * On an accepted result, HandleResponse passes the result to WolfIAP and runs a poll before the
 * callback; in every other case it calls the callback at once.
 */
using System;
using com.torvinex.wolf.commands;

namespace comms
{
	public class SpecialConsumePurchaseCommand : WolfServiceCommand
	{
		com.torvinex.wolf.config.InAppPurchaseBundle bundle;
		com.torvinex.wolf.liveconfig.LiveTimeLimitedBundle liveOpsBundle;
		Action callback;

		public SpecialConsumePurchaseCommand ()
		{
			
		}
		
		public static void CreateAndExecute(com.torvinex.wolf.config.InAppPurchaseBundle bundle, com.torvinex.wolf.liveconfig.LiveTimeLimitedBundle liveOpsBundle, Action callback)
		{
			SpecialConsumePurchaseCommand command = new SpecialConsumePurchaseCommand ();
			command.bundle = bundle;
			command.liveOpsBundle = liveOpsBundle;
			command.callback = callback;
			
			Session.Instance.Network.Enqueue(command);
		}
		
		protected override void Execute (WolfServiceReq req)
		{
			UserProfile profile = Session.Instance.Profile;
			
			req.specialConsumePurchase = new ReqSpecialConsumePurchase();
			req.specialConsumePurchase.bundleId = bundle != null ? bundle.id : null;
			req.specialConsumePurchase.liveTimeLimitedBundleId = liveOpsBundle != null ? liveOpsBundle.id : null;
			req.specialConsumePurchase.storeType = WolfIAP.GetStoreType ();

			// The config bundle's sku_id wins when both bundles are set; with neither set, the SKU
			// stays empty.
			string sku = string.Empty;

			if (bundle != null) {
				sku = bundle.sku_id;
			} else if (liveOpsBundle != null) {
				sku = liveOpsBundle.sku;
			}

			// Quietly hook consumer purchase for any analytics tracking we need.
			WolfIAP.OnConsume(sku);
		}
		
		internal override void HandleResponse (WolfServiceResp resp)
		{
			base.HandleResponse (resp);
			
			RespConsumePurchase purchase = resp.consumePurchase;
			if(purchase != null) {
				if (purchase.result == PurchaseResult.ACCEPTED) {
					WolfIAP.OnConsumeFinished(purchase);

					// poll for resources only after successful bundle parsing
					var pollCommand = new PollCommand();
					// The callback runs once the poll either answers or goes offline, so the
					// caller is notified on both paths.
					pollCommand.Execute((pollResponse) => {
						if (callback != null) {
							callback();
						}
					}, () => {
						if (callback != null) {
							callback();
						}
					});
				}
				else {
					if (callback != null) {
						callback();
					}
				}
			}
			else
			{
				if (callback != null) {
					callback();
				}

				// Only the case with no consumePurchase in the response is logged, together with
				// the response status.
				Logger.InfoCh (com.torvinex.wolf.config.LogChannel.COMMS, "Consume status=", resp.status, purchase);
			}
		}
	}
}
