/*
 * Runs in-app purchasing through OpenIAB against Google Play. Initialise maps each configured SKU
 * id to its store SKU, subscribes the billing event handlers and starts OpenIAB once; when billing
 * is confirmed, the inventory query consumes any purchases the store still reports and fills
 * Prices for price display and analytics. StartPurchaseTask is a coroutine that checks the SKU,
 * throttles repeat taps, asks the server through StartPurchaseCommand and waits for its answer,
 * then either runs a special consume for bypass SKUs or opens the store purchase flow. A store
 * success goes to Consume, which sends ConsumePurchaseCommand, and OnConsumeFinished takes the
 * consume response to record stats and analytics or show a validation error. The handlers share
 * the static fields billingSupported, initErrorMessage, purchaseInProgress and transitionLock.
 */
using com.adjust.sdk;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using JsonFx.Json;
using OnePF;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Purchase = OnePF.Purchase;
using QueryInventoryFinishedEvent = OnePF.Inventory;

using comms;


public static class WolfIAP
{
	/// <summary>
	/// Chooses which bundle argument StartPurchaseTask reads and which StartPurchaseCommand.Request
	/// overload it calls.
	/// </summary>
	public enum ePurchaseSourceType {LiveOpsBundle, InAppPurchaseBundle}

	/// <summary>
	/// Set before OpenIAB.init, so the library is started and the handlers are subscribed only
	/// once; later Initialise calls only re-query inventory.
	/// </summary>
	private static bool alreadyInitialised = false;
	/// <summary>
	/// Set by the billing events and checked both by Initialise, before re-querying, and by
	/// StartPurchaseTask, before a purchase.
	/// </summary>
	private static bool billingSupported = false;
	/// <summary>
	/// At most one lock is held, because ShowTransition releases any earlier lock before taking a
	/// new one.
	/// </summary>
	private static Transition.Lock transitionLock;
	/// <summary>
	/// Holds the last billing or inventory failure text, which ShowNotReadyError uses to choose its
	/// log entry.
	/// </summary>
	private static string initErrorMessage;
	/// <summary>
	/// Starts at DateTime.MinValue, so the first purchase always passes the two-second throttle in
	/// StartPurchaseTask.
	/// </summary>
	private static DateTime lastStartPurchaseTime;

	/// <summary>
	/// Keyed by config SKU id, the same id passed to queryInventory; an id with no entry makes
	/// GetPriceStr fall back to the nominal USD price and leaves the local price fields out of
	/// analytics.
	/// </summary>
	public static Dictionary<string, SkuDetails> Prices = new Dictionary<string, SkuDetails>();

	/// <summary>
	/// Set to the SKU just before the server request; OnPurchaseSucceededEvent only checks it for
	/// null.
	/// </summary>
	private static object purchaseInProgress = null;
	
	/// <summary>
	/// Raised by OnConsume with the consumed SKU id.
	/// </summary>
	public static event Action<string> PurchaseConsumed;

