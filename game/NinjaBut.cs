/*
 * Runs one unit-spawn button. It shows a sprite for the unit's level tier, its locked state and
 * whether it is affordable. On a click over its collider it spends Cost coins, instantiates the
 * Hero prefab at a fixed spawn point and starts a cooldown drawn by the Coo bar. Num (1 to 8)
 * picks the saved unit level, the PlayerPrefs counter, the object name and the six GPG
 * achievements that each spawn uses. Holding the button for about five seconds toggles an auto
 * mode in which Update spawns the unit whenever the cooldown ends and coins suffice. Coins come
 * from the static Variables.Coins, so every button draws on one total. Start must run before
 * Update, since it sets Unlocked, the unit levels and CoolDown.
 */
using UnityEngine;
using System.Collections;

public class NinjaBut : MonoBehaviour {

	/// <summary>
	/// Coins taken from Variables.Coins on each spawn; while Coins is below this value the button
	/// shows its unaffordable sprites.
	/// </summary>
	public float Cost;
	/// <summary>
	/// Start overwrites any Inspector value with 10 minus the saved CoolDownLevel.
	/// </summary>
	public float CoolDown;
	
	/// <summary>
	/// Prefab instantiated on each spawn; it must carry a Ninja component, since its debug and Num
	/// are set right after.
	/// </summary>
	public GameObject Hero;

	public SpriteRenderer Tex;
	/// <summary>
	/// Indices 0 to 2 are the affordable sprites for the level tiers below 7, 7 to 13 and 14 up, 3
	/// to 5 are the same tiers when the unit can't be bought, and 6 is the locked sprite, so at
	/// least seven entries are needed.
	/// </summary>
	public Sprite[] Textures;


	/// <summary>
	/// Cooldown bar whose localScale.x shows the remaining fraction Cool / TCool, and is set to 0
	/// once Cool drops below 1.
	/// </summary>
	public GameObject Coo;
	/// <summary>
	/// Unit index 1 to 8; any other value matches no branch, so apart from the locked sprite
	/// nothing changes and nothing spawns.
	/// </summary>
	public int Num;
	
	/// <summary>
	/// Seconds left in the current hold before auto mode toggles; each new press resets it to 5.
	/// </summary>
	public float count = 0;
	public AudioClip Ting;

	
	/// <summary>
	/// Set in Start when the saved Slot+Num value is non-zero; a missing key reads 0, so a slot is
	/// locked by default.
	/// </summary>
	bool Unlocked;
	/// <summary>
	/// Set after the toggle sound plays; later toggles check it and stay silent.
	/// </summary>
	bool Played;
	/// <summary>
	/// Stops one long hold from toggling auto mode more than once; the next press clears it.
	/// </summary>
	bool Shown;
	
	public Animation anim;
	public bool debug;
	
	
	/// <summary>
	/// While set and the game is not paused, Update spawns without a click whenever the cooldown
	/// has ended and coins suffice.
	/// </summary>
	bool Auto;
	/// <summary>
	/// True once the ready animation has played for the current cooldown; each spawn clears it.
	/// </summary>
	public bool bounced;
	
	/// <summary>
	/// GUI object found in Main; ClearScreen places its message at this object's x, so Main must
	/// have run before auto mode is toggled.
	/// </summary>
	GameObject Cube;
	GameObject Box;
	TextMesh Mess;
	
