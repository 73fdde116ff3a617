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
	
	GameObject[] x;
	x = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
	UnityScript.Lang.Array y;
	y = new UnityScript.Lang.Array();
	int z;
	int aa = 0;
	GameObject[] ab = x;
	for (int ac = ab.Length; aa < ac; aa++)
	{
		if ((ab[aa]).name.Contains("BlueNinja"))
		{
			y.Add(ab[aa]);
		}
	}
	for (z = 0; z < y.length; z++)
	{
		Debug.Log(z + " = " + y[z].ToString());
	}
	}
	
	// Use this for initialization
	void Main () {
	}
}
