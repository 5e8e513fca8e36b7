// Stand-in for Unity IAP (UnityEngine.Purchasing): the argument of IStoreListener.ProcessPurchase.
// The stand-in store never builds one (it answers every purchase unpaid); the constructor is internal, visible to
// the tests alone (Stubs.csproj), so that only a test can complete a purchase: new
// PurchaseEventArgs(controller.products.WithID(id)) handed to the listener's ProcessPurchase.
namespace UnityEngine.Purchasing
{
	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}

		public Product purchasedProduct { get; private set; }
	}
}
