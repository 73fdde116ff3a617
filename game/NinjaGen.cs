using UnityEngine;

public class NinjaGen : MonoBehaviour {
	
	public static Ninja[] NinList;
	
	public GameObject Ninja;
	
	
	
	public static Oni[] OniList;
	
	public GameObject Oni;

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame

	void Update () {
	
	GameObject[] Objects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
	UnityScript.Lang.Array Ninjas = new UnityScript.Lang.Array();
	foreach (GameObject Found in Objects)
	{
		if (Found.name.Contains("BlueNinja"))
		{
			Ninjas.Add(Found);
		}
	}
	for (int i = 0; i < Ninjas.length; i++)
	{
		Debug.Log(i + " = " + Ninjas[i].ToString());
	}
	}
	
	// Use this for initialization
	void Main () {
	}
}
