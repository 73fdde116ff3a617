/*
 * Handles the escape key: the first press clears the board and shows a localized quit prompt, the
 * second quits the application. Num counts presses and starts at 0 in Start, so any press after
 * the second does nothing more.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  Quit :  MonoBehaviour {

GameObject Box;
TextMesh Mess;
	
int Num;
	
public AudioClip Ting;

public virtual void  Start (){
	Num = 0;
}

public virtual void Update (){
if(Input.GetKeyDown("escape")){

if(Num == 0) ClearScreen (Language.thisLanguageManager.GetTextValue("Menu.QuitTop") + "\n" + Language.thisLanguageManager.GetTextValue("Menu.QuitBot"));
if(Num == 1) Application.Quit();

Num ++;
}

}

/// <summary>
/// Destroys every object tagged "Board", then spawns the message box and text at height 7 and 7.2
/// so the text sits above the box. MesTex must be a string, because it is cast at the end.
/// </summary>
public virtual void ClearScreen (object MesTex){

	GameObject[] Clear = GameObject.FindGameObjectsWithTag("Board");
			for (int j = 0; j < Clear.Length; j++) {
				Destroy(Clear[j]);
			}
 
Box = (GameObject)Instantiate(Resources.Load("MessageBox"), new Vector3(0, 7, 0), Quaternion.Euler(90, 0, 0));
Mess = Instantiate((TextMesh)Resources.Load("Message", typeof(TextMesh)), new Vector3(0, 7.2f, 0), Quaternion.Euler(90, 0, 0));


// When sound is on and the clip is over 2 s, both spawned objects live for the clip's length
// instead of their prefab's TimedDeath value.
if(Ting.length > 2 && PlayerPrefs.GetInt("Sound") == 1){
(Box.GetComponent<TimedDeath>()).Tim = Ting.length;
(Mess.GetComponent<TimedDeath>()).Tim = Ting.length;	
}
Mess.text = (string)MesTex;

} 

public virtual void Main (){}
}
