/*
 * Toggles the social box when this collider is clicked. The shared Variables.SocialBo flag picks
 * Open or Close. Each coroutine waits 0.2 s, flips the flag and plays the box clip. Opening also
 * closes the reset panel if it is up, so the two panels are never both raised by this button.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class  StayConnected :  MonoBehaviour {

public AudioClip Ting;
private int Sound;

private GameObject SocialBox;
private GameObject EraseBack;


public virtual void  Start (){
Sound = PlayerPrefs.GetInt("Sound");
}

public virtual void  Update (){

Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit;
        if(GetComponent<Collider>().Raycast(ray, out hit, 100)){
		
		// Unlike the options toggle, this does not check Variables.Pause or the keyboard.
		if (Input.GetButtonDown ("Fire1")) {
		if(Sound != 0)AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
		
		if(!Variables.SocialBo)StartCoroutine ("Open");
		if(Variables.SocialBo)StartCoroutine ("Close");
	
		 	}
		 	}
}

public virtual IEnumerator  Open (){
yield return new WaitForSeconds(0.2f);
Variables.SocialBo = true;

SocialBox.GetComponent<Animation>().Play("SocialBoxIn");

// Clears ResetOp so later checks in other scripts treat the reset panel as closed; the panel
// reuses the SocialBoxOut clip.
if(Variables.ResetOp) {
	Variables.ResetOp = false;
	EraseBack.GetComponent<Animation>().Play("SocialBoxOut");
}

}

public virtual IEnumerator  Close (){
yield return new WaitForSeconds(0.2f);
Variables.SocialBo = false;

SocialBox.GetComponent<Animation>().Play("SocialBoxOut");

}

/// <summary>
/// Both panels are found by name here, so Main must run before the first click.
/// </summary>
public virtual void Main (){
EraseBack =	GameObject.Find ("ResetBack");	
SocialBox =  GameObject.Find ("SocialBox");

}
}
