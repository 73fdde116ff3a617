/*
 * Toggles the saved Sound setting and keeps the button label in step with it. A click starts
 * SoundOn or SoundOff. Each plays "SoundOut", writes the new value after 1.2 seconds and plays
 * "SoundIn". The label is refreshed every frame from PlayerPrefs, so it changes only when the
 * value is actually written.
 */
using System; 
using System.Collections.Generic; 
using System.Collections;
using Random = UnityEngine.Random; 
using UnityEngine;
 
[Serializable]
public class MusicBut : MonoBehaviour
{
	public AudioClip Ting;
	public TextMesh Tex;

	public void Start()
	{
	}

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		if(GetComponent<Collider>().Raycast(ray, out hit, 100.0F) && Input.GetButtonDown("Fire1"))
		{		
				// The setting changes only later inside the coroutine, so these checks in the same
				// frame all see the old value. That means only one coroutine starts, and the click
				// sound plays when sound is being turned on.
				if(PlayerPrefs.GetInt("Sound") == 0)
					StartCoroutine("SoundOn");
			
				if(PlayerPrefs.GetInt("Sound") == 1)
					StartCoroutine("SoundOff");
			
				if(PlayerPrefs.GetInt("Sound") == 0)
					AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);			
		}
		
		if(PlayerPrefs.GetInt("Sound") == 1)
			Tex.text = Language.thisLanguageManager.GetTextValue("Menu.SoundOn");
		else
			Tex.text = Language.thisLanguageManager.GetTextValue("Menu.SoundOff");
	}
	
	public IEnumerator SoundOn()
	{
		yield return new WaitForSeconds(0.2f);
		GetComponent<Animation>().Play("SoundOut");
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetInt("Sound", 1);
		GetComponent<Animation>().Play("SoundIn");
	}
	
	public IEnumerator SoundOff()
	{
		yield return new WaitForSeconds(0.2f);
		GetComponent<Animation>().Play("SoundOut");
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetInt("Sound", 0);
		GetComponent<Animation>().Play("SoundIn");
	}
}
