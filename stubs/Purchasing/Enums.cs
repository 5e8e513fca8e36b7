// Stand-in for Unity IAP (UnityEngine.Purchasing): the enums the game and this stand-in use.
namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable
	}

	public enum PurchaseProcessingResult
	{
		Complete
	}

	// The stand-in store never takes a payment, so this is the only answer it gives.
	public enum PurchaseFailureReason
	{
		PaymentDeclined
	}

	// Only named as the parameter type of IStoreListener.OnInitializeFailed: the stand-in always initialises.
	public enum InitializationFailureReason
	{
	}
}
