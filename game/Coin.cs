/*
 * A pickup that is either a coin or a diamond. Start can turn a coin into a diamond and sets its
 * size. A click sets Moving, and FixedUpdate then slides it toward the LeftBox object found in
 * Main. Once its z goes past ±13 it destroys itself and credits coins through CoinGen or adds to
 * the saved diamond counts. A pickup nobody clicks expires on its countdown timer.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

[System.Serializable]
public class Coin : MonoBehaviour
{
	public AudioClip Ting;
	public Animator anim;
	public string Type;
	public SpriteRenderer Dia;

	private int ran;
	private CoinGen Coins;
	private int CoinL;
	private int Sound;
	private bool Moving;
	private bool Grow;
	private GameObject CoinB;
	private float timer;
	private bool playing;
	
	public virtual void Start()
	{
		timer = 60;
		Sound = PlayerPrefs.GetInt("Sound");
		CoinL = PlayerPrefs.GetInt("CoinsLevel");
		Moving = false;
		if (Type == "Coin")
		{
			// ran covers 0–99. 99 turns the coin into a diamond, and 90–98 keeps a full-size large
			// coin. Every other value, 99 included, scales the sprite to 0.65.
			ran = Random.Range(0, 100);
			if (ran == 99)
			{
				anim.Play("Diamond");
				Type = "Diam";
			}
			if (!(ran < 99 && ran > 89)) {Dia.transform.localScale = new Vector3(0.65f,0.65f,1);};
		}	
		if (Type == "Diam") 
		{
			anim.Play("Diamond");
			StartCoroutine("Diamond");
		}
		// With Debugger set, pickups fly to the box without being clicked.
		if (Variables.Debugger) Moving = true;
		
	}

	public virtual void Update()
	{
		if (Type == "Diam")Debug.Log("Moving :" + Moving);
		RaycastHit hit = new RaycastHit();
		if (GetComponent<Collider>().Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit ,100) && Input.GetButtonDown("Fire1")) 
		{
			if (Type == "Coin")
			{
				if (Sound != 0) AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
				Moving = true;
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1);
				GPG.AchievementAndSoItBegans();
				GPG.AchievementCoinCollector();
				GPG.AchievementCoinoisseur();
				GPG.AchievementMoneyHungry();
				GPG.AchievementCoinVault();
			}
			
			if (Type == "Diam")
			{
				if (Sound != 0) AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
				Moving = true;
			}
		}
		
		if (transform.position.z > 13 || transform.position.z < -13)
		{
			// Destroy is deferred until the end of the frame, so the crediting below still runs.
			Destroy(this.gameObject, 0);
			if (Type == "Coin") 
			{
				// With CoinsLevel 3 a large coin gives 45 and a small one gives 21.
				if (ran < 99 && ran > 89) Coins.AddCoin(15 * CoinL); else Coins.AddCoin(7 * CoinL);
			}
			if (Type == "Diam") 
			{
				PlayerPrefs.SetInt("Diamonds", 1 + PlayerPrefs.GetInt("Diamonds"));
				PlayerPrefs.SetInt("TotalDiamonds", 1 + PlayerPrefs.GetInt("TotalDiamonds"));
				Variables.Diamo ++;
				GPG.AchievementOneCarat();
				GPG.AchievementFiveCarat();
				GPG.AchievementTenCarat();
				GPG.AchievementTwentyCarat();				
			}
		}
	}

	public virtual void FixedUpdate()
	{
		if (Type == "Coin")
		{
			// The timer drops 0.1 per physics step from 60. The shine starts after 400 steps and
			// the pickup is removed after 600, which is 8 and 12 seconds at the default 0.02 s
			// step.
			timer -= 0.1f;
			if (timer < 20 && playing==false)
			{
				playing =true;
				anim.Play("ShinyCoin");
			}
			if (timer < 0)Destroy(gameObject);
		}
		if (Type == "Diam")
		{
			timer -= 0.1f;
			if (timer < 20 && playing==false)
			{
				playing =true;
				anim.Play("ShinyDiamond");
			}
			if (timer < 0)Destroy(gameObject);
		}
		// Inside FixedUpdate, deltaTime is the fixed step, so this moves 0.9 units per step at
		// 0.02 s.
		float Speed = 45 * Time.deltaTime;
		if (Moving)transform.position = Vector3.MoveTowards(transform.position, CoinB.transform.position, Speed);
	}

	public virtual void Diamond()
	{

	}
	
	public virtual void Main()
	{
			Coins = GameObject.Find("BTopLeft").GetComponent<CoinGen>();
			CoinB = GameObject.Find("LeftBox");
	}
}
