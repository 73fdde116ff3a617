/*
 * Pauses and resumes the game. Focus loss, or escape, the menu key or a click on this collider,
 * switches Time.timeScale between 0 and 1 and shows or hides the shared PauseBox.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PauseMenu : MonoBehaviour {

public static bool Paused = false;
private GameObject Cube;
public static GameObject PauseBox;

public virtual void  Start (){
PauseBox.SetActive(false);	
PauseBox.transform.position = new Vector3(-32, 8.6f, 1);
}

public virtual void OnApplicationFocus (bool pauseStatus) {
	  if(!pauseStatus && !Paused)StartCoroutine(Pause());
	  }

public virtual void Update (){
	
Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit;
        if(GetComponent<Collider>().Raycast(ray, out hit, 100)){	
	// && binds tighter than ||, so Intro blocks only the click; Paused changes after a delay, so
	// only one of the two coroutines starts.
	if(Input.GetKeyDown("escape") || Input.GetKeyDown(KeyCode.Menu) || Input.GetButtonDown("Fire1") && !Variables.Intro) {
		if(Paused == false)StartCoroutine(Pause());
		if(Paused == true)StartCoroutine(UnPause());
	}	
	}
}

public static IEnumerator Pause (){
yield return new WaitForSeconds (0.2f);
Time.timeScale = 0;
Paused = true;

PauseBox.SetActive(true);

}

public static IEnumerator UnPause (){
// timeScale goes back to 1 before the wait, because WaitForSeconds counts scaled time and would
// never end at 0.
Time.timeScale = 1;
yield return new WaitForSeconds (0.2f);
Paused = false;

PauseBox.SetActive(false);

}

public virtual void Main (){
	Cube = GameObject.Find ("GUI");
	PauseBox = GameObject.Find ("PauseBox");
}
}
