/*
 * Plays Music at start only when the stored Sound preference is 1. A missing key reads as 0.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuMusic : MonoBehaviour
{
	public AudioSource Music;
	public virtual void Main()
	{
	}

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("Sound") == 1)
		{
			Music.Play();
		}
	}

	public virtual void Update()
	{
	}
}