	public static void Initialise()
	{
		// Returns before any setup when no configured SKU resolves to a Google Play SKU (All is
		// also true for an empty list), so billingSupported stays false and purchases show the
		// not-ready error.
		if (Config.Shared.inAppPurchaseSkus.All(sku => string.IsNullOrEmpty(ConfigUtils.Resolve(sku.googlePlaySku))))
		{
			return;
		}

		Logger.InfoCh("iap", "Initialize", alreadyInitialised);

		if (!alreadyInitialised)
		{
			OpenIAB.enableDebugLogging(DeviceSettings.DebugIap);

			alreadyInitialised = true;
			
			// OpenIAB callbacks arrive through the OpenIABEventManager events, so its object has
			// to exist before the handlers below are subscribed.
			AppUtils.GetOrCreateStaticGameObject<OpenIABEventManager>("OpenIABEventManager");

			foreach (var skuConfig in Config.Shared.inAppPurchaseSkus)
			{
				var sku = ConfigUtils.Resolve(skuConfig.googlePlaySku);

				if (!string.IsNullOrEmpty(sku))
				{
					Logger.InfoCh("iap", "Map SKU", sku);
					// After mapping, the rest of the class uses config ids for queryInventory,
					// canPurchaseProduct and purchaseProduct, while the store sees the Google Play
					// SKU.
					OpenIAB.mapSku(skuConfig.id, OpenIAB_Android.STORE_GOOGLE, sku);
				}
			}

			// Subscribed only inside the one-time block; subscribing twice would run each handler
			// twice, so a purchase would be consumed twice.
			OpenIABEventManager.billingSupportedEvent += OnBillingSupportedEvent;
			OpenIABEventManager.billingNotSupportedEvent += OnBillingNotSupportedEvent;
			OpenIABEventManager.queryInventorySucceededEvent += OnQueryInventorySucceededEvent;
			OpenIABEventManager.queryInventoryFailedEvent += OnQueryInventoryFailedEvent;
			OpenIABEventManager.purchaseSucceededEvent += OnPurchaseSucceededEvent;
			OpenIABEventManager.purchaseFailedEvent += OnPurchaseFailedEvent;
			OpenIABEventManager.consumePurchaseSucceededEvent += OnConsumeSucceededEvent;
			OpenIABEventManager.consumePurchaseFailedEvent += OnConsumeFailedEvent;
			OpenIABEventManager.restoreFailedEvent += OnRestoreFailedEvent;
			OpenIABEventManager.transactionRestoredEvent += OnTransactionRestoredEvent;
			OpenIABEventManager.restoreSucceededEvent += OnRestoreSucceededEvent;

			var options = new Options
			{
				storeKeys = new Dictionary<string, string>
				{
					{OpenIAB_Android.STORE_GOOGLE, "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER"}
				}
			};

			// The outcome arrives later as billingSupportedEvent or billingNotSupportedEvent, not
			// as a return value.
			OpenIAB.init(options);
		}
		else if (billingSupported)
		{
			// A repeat call refreshes Prices and hands any purchases the store still reports to
			// Consume again.
			QueryInventory();
		}
	}

	public static StoreType GetStoreType()
	{
		return StoreType.GOOGLE_PLAY;
	}

	private static void OnBillingSupportedEvent()
	{
		billingSupported = true;
		// Inventory is queried only after billing is confirmed, because Prices and leftover
		// purchases come from that query.
		QueryInventory();
	}

	private static void QueryInventory()
	{
		// Uses the same empty-SKU filter as the mapping in Initialise, so only ids that were
		// mapped are queried.
		var skus =
				Config.Shared.inAppPurchaseSkus.
						Where(skuConfig =>
						{
							var sku = ConfigUtils.Resolve(skuConfig.googlePlaySku);
							return !string.IsNullOrEmpty(sku);
						}).
						Select(skuConfig => skuConfig.id).
						ToArray();

		Logger.InfoCh("iap", "Querying inventory of IAPs: ", String.Join(", ", skus));
		OpenIAB.queryInventory(skus);
	}

	private static void OnBillingNotSupportedEvent(string errorMessage)
	{
		billingSupported = false;
		initErrorMessage = "OnBillingNotSupportedEvent: " + errorMessage;
		Logger.WarnCh("iap", "Got OnBillingNotSupportedEvent ", errorMessage);
	}

	private static void OnQueryInventorySucceededEvent(QueryInventoryFinishedEvent inventory)
	{
		Logger.InfoCh("iap", "Got OnQueryInventorySucceededEvent ", inventory);
		// Every purchase the inventory still reports goes to Consume, so purchases left over from
		// an earlier run are also sent to the server.
		var allPurchases = inventory.GetAllPurchases();
		if (allPurchases != null)
		{
			foreach (var p in allPurchases)
			{
				Consume(p);
			}
		}

		// Entries are overwritten per id on each query; an id without details keeps whatever entry
		// an earlier query left.
		foreach (var x in Config.Shared.inAppPurchaseSkus)
		{
			var b = inventory.HasDetails(x.id);
			Logger.InfoCh("iap", "SKU " + x.id + " " + b);
			if (b)
			{
				var details = inventory.GetSkuDetails(x.id);
				Logger.InfoCh("iap", "SKU ", x.id, " price=", details.Price, "from", details);
				Prices[x.id] = inventory.GetSkuDetails(x.id);
			}
		}
	}

