// Stand-in for Unity IAP (UnityEngine.Purchasing): UnityPurchasing.Initialize and the stand-in store behind it.
// Initialize builds a store holding the configured products and reports it to the listener at once. The store takes
// no payment: every InitiatePurchase is answered with OnPurchaseFailed(product, PaymentDeclined). Nothing here ever
// calls ProcessPurchase; only a test may, with a PurchaseEventArgs it builds itself.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			List<Product> products = new List<Product>();
			foreach (ProductDefinition d in builder.Products)
			{
				products.Add(new Product(d));
			}
			listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
		}

		private sealed class StoreController : IStoreController
		{
			private readonly IStoreListener listener;

			internal StoreController(IStoreListener listener, ProductCollection products)
			{
				this.listener = listener;
				this.products = products;
			}

			public ProductCollection products { get; private set; }

			public void InitiatePurchase(Product product)
			{
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}

		private sealed class ExtensionProvider : IExtensionProvider
		{
		}
	}
}
