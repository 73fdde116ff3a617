/*
 * Starts FadeOut once when Fire1 is held over this object's collider on level 1, with
 * Variables.Movement false and the "Tutorial" preference at 0. FadeIn and FadeOut only wait the
 * given seconds and change nothing else.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Fade : MonoBehaviour
{
	private bool Faded;
	private int Level;

	public void Start()
	{
		Level = PlayerPrefs.GetInt("Level");
		Faded = false;
	}

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		// GetButton is true on every frame the button is held, so Faded is what limits this to a
		// single start.
		if (GetComponent<Collider>().Raycast(ray, out hit, 100) && Input.GetButton("Fire1") && (Faded == false) && (Level == 1) && (Variables.Movement == false) && (PlayerPrefs.GetInt("Tutorial") == 0))
		{
			StartCoroutine(FadeOut(1));
			Faded = true;
		}
	}

	public IEnumerator FadeIn(float time)
	{
		while (time >= 0)
		{
			time -= Time.deltaTime;
			yield return null;
		}
	}

	public IEnumerator FadeOut(float time)
	{
		while (time >= 0)
		{
			time -= Time.deltaTime;
			yield return null;
		}
	}

	public void Main()
	{
	}
}
