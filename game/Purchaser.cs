/*
 * Sells diamond packs through the store: Start registers this listener, OnInitialized keeps the
 * store, and a completed purchase adds the pack's diamonds to the saved and in-game totals.
 */
using UnityEngine;
using Purchasing;
using System.Text.RegularExpressions;

[System.Serializable]
public class Purchaser : MonoBehaviour, IStoreListener
{
	private Store StoreController;

	public void Start()
	{
		Store.Initialize(this);
	}

	public void BuyItem(string productId)
	{
		// A purchase requested before OnInitialized has run is only logged.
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
		// A pack's id ends in its number of diamonds, as in "...30diamonds".
		int amount;
		// With no match the group is empty, TryParse fails and amount stays 0, so nothing is
		// added; "pack5diamonds" adds 5.
		int.TryParse(Regex.Match(productId, @"(\d+)diamonds$").Groups[1].Value, out amount);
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
