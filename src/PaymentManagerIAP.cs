using UnityEngine;
using UnityEngine.Purchasing;
using Stores;

public class PaymentManagerIAP {
	// Product identifiers for all products capable of being purchased:
	// "Consumable" = consumable item, "non-consumable" = non-consumable item,
	// "subscription" = subscription item.

	// General product identifiers for the consumable, non-consumable, and subscription products.
	// Use these product identifiers to make purchase requests from IAP.  Product identifier for
	// each subscription level is defined by each platform (GooglePlay/AppStore/AmazonAppStore).

	// **NOTE** You must also create the products in the native language for each platform.
	// For Google Play, open Google Play Developer Portal and create products with the following Product IDs.
	// For Apple App Store, open iTunes Connect and create products with the following Product IDs.
	// 2.5.26 added 150
	public const string Gold5 = "5Gold";
	/// <summary>
	/// These strings must match the product IDs set up on each store; a mismatch makes the purchase
	/// request fail.
	/// </summary>
	public const string Gold25 = "25Gold";
	public const string Gold75 = "75Gold";
	public const string Gold150 = "150Gold";
	
	/// <summary>
	/// Instance field, so each PaymentManagerIAP object tracks its own last product ID.
	/// </summary>
	public string lastTransactionProdudctId = string.Empty;

	/// <summary>
	/// Returns early once initialised, but nothing here sets IsInitialized to true.
	/// </summary>
	public static void init() {
		if (IsInitialized) {
			return;
		}
	}

	private static bool IsInitialized = false;
}
