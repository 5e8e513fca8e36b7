// Stand-in for Unity IAP (UnityEngine.Purchasing): the purchasing module passed to ConfigurationBuilder.Instance.
// There is no platform store behind it.
namespace UnityEngine.Purchasing
{
	public class StandardPurchasingModule
	{
		private StandardPurchasingModule()
		{
		}

		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}
}
