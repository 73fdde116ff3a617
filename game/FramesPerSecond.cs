/*
 * Averages per-frame rates over each updateInterval and writes the rounded average to the attached
 * GUIText. Start turns the component off when there is no GUIText.
 */
using System;
using UnityEngine;

[Serializable]
public class FramesPerSecond : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public float updateInterval = 0.5F;
	private float accum;
	private int frames;
	private float timeleft;
	public virtual void Start()
	{
		if (!GetComponent<GUIText>())
		{
			print("FramesPerSecond needs a GUIText component!");
			enabled = false;
		}
		else
		{
			timeleft = updateInterval;
		}
	}

	public virtual void Update()
	{
		timeleft -= Time.deltaTime;
		// A 0.02 s frame at timeScale 1 adds 50.
		accum += Time.timeScale / Time.deltaTime;
		frames += 1;
		if (timeleft <= 0)
		{
			GetComponent<GUIText>().text = (accum / frames).ToString("f0");
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
}
