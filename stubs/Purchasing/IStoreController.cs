// Stand-in for Unity IAP (UnityEngine.Purchasing): the store controller handed to IStoreListener.OnInitialized.
namespace UnityEngine.Purchasing
{
	public interface IStoreController
	{
		ProductCollection products { get; }

		void InitiatePurchase(Product product);
	}
}
