using System;
using UnityEngine;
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
}
