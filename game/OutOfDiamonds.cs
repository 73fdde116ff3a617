/*
 * Modal box that pauses the game while shown and closes on a click over its collider. A "Yes" type
 * then sets Variables.InAppO, keeps the game paused and spawns the store prefab at (0, 5, 0). Box
 * is destroyed on every click either way.
 */
using UnityEngine;

[System.Serializable]
public class OutOfDiamonds : MonoBehaviour {

public GameObject Box;
public string Type;
private GameObject InApp;

public virtual void  Start (){
Variables.Pause = true;
}

public virtual void Update (){
Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit;
        if(GetComponent<Collider>().Raycast(ray, out hit, 100)){
        // GetButton is true on every frame the button is held, not only on the press frame.
        if (Input.GetButton ("Fire1")) {
		
		Variables.Pause = false;
		
		if(Type == "Yes"){
		Variables.InAppO = true;
		Variables.Pause = true;
		
		InApp = (GameObject)Instantiate(Resources.Load("InappStore"), new Vector3(0, 5, 0), Quaternion.Euler(90, 0, 0));
		InApp.GetComponent<Animation>().Play("DiamondStoreIn");
		
		}
		
		Destroy(Box, 0);
		
		}
		}
}

public virtual void Main (){}
}
