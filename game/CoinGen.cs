/*
 * Owns the level's coin balance. Start zeroes it, FixedUpdate trickles coins in while the battle
 * is live, and AddCoin adds what collected pickups are worth.
 */
using UnityEngine;

[System.Serializable]
public class CoinGen : MonoBehaviour
{
	public bool debug;
	private int MLevel;
	private CastleGen Castles;
	
	public virtual void Start()
	{
		Variables.Coins = 0;
		MLevel = PlayerPrefs.GetInt("MinerLevel");
	}

	public virtual void FixedUpdate()
	{
		if (debug)Debug.Log(" Blues: " + GameObject.FindGameObjectsWithTag("Blue").Length );
		// With miner level 2 this adds 0.1 per step, about 5 coins a second at 0.02 s. Nothing
		// accrues during the intro or the tutorial, or once either castle hits 0.
		if (!Variables.Intro && !Variables.Tutorial && CastleGen.BlueHealth > 0 && CastleGen.PinkHealth > 0) Variables.Coins += 0.05f * MLevel ;
	}

	public virtual void AddCoin(float Amo)
	{
		Variables.Coins += Amo;
	}
	
	public virtual void Main()
	{
		Castles = GameObject.Find("CastleGenerator").GetComponent<CastleGen>();
	}
}
