/*
 * Opens and closes the options menu when its own collider is clicked, or when escape or the Menu
 * key is pressed with the pointer over it, unless the game is paused. Update picks Open or Close
 * from the shared Variables.OptionO flag. Each coroutine waits 0.2 s, flips that flag and plays
 * clips on the menu objects, so one set slides in as the other slides out. The object handles are
 * filled by name in Main, so Main has to run before the first toggle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Options : MonoBehaviour {
	
	public AudioClip Ting;
	/// <summary>
	/// Read once in Start; any nonzero value plays the click sound, so a later change to the stored
	/// setting is not seen until the next Start.
	/// </summary>
	private int Sound;
	
	/// <summary>
	/// Scene objects looked up by name in Main; GameObject.Find yields null for a missing name, and
	/// only FreeDia is checked before use.
	/// </summary>
	private GameObject SocialB;
	private GameObject LeaderB;
	private GameObject SoundB;
	private GameObject AchievB;
	private GameObject OptionB;
	private GameObject CreditB;
	private GameObject ResetB;
	private GameObject FreeDia;
	private GameObject UpgradB;
	private GameObject BackB;
	
	private GameObject SocialBox;
	private GameObject EraseBack;
	
	private GameObject Logo;
	private GameObject OLogo;
	private GameObject BlueN;
	private GameObject GreyN;
	
	private GameObject Games;

	public virtual void  Start (){
		Sound = PlayerPrefs.GetInt("Sound");
	}
	
	public virtual void  Update (){
			
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit;
        // Tests only this object's collider, up to 100 units along the ray, so all three inputs
        // count only while the pointer is over it.
        if(GetComponent<Collider>().Raycast(ray, out hit, 100)){
        if(Input.GetButtonDown("Fire1") || Input.GetKeyDown ("escape") || Input.GetKeyDown(KeyCode.Menu) ) {
		if(!Variables.Pause){	
		if(Sound != 0)AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
		
		// OptionO changes only after the coroutine's 0.2 s wait, so the check on the next line
		// still sees the old value and just one of the two coroutines starts.
		if(!Variables.OptionO)StartCoroutine ("Open");
		if(Variables.OptionO)StartCoroutine ("Close");
		
		}	
		}
		
		}

	}
	
	public virtual IEnumerator  Open (){
		yield return new WaitForSeconds (0.2f);
		Variables.OptionO = true;
		
		OLogo.GetComponent<Animation>().Play("OptionLogoIn");
		Logo.GetComponent<Animation>().Play("LogoOut");
		SocialB.GetComponent<Animation>().Play("SocialIn");
		LeaderB.GetComponent<Animation>().Play("LeaderOut");
		SoundB.GetComponent<Animation>().Play("SoundIn");
		AchievB.GetComponent<Animation>().Play("AchieveOut");
		CreditB.GetComponent<Animation>().Play("CreditsIn");
		OptionB.GetComponent<Animation>().Play("OptionsOut");
		ResetB.GetComponent<Animation>().Play("ResetIn");
		// FreeDia may be absent from the scene, so it is tested before its clip is played.
		if(FreeDia)FreeDia.GetComponent<Animation>().Play("DiamondsOut");
		Games.GetComponent<Animation>().Play ("GamesOut");
		
		BlueN.GetComponent<Animation>().Play("BlueUp");
		GreyN.GetComponent<Animation>().Play("GreyDown");
		
		BackB.GetComponent<Animation>().Play ("BackIn");
		
		UpgradB.GetComponent<Animation>().Play ("UpgradesOut");
	
	}
	
	public virtual IEnumerator  Close (){
		yield return new WaitForSeconds (0.2f);
		Variables.OptionO = false;
		
		OLogo.GetComponent<Animation>().Play("OptionLogoOut");
		Logo.GetComponent<Animation>().Play("LogoIn");
		SocialB.GetComponent<Animation>().Play("SocialOut");
		LeaderB.GetComponent<Animation>().Play("LeaderIn");
		SoundB.GetComponent<Animation>().Play("SoundOut");
		AchievB.GetComponent<Animation>().Play("AchieveIn");
		CreditB.GetComponent<Animation>().Play("CreditsOut");
		OptionB.GetComponent<Animation>().Play("OptionsIn");
		ResetB.GetComponent<Animation>().Play("ResetOut");
		if(FreeDia)FreeDia.GetComponent<Animation>().Play("DiamondsIn");
		Games.GetComponent<Animation>().Play ("GamesIn");
		
		BlueN.GetComponent<Animation>().Play("BlueDown");
		GreyN.GetComponent<Animation>().Play("GreyUp");
		
		BackB.GetComponent<Animation>().Play ("BackOut");
		
		UpgradB.GetComponent<Animation>().Play ("UpgradesIn");
		
		// Closing the menu also dismisses the social box and the reset panel if either is open,
		// clearing its flag; the reset panel reuses the SocialBoxOut clip.
		if(Variables.SocialBo){
		Variables.SocialBo = false;
		SocialBox.GetComponent<Animation>().Play("SocialBoxOut");
		}
		
		if(Variables.ResetOp){
		Variables.ResetOp = false;
		EraseBack.GetComponent<Animation>().Play("SocialBoxOut");
		}
		

	}
	
	/// <summary>
	/// Each lookup needs the exact scene name; inactive objects are not found by GameObject.Find.
	/// </summary>
	public virtual void Main (){
	
	SocialB = GameObject.Find ("SocialButton");
	LeaderB = GameObject.Find ("Leaderboard");
	SoundB = GameObject.Find ("Music");
	AchievB = GameObject.Find ("Achievements");
	OptionB = GameObject.Find ("Options");
	CreditB = GameObject.Find ("CreditsBut");
	ResetB = GameObject.Find ("ResetBut");
	FreeDia = GameObject.Find ("FreeDiamond");
	UpgradB = GameObject.Find ("Upgrades");
	BackB = GameObject.Find ("OptionsBack");
	
	SocialBox =  GameObject.Find ("SocialBox");
	EraseBack =	GameObject.Find ("ResetBack");	
		
	Logo = GameObject.Find ("Logo");
	OLogo = GameObject.Find ("OptionLogo");
	BlueN = GameObject.Find ("NinjaBlue");
	GreyN = GameObject.Find ("NinjaGrey");
	
	Games = GameObject.Find ("MoreGames");
		
			
	}
}
