/*
 * Sets up in-app billing and turns store events into game rewards. Start initialises OpenIAB with
 * the store key. Once billing is reported as supported, the inventory is queried and any
 * still-owned item among the known SKUs is consumed. Handlers are attached in OnEnable and
 * detached in OnDisable, so events are handled only while the component is enabled. A successful
 * purchase adds coins or turns off ads in MotoState, saves the change through LoadInfo.SaveInfo,
 * and consumes the purchase so the SKU can be bought again.
 */
using UnityEngine;

public class OpenIABTest : MonoBehaviour
{
	public const string COINPACK_1 = "purchase1";
	public const string COINPACK_2 = "purchase2";
	public const string COINPACK_3 = "purchase3";
	public const string PACK_REMOVE_ADS = "removeads";
	
	private const string STORE_CUSTOM = "store";
	private const string SKU = "sku";


	void OnEnable() {
		// Listen for all events relevant to in-app billing.
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	void OnDisable() {
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	void Start()
	{
		OnePF.Options o = new OnePF.Options();
		o.verifyMode = OnePF.OptionsVerifyMode.VERIFY_ONLY_KNOWN;
		o.storeKeys.Add (OnePF.OpenIAB_Android.STORE_GOOGLE, "YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		OnePF.OpenIAB.init(o);
	}

	void billingSupportedEvent()
	{
		OnePF.OpenIAB.queryInventory();
		Debug.Log ("billingSupportedEvent");
	}
	
	void billingNotSupportedEvent(string error)
	{
		Debug.Log ("billingNotSupportedEvent: " + error);
	}
	
	/// <summary>
	/// Owned items found here are consumed without granting anything, so purchaseSucceededEvent is
	/// the only place that rewards.
	/// </summary>
	void queryInventorySucceededEvent(OnePF.Inventory inventory)
	{
		OnePF.Purchase premiumCar = inventory.GetPurchase(COINPACK_1);
		if (premiumCar != null) {
			OnePF.OpenIAB.consumeProduct(premiumCar);
		}
		
		OnePF.Purchase gasPurchase = inventory.GetPurchase(COINPACK_2);
		if (gasPurchase != null) {
			OnePF.OpenIAB.consumeProduct(gasPurchase);
		}
		
		OnePF.Purchase gasPurchase1 = inventory.GetPurchase(COINPACK_3);
		if (gasPurchase1 != null) {
			OnePF.OpenIAB.consumeProduct(gasPurchase1);
		}
		
		OnePF.Purchase gasPurchase2 = inventory.GetPurchase(PACK_REMOVE_ADS);
		if (gasPurchase2 != null) {
			OnePF.OpenIAB.consumeProduct(gasPurchase2);
		}
		
		OnePF.Purchase gasPurchase3 = inventory.GetPurchase("android.test.purchased");
		if (gasPurchase3 != null) {
			OnePF.OpenIAB.consumeProduct(gasPurchase3);

		}
		Debug.Log ("queryInventorySucceededEvent: " + inventory);
	}
	
	void queryInventoryFailedEvent(string error)
	{
		Debug.Log("queryInventoryFailedEvent: " + error);
	}
	
	/// <summary>
	/// Rewards by SKU: purchase1 adds 20 to MotoState.dola, purchase2 adds 50 and purchase3 adds
	/// 70, each saved with SaveInfo(6). An unknown SKU goes to default and is neither rewarded nor
	/// consumed.
	/// </summary>
	void purchaseSucceededEvent(OnePF.Purchase purchase)
	{
		Debug.Log ("purchaseSucceededEvent: " + purchase);
		switch (purchase.Sku) {
		case COINPACK_1:
			MotoState.dola+=20;
			LoadInfo.SaveInfo(6);
			OnePF.OpenIAB.consumeProduct (purchase); 
			break;
		case COINPACK_2:
			MotoState.dola+=50;
			LoadInfo.SaveInfo(6);
			OnePF.OpenIAB.consumeProduct (purchase); 
			break;
		case COINPACK_3:
			MotoState.dola+=70;
			LoadInfo.SaveInfo(6);
			OnePF.OpenIAB.consumeProduct (purchase);
			break;
		case PACK_REMOVE_ADS:
			// Remove-ads is saved with SaveInfo(7) and flushed to disk with PlayerPrefs.Save, then
			// consumed like the coin packs.
			MotoState.check_ads=false;
			LoadInfo.SaveInfo(7);
			PlayerPrefs.Save();

			OnePF.OpenIAB.consumeProduct (purchase); 
			break;
		case "android.test.purchased":
			// The test SKU credits 10000 to a separate static counter instead of dola, and nothing
			// is saved here.
			FacebookGUI.coin += 10000; 

			OnePF.OpenIAB.consumeProduct (purchase); 
			break;
		default:
			break;
		}
	}
	
	void purchaseFailedEvent(string error)
	{
		Debug.Log ("purchaseFailedEvent: " + error);
	}

	/// <summary>
	/// Logging only; the reward was already applied before consumeProduct was called.
	/// </summary>
	void consumePurchaseSucceededEvent(OnePF.Purchase purchase)
	{
		Debug.Log ("consumePurchaseSucceededEvent: " + purchase);
	}

	void consumePurchaseFailedEvent(string error)
	{
		Debug.Log ("consumePurchaseFailedEvent: " + error);
	}
}