	// Use this for initialization
	void Start () {
	
	if(PlayerPrefs.GetInt("Slot" + Num) == 0)
	Tex.sprite = Textures[6];
	
	else
	Unlocked = true;
	
	// Both start at 0, so the bar is hidden and the button is ready at once.
	Cool = 0.0f;
	TCool = 0.0f;
	
	Unit1LVL = PlayerPrefs.GetInt("Unit1Level");
	Unit2LVL = PlayerPrefs.GetInt("Unit2Level");
	Unit3LVL = PlayerPrefs.GetInt("Unit3Level");
	Unit4LVL = PlayerPrefs.GetInt("Unit4Level");
	Unit5LVL = PlayerPrefs.GetInt("Unit5Level");
	Unit6LVL = PlayerPrefs.GetInt("Unit6Level");
	Unit7LVL = PlayerPrefs.GetInt("Unit7Level");
	Unit8LVL = PlayerPrefs.GetInt("Unit8Level");
	
	// CoolDownLevel 0 gives 10 and level 4 gives 6; since Cool drops 0.05 per frame, a CoolDown of
	// 6 lasts 120 frames.
	CoolDown = 10 - PlayerPrefs.GetInt("CoolDownLevel");
	}
	
	
	/// <summary>
	/// Remaining cooldown, reduced by 0.05 each frame rather than by elapsed time.
	/// </summary>
	public float Cool;
	/// <summary>
	/// Full cooldown of the last spawn, used as the bar's denominator; it stays 0 until the first
	/// spawn, while Cool is also 0, so the division is skipped.
	/// </summary>
	float TCool;
	
	/// <summary>
	/// Saved level of each unit, read once in Start; Update uses the one that matches Num.
	/// </summary>
	int Unit1LVL;
	int Unit2LVL;
	int Unit3LVL;
	int Unit4LVL;
	int Unit5LVL;
	int Unit6LVL;
	int Unit7LVL;
	int Unit8LVL;
	
	
	
