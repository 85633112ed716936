// Stand-in for the OpenIAB billing plug-in (OnePF), a billing service: it answers unpaid; a purchase fails through purchaseFailedEvent, and only a test's own call to OpenIABEventManager.SendPurchaseSucceeded makes one succeed.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace OnePF
{
	public class Options
	{
		public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
		public const string STORE_AMAZON = "com.amazon.apps";
	}

	public class SkuDetails
	{
		public string ItemType { get; set; }
		public string Sku { get; set; }
		public string Type { get; set; }
		public string Price { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Json { get; set; }
		public string CurrencyCode { get; set; }
		public string PriceValue { get; set; }
		public string StoreCountry { get; set; }

		public override string ToString()
		{
			return string.Format("[SkuDetails: type = {0}, SKU = {1}, title = {2}, price = {3}, description = {4}, priceValue={5}, currency={6}]",
				ItemType, Sku, Title, Price, Description, PriceValue, CurrencyCode);
		}
	}

	public class Purchase
	{
		public string ItemType { get; set; }
		public string OrderId { get; set; }
		public string PackageName { get; set; }
		public string Sku { get; set; }
		public long PurchaseTime { get; set; }
		public int PurchaseState { get; set; }
		public string DeveloperPayload { get; set; }
		public string Token { get; set; }
		public string OriginalJson { get; set; }
		public string Signature { get; set; }
		public string AppstoreName { get; set; }
		public string Receipt { get; set; }

		/// <summary>The purchase as a JSON object of its fields, as sent to the server for checking.</summary>
		public string Serialize()
		{
			var sb = new StringBuilder("{");
			Append(sb, "itemType", ItemType, true);
			Append(sb, "orderId", OrderId, false);
			Append(sb, "packageName", PackageName, false);
			Append(sb, "sku", Sku, false);
			sb.Append(",\"purchaseTime\":").Append(PurchaseTime);
			sb.Append(",\"purchaseState\":").Append(PurchaseState);
			Append(sb, "developerPayload", DeveloperPayload, false);
			Append(sb, "token", Token, false);
			Append(sb, "originalJson", OriginalJson, false);
			Append(sb, "signature", Signature, false);
			Append(sb, "appstoreName", AppstoreName, false);
			Append(sb, "receipt", Receipt, false);
			return sb.Append('}').ToString();
		}

		static void Append(StringBuilder sb, string key, string value, bool first)
		{
			if (!first) sb.Append(',');
			sb.Append('"').Append(key).Append("\":");
			if (value == null)
			{
				sb.Append("null");
				return;
			}
			sb.Append('"');
			foreach (char c in value)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		public override string ToString()
		{
			return "SKU:" + Sku + ";" + OriginalJson;
		}
	}

	/// <summary>What the store holds for the player: owned purchases and the details of known products.</summary>
	public class Inventory
	{
		readonly Dictionary<string, SkuDetails> _skuMap = new Dictionary<string, SkuDetails>();
		readonly Dictionary<string, Purchase> _purchaseMap = new Dictionary<string, Purchase>();

		public SkuDetails GetSkuDetails(string sku)
		{
			SkuDetails d;
			return _skuMap.TryGetValue(sku, out d) ? d : null;
		}

		public Purchase GetPurchase(string sku)
		{
			Purchase p;
			return _purchaseMap.TryGetValue(sku, out p) ? p : null;
		}

		public bool HasPurchase(string sku) { return _purchaseMap.ContainsKey(sku); }
		public bool HasDetails(string sku) { return _skuMap.ContainsKey(sku); }
		public void ErasePurchase(string sku) { _purchaseMap.Remove(sku); }

		public List<Purchase> GetAllPurchases() { return new List<Purchase>(_purchaseMap.Values); }
		public List<SkuDetails> GetAllAvailableSkus() { return new List<SkuDetails>(_skuMap.Values); }

		public void AddSkuDetails(SkuDetails d) { _skuMap[d.Sku] = d; }
		public void AddPurchase(Purchase p) { _purchaseMap[p.Sku] = p; }

		public override string ToString()
		{
			return "{purchaseMap:" + _purchaseMap.Count + ";skuMap:" + _skuMap.Count + "}";
		}
	}

	/// <summary>The store's answers, raised as events.</summary>
	public class OpenIABEventManager : MonoBehaviour
	{
		public static event Action billingSupportedEvent;
		public static event Action<string> billingNotSupportedEvent;
		public static event Action<Inventory> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<Purchase> purchaseSucceededEvent;
		public static event Action<int, string> purchaseFailedEvent;
		public static event Action<Purchase> consumePurchaseSucceededEvent;
		public static event Action<string> consumePurchaseFailedEvent;
		public static event Action<string> transactionRestoredEvent;
		public static event Action<string> restoreFailedEvent;
		public static event Action restoreSucceededEvent;

		/// <summary>Google Play's "user cancelled" answers.</summary>
		public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;
		public const int BILLING_RESPONSE_RESULT_BILLING_UNAVAILABLE = 3;
		public const int IABHELPER_USER_CANCELLED = -1005;

		public static bool IsPurchaseErrorCodeCancel(int errorCode)
		{
			return errorCode == BILLING_RESPONSE_RESULT_USER_CANCELED || errorCode == IABHELPER_USER_CANCELLED;
		}

		internal static void SendBillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
		internal static void SendQueryInventorySucceeded(Inventory inventory) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(inventory); }
		internal static void SendPurchaseFailed(int errorCode, string message) { if (purchaseFailedEvent != null) purchaseFailedEvent(errorCode, message); }
		internal static void SendConsumeSucceeded(Purchase purchase) { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(purchase); }
		internal static void SendConsumeFailed(string message) { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(message); }
		internal static void SendRestoreSucceeded() { if (restoreSucceededEvent != null) restoreSucceededEvent(); }

		/// <summary>A paid purchase, now owned until consumed: the stand-in never sends it by itself; only a test calls this.</summary>
		public static void SendPurchaseSucceeded(Purchase purchase)
		{
			if (purchase != null) OpenIAB.inventory.AddPurchase(purchase);
			if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase);
		}
	}

	/// <summary>The billing calls. Nothing can be paid: the store answers at once, with no products, no owned purchases and failed purchases.</summary>
	public static class OpenIAB
	{
		static readonly Dictionary<string, string> skuMap = new Dictionary<string, string>();
		internal static readonly Inventory inventory = new Inventory();
		static bool debugLogging;

		public static void enableDebugLogging(bool enabled)
		{
			debugLogging = enabled;
		}

		public static void mapSku(string sku, string storeName, string storeSku)
		{
			// storeName is ignored, so one store SKU is kept per SKU; the plug-in keeps a separate
			// mapping for each store.
			skuMap[sku] = storeSku;
		}

		public static void init(Options options)
		{
			Log("init");
			// The options and store keys are ignored, and the success event is raised inside this
			// call rather than later from the store, so handlers must be subscribed before init.
			OpenIABEventManager.SendBillingSupported();
		}

		public static void queryInventory()
		{
			queryInventory(new string[0]);
		}

		/// <summary>No product is known to the store, so the inventory has no details and no purchases.</summary>
		public static void queryInventory(string[] inAppSkus)
		{
			Log("queryInventory " + (inAppSkus != null ? string.Join(",", inAppSkus) : ""));
			// The SKU list is only logged; the one shared inventory is sent, holding what
			// SendPurchaseSucceeded added and consumeProduct has not erased.
			OpenIABEventManager.SendQueryInventorySucceeded(inventory);
		}

		/// <summary>A mapped product can be offered; buying it still fails.</summary>
		public static bool canPurchaseProduct(string sku)
		{
			return sku != null && skuMap.ContainsKey(sku);
		}

		public static void purchaseProduct(string sku, string developerPayload = "")
		{
			Log("purchaseProduct " + sku);
			// The payload is ignored. IsPurchaseErrorCodeCancel returns false for code 3, so this
			// failure does not read as the player cancelling.
			OpenIABEventManager.SendPurchaseFailed(OpenIABEventManager.BILLING_RESPONSE_RESULT_BILLING_UNAVAILABLE, "Billing service unavailable");
		}

		public static void consumeProduct(Purchase purchase)
		{
			// Only a purchase placed in the shared inventory can be consumed, and either answer is
			// raised before this call returns.
			if (purchase == null || !inventory.HasPurchase(purchase.Sku))
			{
				OpenIABEventManager.SendConsumeFailed("Item not owned");
				return;
			}
			inventory.ErasePurchase(purchase.Sku);
			OpenIABEventManager.SendConsumeSucceeded(purchase);
		}

		/// <summary>Nothing was ever bought, so nothing is restored.</summary>
		public static void restoreTransactions()
		{
			OpenIABEventManager.SendRestoreSucceeded();
		}

		/// <summary>There is no store receipt to refresh.</summary>
		public static void RefreshReceipt() { }

		static void Log(string message)
		{
			if (debugLogging) Debug.Log("OpenIAB: " + message);
		}
	}
}
