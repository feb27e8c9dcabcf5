// Stand-in for the app store's billing behind Unity IAP: it answers every purchase as unpaid; only a test's own call makes it answer paid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
	public class StoreStandIn : IStoreController, IExtensionProvider
	{
		private const string Mark = "StoreStandIn.";

		private static bool answerPaid;

		private static int orders;

		/// What each paid purchase this store issued hands to receipt validation (the Google Play purchase json, or the App Store payload), with its signature (none on the App Store).
		private static readonly Dictionary<string, string> issued = new Dictionary<string, string>();

		private static readonly List<KeyValuePair<int, Action>> queue = new List<KeyValuePair<int, Action>>();

		private static StorePump pump;

		private readonly IStoreListener listener;

		private readonly HashSet<Product> pending = new HashSet<Product>();

		internal StoreStandIn(IStoreListener listener, List<ProductDefinition> definitions)
		{
			this.listener = listener;
			products = new ProductCollection(definitions.Select((ProductDefinition d) => new Product(d)).ToArray());
		}

		public ProductCollection products { get; private set; }

		/// For tests only: true makes the store answer the purchases started from now on as paid; false (the default) as unpaid.
		public static void AnswerPaidForTest(bool paid)
		{
			answerPaid = paid;
		}

		/// True when this store issued the receipt (the Google Play purchase json or the App Store payload) for a paid purchase with this signature.
		public static bool IssuedPaid(string receipt, string signature = null)
		{
			string issuedSignature;
			return receipt != null && issued.TryGetValue(receipt, out issuedSignature) && signature == issuedSignature;
		}

		public void InitiatePurchase(Product product)
		{
			bool paid = answerPaid;
			Later(() =>
			{
				if (pending.Contains(product))
				{
					listener.OnPurchaseFailed(product, PurchaseFailureReason.ExistingPurchasePending);
				}
				else if (!paid)
				{
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
				else
				{
					Issue(product);
					pending.Add(product);
					if (listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete)
					{
						pending.Remove(product);
					}
				}
			});
		}

		public void ConfirmPendingPurchase(Product product)
		{
			pending.Remove(product);
		}

		/// Writes a receipt in the layout Unity IAP gives: {Store, TransactionID, Payload}.
		private static void Issue(Product product)
		{
			orders++;
			string transactionID = Mark + orders + "." + Guid.NewGuid().ToString("N");
			string purchaseJson = JsonSerializer.Serialize(new Dictionary<string, object>
			{
				{ "orderId", transactionID },
				{ "packageName", Application.identifier },
				{ "productId", product.definition.storeSpecificId },
				{ "purchaseTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() },
				{ "purchaseState", 0 },
				{ "purchaseToken", Guid.NewGuid().ToString("N") }
			});
			string store;
			string payload;
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				store = "AppleAppStore";
				payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(purchaseJson));
				issued[payload] = null;
			}
			else
			{
				store = "GooglePlay";
				string signature = Mark + Guid.NewGuid().ToString("N");
				payload = JsonSerializer.Serialize(new Dictionary<string, string> { { "json", purchaseJson }, { "signature", signature } });
				issued[purchaseJson] = signature;
			}
			product.transactionID = transactionID;
			product.receipt = JsonSerializer.Serialize(new Dictionary<string, string> { { "Store", store }, { "TransactionID", transactionID }, { "Payload", payload } });
		}

		/// Answers on a later frame, as the store's replies do.
		internal static void Later(Action action)
		{
			if (pump == null)
			{
				// Answers waiting for a pump that is gone belong to a world that is gone.
				queue.Clear();
				GameObject go = new GameObject("StoreStandIn");
				go.hideFlags = HideFlags.HideInHierarchy;
				Object.DontDestroyOnLoad(go);
				pump = go.AddComponent<StorePump>();
			}
			queue.Add(new KeyValuePair<int, Action>(Time.frameCount, action));
		}

		internal static void Pump()
		{
			while (queue.Count > 0 && queue[0].Key < Time.frameCount)
			{
				Action action = queue[0].Value;
				queue.RemoveAt(0);
				action();
			}
		}
	}

	internal class StorePump : MonoBehaviour
	{
		private void Update()
		{
			StoreStandIn.Pump();
		}
	}
}