	private static void OnQueryInventoryFailedEvent(string errorMessage)
	{
		Logger.WarnCh("iap", "Got OnQueryInventoryFailedEvent ", errorMessage);
		initErrorMessage = "OnQueryInventoryFailedEvent: " + errorMessage;
	}
	
	/// <summary>
	/// Attached to OpenIAB.purchaseProduct as the developer payload.
	/// </summary>
	public static string GetDeveloperPayload()
	{
		return Session.Instance.Profile.Clide;
	}

	/// <summary>
	/// Bypass SKUs show the free label; otherwise the store's localised price is used when Prices
	/// has one, else the nominal cents are formatted as dollars with N2, e.g. 499 becomes "$4.99"
	/// and 123456 becomes "$1,234.56" in an en-US culture.
	/// </summary>
	public static string GetPriceStr(this InAppPurchaseSku sku)
	{
		if(sku.bypassPurchase)
			return Lang.Tran("bundle-free-cost");

		string priceStr = null;
		SkuDetails detail;
		if (Prices.TryGetValue(sku.id, out detail))
			priceStr = detail.Price;
			
		if (string.IsNullOrEmpty (priceStr))
			priceStr = ""+"$" + ((float)sku.nominalUsdCentsValue / 100f).ToString("N2");
		
		return priceStr;
	}

