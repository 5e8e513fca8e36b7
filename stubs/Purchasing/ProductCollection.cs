// Stand-in for Unity IAP (UnityEngine.Purchasing): the products of an initialised store (IStoreController.products).
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class ProductCollection
	{
		private readonly List<Product> items;

		internal ProductCollection(List<Product> items)
		{
			this.items = items;
		}

		// The product with that id, or null when none was configured with it.
		public Product WithID(string id)
		{
			foreach (Product p in items)
			{
				if (string.Equals(p.definition.id, id, StringComparison.Ordinal))
				{
					return p;
				}
			}
			return null;
		}
	}
}
