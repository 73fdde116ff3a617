using UnityEngine;
using Purchasing;

[System.Serializable]
public class Purchaser : MonoBehaviour, IStoreListener
{
	public static string Diamonds10 = "com.dramevik.ninjawarfare.10diamonds";
	public static string Diamonds30 = "com.dramevik.ninjawarfare.30diamonds";
	public static string Diamonds125 = "com.dramevik.ninjawarfare.125diamonds";
	public static string Diamonds300 = "com.dramevik.ninjawarfare.300diamonds";

	private Store StoreController;

	public void Start()
	{
		Store.Initialize(this, Diamonds10, Diamonds30, Diamonds125, Diamonds300);
	}

	public void BuyItem(string productId)
	{
		if (StoreController == null)
		{
			Debug.Log("BuyItem FAIL. Not initialized.");
			return;
		}
		Debug.Log("Purchasing product: " + productId);
		StoreController.Purchase(productId);
	}

	public void OnInitialized(Store store)
	{
		StoreController = store;
	}

	public void OnPurchaseCompleted(string productId)
	{
		int amount = 0;
		if (productId == Diamonds10) amount = 10;
		if (productId == Diamonds30) amount = 30;
		if (productId == Diamonds125) amount = 125;
		if (productId == Diamonds300) amount = 300;
		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + amount);
		PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + amount);
		Variables.Diamo += amount;
		Debug.Log("Purchased " + amount + " diamonds.");
	}

	public void OnPurchaseFailed(string productId, string reason)
	{
		Debug.Log("Purchase of " + productId + " failed: " + reason);
	}
}
