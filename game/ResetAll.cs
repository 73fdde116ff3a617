/*
 * Drives a two-step erase dialog. A button whose Mode is not "Yes" opens or closes the panel. The
 * "Yes" button first asks for confirmation, then on a second click deletes all PlayerPrefs, shows
 * a message and reruns Variables.Setup. The static flags ResetOp, ResetSure and SocialBo in
 * Variables share the dialog state across button instances. Main must have found SocialBox and
 * Back first.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class  ResetAll :  MonoBehaviour {
	
public String Mode;

GameObject Box;
TextMesh Mess;

public TextMesh Top;
public TextMesh Bot;

public AudioClip Ting;

private bool Opened;
private bool Played;
private GameObject Back;

private GameObject SocialBox;

public virtual void  Start (){
}

public virtual void Update (){

Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit;
        if(GetComponent<Collider>().Raycast(ray, out hit, 100)){		
		
		if (Input.GetButtonDown ("Fire1")) {
		// The click sound plays at most once per 0.2 s: Reset clears Played, and Reset starts only
		// with the sound.
		if(PlayerPrefs.GetInt("Sound") == 1 && !Played){
			AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
			Played = true;
			StartCoroutine("Reset");
		}
		
		// ResetOp changes only after 0.2 s, so just one of the two coroutines starts.
		if(Mode != "Yes"){	
		if(!Variables.ResetOp)StartCoroutine ("Open");
		if(Variables.ResetOp)StartCoroutine ("Close");
		}
		
		// A first Yes click runs Sure; a later one, once ResetSure is set, runs Clear.
		if(Mode == "Yes"){	
		if(!Variables.ResetSure)StartCoroutine ("Sure");
		if(Variables.ResetSure)StartCoroutine ("Clear");
		}

		 	}
		 	}
}

public virtual void ClearScreen (object MesTex){

	GameObject[] Clear = GameObject.FindGameObjectsWithTag("Board");
			for (int j = 0; j < Clear.Length; j++) {
				Destroy(Clear[j]);
			}
 
Box = (GameObject)Instantiate(Resources.Load("MessageBox"), new Vector3(0, 5, 0), Quaternion.Euler(90, 0, 0));
Mess = Instantiate((TextMesh)Resources.Load("Message", typeof(TextMesh)), new Vector3(0, 5.2f, 0), Quaternion.Euler(90, 0, 0));

Mess.text = (string)MesTex;

} 

public virtual IEnumerator Open (){
yield return new WaitForSeconds(0.2f);
Variables.ResetOp = true;

Back.GetComponent<Animation>().Play("SocialBoxIn");


Top.text = Language.thisLanguageManager.GetTextValue("Menu.EraseTop");
Bot.text = Language.thisLanguageManager.GetTextValue("Menu.EraseBot");
		
// Opening drops any earlier confirmation, so Yes needs two clicks every time.
Variables.ResetSure = false;

if(Variables.SocialBo){
Variables.SocialBo = false;
SocialBox.GetComponent<Animation>().Play("SocialBoxOut");
}

}

public virtual IEnumerator Close (){
yield return new WaitForSeconds(0.2f);
Variables.ResetOp = false;

Back.GetComponent<Animation>().Play("SocialBoxOut");

Variables.ResetSure =  false;

}

public virtual IEnumerator Sure (){
yield return new WaitForSeconds(0.2f);
Variables.ResetSure = true;

Top.text = Language.thisLanguageManager.GetTextValue("Menu.ResetTop");
Bot.text = Language.thisLanguageManager.GetTextValue("Menu.ResetBot");

}

public virtual void Clear (){
PlayerPrefs.DeleteAll();
ClearScreen (Language.thisLanguageManager.GetTextValue("Menu.Cleared"));
// Setup runs after DeleteAll, when no saved keys are left.
Variables.Setup();
StartCoroutine(Close());

}

public virtual IEnumerator Reset (){
yield return new WaitForSeconds(0.2f);
Played = false;
}

public virtual void Main (){
SocialBox =  GameObject.Find ("SocialBox");
Back = GameObject.Find ("ResetBack");	
}
}
