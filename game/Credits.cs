/*
 * Shows a credits panel for a fixed time when this object's collider is clicked. A click plays the
 * Ting clip if the "Sound" preference is 1 and starts Open. Open moves the panel into view, fades
 * its sprite in and disables the Facebook, Twitter, Website and Music components; after five
 * seconds it fades the sprite out and restores everything. The panel, sprite and component
 * references are filled in only by Main, so Main must run before a click reaches Open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Credits : MonoBehaviour
{
	public AudioClip Ting;
	private GameObject CreditsPanel;
	private SocialPages Facebook;
	private SocialPages Twitter;
	private SocialPages Website;
	private MusicBut Music;
	private SpriteRenderer CSprite;

	public void Start()
	{
	}

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (GetComponent<Collider>().Raycast(ray, out hit, 100) && Input.GetButtonDown("Fire1"))
		{
			if (PlayerPrefs.GetInt("Sound") == 1)
				AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
			StartCoroutine("Open");
		}
	}

	public IEnumerator Open()
	{
		// The fade-in runs alongside the 5 s wait, and the 1 s wait matches the one-second
		// fade-out, so the panel moves back to z -37 only once it is transparent.
		StartCoroutine(FadeIn(1));
		CreditsPanel.transform.position = new Vector3(0, 6, 0);
		Facebook.enabled = false;
		Twitter.enabled = false;
		Website.enabled = false;
		Music.enabled = false;
		yield return new WaitForSeconds(5);
		StartCoroutine(FadeOut(1));
		yield return new WaitForSeconds(1);
		CreditsPanel.transform.position = new Vector3(0, 6, -37);
		Facebook.enabled = true;
		Twitter.enabled = true;
		Website.enabled = true;
		Music.enabled = true;
	}

	//FadeIn Method
	public IEnumerator FadeIn(float time)
	{
		// Time counts down from originalTime, so the lerp factor falls from 1 (alpha 0) to 0
		// (alpha 1); the last step can make it negative, which Color.Lerp clamps to 0, leaving the
		// sprite fully opaque.
		float originalTime = time;
		while (time >= 0)
		{
			time -= Time.deltaTime;
			CSprite.color = Color.Lerp(new Color(1, 1, 1, 1), new Color(1, 1, 1, 0), time / originalTime);
			yield return null;
		}
	}

	//FadeOut Method
	public IEnumerator FadeOut(float time)
	{
		// Mirror of FadeIn: the factor falls from 1 to 0, taking alpha from 1 down to a clamped 0.
		float originalTime = time;
		while (time >= 0)
		{
			time -= Time.deltaTime;
			CSprite.color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time / originalTime);
			yield return null;
		}
	}

	public void Main()
	{
		CreditsPanel = GameObject.Find("Credits");
		Facebook = GameObject.Find("Facebook").GetComponent<SocialPages>();
		Twitter = GameObject.Find("Twitter").GetComponent<SocialPages>();
		Website = GameObject.Find("Website").GetComponent<SocialPages>();
		Music = GameObject.Find("Music").GetComponent<MusicBut>();
		CSprite = GameObject.Find("Credits").GetComponent<SpriteRenderer>();
	}
}
