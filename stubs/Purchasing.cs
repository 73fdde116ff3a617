// Stand-in for the in-app purchasing service. The billing behind it answers every purchase unpaid
// (declined); Billing is the billing's answer, which only a test replaces.
using System;
using System.Collections.Generic;

namespace Purchasing
{
	public interface IStoreListener
	{
		void OnInitialized(Store store);
		void OnPurchaseCompleted(string productId);
		void OnPurchaseFailed(string productId, string reason);
	}

	public class Store
	{
		public static Func<string, bool> Billing = productId => false;
		readonly IStoreListener listener;
		readonly HashSet<string> products;

		Store(IStoreListener listener, IEnumerable<string> products)
		{
			this.listener = listener;
			this.products = new HashSet<string>(products);
		}

		public static void Initialize(IStoreListener listener, params string[] consumables) => listener.OnInitialized(new Store(listener, consumables));

		public void Purchase(string productId)
		{
			if (!products.Contains(productId)) listener.OnPurchaseFailed(productId, "ProductUnavailable");
			else if (Billing(productId)) listener.OnPurchaseCompleted(productId);
			else listener.OnPurchaseFailed(productId, "PaymentDeclined");
		}
	}
}