	/// <summary>
	/// Yields WaitForSeconds and null, so it has to run as a Unity coroutine; both bundle arguments
	/// are passed, but only the one matching purchaseSourceType is read.
	/// </summary>
	public static IEnumerator StartPurchaseTask(ePurchaseSourceType purchaseSourceType, PurchaseContext context, LiveTimeLimitedBundle liveOpsBundle, InAppPurchaseBundle inAppPurchaseBundle, UserTimeline timeline = null, string trafficSource = null)
	{
		InAppPurchaseSku sku = null;
		Dictionary<string, string> parameters = null;

		InAppPurchaseBundle iapBundle = null;
		
		if (purchaseSourceType == ePurchaseSourceType.InAppPurchaseBundle)
		{
            if(inAppPurchaseBundle == null)
            {
                Logger.InfoCh("iap", "Can't purchase InAppPurchaseBundle as inAppPurchaseBundle is null");
                yield break;    
            }

			iapBundle = inAppPurchaseBundle;
			sku = iapBundle.sku;

			Logger.InfoCh("iap", "Starting purchase", iapBundle.id, iapBundle.sku_id, timeline != null ? timeline.Template.id : "No timeline");

			parameters = new Dictionary<string, string>
			{
				{ "iap_bundle", iapBundle.id },
				{ "iap_sku", sku != null ? sku.id : null }
			};

			if (timeline != null)
			{
				parameters["iap_timeline"] = timeline.Template.id;

				if (timeline.NextEvent != null)
				{
					// Seconds from server time to the timeline's next event; the value is negative
					// when that event has already passed.
					parameters["pv_contest_phase_time_remaining"] = (timeline.NextEvent.Value - Wolf.BasicServerTime.Instance.GetCurrentTime()).TotalSeconds.ToString();
				}
			}
		}
		else if (purchaseSourceType == ePurchaseSourceType.LiveOpsBundle)
		{
            if(liveOpsBundle == null)
            {
                Logger.InfoCh("iap", "Can't purchase as LiveOpsBundle is null");
                yield break;       
            }

			iapBundle = null;

			// The bundle holds only a SKU id, so the SKU comes from config and is null when the id
			// is unknown; the null check below then stops the purchase.
			sku = Config.Shared.GetInAppPurchaseSkuById(liveOpsBundle.sku);

			Logger.InfoCh("iap", "Starting LiveOpsBundle purchase", liveOpsBundle.id, liveOpsBundle.sku);

			// Bundle start and end are Unix timestamps; the remaining seconds are measured against
			// server time, not device time.
			var timeRemainingSeconds = (DateUtils.UnixTimeStampToDateTime(liveOpsBundle.endTime) - Wolf.BasicServerTime.Instance.GetCurrentTime()).TotalSeconds.ToString();
			var bundleStartTime = DateUtils.UnixTimeStampToDateTime(liveOpsBundle.startTime);
			var bundleEndTime = DateUtils.UnixTimeStampToDateTime(liveOpsBundle.endTime);

			parameters = new Dictionary<string, string>
			{
				{ "iap_time_limited_bundle", liveOpsBundle.id },
				{ "pv_contest_start_ts", bundleStartTime.ToString() },
				{ "pv_contest_end_ts", bundleEndTime.ToString() },
				{ "pv_contest_phase_time_remaining", timeRemainingSeconds },
				{ "iap_sku", sku != null ? sku.id : null }
			};
		}

		if (sku == null)
		{
			Logger.InfoCh("iap", "SKU is null");
			yield break;
		}

		// Bypass SKUs are never sent to the store, so they skip the store product check.
		if (!sku.bypassPurchase)
		{	
			if(!OpenIAB.canPurchaseProduct(sku.id))
			{
				Logger.InfoCh("iap","want to purchase" + sku.id + " but dont have product");
				ShowNotReadyError();
				yield break;
			}
		}

		var now = DateTime.Now;
		// Drops a call that comes within two seconds of the last accepted one without any message,
		// e.g. taps at 10.0s and 11.5s start only one purchase; the time is stored only after the
		// SKU checks pass, and before the billing check.
		var elapsedSeconds = (now - lastStartPurchaseTime).TotalSeconds;
		if (elapsedSeconds < 2)
		{
			yield break;
		}
		lastStartPurchaseTime = now;

		if (!billingSupported)
		{
			ShowNotReadyError();
			yield break;
		}

		// Parameters is not null here, because sku is only set in branches that also build
		// parameters, and a null sku has already returned.
		if(!string.IsNullOrEmpty(trafficSource))
			parameters["ig_traffic_source"] = trafficSource;

		if(sku!=null)
			parameters["iap_usd_cents"] = sku.nominalUsdCentsValue.ToString();

		SkuDetails skuDetails;
		// Local price fields are added only when the inventory query returned details for this
		// SKU.
		if (Prices.TryGetValue(sku.id, out skuDetails))
		{
			parameters["iap_local_paid"] = skuDetails.PriceValue;
			parameters["iap_local_currency"] = skuDetails.CurrencyCode;
			if (!string.IsNullOrEmpty(skuDetails.StoreCountry)) {
				parameters["dvce_store_locale"] = skuDetails.StoreCountry;	
			}				
		}

		purchaseInProgress = sku;

		var startPurchaseComplete = false;
		var startPurchaseOK = false;

		// Both callbacks only set flags that the loop below polls; a response without
		// startPurchase counts as a refusal.
		Action<WolfServiceResp> onStartPurchaseComplete = resp =>
		{
			startPurchaseOK = false;

			if (resp.startPurchase != null)
			{
				startPurchaseOK = resp.startPurchase.status == RespStartPurchase.StartPurchaseStatus.Ok;
				Logger.InfoCh("iap", "StartPurchaseCommand returned " + resp.startPurchase.status);
			}

			startPurchaseComplete = true;
		};

		Action onStartPurchaseFail = () =>
			{
				startPurchaseOK = false;
				startPurchaseComplete = true;
			};

		switch (purchaseSourceType)
		{
			case ePurchaseSourceType.InAppPurchaseBundle:
				StartPurchaseCommand.Request(iapBundle, context, onStartPurchaseComplete,
						onStartPurchaseFail);
				break;
			case ePurchaseSourceType.LiveOpsBundle:
				StartPurchaseCommand.Request(liveOpsBundle, context, onStartPurchaseComplete,
						onStartPurchaseFail);
				break;
		}

		// The buy event is tracked before the server answers, so it also counts attempts the
		// server later refuses.
		Analytics.TrackEvent("iap.buy", parameters);
		ShowTransition();
		// Asks the network layer to send the queued StartPurchaseCommand as soon as it can.
		Session.Instance.Network.FlushASAP();

		// Wait at least 0.25s because I don't trust the HTTP call to have done anything ever.
		yield return new WaitForSeconds(0.25f);

		// Polls once per frame until one of the two callbacks sets startPurchaseComplete.
		while (!startPurchaseComplete)
		{
			// Wait until it's comp
			yield return null;
		}

		// A refusal ends the purchase here and hides the transition shown above.
		if (!startPurchaseOK)
		{
			Logger.InfoCh("iap", "Not continuing with purchase as StartPurchaseCommand wasn't happy");
			HideTransition();
			yield break;
		}

		// ShowTransition releases the current lock before taking a new one, so only one lock is
		// held; the callback hides it once the special consume finishes.
		if (sku.bypassPurchase)
		{
			ShowTransition();
			SpecialConsumePurchaseCommand.CreateAndExecute(iapBundle, 
			                                               liveOpsBundle, 
			                                               () => 
			                                               {
                                                                HideTransition();
				                                                AfterPurchaseTasks();
			                                               });
		}
		else
		{		
	        // The store result comes back through OnPurchaseSucceededEvent or
	        // OnPurchaseFailedEvent, which hide the transition that is still shown at this point.
	        OpenIAB.purchaseProduct(sku.id, GetDeveloperPayload());
			AfterPurchaseTasks();
		}
	}

