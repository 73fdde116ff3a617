/*
 * On start, compares the "LastPlayed" preference with today's key (unpadded month, two-digit day,
 * then year). On a new day it stores that key and resets "FreeAds" to 5.
 */
using System;
using UnityEngine;

[Serializable]
public class Date : MonoBehaviour
{
	public void Start()
	{
		string day = DateTime.Now.Day.ToString("00");
		string month = DateTime.Now.Month.ToString();
		string year = DateTime.Now.Year.ToString();
		Debug.Log("Last Play " + PlayerPrefs.GetString("LastPlayed"));
		if (PlayerPrefs.GetString("LastPlayed") == month + day + year)
		{
			Debug.Log("You Played Today.");
		}
		else
		{
			PlayerPrefs.SetString("LastPlayed", month + day + year);
			Debug.Log("You Have Not Played Today.");
			PlayerPrefs.SetInt("FreeAds", 5);
		}
	}

	public void Update()
	{
	}

	public void Main()
	{
	}
}