	// Update is called once per frame
	void Update () {
	
	// Either condition picks the grey sprites 3 to 5; a locked button is later switched to
	// Textures[6] anyway.
	if(!Unlocked || Variables.Coins < Cost)
	{
		if(Num == 1)
		{
			// Tiers are levels below 7, 7 to 13, and 14 up; for example, Unit1LVL 9 gives
			// Textures[4] here.
			if(Unit1LVL < 7)
			Tex.sprite = Textures[3];
			if(Unit1LVL >= 7 && Unit1LVL < 14)
			Tex.sprite = Textures[4];
			if(Unit1LVL >= 14)
			Tex.sprite = Textures[5];
		}
		
		if(Num == 2)
		{
			if(Unit2LVL < 7)
			Tex.sprite = Textures[3];
			if(Unit2LVL >= 7 && Unit2LVL < 14)
			Tex.sprite = Textures[4];
			if(Unit2LVL >= 14)
			Tex.sprite = Textures[5];
		}
		
		if(Num == 3)
		{
			if(Unit3LVL < 7)
			Tex.sprite = Textures[3];
			if(Unit3LVL >= 7 && Unit3LVL < 14)
			Tex.sprite = Textures[4];
			if(Unit3LVL >= 14)
			Tex.sprite = Textures[5];
		}
		
		if(Num == 4)
		{
			if(Unit4LVL < 7)
			Tex.sprite = Textures[3];
			if(Unit4LVL >= 7 && Unit4LVL < 14)
			Tex.sprite = Textures[4];
			if(Unit4LVL >= 14)
			Tex.sprite = Textures[5];
		}
		
		if(Num == 5)
		{
			if(Unit5LVL < 7)
			Tex.sprite = Textures[3];
			if(Unit5LVL >= 7 && Unit5LVL < 14)
			Tex.sprite = Textures[4];
			if(Unit5LVL >= 14)
			Tex.sprite = Textures[5];
		}
		
		if(Num == 6)
		{
			if(Unit6LVL < 7)
			Tex.sprite = Textures[3];
			if(Unit6LVL >= 7 && Unit6LVL < 14)
			Tex.sprite = Textures[4];
			if(Unit6LVL >= 14)
			Tex.sprite = Textures[5];
		}
		
		if(Num == 7)
		{
			if(Unit7LVL < 7)
			Tex.sprite = Textures[3];
			if(Unit7LVL >= 7 && Unit7LVL < 14)
			Tex.sprite = Textures[4];
			if(Unit7LVL >= 14)
			Tex.sprite = Textures[5];
		}
		
		if(Num == 8)
		{
			if(Unit8LVL < 7)
			Tex.sprite = Textures[3];
			if(Unit8LVL >= 7 && Unit8LVL < 14)
			Tex.sprite = Textures[4];
			if(Unit8LVL >= 14)
			Tex.sprite = Textures[5];
		}
		
	}
	
	else
	{
		// An unlocked, affordable button uses the same tiers on sprites 0 to 2; for example, level
		// 15 gives Textures[2].
		if(Num == 1)
		{
			if(Unit1LVL < 7)
			Tex.sprite = Textures[0];
			if(Unit1LVL >= 7 && Unit1LVL < 14)
			Tex.sprite = Textures[1];
			if(Unit1LVL >= 14)
			Tex.sprite = Textures[2];
		}
		
		if(Num == 2)
		{
			if(Unit2LVL < 7)
			Tex.sprite = Textures[0];
			if(Unit2LVL >= 7 && Unit2LVL < 14)
			Tex.sprite = Textures[1];
			if(Unit2LVL >= 14)
			Tex.sprite = Textures[2];
		}
		
		if(Num == 3)
		{
			if(Unit3LVL < 7)
			Tex.sprite = Textures[0];
			if(Unit3LVL >= 7 && Unit3LVL < 14)
			Tex.sprite = Textures[1];
			if(Unit3LVL >= 14)
			Tex.sprite = Textures[2];
		}
		
		if(Num == 4)
		{
			if(Unit4LVL < 7)
			Tex.sprite = Textures[0];
			if(Unit4LVL >= 7 && Unit4LVL < 14)
			Tex.sprite = Textures[1];
			if(Unit4LVL >= 14)
			Tex.sprite = Textures[2];
		}
		
		if(Num == 5)
		{
			if(Unit5LVL < 7)
			Tex.sprite = Textures[0];
			if(Unit5LVL >= 7 && Unit5LVL < 14)
			Tex.sprite = Textures[1];
			if(Unit5LVL >= 14)
			Tex.sprite = Textures[2];
		}
		
		if(Num == 6)
		{
			if(Unit6LVL < 7)
			Tex.sprite = Textures[0];
			if(Unit6LVL >= 7 && Unit6LVL < 14)
			Tex.sprite = Textures[1];
			if(Unit6LVL >= 14)
			Tex.sprite = Textures[2];
		}
		
		if(Num == 7)
		{
			if(Unit7LVL < 7)
			Tex.sprite = Textures[0];
			if(Unit7LVL >= 7 && Unit7LVL < 14)
			Tex.sprite = Textures[1];
			if(Unit7LVL >= 14)
			Tex.sprite = Textures[2];
		}
		
		if(Num == 8)
		{
			if(Unit8LVL < 7)
			Tex.sprite = Textures[0];
			if(Unit8LVL >= 7 && Unit8LVL < 14)
			Tex.sprite = Textures[1];
			if(Unit8LVL >= 14)
			Tex.sprite = Textures[2];
		}
		
	}
	
	// Runs after the tier choice, so a locked button always shows Textures[6] whatever the coins.
	if(!Unlocked)
	Tex.sprite = Textures[6];
	
	// The fraction is taken before the decrement; for example, TCool 10 and Cool 5 give a
	// half-width bar.
	if(Cool > 0)
	{
		Vector3 S = Coo.transform.localScale;
		S.x = Cool / TCool;
		Coo.transform.localScale = S;
		Cool -= 0.05f;
	}
	
	// Runs after the decrement, so the bar is hidden for the last stretch of the cooldown, from
	// below 1 down to 0, and whenever the button is idle.
	if(Cool < 1)
	{
		Vector3 S = Coo.transform.localScale;
		S.x = 0;
		Coo.transform.localScale = S;
	}
	
	// Plays the ready animation once per cooldown, because bounced stays set until the next spawn
	// clears it.
	if(Cool <= 0.0f && !bounced && Variables.Coins >= Cost && Unlocked)
	{
		bounced = true;
		anim.Play();
	}
	
	
	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	RaycastHit hit;
	// Only input over this button's own collider, within 100 units along the camera ray, counts.
	if (GetComponent<Collider>().Raycast(ray, out hit, 100.0f))
	{
		if(Input.GetButton("Fire1") && !Variables.Intro)
		{
			// On the press frame the else branch restarts the timer at 5; later held frames count
			// it down, so about five seconds of holding reach zero.
			if(!Input.GetButtonDown("Fire1"))
			{
			count -= Time.deltaTime;



		
			// Shown keeps a single hold to one toggle, and a locked button never toggles.
			if(count < 0 && !Shown && Unlocked)
			{
				if(PlayerPrefs.GetInt("Sound") == 1 && !Played)
				{
					AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
					Played = true;
				}
			
			
				// Both checks read the same Auto, because the coroutines change it only after 0.2
				// s, so exactly one of them starts.
				if(!Auto)
				StartCoroutine(AutoOn());
				
				if(Auto == true)
				StartCoroutine(AutoOff());
		
				Shown = true;
			}
			}
			
			else
			{
			count = 5;
			Shown = false;
			}
		}
		
		
	   // The press itself is what spawns; holding only adds the auto-mode toggle.
	   if(Input.GetButtonDown("Fire1"))
	   {
	   if(Num == 1)
	   {
	   	if(Cool <= 0.0f && Unlocked && Variables.Coins >= Cost)
	   	{
	   		// Only Num 1 reports to the tutorial, and it tags this button Tutorial while
	   		// Variables.Tutorial is set.
	   		Tutorial.Ninja = true;
	   		Cool = CoolDown;
	   		// TCool keeps the full length so the bar starts at full width and shrinks.
	   		TCool = CoolDown;
	   		bounced = false;
			if(Variables.Tutorial == true)
			tag = "Tutorial";
			// Lifetime count of spawns of this unit type, stored under its own key.
			PlayerPrefs.SetInt("Swordsman", (PlayerPrefs.GetInt("Swordsman") + 1));
			// Coins was checked against Cost just above, so this subtraction can't leave it
			// negative.
			Variables.Coins = Variables.Coins - Cost;
			// A fixed spawn point and a 90-degree turn about x, the same for every unit and for
			// auto mode.
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "Sword";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementSmallArmy();
			GPG.AchievementSliceDice();
			GPG.AchievementCentury();
			GPG.AchievementNinjaSlasher();
			GPG.AchievementSwordSwipes();
			GPG.AchievementNinjaGuiding();
	   	}
	   }
	   
	   // Nums 2 to 8 repeat these steps without the tutorial part; only the counter key, the name
	   // and the six achievements differ.
	   if(Num == 2)
	   {
	   	if(Cool <= 0.0f && Unlocked && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Nunchuckman", (PlayerPrefs.GetInt("Nunchuckman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "Nunchuck";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementSpeedKills();
			GPG.AchievementCloseCombat();
			GPG.AchievementSwiftPainful();
			GPG.AchievementQuickKiller();
			GPG.AchievementFastHands();
			GPG.AchievementMach10();
	   	}
	   }
	   
	   if(Num == 3)
	   {
	   	if(Cool <= 0.0f && Unlocked && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Throwingman", (PlayerPrefs.GetInt("Throwingman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "ThrowingStar";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementConcealed();
			GPG.AchievementThrowEm();
			GPG.AchievementSharp();
			GPG.AchievementChucking();
			GPG.AchievementShuriken();
			GPG.Achievement6Pointed();
	   	}
	   }
	   
	   if(Num == 4)
	   {
	   	if(Cool <= 0.0f && Unlocked && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Longbowman", (PlayerPrefs.GetInt("Longbowman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "Longbow";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementArcher();
			GPG.AchievementLongRange();
			GPG.AchievementReadyAim();
			GPG.AchievementBowArrow();
			GPG.AchievementDistant();
			GPG.AchievementRobin();
	   	}
	   }
	   
	   if(Num == 5)
	   {
	   	if(Cool <= 0.0f && Unlocked && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Woodman", (PlayerPrefs.GetInt("Woodman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "WoodStaff";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementBlunt();
			GPG.AchievementThud();
			GPG.AchievementSwatEm();
			GPG.AchievementWooden();
			GPG.AchievementSmacking();
			GPG.AchievementTree();
	   	}
	   }
	   
	   if(Num == 6)
	   {
	   	if(Cool <= 0.0f && Unlocked && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Chainman", (PlayerPrefs.GetInt("Chainman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "ChainSickle";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementChain();
			GPG.AchievementSickles();
			GPG.AchievementAttack();
			GPG.AchievementClose();
			GPG.AchievementChainEm();
			GPG.AchievementGrim();
	   	}
	   }
	   
	   if(Num == 7)
	   {
	   	if(Cool <= 0.0f && Unlocked && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Saiman", (PlayerPrefs.GetInt("Saiman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "Sai";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementStab();
			GPG.AchievementMulti();
			GPG.AchievementBlunted();
			GPG.AchievementMetal();
			GPG.AchievementSaiYou();
			GPG.AchievementMartial();
	   	}
	   }
	   
	   if(Num == 8)
	   {
	   	if(Cool <= 0.0f && Unlocked && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Clawman", (PlayerPrefs.GetInt("Clawman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "HandClaw";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementCombatant();
			GPG.AchievementFighter();
			GPG.AchievementSlicing();
			GPG.AchievementTwoTalons();
			GPG.AchievementBreaking();
			GPG.AchievementClawWarrior();
	   	}
	   }
	   }
	   }
	   
	   
	   // Auto mode repeats the press spawn for the current Num without the pointer, the tutorial
	   // steps or the Unlocked check, which the toggle already required; it stops while
	   // PauseMenu.Paused is set.
	   if(Auto && !PauseMenu.Paused)
	   {
	   if(Num == 1)
	   {
	   	// A press earlier in the same frame has already set Cool to CoolDown, so with a positive
	   	// CoolDown this block can't spawn a second unit that frame.
	   	if(Cool <= 0.0f && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Swordsman", (PlayerPrefs.GetInt("Swordsman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "Sword";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementSmallArmy();
			GPG.AchievementSliceDice();
			GPG.AchievementCentury();
			GPG.AchievementNinjaSlasher();
			GPG.AchievementSwordSwipes();
			GPG.AchievementNinjaGuiding();
	   	}
	   }
	   
	   if(Num == 2)
	   {
	   	if(Cool <= 0.0f && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Nunchuckman", (PlayerPrefs.GetInt("Nunchuckman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "Nunchuck";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementSpeedKills();
			GPG.AchievementCloseCombat();
			GPG.AchievementSwiftPainful();
			GPG.AchievementQuickKiller();
			GPG.AchievementFastHands();
			GPG.AchievementMach10();
	   	}
	   }
	   
	   if(Num == 3)
	   {
	   	if(Cool <= 0.0f && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Throwingman", (PlayerPrefs.GetInt("Throwingman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "ThrowingStar";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementConcealed();
			GPG.AchievementThrowEm();
			GPG.AchievementSharp();
			GPG.AchievementChucking();
			GPG.AchievementShuriken();
			GPG.Achievement6Pointed();
	   	}
	   }
	   
	   if(Num == 4)
	   {
	   	if(Cool <= 0.0f && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Longbowman", (PlayerPrefs.GetInt("Longbowman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "Longbow";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementArcher();
			GPG.AchievementLongRange();
			GPG.AchievementReadyAim();
			GPG.AchievementBowArrow();
			GPG.AchievementDistant();
			GPG.AchievementRobin();
	   	}
	   }
	   
	   if(Num == 5)
	   {
	   	if(Cool <= 0.0f && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Woodman", (PlayerPrefs.GetInt("Woodman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "WoodStaff";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementBlunt();
			GPG.AchievementThud();
			GPG.AchievementSwatEm();
			GPG.AchievementWooden();
			GPG.AchievementSmacking();
			GPG.AchievementTree();
	   	}
	   }
	   
	   if(Num == 6)
	   {
	   	if(Cool <= 0.0f && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Chainman", (PlayerPrefs.GetInt("Chainman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "ChainSickle";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementChain();
			GPG.AchievementSickles();
			GPG.AchievementAttack();
			GPG.AchievementClose();
			GPG.AchievementChainEm();
			GPG.AchievementGrim();
	   	}
	   }
	   
	   if(Num == 7)
	   {
	   	if(Cool <= 0.0f && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Saiman", (PlayerPrefs.GetInt("Saiman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "Sai";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementStab();
			GPG.AchievementMulti();
			GPG.AchievementBlunted();
			GPG.AchievementMetal();
			GPG.AchievementSaiYou();
			GPG.AchievementMartial();
	   	}
	   }
	   
	   if(Num == 8)
	   {
	   	if(Cool <= 0.0f && Variables.Coins >= Cost)
	   	{
	   		Cool = CoolDown;
	   		TCool = CoolDown;
	   		bounced = false;
	   		PlayerPrefs.SetInt("Clawman", (PlayerPrefs.GetInt("Clawman") + 1));
			Variables.Coins = Variables.Coins - Cost;
			GameObject Ninja = Instantiate(Hero, new Vector3(-47.0f, 2.5f, -9.0f), Quaternion.Euler(90,0,0));
			Ninja.GetComponent<Ninja>().debug = debug;
			Ninja.name = "HandClaw";
			Ninja.GetComponent<Ninja>().Num = Num;
			GPG.AchievementCombatant();
			GPG.AchievementFighter();
			GPG.AchievementSlicing();
			GPG.AchievementTwoTalons();
			GPG.AchievementBreaking();
			GPG.AchievementClawWarrior();
	   	}
	   }
	   }
		
	}
	
	
	
	
	