	static void AfterPurchaseTasks()
	{
		
	}
 
	private static void ShowNotReadyError()
	{
		if(string.IsNullOrEmpty(initErrorMessage))
		{
			LogstashLogger.Instance.Log("Billing not ready. err: " + initErrorMessage, new Dictionary<string, string>{{"errorCode", ((int)ErrorCode.ERROR_IAP_BILLING_INIT_FAILED).ToString()}});
		}
		else
		{
			LogstashLogger.Instance.Log("Billing not ready. err: " + initErrorMessage, new Dictionary<string, string>{{"errorCode", ((int)ErrorCode.ERROR_IAP_BILLING_INIT_FAILED_WITH_MESSAGE).ToString()}});
		}

		BasicDialog.Show(Lang.Tran("iap-not-supported", "Sorry, in app purchases are not supported"), null);
	}

	private static void OnPurchaseSucceededEvent(Purchase purchase)
	{
		HideTransition();

		// Only logs a warning; the purchase is still consumed below.
		if (purchaseInProgress == null)
		{
			// Should be unlikely.. really
			Logger.WarnCh("iap", (int)ErrorCode.ERROR_IAP_PURCHASE_NOT_ALREADY_IN_PROGRESS, "Got OnPurchaseSucceededEvent without purchase in progress!");
		}

		Consume(purchase);
	}

