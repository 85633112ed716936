/*
 * Registers a purchase with the server. CreateAndEnqueue sends it through the session's network
 * queue, while the two Request overloads run it directly with response and offline callbacks.
 * Execute sends the bundle id, store type, current server time, time-limited bundle id, and the
 * gift recipients and message.
 */
using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

namespace comms {

	//Player starts a purchase
	internal class StartPurchaseCommand : WolfServiceCommand { 

		private InAppPurchaseBundle bundle;
		private LiveTimeLimitedBundle liveOpsBundle;
		private PurchaseContext context;

		public StartPurchaseCommand() {
		}

		public static void CreateAndEnqueue(InAppPurchaseBundle bundle, PurchaseContext context) {
			StartPurchaseCommand command = new StartPurchaseCommand {
				bundle = bundle,
				context = context
			};

			Session.Instance.Network.Enqueue(command);
		}
		
		protected override void Execute(WolfServiceReq req) {
			// The factories set either a regular bundle or a time-limited one, and the id of
			// whichever is absent is sent as an empty string.
			string liveOpsBundleId = string.Empty;
			if (liveOpsBundle != null) {
				liveOpsBundleId = liveOpsBundle.id;
			}
			
			req.startPurchase = new ReqStartPurchase {
				bundleId = bundle != null ? bundle.id : string.Empty,
				storeType = WolfIAP.GetStoreType(),
				purchaseTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs(),
				timeLimitedBundleId = liveOpsBundleId,				
				recipients = context.recipients(),
				message = context.giftMessage
			};
		}

		/// <summary>
		///  Manually call this when bypassing the network queue, ie. from spawn store
		/// </summary>
		public static void Request(InAppPurchaseBundle _bundle, PurchaseContext context, Action<WolfServiceResp> onResponse, Action onOffline) {
			// Built the same way as in CreateAndEnqueue, but the result goes to onResponse or
			// onOffline instead of through the queue.
			StartPurchaseCommand command = new StartPurchaseCommand {
				bundle = _bundle,
				context = context
			};
			
			// Bypass the Session.Network queue
			command.Execute(onResponse, onOffline);
		}

		public static void Request(LiveTimeLimitedBundle _liveBundle, PurchaseContext context, Action<WolfServiceResp> onResponse, Action onOffline) {
			StartPurchaseCommand command = new StartPurchaseCommand {
				liveOpsBundle = _liveBundle,
				bundle = null,
				context = context
			};
			
			// Bypass the Session.Network queue
			command.Execute(onResponse, onOffline);
		}
	}
}
