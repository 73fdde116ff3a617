/*
 * Chooses the first scene: "GameLevel" while "FirstTime" is still 0, setting it to 1, and "Menu"
 * on every later start.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Decider : MonoBehaviour
{
	public void Start()
	{
		if (PlayerPrefs.GetInt("FirstTime") == 0)
		{
			PlayerPrefs.SetInt("FirstTime", 1);
			SceneManager.LoadScene("GameLevel");
		}
		else
		{
			SceneManager.LoadScene("Menu");
		}
	}

	public void Update()
	{
	}

	public void Main()
	{
	}
}
