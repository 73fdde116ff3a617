/*
 * Shows an ad when plays is a multiple of three and the saved NoAds value is 0.
 */
using UnityEngine;
using Ads;

[System.Serializable]
public class ShowAds : MonoBehaviour
{
	public static void Show(int plays)
	{
		if (plays % 3 == 0 && PlayerPrefs.GetInt("NoAds") == 0)
			AdService.Show();
	}
}
