/*
 * Spawns one damage pickup each time the miner's sprite changes to "Miner2s", and only while play
 * is live and both castles have health left. The shown flag makes it one pickup per change rather
 * than one per physics step. The pickup's value grows with the saved MinerLevel.
 */
using System; 
using Random = UnityEngine.Random; 
using UnityEngine;
using UnityEngine.SceneManagement;
 
[Serializable]
public class Miner : MonoBehaviour
{
	public GameObject Damag;
	public SpriteRenderer Tex;
	private bool shown;
	private int MLevel;
	private CastleGen Castles;

	public void Start()
	{
		MLevel = PlayerPrefs.GetInt("MinerLevel");
	}

	public void FixedUpdate()
	{
		if(!Variables.Intro && !Variables.Tutorial && CastleGen.BlueHealth > 0 && CastleGen.PinkHealth > 0)
			if(Tex.sprite.name == "Miner2s")
			{
				if(!shown)
				{
					shown = true;
					Instantiate(Damag, new Vector3(transform.position.x + 6, 2, -4), Quaternion.Euler(0, 0, 0)).GetComponent<Damage>().Value = (int)(0.05f * MLevel * 60);
				}
			}
			else
				shown = false;
	}

	public void Main()
	{
		Castles = GameObject.Find("CastleGenerator").GetComponent<CastleGen>();
	}
}
