/*
 * Displays a floating number of up to three digits that drifts and fades over one second, then
 * destroys itself. Start launches the fade and hides the tens and hundreds digits. Each Update
 * picks digit sprites from nums and lays them out by how many digits Value has, while FixedUpdate
 * drifts the object according to type. Once the fade leaves the ones digit fully transparent,
 * Update destroys the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Damage : MonoBehaviour
{
	public GameObject ones;
	public GameObject tens;
	public GameObject huns;
	public GameObject plus;
	public Sprite[] nums;
	public int Value;
	public string type;

	public void Start()
	{
		StartCoroutine(FadeOut(1));
		tens.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		huns.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
	}

	public void Update()
	{
		// FadeOut ends with a clamped lerp factor, so the colour lands exactly on (1,1,1,0) and
		// this equality becomes true.
		if (ones.GetComponent<SpriteRenderer>().color == new Color(1, 1, 1, 0))
			Destroy(gameObject, 0);
		// A Value of 0 or less leaves the digit sprites as they are.
		if (Value > 0)
		{
			// nums is indexed by digit value, so it needs entries 0 to 9; hundreds use Value/100,
			// so ten sprites cover Values up to 999.
			ones.GetComponent<SpriteRenderer>().sprite = nums[Value % 10];
			Vector3 onesPos = ones.transform.localPosition;
			onesPos.x = -5;
			ones.transform.localPosition = onesPos;
			// Layout examples: 7 puts the ones digit at x -5; 47 puts tens at -5 and ones at -2.5;
			// 345 puts ones at 0 and tens at -2.5, with hundreds keeping its own x.
			if (Value > 9)
			{
				tens.GetComponent<SpriteRenderer>().sprite = nums[(Value / 10) % 10];
				// This opaque colour is overwritten later in the same frame by the fade coroutine,
				// which Unity resumes after Update.
				tens.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				Vector3 onesTensPos = ones.transform.localPosition;
				onesTensPos.x = -2.5f;
				ones.transform.localPosition = onesTensPos;
				Vector3 tensPos = tens.transform.localPosition;
				tensPos.x = -5;
				tens.transform.localPosition = tensPos;
			}
			else
			{
				tens.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			}
			if (Value > 99)
			{
				huns.GetComponent<SpriteRenderer>().sprite = nums[Value / 100];
				huns.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				Vector3 onesHunsPos = ones.transform.localPosition;
				onesHunsPos.x = 0;
				ones.transform.localPosition = onesHunsPos;
				Vector3 tensHunsPos = tens.transform.localPosition;
				tensHunsPos.x = -2.5f;
				tens.transform.localPosition = tensHunsPos;
			}
			else
			{
				huns.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			}
		}
	}

	public void FixedUpdate()
	{
		if (type == "Ninja")
		{
			// Each axis moves 2.5 units per second; inside FixedUpdate, Time.deltaTime returns the
			// fixed timestep.
			GetComponent<Rigidbody>().position += Vector3.left * 2.5f * Time.deltaTime;
			GetComponent<Rigidbody>().position += Vector3.up * 2.5f * Time.deltaTime;
		}
		if (type == "Pirate")
		{
			GetComponent<Rigidbody>().position += Vector3.right * 2.5f * Time.deltaTime;
			GetComponent<Rigidbody>().position += Vector3.forward * 2.5f * Time.deltaTime;
		}
	}

	public IEnumerator FadeOut(float time)
	{
		float originalTime = time;
		while (time >= 0)
		{
			time -= Time.deltaTime;
			// The factor runs from 1 to 0, so every visible part goes from opaque to transparent
			// together.
			ones.GetComponent<SpriteRenderer>().color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time / originalTime);
			plus.GetComponent<SpriteRenderer>().color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time / originalTime);
			if (Value > 9)
				tens.GetComponent<SpriteRenderer>().color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time / originalTime);
			if (Value > 99)
				huns.GetComponent<SpriteRenderer>().color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time / originalTime);
			yield return null;
		}
	}

	public void Main()
	{
	}
}
