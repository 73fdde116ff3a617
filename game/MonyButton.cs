/*
 * Unlocks everything in one click: it plays "MonyOut" and writes 1 to all eight Slot keys and all
 * eight UnitLevel keys, and 20 to MinerLevel. Each click writes these values again, overwriting
 * any levels saved before. Other scripts read these keys at their Start, so the new values take
 * effect after the next scene load.
 */
using System; 
using Random = UnityEngine.Random; 
using UnityEngine;
 
[Serializable]
public class MonyButton : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		if(GetComponent<Collider>().Raycast(ray, out hit, 100.0F) && Input.GetButtonDown("Fire1"))
		{
			GetComponent<Animation>().Play("MonyOut");
			PlayerPrefs.SetInt("Slot1", 1);
			PlayerPrefs.SetInt("Slot2", 1);
			PlayerPrefs.SetInt("Slot3", 1);
			PlayerPrefs.SetInt("Slot4", 1);
			PlayerPrefs.SetInt("Slot5", 1);
			PlayerPrefs.SetInt("Slot6", 1);
			PlayerPrefs.SetInt("Slot7", 1);
			PlayerPrefs.SetInt("Slot8", 1);
			PlayerPrefs.SetInt("Unit1Level", 1);
			PlayerPrefs.SetInt("Unit2Level", 1);
			PlayerPrefs.SetInt("Unit3Level", 1);
			PlayerPrefs.SetInt("Unit4Level", 1);
			PlayerPrefs.SetInt("Unit5Level", 1);
			PlayerPrefs.SetInt("Unit6Level", 1);
			PlayerPrefs.SetInt("Unit7Level", 1);
			PlayerPrefs.SetInt("Unit8Level", 1);
			PlayerPrefs.SetInt("MinerLevel", 20);
		}
	}
}
