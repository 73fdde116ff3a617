/*
 * Counts clicks on this object's collider. Seven clicks use up Counts, and the eighth and every
 * later click start Unlocked, which plays "MonyIn" after 0.1 s on the object Main found as
 * "MonyButton".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Debugger : MonoBehaviour
{
	private int Counts;
	private GameObject Mony;

	public void Start()
	{
		Counts = 7;
	}

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (GetComponent<Collider>().Raycast(ray, out hit, 100) && Input.GetButtonDown("Fire1"))
		{
			if (Counts > 0)
				Counts--;
			else
				StartCoroutine("Unlocked");
		}
	}

	public IEnumerator Unlocked()
	{
		yield return new WaitForSeconds(0.1f);
		Mony.GetComponent<Animation>().Play("MonyIn");
	}

	public void Main()
	{
		Mony = GameObject.Find("MonyButton");
	}
}
