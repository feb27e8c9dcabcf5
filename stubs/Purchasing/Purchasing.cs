// Stand-in for Unity IAP (UnityEngine.Purchasing) with no app store behind it: every purchase fails as unpaid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable
	}

	public enum PurchaseProcessingResult
	{
		Complete,
		Pending
	}

	public enum PurchaseFailureReason
	{
		ExistingPurchasePending,
		PaymentDeclined
	}

	public enum InitializationFailureReason
	{
		NoProductsAvailable
	}

	public interface IPurchasingModule
	{
	}

	public interface IExtensionProvider
	{
	}

	public interface IStoreListener
	{
		void OnInitializeFailed(InitializationFailureReason error);

		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

		void OnPurchaseFailed(Product i, PurchaseFailureReason p);

		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }

		void InitiatePurchase(Product product);

		void ConfirmPendingPurchase(Product product);
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		private static StandardPurchasingModule instance;

		public static StandardPurchasingModule Instance()
		{
			if (instance == null)
			{
				instance = new StandardPurchasingModule();
			}
			return instance;
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			// The product type is dropped and the id doubles as the store-specific id; Unity IAP's
			// ProductDefinition keeps the type as well.
			products.Add(new ProductDefinition(id, id));
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			StoreStandIn store = new StoreStandIn(listener, builder.products);
			StoreStandIn.Later(() =>
			{
				// Initialization fails only when no product was added, since every added product
				// counts as available, whereas Unity IAP asks the store which products exist.
				if (store.products.all.Length == 0)
				{
					listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				}
				else
				{
					listener.OnInitialized(store, store);
				}
			});
		}
	}

	public class ProductDefinition
	{
		public ProductDefinition(string id, string storeSpecificId)
		{
			this.id = id;
			this.storeSpecificId = storeSpecificId;
		}

		public string id { get; private set; }

		public string storeSpecificId { get; private set; }
	}

	public class ProductMetadata
	{
		/// No store answers with a price here, so none is known.
		public decimal localizedPrice { get; internal set; }

		public string isoCurrencyCode { get; internal set; } = string.Empty;
	}

	public class Product
	{
		internal Product(ProductDefinition definition)
		{
			this.definition = definition;
			metadata = new ProductMetadata();
			availableToPurchase = true;
		}

		public ProductDefinition definition { get; private set; }

		public ProductMetadata metadata { get; private set; }

		public bool availableToPurchase { get; internal set; }

		public string receipt { get; internal set; }

		public string transactionID { get; internal set; }
	}

	public class ProductCollection
	{
		internal ProductCollection(Product[] products)
		{
			all = products;
		}

		public Product[] all { get; private set; }

		public Product WithID(string id)
		{
			return all.FirstOrDefault((Product p) => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}

		public Product purchasedProduct { get; private set; }
	}
}

namespace UnityEngine.Purchasing.Security
{
	/// Placeholder: the scripts import this namespace and use nothing from it.
	public static class SecurityStandIn
	{
	}
}