	/// <summary>
	/// Waits 0.2 s of scaled time before changing the flags, which is why the checks in Update
	/// still see the old Auto value that frame.
	/// </summary>
	IEnumerator AutoOn()
	{
	yield return new WaitForSeconds(0.2f);
	Variables.Debugger = true;
	Auto = true;
	ClearScreen("Auto Mode On");
	}
	
	IEnumerator AutoOff()
	{
	yield return new WaitForSeconds(0.2f);
	Variables.Debugger = false;
	Auto = false;
	ClearScreen("Auto Mode Off");
	}
	
	/// <summary>
	/// Replaces every object tagged Board with a new MessageBox and Message pair above the GUI
	/// object; MesTex must be a string, since it is cast to one.
	/// </summary>
	void ClearScreen(System.Object MesTex)
	{
	GameObject[] Boards = GameObject.FindGameObjectsWithTag("Board");
	for (int i=0; i <Boards.Length; i++)
    {
    Destroy(Boards[i]);
    }
	
	// The box sits at height 8 and the text at 8.2, just above it.
	Box = (GameObject)Instantiate(Resources.Load("MessageBox"), new Vector3(Cube.transform.position.x, 8,0), Quaternion.Euler(90,0,0));
	Mess = Instantiate(Resources.Load("Message", typeof(TextMesh)), new Vector3(Cube.transform.position.x, 8.2f, 0), Quaternion.Euler(90,0,0)) as TextMesh;
	 Mess.text = (string)MesTex;
	
	}
	

	
	// Use this for initialization
	void Main () {
	Cube = GameObject.Find("GUI");

	
	}
}
