/*
 * Button that opens the page named by Site and grants diamonds the first time each page is
 * visited. A per-site PlayerPrefs flag records the visit. Once a reward is given, Tex switches to
 * Textures[0]. Pausing sets the starting sprite, or for "RateUs" the localized texts, from the
 * same flags 0.1 s after Start. Clicked with the Reset coroutine blocks repeat clicks for one
 * second.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class  SocialPages :  MonoBehaviour {

public AudioClip Ting;
public String  Site;

public SpriteRenderer Tex;

public TextMesh Top;
public TextMesh Bot;

/// <summary>
/// Index 0 is the visited image and index 1 the unvisited one, so at least two entries are needed
/// for the sites that change sprites.
/// </summary>
public Sprite [] Textures;

private bool Clicked;

public virtual void  Start (){
StartCoroutine(Pausing());
}

public virtual void Update (){

Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit;
        if(GetComponent<Collider>().Raycast(ray, out hit, 100)){
		
	// Needs the pointer over this collider, the game unpaused and no click in the last second.
	if(Input.GetButtonDown("Fire1") && !Variables.Pause && !Clicked){
	if(PlayerPrefs.GetInt("Sound") == 1) AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
	
	if(Site == "Facebook"){ 
		if(PlayerPrefs.GetInt("VisitedFacebook") == 0){
		GPG.AchievementGameOn();
		PlayerPrefs.SetInt("VisitedFacebook", 1);
		Tex.sprite = Textures[0];
		// Diamonds is the spendable count and TotalDiamonds the running total, so both grow by the
		// same amount.
		PlayerPrefs.SetInt("Diamonds",  1 + PlayerPrefs.GetInt("Diamonds"));
		PlayerPrefs.SetInt("TotalDiamonds",  1 + PlayerPrefs.GetInt("TotalDiamonds"));
		} 
			Application.OpenURL("https://www.facebook.com/DrameVik");
	}
	if(Site == "Twitter"){ 
		if(PlayerPrefs.GetInt("VisitedTwitter") == 0){
		PlayerPrefs.SetInt("VisitedTwitter", 1);
		Tex.sprite = Textures[0];
		PlayerPrefs.SetInt("Diamonds",  1 + PlayerPrefs.GetInt("Diamonds"));
		PlayerPrefs.SetInt("TotalDiamonds",  1 + PlayerPrefs.GetInt("TotalDiamonds"));
		}
		
			Application.OpenURL("https://twitter.com/NinjaWarGame");
	}
	
	if(Site == "Website"){ 
		if(PlayerPrefs.GetInt("VisitedWebsite") == 0){
		PlayerPrefs.SetInt("VisitedWebsite", 1);
		Tex.sprite = Textures[0];
		PlayerPrefs.SetInt("Diamonds",  1 + PlayerPrefs.GetInt("Diamonds"));
		PlayerPrefs.SetInt("TotalDiamonds",  1 + PlayerPrefs.GetInt("TotalDiamonds"));
		} 
		
			Application.OpenURL("http://www.dramevik.com");
	}	
	
	// "Rate" and "RateUs" share the VisitedRate flag, so the 10-diamond reward is paid once across
	// both buttons; neither changes the sprite.
	if(Site == "Rate"){ 
		if(PlayerPrefs.GetInt("VisitedRate") == 0){
		PlayerPrefs.SetInt("VisitedRate", 1);
		PlayerPrefs.SetInt("Diamonds",  10 + PlayerPrefs.GetInt("Diamonds"));
		PlayerPrefs.SetInt("TotalDiamonds",  10 + PlayerPrefs.GetInt("TotalDiamonds"));
		}
		
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dramevik.ninjawarfare");
	}		
	
	if(Site == "RateUs"){ 
		if(PlayerPrefs.GetInt("VisitedRate") == 0){
		PlayerPrefs.SetInt("VisitedRate", 1);
		PlayerPrefs.SetInt("Diamonds",  10 + PlayerPrefs.GetInt("Diamonds"));
		PlayerPrefs.SetInt("TotalDiamonds",  10 + PlayerPrefs.GetInt("TotalDiamonds"));
		}
		
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dramevik.ninjawarfare");
	}		
	if(Site == "Games") Application.OpenURL("https://play.google.com/store/apps/developer?id=Missing+Controller");	
		// Set on every accepted click, including a Site that matches no branch, and cleared one
		// second later by Reset.
		Clicked = true;
		StartCoroutine(Reset());
		}
		}
	}

public virtual IEnumerator  Reset (){
yield return new WaitForSeconds(1);
Clicked = false;
}

/// <summary>
/// The 0.1 s wait delays this setup until after the first frames. An unvisited page shows
/// Textures[1] and a visited one Textures[0]. For "RateUs", a stored VisitedRate swaps the rating
/// request for a thank-you line and an empty bottom line.
/// </summary>
public virtual IEnumerator Pausing(){
yield return new WaitForSeconds(0.1f);
	if(Site == "Facebook"){
		if(PlayerPrefs.GetInt("VisitedFacebook") != 0) Tex.sprite = Textures[0];
		if(PlayerPrefs.GetInt("VisitedFacebook") == 0) Tex.sprite = Textures[1];
	}
	
	if(Site == "Twitter"){
		if(PlayerPrefs.GetInt("VisitedTwitter") != 0) Tex.sprite = Textures[0];
		if(PlayerPrefs.GetInt("VisitedTwitter") == 0) Tex.sprite = Textures[1];
	}

	if(Site == "Website"){
		if(PlayerPrefs.GetInt("VisitedWebsite") != 0) Tex.sprite = Textures[0];
		if(PlayerPrefs.GetInt("VisitedWebsite") == 0) Tex.sprite = Textures[1];
	}	

	if(Site == "RateUs"){
		if(PlayerPrefs.GetInt("VisitedRate") == 0) {
			Top.text = ResultsLanguage.thisLanguageManager.GetTextValue("Results.RateTop");
			Bot.text = ResultsLanguage.thisLanguageManager.GetTextValue("Results.RateBot");
		}
		if(PlayerPrefs.GetInt("VisitedRate") != 0) {
			Top.text = ResultsLanguage.thisLanguageManager.GetTextValue("Results.Thanks");
			Bot.text = String.Empty;
		}
	}
}

public virtual void Main (){}
}
