// Stand-in for Unity IAP (UnityEngine.Purchasing): collects the product definitions for UnityPurchasing.Initialize.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class ConfigurationBuilder
	{
		private readonly List<ProductDefinition> products = new List<ProductDefinition>();

		private ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		// A second AddProduct with the same id replaces the first, so each id names one product.
		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.RemoveAll(d => d.id == id);
			products.Add(new ProductDefinition(id, id));
			return this;
		}

		internal List<ProductDefinition> Products
		{
			get { return products; }
		}
	}
}
