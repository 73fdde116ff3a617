/*
 * In the Results scene only, waits frame by frame until AdService reports ready, then shows an ad
 * with Variables.InsCount.
 */
using System;
using System.Collections;
using UnityEngine;
using Ads;
using UnityEngine.SceneManagement;

[Serializable]
public class Interstitial : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public virtual void Start()
	{
		if (SceneManager.GetActiveScene().name == "Results")
		{
			StartCoroutine("ShowAd");
		}
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator ShowAd()
	{
		while (!AdService.IsReady())
			yield return null;
		ShowAds.Show(Variables.InsCount);
	}
}
