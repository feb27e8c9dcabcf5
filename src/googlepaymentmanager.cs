/*
 * Sells the game's gold, cash and vehicle products through Unity IAP, checks each receipt with
 * PlayFab and then grants the items. Start chooses the store's product IDs for the platform and
 * then initializes purchasing. BuyConsumable starts a purchase, and Unity IAP calls back into
 * ProcessPurchase. ProcessPurchase sends the receipt to PlayFab. Once PlayFab accepts it, the
 * purchase is confirmed and the PlayFab inventory is fetched, and each item in it goes through
 * UseItem. UseItem adds gold or cash, or adds a vehicle to the garage, and then consumes the item
 * on the server. The static store controller and the loading overlay are shared by all of these
 * steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public class GooglePaymentManager
{
	/// <summary>
	/// Holds the purchase fields from the innermost layer of a Google receipt. JsonUtility fills
	/// these fields by matching their names.
	/// </summary>
	public class JsonData
	{
		public string orderId;
		public string packageName;
		public string productId;
		public long purchaseTime;
		public int purchaseState;
		public string purchaseToken;
	}

	/// <summary>
	/// Holds the middle layer of a Google receipt. The json field is itself a JSON string, so it
	/// has to be parsed a second time to fill JsonData.
	/// </summary>
	public class PayloadData
	{
		public JsonData JsonData;
		public string signature;
		public string json;

		public static PayloadData FromJson (string json)
		{
			PayloadData pd = JsonUtility.FromJson<PayloadData> (json);
			// This must run after the outer parse, because pd.json is only filled by that parse.
			pd.JsonData = JsonUtility.FromJson<JsonData> (pd.json);
			return pd;
		}
	}

	/// <summary>
	/// Holds the outer layer of a Unity IAP receipt. Its Payload field is a JSON string that holds
	/// the next layer down.
	/// </summary>
	public class GooglePurchase
	{
		public PayloadData PayloadData;
		public string Store;
		public string TransactionID;
		public string Payload;

		public static GooglePurchase FromJson (string json)
		{
			GooglePurchase gp = JsonUtility.FromJson<GooglePurchase> (json);
			// This parse goes down one more level, giving three nested JSON parses in all:
			// receipt, then Payload, then json.
			gp.PayloadData = PayloadData.FromJson (gp.Payload);
			return gp;
		}
	}

	/// <summary>
	/// Acts as the Unity IAP listener. Purchases are validated and granted through PlayFab, and the
	/// overlay shown while a purchase runs is removed on every exit path.
	/// </summary>
	public class Purchaser : MonoBehaviour, IStoreListener
	{
		/// <summary>
		/// These are static, so every Purchaser instance shares one store connection. IsInitialized
		/// is true only once both of these are set.
		/// </summary>
		private static IStoreController m_StoreController;          // The Unity Purchasing system.
		private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

		/// <summary>
		/// These are the iOS store IDs. They differ from the Android IDs only in letter case, which
		/// UseItem relies on when it lowercases an ID.
		/// </summary>
		public const string gold500_ios = "500Gold";
		public const string gold300_ios = "300Gold";
		public const string gold10_ios = "10Gold";
		public const string gold150_ios = "150Gold";
		public const string gold75_ios = "75Gold";
		public const string gold25_ios = "25Gold";
		public const string gold5_ios = "5Gold";

		public const string _999_Sullivan_ios = "999_CraigSullivan";
		public const string _999_Farmtruck_ios = "999_Farmtruck";
		public const string _999_Disco3_ios = "999_Disco3";
		public const string _999_Monza_ios = "999_Monza";
		public const string _999_Youngblood_ios = "999_Youngblood";
		public const string _999_Azn_ios = "999_Azn";
		public const string _999_Shocker_ios = "999_Shocker";
		public const string _999_Aftershock_ios = "999_Aftershock";
		public const string _999_Dragzine_ios = "999_Dragzine";
		public const string _999_Doc_ios = "999_Doc";
		public const string _999_Megalodon_ios = "999_Megalodon";
		public const string _999_Boostedgt_ios = "999_Boostedgt";

		public const string cash25k_ios = "25kCash";
		public const string cash100k_ios = "100kCash";
		public const string cash250k_ios = "250kCash";
		public const string cash500k_ios = "500kCash";
		public const string cash1m_ios = "1mCash";

		public const string gold500_and = "500gold";
		public const string gold300_and = "300gold";
		public const string gold10_and = "10gold";
		public const string gold150_and = "150gold";
		public const string gold75_and = "75gold";
		public const string gold25_and = "25gold";
		public const string gold5_and = "5gold";

		public const string _999_Sullivan_and = "999_craigsullivan";
		public const string _999_Farmtruck_and = "999_farmtruck";
		public const string _999_Disco3_and = "999_disco3";
		public const string _999_Monza_and = "999_monza";
		public const string _999_Youngblood_and = "999_youngblood";
		public const string _999_Azn_and = "999_azn";
		public const string _999_Shocker_and = "999_shocker";
		public const string _999_Aftershock_and = "999_aftershock";
		public const string _999_Dragzine_and = "999_dragzine";
		public const string _999_Doc_and = "999_doc";
		public const string _999_Megalodon_and = "999_megalodon";
		public const string _999_Boostedgt_and = "999_boostedgt";

		public const string cash25k_and = "25kcash";
		public const string cash100k_and = "100kcash";
		public const string cash250k_and = "250kcash";
		public const string cash500k_and = "500kcash";
		public const string cash1m_and = "1mcash";

		/// <summary>
		/// These are the active product IDs. Start fills them, and they must be set before
		/// InitializePurchasing, because that method registers them with the store.
		/// </summary>
		public static string gold500;
		public static string gold300;
		public static string gold10;
		public static string gold150;
		public static string gold75;
		public static string gold25;
		public static string gold5;

		public static string _999_Sullivan;
		public static string _999_Farmtruck;
		public static string _999_Disco3;
		public static string _999_Monza;
		public static string _999_Youngblood;
		public static string _999_Azn;
		public static string _999_Shocker;
		public static string _999_Aftershock;
		public static string _999_Dragzine;
		public static string _999_Doc;
		public static string _999_Megalodon;
		public static string _999_Boostedgt;

        public static string cash25k;
        public static string cash100k;
		public static string cash250k;
        public static string cash500k;
        public static string cash1m;

		/// <summary>
		/// The overlay prefab is loaded in Start. The overlay instance is created in BuyConsumable
		/// and destroyed by whichever callback ends the flow.
		/// </summary>
		GameObject LoadingOverlay_Prefab;
		GameObject LoadingOverlay;

		/// <summary>
		/// Matches the fields of a Unity IAP receipt on iOS. The fields start as empty strings, so
		/// a field missing from the receipt reads as "" rather than null.
		/// </summary>
		class IOSReceipt
		{
			public string Store = string.Empty;
			public string TransactionID = string.Empty;
			public string Payload = string.Empty;
		}

		/// <summary>
		/// This method selects the product IDs and then sets up the store. The IDs must be assigned
		/// first, because InitializePurchasing reads them.
		/// </summary>
		void Start ()
		{
			LoadingOverlay_Prefab = Resources.Load ("LoadingOverlay") as GameObject;

			// Any platform other than iPhone or Android falls through to the Android IDs.
			if (Application.platform == RuntimePlatform.IPhonePlayer) {
				gold5 = gold5_ios;
				gold75 = gold75_ios;
				gold25 = gold25_ios;
				gold150 = gold150_ios;
				gold10 = gold10_ios;
				gold300 = gold300_ios;
				gold500 = gold500_ios;
                cash25k = cash25k_ios;
                cash100k = cash100k_ios;
				cash250k = cash250k_ios;
                cash500k = cash500k_ios;
                cash1m = cash1m_ios;
				_999_Sullivan = _999_Sullivan_ios;
				_999_Farmtruck = _999_Farmtruck_ios;
				_999_Disco3 = _999_Disco3_ios;
				_999_Monza = _999_Monza_ios;
				_999_Youngblood = _999_Youngblood_ios;
				_999_Azn = _999_Azn_ios;
				_999_Shocker = _999_Shocker_ios;
				_999_Aftershock = _999_Aftershock_ios;
				_999_Dragzine = _999_Dragzine_ios;
				_999_Doc = _999_Doc_ios;
				_999_Megalodon = _999_Megalodon_ios;
				_999_Boostedgt = _999_Boostedgt_ios;
			} else if (Application.platform == RuntimePlatform.Android) {
				gold500 = gold500_and;
				gold300 = gold300_and;
				gold10 = gold10_and;
				gold150 = gold150_and;
				gold75 = gold75_and;
				gold25 = gold25_and;
				gold5 = gold5_and;
                cash25k = cash25k_and;
                cash100k = cash100k_and;
				cash250k = cash250k_and;
                cash500k = cash500k_and;
                cash1m = cash1m_and;
				_999_Sullivan = _999_Sullivan_and;
				_999_Farmtruck = _999_Farmtruck_and;
				_999_Disco3 = _999_Disco3_and;
				_999_Monza = _999_Monza_and;
				_999_Youngblood = _999_Youngblood_and;
				_999_Azn = _999_Azn_and;
				_999_Shocker = _999_Shocker_and;
				_999_Aftershock = _999_Aftershock_and;
				_999_Dragzine = _999_Dragzine_and;
				_999_Doc = _999_Doc_and;
				_999_Megalodon = _999_Megalodon_and;
				_999_Boostedgt = _999_Boostedgt_and;
			} else { // default to android for editor testing
				gold500 = gold500_and;
				gold300 = gold300_and;
				gold10 = gold10_and;
				gold150 = gold150_and;
				gold75 = gold75_and;
				gold25 = gold25_and;
				gold5 = gold5_and;
                cash25k = cash25k_and;
                cash100k = cash100k_and;
				cash250k = cash250k_and;
                cash500k = cash500k_and;
                cash1m = cash1m_and;
				_999_Sullivan = _999_Sullivan_and;
				_999_Farmtruck = _999_Farmtruck_and;
				_999_Disco3 = _999_Disco3_and;
				_999_Monza = _999_Monza_and;
				_999_Youngblood = _999_Youngblood_and;
				_999_Azn = _999_Azn_and;
				_999_Shocker = _999_Shocker_and;
				_999_Aftershock = _999_Aftershock_and;
				_999_Dragzine = _999_Dragzine_and;
				_999_Doc = _999_Doc_and;
				_999_Megalodon = _999_Megalodon_and;
				_999_Boostedgt = _999_Boostedgt_and;
			}

			// If we haven't set up the Unity Purchasing reference
			if (m_StoreController == null) {
				// Begin to configure our connection to Purchasing
				InitializePurchasing ();
			}
		}

		/// <summary>
		/// This method returns early if the store is already connected. Otherwise it registers
		/// every product as a consumable and starts an asynchronous connection. The result arrives
		/// later through OnInitialized or OnInitializeFailed.
		/// </summary>
		public void InitializePurchasing ()
		{
			// If we have already connected to Unity Purchasing...
			if (IsInitialized ()) {
				// ... we are done here.
				return;
			}

			var builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
			builder.AddProduct (gold150, ProductType.Consumable);
			builder.AddProduct (gold75, ProductType.Consumable);
			builder.AddProduct (gold25, ProductType.Consumable);
			builder.AddProduct (gold5, ProductType.Consumable);
            builder.AddProduct(gold500, ProductType.Consumable);
            builder.AddProduct(gold300, ProductType.Consumable);
            builder.AddProduct(gold10, ProductType.Consumable);

            builder.AddProduct (cash25k, ProductType.Consumable);
            builder.AddProduct (cash100k, ProductType.Consumable);
			builder.AddProduct (cash250k, ProductType.Consumable);
            builder.AddProduct(cash500k, ProductType.Consumable);
            builder.AddProduct(cash1m, ProductType.Consumable);

			builder.AddProduct (_999_Sullivan, ProductType.Consumable);
			builder.AddProduct (_999_Farmtruck, ProductType.Consumable);
			builder.AddProduct (_999_Disco3, ProductType.Consumable);
			builder.AddProduct (_999_Monza, ProductType.Consumable);
			builder.AddProduct (_999_Youngblood, ProductType.Consumable);
			builder.AddProduct (_999_Azn, ProductType.Consumable);
			builder.AddProduct (_999_Shocker, ProductType.Consumable);
			builder.AddProduct (_999_Aftershock, ProductType.Consumable);
			builder.AddProduct (_999_Dragzine, ProductType.Consumable);
			builder.AddProduct (_999_Doc, ProductType.Consumable);
			builder.AddProduct (_999_Megalodon, ProductType.Consumable);
			builder.AddProduct (_999_Boostedgt, ProductType.Consumable);

			// The store fields are still null when this call returns. They are set only when
			// OnInitialized runs.
			UnityPurchasing.Initialize (this, builder);
		}

		/// <summary>
		/// Checks both static fields, so the store counts as ready only after OnInitialized has
		/// stored the controller and the extensions.
		/// </summary>
		public bool IsInitialized ()
		{
			return m_StoreController != null && m_StoreExtensionProvider != null;
		}

		/// <summary>
		/// Shows the overlay and asks the store to buy the product with the given ID. Success
		/// continues asynchronously in ProcessPurchase, and failure in OnPurchaseFailed.
		/// </summary>
		public void BuyConsumable (string str_itemID)
		{
			LoadingOverlay = (GameObject)Instantiate (LoadingOverlay_Prefab);
			BuyProductID (str_itemID);

			if (LoadingOverlay != null) {
				Destroy (LoadingOverlay);
			}
		}

		/// <summary>
		/// Called by Unity IAP once the connection succeeds. After this, IsInitialized returns true
		/// and BuyProductID can start purchases.
		/// </summary>
		public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
		{
			m_StoreController = controller;
			m_StoreExtensionProvider = extensions;
		}

		public void OnInitializeFailed (InitializationFailureReason error)
		{
			if (LoadingOverlay != null) {
				Destroy (LoadingOverlay);
			}

			Debug.LogWarning ("OnInitializeFailed InitializationFailureReason:" + error);
		}

		/// <summary>
		/// Unity IAP calls this when a purchase fails. It removes the overlay and writes the reason
		/// to MainMenu.PopUpText for the menu to show.
		/// </summary>
		public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason)
		{
			if (LoadingOverlay != null) {
				Destroy (LoadingOverlay);
			}

			Debug.LogWarning (string.Format ("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
				product.definition.storeSpecificId, failureReason));
			MainMenu.PopUpText = "Purchase Failed: " + failureReason;
		}

		/// <summary>
		/// Unity IAP calls this for each purchase. Returning Complete ends the transaction with the
		/// store, and this method does so on every guard failure. Returning Pending keeps the
		/// transaction open until ConfirmPendingPurchase runs after PlayFab has accepted the
		/// receipt.
		/// </summary>
		public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e)
		{
			// Receipt validation and inventory calls go through PlayFab, so the purchase is
			// dropped when there is no PlayFab user ID.
			if (Memory.PlayFab_UID == string.Empty) {
				if (LoadingOverlay != null) {
					Destroy (LoadingOverlay);
				}

				Debug.LogWarning ("Process Purchase: Invalid PlayFab UID!");
				return PurchaseProcessingResult.Complete;
			}

			if (!IsInitialized ()) {
				if (LoadingOverlay != null) {
					Destroy (LoadingOverlay);
				}

				Debug.LogWarning ("Process Purchase: Not initialized!");
				return PurchaseProcessingResult.Complete;
			}

			if (e.purchasedProduct == null) {
				if (LoadingOverlay != null) {
					Destroy (LoadingOverlay);
				}

				Debug.LogWarning ("Process Purchase: Invalid Product ID");
				return PurchaseProcessingResult.Complete;
			}

			if (string.IsNullOrEmpty (e.purchasedProduct.receipt)) {
				if (LoadingOverlay != null) {
					Destroy (LoadingOverlay);
				}

				Debug.LogWarning ("Process Purchase: Invalid Null or Empty Receipt");
				return PurchaseProcessingResult.Complete;
			}

			Debug.Log ("Processing transaction: " + e.purchasedProduct.transactionID);

			// The receipt layout depends on the store, so GoldMenu's platform flags choose which
			// parser and which PlayFab validation call to use.
			if (GoldMenu.isAndroid) {
				GooglePurchase gp = GooglePurchase.FromJson (e.purchasedProduct.receipt);
				// The price is sent in hundredths. For example, a localized price of 4.99 becomes
				// 499 after the multiply and the cast. The raw inner json string and its signature
				// are sent without change.
				PlayFabClientAPI.ValidateGooglePlayPurchase (new ValidateGooglePlayPurchaseRequest {
					CurrencyCode = e.purchasedProduct.metadata.isoCurrencyCode,
			    PurchasePrice = (uint) (e.purchasedProduct.metadata.localizedPrice * 100),
					ReceiptJson = gp.PayloadData.json,
            Signature = gp.PayloadData.signature
        },
				res => {
					Debug.Log ("Google receipt validated");

					// Confirming only after PlayFab has validated the receipt means a failed
					// validation leaves the transaction pending in the store.
					m_StoreController.ConfirmPendingPurchase (e.purchasedProduct);

					// Fetches the whole inventory after a purchase is accepted and grants each
					// item through GetInventory_Result.
					PlayFabClientAPI.GetUserInventory (new GetUserInventoryRequest (), GetInventory_Result, GetInventory_Error);
				},
				ValidateReceipt_Error
      	);

				return PurchaseProcessingResult.Pending;
			} else if (GoldMenu.isIOS) {
				// The iOS receipt is read with PlayFabSimpleJson, and only its Payload is sent to
				// PlayFab as the receipt data.
				IOSReceipt ior = PlayFabSimpleJson.DeserializeObject<IOSReceipt> (e.purchasedProduct.receipt);
				Debug.Log(ior.Payload);
				// This is the same flow as the Google case, but this request takes the price as an
				// int rather than a uint.
				PlayFabClientAPI.ValidateIOSReceipt (new ValidateIOSReceiptRequest {
            CurrencyCode = e.purchasedProduct.metadata.isoCurrencyCode,
          	PurchasePrice = (int) (e.purchasedProduct.metadata.localizedPrice * 100),
            ReceiptData = ior.Payload
				},
				res => {
					Debug.Log ("iOS receipt validated");

					m_StoreController.ConfirmPendingPurchase (e.purchasedProduct);

					PlayFabClientAPI.GetUserInventory (new GetUserInventoryRequest (), GetInventory_Result, GetInventory_Error);
				},
				ValidateReceipt_Error);

				return PurchaseProcessingResult.Pending;
			} else {
				// A platform that is neither Android nor iOS gets no validation and no grant. The
				// transaction is simply completed.
				Debug.LogWarning ("Unknown condition. Marking purchase as complete");
				return PurchaseProcessingResult.Complete;
			}
		}

		void ConsumeItem_Result (ConsumeItemResult r)
		{
			Debug.Log ("CONSUMED ITEM: " + r.ItemInstanceId);
		}

		/// <summary>
		/// Runs when PlayFab cannot consume an item. It removes the overlay and logs the error
		/// report.
		/// </summary>
		void ConsumeItem_Error (PlayFabError e)
		{
			if (LoadingOverlay != null) {
				Destroy (LoadingOverlay);
			}

			Debug.LogWarning (e.GenerateErrorReport ());
		}
	    
		/// <summary>
		/// Grants one inventory item and then consumes it on the server. IDs are lowercased before
		/// matching against the Android constants, so an iOS ID also matches. For example,
		/// "500Gold" becomes "500gold" and grants 500 gold.
		/// </summary>
		public void UseItem (string itemID, string itemInstanceId)
		{
			Debug.Log ("Using up item: " + itemID + " " + itemInstanceId);

			// A product can set both amounts. For example, "250kcash" sets cash to 250000 and gold
			// to 50.
			int AmountGold = 0;
			int AmountCash = 0;

			// 999 real racer
			if (itemID.StartsWith ("999_")) {
				// The "999_" prefix check is case-sensitive and runs before lowercasing. A
				// matching ID is lowercased and granted once the garage is loaded.
				StartCoroutine (AddRealRacer(itemID.ToLower (), itemInstanceId)); // give the user their real racer
				return;
			}
			switch (itemID.ToLower()) {
			case gold500_and:
				AmountGold = 500;
				break;
			case gold300_and:
				AmountGold = 300;
				break;
			case gold10_and:
				AmountGold = 10;
				break;
			case gold150_and:
				AmountGold = 150;
				break;
			case gold75_and:
				AmountGold = 75;
				break;
			case gold25_and:
				AmountGold = 25;
				break;
			case gold5_and:
				AmountGold = 5;
				break;
			case cash25k_and:
				AmountCash = 25000;
				break;
			case cash100k_and:
				AmountCash = 100000;
				break;
			case cash250k_and:
				AmountCash = 250000;
				AmountGold = 50;
				break;
			case cash500k_and:
				AmountCash = 500000;
				AmountGold = 100;
				break;
			case cash1m_and:
				AmountCash = 1000000;
				AmountGold = 150;
				break;
            // Unknown IDs are left in the inventory without being consumed.
            default:
                if (LoadingOverlay != null) {
                    Destroy(LoadingOverlay);
                }

                return;
			}

			// consumable item was purchased

			if (AmountGold > 0) {
				Debug.LogFormat ("Adding {0} Gold", AmountGold);
				// The gold is added on the server by a cloud script, which is passed the item ID
				// and the amount as JSON string values.
				PlayFabClientAPI.ExecuteCloudScript (new ExecuteCloudScriptRequest {
					FunctionName = "AddGold",
					FunctionParameter = "{\"ID\":\"" + itemID + "\",\"AMT\":\"" + AmountGold + "\",\"PW\":\"<CLOUDSCRIPT_PASSWORD>\"}",
					GeneratePlayStreamEvent = true
				}, csres => {
					// The cloud script result must parse as an int. Only then is the item consumed
					// and the parsed amount added to the local gold.
					int GoldAmt = 0;
					bool successFunctionResult = int.TryParse (csres.FunctionResult.ToString (), out GoldAmt);

					if (successFunctionResult) {
						PlayFabClientAPI.ConsumeItem (new ConsumeItemRequest {
							ConsumeCount = 1,
							ItemInstanceId = itemInstanceId
						}, ConsumeItem_Result, ConsumeItem_Error);

						// The new local total is the existing gold plus the amount the cloud
						// script returned, not the requested AmountGold.
						Memory.CipherGold (GoldAmt + Memory.GetGold ());
						Memory.UpdateGoldDisplay ();
					}

					if (LoadingOverlay != null) {
						Destroy (LoadingOverlay);
					}
				}, cserr => {
					Debug.LogWarning (cserr.GenerateErrorReport ());

					if (LoadingOverlay != null) {
						Destroy (LoadingOverlay);
					}
				});
			}

			if (AmountCash > 0) {		
				Debug.Log ("Adding: " + AmountCash + " cash");
				Dashboard.bDashAwake = true;

				// Cash is added only on the device, through Memory.AddCash. The returned bool
				// decides whether the grant went through.
				if (Memory.AddCash (AmountCash)) { // add the cash to the profile
					// When the product also carries gold, the gold callback above already consumes
					// the item. Skipping it here keeps the item from being consumed twice.
					if (AmountGold == 0) {
						PlayFabClientAPI.ConsumeItem (new ConsumeItemRequest {
							ConsumeCount = 1,
							ItemInstanceId = itemInstanceId
						}, ConsumeItem_Result, ConsumeItem_Error);
					}
				} else {
					Debug.LogError ("Error adding cash");
				}

				if (LoadingOverlay != null) {
					Destroy (LoadingOverlay);
				}
			}	
		}

		/// <summary>
		/// Calls UseItem for every item in the inventory, so any item granted in an earlier session
		/// but never consumed is processed again here.
		/// </summary>
		void GetInventory_Result (GetUserInventoryResult r)
		{
			Debug.Log ("Found " + r.Inventory.Count + " items in inventory");

			foreach (var item in r.Inventory) {
				UseItem (item.ItemId, item.ItemInstanceId);
			}
		}

		void GetInventory_Error (PlayFabError e)
		{
			if (LoadingOverlay != null) {
				Destroy (LoadingOverlay);
			}

			Debug.LogWarning (e.GenerateErrorReport ());
		}

		/// <summary>
		/// Runs when PlayFab rejects the receipt. The purchase is never confirmed, so it stays
		/// pending in the store.
		/// </summary>
		void ValidateReceipt_Error (PlayFabError e)
		{
			if (LoadingOverlay != null) {
				Destroy (LoadingOverlay);
			}

			Debug.LogWarning (e.GenerateErrorReport ());
		}

		/// <summary>
		/// Looks up the product by its general ID. A purchase starts only when the store is ready
		/// and the product exists and is available. Each failure path removes the overlay and logs
		/// a warning.
		/// </summary>
		void BuyProductID (string productId)
		{
			// If Purchasing has been initialized ...
			if (IsInitialized ()) {
				// ... look up the Product reference with the general product identifier and the Purchasing 
				// system's products collection.
				Product product = m_StoreController.products.WithID (productId);

				// If the look up found a product for this device's store and that product is ready to be sold ... 
				if (product != null && product.availableToPurchase) {
					Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
					// This call returns at once. The result comes back through ProcessPurchase or
					// OnPurchaseFailed.
					m_StoreController.InitiatePurchase (product);
				} else {
					if (LoadingOverlay != null) {
						Destroy (LoadingOverlay);
					}

					Debug.LogWarning ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			} else {
				if (LoadingOverlay != null) {
					Destroy (LoadingOverlay);
				}

				Debug.LogWarning ("BuyProductID FAIL. Not initialized.");
			}
		}

		/// <summary>
		/// Waits until Memory.Garage exists before granting the vehicle, because GiveRealRacer
		/// writes into the garage directly.
		/// </summary>
		IEnumerator AddRealRacer (string sRealRacer, string sItemInstanceId)
		{
			yield return new WaitUntil (() => Memory.Garage != null);
			GiveRealRacer (sRealRacer, sItemInstanceId);
		}

		/// <summary>
		/// Replaces the working vehicle with the matching entry in Tunes, adds it to the garage and
		/// selects it. If an item instance ID is given, it then consumes that item and runs the
		/// vehicle's cloud script.
		/// </summary>
		public void GiveRealRacer (string sRealRacer, string sItemInstanceId)
		{
			GoldMenu.VData v = new GoldMenu.VData (); // create the temp garage vehicle

			v.Class = "0";
			v.Crate = "1111111111";
			v.Horsepower = "3500";
			v.PowerAdder = "111111111";
			v.PremiumWheels = "1111111111111";
			v.VehiclePartsInventory = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";

			// Each ID maps to one index in Tunes, from 0 to 11. An unmatched ID logs an error and
			// returns before the garage is changed.
			switch (sRealRacer) {
			case _999_Sullivan_and:
				v = Tunes [0];
				break;
			case _999_Farmtruck_and:
				v = Tunes [1];
				break; // Farmtruck
			case _999_Azn_and:
				v = Tunes [2];
				break; // AZN
			case _999_Monza_and:
				v = Tunes [3];
				if (MainMenu.PartIndex == 0) { // reset Monza to stock if the user decided to sell their Monza real racer
					// Replaces the single character at index 95 of VehicleID with '9'. This
					// requires VehicleID to be at least 96 characters long.
					v.VehicleID = v.VehicleID.Substring(0, 95) + 9 + v.VehicleID.Substring(96, v.VehicleID.Length - 96);
				}

				break;
			case _999_Youngblood_and:
				v = Tunes [4];
				break; // Youngblood
			case _999_Doc_and:
				v = Tunes [5];
				break; // El Diablo
			case _999_Shocker_and:
				v = Tunes [6];
				break; // Shocker
			case _999_Aftershock_and:
				v = Tunes [7];
				break; // Aftershock
			case _999_Dragzine_and:
				v = Tunes [8];
				break; // Dragzine
			case _999_Disco3_and:
				v = Tunes [9];
				break; // Disco
			case _999_Boostedgt_and:
				v = Tunes [10];
				break; //  Boosted GT
			case _999_Megalodon_and:
				v = Tunes [11];
				break; // Megalodon
			default:
				Debug.LogError ("Something went wrong adding realracer to garage: " + sRealRacer + " " + sItemInstanceId);
				return;
			}

			// These fields are overwritten after the Tunes entry is chosen, so every vehicle
			// granted here gets the same values.
			v.Crate = "1111111111";
			v.PowerAdder = "111111111";
			v.VehiclePartsInventory = "0120020001163040031000100000075050032975816850700059627421217314512710068850469880903333333644041338";

			// A negative CarIndex is raised to 0 here. CarIndex is then overwritten with the new
			// vehicle's slot a few lines below.
			if (Memory.CarIndex < 0) {
				Memory.CarIndex = 0;
			}

			Memory.VehicleCount++; // add new vehicle to user profile

			Memory.DialIn = 10;
			Memory.DelayBox = 0;
			// The new vehicle goes in the last slot. For example, with 3 vehicles the count
			// becomes 4 and the vehicle is stored at index 3.
			Memory.CarIndex = Memory.VehicleCount - 1;
			Memory.Garage.Vehicles [Memory.CarIndex] = v;
			Memory.Garage.Count = Memory.VehicleCount.ToString ();
			Memory.Garage.SelectedVehicle = Memory.CarIndex.ToString ();
			Memory.GameScreen = "GarageMyCar";

			GoldMenu.Loadvehicle ();
			Memory.RepaintCar = true;
			GoldMenu.bNewCar = true;

			// With a null instance ID, the vehicle is added on the device only, with no server
			// consume and no cloud script.
			if (sItemInstanceId != null) {
				PlayFabClientAPI.ConsumeItem (new ConsumeItemRequest {
					ConsumeCount = 1,
					ItemInstanceId = sItemInstanceId
				}, 
				res => {
					// The cloud script name is built from the lowercased ID. For example,
					// "999_monza" runs "realracer_999_monza". This runs only after the consume
					// succeeds.
					ExecuteCloudScriptRequest cs = new ExecuteCloudScriptRequest {
						FunctionName = "realracer_" + sRealRacer,
						GeneratePlayStreamEvent = true
					};

					PlayFabClientAPI.ExecuteCloudScript (cs, csres => {
						if (csres.FunctionResult != null) {
							Debug.Log (csres.FunctionResult.ToString ());
						}
					}, cserr => {
						Debug.Log (cserr.GenerateErrorReport ());
					});
				}, ConsumeItem_Error);
			}

			if (LoadingOverlay != null) {
				Destroy (LoadingOverlay);
			}
		}

		/// <summary>
		/// Holds the vehicle data that GiveRealRacer copies from, with one entry per real racer ID.
		/// It starts as 12 null entries until GetRealRacerTunes fills it.
		/// </summary>
		public static GoldMenu.VData[] Tunes = new GoldMenu.VData[12]; // the REAL REAL RACERS ...

		/// <summary>
		/// Replaces Tunes with an array parsed from JSON. If parsing fails, Tunes keeps its
		/// previous value. A parsed array with fewer than 12 entries would make the higher indexes
		/// used in GiveRealRacer out of range.
		/// </summary>
		public static void GetRealRacerTunes (string sTunes)
		{
			try {
				Tunes = PlayFabSimpleJson.DeserializeObject<GoldMenu.VData[]> (sTunes);
			} catch {
				Debug.LogError ("Could not deserialize real racer tunes");
			}
		}
	}
}
