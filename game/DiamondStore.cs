/*
 * Toggles the diamond store panel on clicks, using Variables.InAppO as the open flag and pausing
 * the game while the panel is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DiamondStore : MonoBehaviour
{
	public GameObject anim;
	private bool open;

	public void Start()
	{
	}

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (GetComponent<Collider>().Raycast(ray, out hit, 100) && Input.GetButtonDown("Fire1"))
		{
			// Both checks run in the same frame, but Open and Close change InAppO only after their
			// 0.2 s wait, so a click starts just one of them.
			if (!Variables.InAppO)
				StartCoroutine("Open");
			if (Variables.InAppO)
				StartCoroutine("Close");
		}
	}

	public IEnumerator Open()
	{
		yield return new WaitForSeconds(0.2f);
		Variables.InAppO = true;
		Variables.Pause = true;
		anim.GetComponent<Animation>().Play("DiamondStoreIn");
	}

	public IEnumerator Close()
	{
		yield return new WaitForSeconds(0.2f);
		Variables.InAppO = false;
		Variables.Pause = false;
		anim.GetComponent<Animation>().Play("DiamondStoreOut");
	}

	public void Main()
	{
	}
}
