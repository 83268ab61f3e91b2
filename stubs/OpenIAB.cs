// Stand-in for the OpenIAB in-app billing plug-in (namespace OnePF, and OpenIABEventManager):
// a billing service is not rebuilt. It answers unpaid: a purchase fails and nothing is owned,
// unless a test's own call sets OpenIAB.pays. Each call raises the event the real one would.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each public call reports and raises its event at once, within the call.
/// </summary>
public static class OpenIABEventManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<OnePF.Inventory> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<OnePF.Purchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<OnePF.Purchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void Raise<T>(Action<T> e, T value) { if (e != null) e(value); }
	internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void QuerySucceeded(OnePF.Inventory i) { Raise(queryInventorySucceededEvent, i); }
	internal static void PurchaseSucceeded(OnePF.Purchase p) { Raise(purchaseSucceededEvent, p); }
	internal static void PurchaseFailed(string error) { Raise(purchaseFailedEvent, error); }
	internal static void ConsumeSucceeded(OnePF.Purchase p) { Raise(consumePurchaseSucceededEvent, p); }
	internal static void ConsumeFailed(string error) { Raise(consumePurchaseFailedEvent, error); }
}

namespace OnePF
{
	public enum OptionsVerifyMode { VERIFY_ONLY_KNOWN }

	public class Options
	{
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}

	public class Purchase
	{
		public string Sku;
		public override string ToString() { return "purchase " + Sku; }
	}

	public class Inventory
	{
		internal Dictionary<string, Purchase> owned;
		public Purchase GetPurchase(string sku)
		{
			Purchase p;
			return owned.TryGetValue(sku, out p) ? p : null;
		}
		public override string ToString() { return "inventory of " + owned.Count; }
	}

	public static class OpenIAB
	{
		// Set only by a test's own call: then a purchase is paid and owned until consumed.
		public static bool pays;
		static Dictionary<string, Purchase> owned = new Dictionary<string, Purchase>();

		/// <summary>
		/// The options are ignored and billing is always supported; the real plug-in sets billing
		/// up with the stores and keys given in them.
		/// </summary>
		public static void init(Options options)
		{
			Engine.Report("billing", "billing supported");
			OpenIABEventManager.BillingSupported();
		}

		public static void queryInventory()
		{
			Engine.Report("billing", "owned: " + string.Join(", ", owned.Keys));
			OpenIABEventManager.QuerySucceeded(new Inventory { owned = new Dictionary<string, Purchase>(owned) });
		}

		/// <summary>
		/// The payload is ignored here; the real plug-in keeps it with the purchase.
		/// </summary>
		public static void purchaseProduct(string sku, string payload)
		{
			if (!pays)
			{
				Engine.Report("billing", "purchase " + sku + " failed: not paid");
				OpenIABEventManager.PurchaseFailed("not paid");
				return;
			}
			Purchase p = new Purchase { Sku = sku };
			owned[sku] = p;
			Engine.Report("billing", "purchase " + sku + " paid");
			OpenIABEventManager.PurchaseSucceeded(p);
		}

		public static void consumeProduct(Purchase purchase)
		{
			if (owned.Remove(purchase.Sku))
			{
				Engine.Report("billing", "consumed " + purchase.Sku);
				OpenIABEventManager.ConsumeSucceeded(purchase);
			}
			else
			{
				Engine.Report("billing", "consume " + purchase.Sku + " failed: not owned");
				OpenIABEventManager.ConsumeFailed("not owned");
			}
		}
	}
}
