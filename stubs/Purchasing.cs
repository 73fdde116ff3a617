// Stand-in for the in-app purchasing service. The billing behind it answers every purchase unpaid
// (declined); Billing is the billing's answer, which only a test replaces.
using System;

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

		Store(IStoreListener listener) => this.listener = listener;

		public static void Initialize(IStoreListener listener) => listener.OnInitialized(new Store(listener));

		public void Purchase(string productId)
		{
			if (Billing(productId)) listener.OnPurchaseCompleted(productId);
			else listener.OnPurchaseFailed(productId, "PaymentDeclined");
		}
	}
}
