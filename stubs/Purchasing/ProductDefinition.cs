// Stand-in for Unity IAP (UnityEngine.Purchasing): a product's identifiers as configured with ConfigurationBuilder.AddProduct.
namespace UnityEngine.Purchasing
{
	public class ProductDefinition
	{
		internal ProductDefinition(string id, string storeSpecificId)
		{
			this.id = id;
			this.storeSpecificId = storeSpecificId;
		}

		public string id { get; private set; }

		public string storeSpecificId { get; private set; }
	}
}
