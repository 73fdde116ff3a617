/*
 * Loads the "Menu" scene as soon as this object starts.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class FirstScene : MonoBehaviour
{
	public void Start()
	{
		SceneManager.LoadScene("Menu");
	}

	public void Update()
	{
	}

	public void Main()
	{
	}
}
