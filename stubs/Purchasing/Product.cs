// Stand-in for Unity IAP (UnityEngine.Purchasing): a product of the stand-in store. Products are made only by
// UnityPurchasing.Initialize from the configured definitions; find them through IStoreController.products.
namespace UnityEngine.Purchasing
{
	public class Product
	{
		internal Product(ProductDefinition definition)
		{
			this.definition = definition;
		}

		public ProductDefinition definition { get; private set; }

		// Every configured product can be offered; buying it is what the stand-in store declines.
		public bool availableToPurchase
		{
			get { return true; }
		}
	}
}