	private static void OnPurchaseFailedEvent(int errorCode, string errorMessage)
	{
		HideTransition();

		// A cancel shows no dialog and logs only at info level.
		if (!OpenIABEventManager.IsPurchaseErrorCodeCancel(errorCode))
		{
			BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
			{
				Title = Lang.Tran("iap-failed-title", "Sorry!"),
				Headline = Lang.Tran("iap-failed"),
				Body = Lang.Tran("iap-failed-body", "error", errorMessage, "Don't worry, you have not been charged!")
			});
			// Positive error codes are logged as errors; zero or negative codes go only to
			// Logstash.
			if (errorCode > 0)
			{
				Logger.ErrorCh("iap", (int)ErrorCode.ERROR_IAP_PURCHASE_FAILED, "Got OnPurchaseFailedEvent ", errorCode, errorMessage);
			}
			else
			{
				LogstashLogger.Instance.Log("Got OnPurchaseFailedEvent " + errorCode + " " + errorMessage, new Dictionary<string, string>{{"errorCode", "62"}});
			}
		}
		else
		{
			Logger.InfoCh("iap", "Got OnPurchaseFailedEven for a cancel");
		}
	}

	/// <summary>
	/// The local price fields stay empty strings when purchase is null or Prices has no entry for
	/// its SKU.
	/// </summary>
	static void Consume(Purchase purchase)
	{
		Logger.InfoCh("iap", "Consume ", JsonWriter.Serialize(purchase));

		var currencyCode = string.Empty;
		var storeLocale = string.Empty;
		var localPrice = string.Empty;

		SkuDetails skuDetails;
		if (purchase != null && Prices.TryGetValue(purchase.Sku, out skuDetails))
		{
			localPrice = skuDetails.PriceValue;
			currencyCode = skuDetails.CurrencyCode;
			if (!string.IsNullOrEmpty(skuDetails.StoreCountry)) {
				storeLocale = skuDetails.StoreCountry;	
			}
		}
			
		// With no profile loaded, the command is queued on the canvas queue and runs later with
		// the values captured here.
		if (Session.HasProfile)
		{
			ConsumePurchaseCommand.CreateAndExecute(purchase, currencyCode, storeLocale, localPrice);
		}
		else
		{
			Session.Instance.Queues.QueueCanvas(() => 
			                                    {
				ConsumePurchaseCommand.CreateAndExecute(purchase, currencyCode, storeLocale, localPrice);
			}, 0);
		}
	}

	/// <summary>
	/// With no subscribers this does nothing.
	/// </summary>
	public static void OnConsume(string skuId)
	{
		if(PurchaseConsumed != null)
		{
			PurchaseConsumed(skuId);
		}
	}

	/// <summary>
	/// Only ACCEPTED results change stats or send analytics; any other result is ignored here.
	/// </summary>
	static void consumePurchase(ConsumePurchaseResult consumePurchase)
	{
		if (consumePurchase.result == PurchaseResult.ACCEPTED)
		{
			var profile = Session.Instance.Profile;
			var parameters = new Dictionary<string, string>
			{
				{ "iap_sku", consumePurchase.sku }
			};

			var sku = Config.Shared.GetInAppPurchaseSkuById(consumePurchase.sku);
			var usdCents = 0;
			if (sku != null)
			{
				parameters["iap_usd_cents"] = sku.nominalUsdCentsValue.ToString();
				SkuDetails skuDetails;
				if (Prices.TryGetValue(sku.id, out skuDetails))
				{
					parameters["iap_local_paid"] = skuDetails.PriceValue;
					parameters["iap_local_currency"] = skuDetails.CurrencyCode;
					if (!string.IsNullOrEmpty(skuDetails.StoreCountry)) {
						parameters["dvce_store_locale"] = skuDetails.StoreCountry;	
					}		
				}
				// UsdCents stays 0 when the SKU is not in config, so revenue is then reported as 0
				// and no spend stats change.
				usdCents = sku.nominalUsdCentsValue;

				// Total spend adds up across purchases, while best-iap-spend keeps the largest
				// single purchase, e.g. a best of 499 and a new purchase of 999 give 999.
				profile.Stats.AddStat("iap-spend", usdCents);
				int bestIapSpend = profile.Stats.GetStat("best-iap-spend");
				if(usdCents > bestIapSpend)
					profile.Stats.SetStat("best-iap-spend", usdCents);
				// Uses the SKU id from the consume result, not a bundle id.
				profile.Timelines.BumpAlongBecauseOfPurchase(consumePurchase.sku);

			}
			if (!string.IsNullOrEmpty(consumePurchase.bundleId))
			{
				parameters["iap_bundle"] = consumePurchase.bundleId;
			}
			if (!string.IsNullOrEmpty(consumePurchase.timeLimitedBundleId))
			{
				parameters["iap_time_limited_bundle"] = consumePurchase.timeLimitedBundleId;
				var liveBundle = Config.LiveConfig.GetLiveTimeLimitedBundleById (consumePurchase.timeLimitedBundleId);
				if (liveBundle != null)
				{
					// Uses the live bundle as it is now, not as it was at purchase time; nothing
					// is added when the bundle is no longer in live config.
					var timeRemainingSeconds = (DateUtils.UnixTimeStampToDateTime (liveBundle.endTime) - Wolf.BasicServerTime.Instance.GetCurrentTime ()).TotalSeconds.ToString ();
					var bundleStartTime = DateUtils.UnixTimeStampToDateTime (liveBundle.startTime);
					var bundleEndTime = DateUtils.UnixTimeStampToDateTime (liveBundle.endTime);

					parameters ["pv_contest_start_ts"] = bundleStartTime.ToString ();
					parameters ["pv_contest_end_ts"] = bundleEndTime.ToString ();
					parameters ["pv_contest_phase_time_remaining"] = timeRemainingSeconds;
				}
			}
			Analytics.TrackEvent("iap.consume", parameters);
			
			
			// Adjust gets the revenue in cents and Facebook gets it in dollars, e.g. 499 cents
			// becomes 4.99f.
			Analytics.AdjustTrackRevenue(usdCents, "sale");
			Analytics.TrackFBPurchase (usdCents * 0.01f, parameters);
			
			profile.Stats.AddStat("iap-count", 1);
			int sales = profile.Stats.GetStat("iap-count");
			
			// Sends the running purchase count, read back after the increment above, e.g. the
			// third purchase sends "3".
			Analytics.AdjustTrackEvent("salecount", new Dictionary<string, string>{{"count",sales.ToString()}});
			
			// firstpayment
			if(profile.Stats.GetStat("iap-spend") == usdCents)
			{
				// Counts as a first payment when total spend equals this purchase, i.e. spend was
				// 0 before; e.g. a first 499 purchase leaves spend at 499, which equals 499.
				Analytics.AdjustTrackEvent("firstpayment");
				Analytics.TrackFBEvent ("firstpayment", parameters);
			}
			
			LogstashLogger.Instance.Log("Purchase Complete. SkuId " + consumePurchase.sku, new Dictionary<string, string>{{"errorCode", ((int)ErrorCode.LOG_PURCHASE_COMPLETE).ToString()}});
		}
	}

	/// <summary>
	/// Every consumed purchase is processed first; only then does a rejection or showError bring up
	/// the dialog, whose button restarts the app.
	/// </summary>
	public static void OnConsumeFinished(RespConsumePurchase resp)
	{
		foreach(var c in resp.consumedPurchases)
		{
			consumePurchase(c);
		}

		// Rejected - don't give the purchase, as it was not legit
		if (resp.result == PurchaseResult.REJECTED || resp.showError)
		{
			var dialogData = new BasicDialog.DialogData("title-headline-2");
			dialogData.Title = Lang.Tran("iap-purchase-validation-failed-title", "Your Purchase");
			dialogData.Headline = Lang.Tran("iap-purchase-validation-failed-headline", "Sorry!");
			dialogData.Body = Lang.Tran("iap-purchase-validation-failed", "Purchase validation failed");
			dialogData.Buttons = new Dictionary<string, Action>
								{
									{Lang.Tran("button-continue", "Continue"), () => App.Instance.Restart()}
								};
			BasicDialog.Show(dialogData);

			if (resp.retry)
			{
				// Request a refresh of all purchase data, and send to QCE
				OpenIAB.RefreshReceipt();
			}

			LogstashLogger.Instance.Log("Purchase Validation Failed, result=" + resp.result + " retry=" + resp.retry + " showError=" + resp.showError, new Dictionary<string, string>{{"errorCode", ((int)ErrorCode.ERROR_IAP_VALIDATION_FAILED).ToString()}});
		}
	}

	private static void OnConsumeSucceededEvent(Purchase purchase)
	{
		Logger.InfoCh("iap", "Got OnConsumeSucceededEvent ", JsonWriter.Serialize(purchase));
		LogstashLogger.Instance.Log("Consume Complete", new Dictionary<string, string>{{"errorCode", ((int)ErrorCode.LOG_PURCHASE_CONSUME_COMPLETE).ToString()}});
	}

	private static void OnConsumeFailedEvent(string errorMessage)
	{
		Logger.ErrorCh("iap", (int)ErrorCode.ERROR_IAP_CONSUME_FAILED, "Got OnConsumeFailedEvent ", errorMessage);
	}

	private static void OnRestoreFailedEvent(string errorMessage)
	{
		Logger.ErrorCh("iap", (int)ErrorCode.ERROR_IAP_RESTORE_FAILED, "Got OnRestoreFailedEvent ", errorMessage);
	}

	private static void OnRestoreSucceededEvent()
	{
	}

	private static void OnTransactionRestoredEvent(string payload)
	{
	}

	/// <summary>
	/// Releases any existing lock first, so repeated calls never stack locks.
	/// </summary>
	private static void ShowTransition()
	{
		HideTransition();

		transitionLock = Transition.Show(TransitionType.QuickLoad);
	}

	/// <summary>
	/// Does nothing when no lock is held, so the failure handlers can call it even when no
	/// transition is showing.
	/// </summary>
	private static void HideTransition()
	{
		if (transitionLock != null)
		{
			transitionLock.Release();
			transitionLock = null;
		}
	}
}
