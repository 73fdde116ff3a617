/*
 * Drives one button of the upgrade store, and Num decides what kind of button it is. Values 1 to
 * 12 make it a selector that writes its number into Upgrades.Selected, and 99 makes it the action
 * button that charges for whatever is selected. Update polls every frame for a press on this
 * object's collider and handles it once per press. It then repaints the button sprite from the
 * selection and the unit's level and, on the action button, the label text. Prices, levels and
 * balances live in PlayerPrefs, while Skill and Diamo are local copies loaded in Start and reduced
 * alongside the stored values. Messages go through ClearScreen, diamond shortfalls through InApp,
 * and the Reset coroutine spaces presses one second apart.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UpgradesBut : MonoBehaviour {

	/// <summary>
	/// Role of this button: 1 to 12 write that number into Upgrades.Selected, 99 buys or upgrades
	/// the selected item. Any other value matches no case and no sprite or label block, though a
	/// press still plays Ting and starts Reset.
	/// </summary>
	public int Num;
	/// <summary>
	/// Ting plays on every accepted press, No on refusals and shortfalls, and Level when a unit
	/// reaches a new armor tier.
	/// </summary>
	public AudioClip Ting;
	public AudioClip No;
	public AudioClip Level;
	public SpriteRenderer Tex;
	/// <summary>
	/// Buttons 1 to 8 need six sprites. Indices 0 to 2 are the selected look for armor tiers 1 to
	/// 3, and indices 3 to 5 are the unselected look. Buttons 9 to 12 read only index 0 (selected)
	/// and index 1 (not selected).
	/// </summary>
	public Sprite[] Textures;

	/// <summary>
	/// Skill and Diamo copy TotalSkill and Diamonds at Start. Each purchase subtracts from both the
	/// copy and the stored value, so later checks in the same scene stay in step without re-reading
	/// PlayerPrefs.
	/// </summary>
	int Skill;
	int Diamo;
	/// <summary>
	/// A stored Sound of 0 mutes every clip this button plays.
	/// </summary>
	int Sound;
	/// <summary>
	/// Press gate: cleared when a press is handled and set again by Reset one second later.
	/// </summary>
	bool Ready;

	/// <summary>
	/// Box and Mess refer to the message objects most recently spawned by ClearScreen.
	/// </summary>
	GameObject Box;
	TextMesh Mess;
	/// <summary>
	/// Label of the action button. Only Main assigns it, and the Num == 99 label code in Update
	/// dereferences it every frame once something is selected, so Main must have run by then.
	/// </summary>
	TextMesh TextM;

	/// <summary>
	/// Static, so every button in the scene shares one value. While it is true, InApp spawns
	/// nothing, and nothing in this class sets it back to false.
	/// </summary>
	[System.NonSerialized]
	public static bool DisableStore = false;

	/// <summary>
	/// Per-frame copies of each unit's stored level. Update reads them at its top and uses them
	/// only to choose the armor-tier sprite.
	/// </summary>
	int Unit1LVL;
	int Unit2LVL;
	int Unit3LVL;
	int Unit4LVL;
	int Unit5LVL;
	int Unit6LVL;
	int Unit7LVL;
	int Unit8LVL;

	/// <summary>
	/// Reads the balances and the sound setting once. Later changes to Diamonds or TotalSkill from
	/// outside this class reach Skill and Diamo only when Start runs again.
	/// </summary>
	public virtual void  Start (){
		Diamo = PlayerPrefs.GetInt ("Diamonds");
		Sound = PlayerPrefs.GetInt ("Sound");
		Skill = PlayerPrefs.GetInt ("TotalSkill");

		// On level 2 with UTutorial still 0, the store is flagged disabled, which stops InApp from
		// offering diamonds.
		if (PlayerPrefs.GetInt("UTutorial") == 0 && PlayerPrefs.GetInt("Level") == 2)
			DisableStore = true;	
		
		Ready = true;
		
	}

	public virtual void  Update (){
		Debug.Log ("InApp "+ Variables.InAppO);
		Debug.Log ("DisableStore" + DisableStore);
		
		// Refreshed every frame, so the sprites below reflect a level bought this frame or through
		// another button.
		Unit1LVL = PlayerPrefs.GetInt ("Unit1Level");
		Unit2LVL = PlayerPrefs.GetInt ("Unit2Level");
		Unit3LVL = PlayerPrefs.GetInt ("Unit3Level");
		Unit4LVL = PlayerPrefs.GetInt ("Unit4Level");
		Unit5LVL = PlayerPrefs.GetInt ("Unit5Level");
		Unit6LVL = PlayerPrefs.GetInt ("Unit6Level");
		Unit7LVL = PlayerPrefs.GetInt ("Unit7Level");
		Unit8LVL = PlayerPrefs.GetInt ("Unit8Level");
		
		// The ray from the pointer position is tested only against this object's own collider, up
		// to 100 units away.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit = new RaycastHit ();
		
		
		// A press counts only while Fire1 is held over this collider, the gate is open and
		// Variables.InAppO is false. GetButton stays true on every frame the button is held, so
		// Ready is what turns a long hold into one action per second.
		if (GetComponent<Collider>().Raycast(ray, out hit, 100) && (Input.GetButton("Fire1")) && Ready == true && Variables.InAppO == false) {
			
			Ready = false;

			if (Sound != 0)
				AudioSource.PlayClipAtPoint (Ting, Camera.main.transform.position);
			
			// Selector buttons only record their number. The action button (99) reads that number
			// to decide what to charge for.
			switch (Num) {
			case 1:
				Upgrades.Selected = 1;
				break;
				
			case 2:
				Upgrades.Selected = 2;
				break;
				
			case 3:
				Upgrades.Selected = 3;
				break;
				
			case 4:
				Upgrades.Selected = 4;
				break;
				
			case 5:
				Upgrades.Selected = 5;
				break;
				
			case 6:
				Upgrades.Selected = 6;
				break;
				
			case 7:
				Upgrades.Selected = 7;
				break;
				
			case 8:
				Upgrades.Selected = 8;
				break;
				
			case 9:
				Upgrades.Selected = 9;
				break;
				
			case 10:
				Upgrades.Selected = 10;
				break;
				
			case 11:
				Upgrades.Selected = 11;
				break;
				
			case 12:
				Upgrades.Selected = 12;
				break;
				
			// Each Selected value has its own block. Selected does not change inside them, so at
			// most one block runs per press. At 0 the player only gets a prompt to pick something.
			case 99:
				
				if (Upgrades.Selected == 0)
					ClearScreen(UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.PickSomething"));				
				
				// Unit 1 has no Slot check, so it is treated as always owned and goes straight to
				// levelling.
				if (Upgrades.Selected == 1) {
					// The price works out to 725 times the current level. At level 3 it is -725 +
					// 725 * 4 = 2175 skill, and at level 0 it would be 0.
					int cost = -725 + 725 * (PlayerPrefs.GetInt ("Unit1Level") + 1);
					// On a shortfall the refusal clip plays and a message is shown; nothing is
					// spent.
					if (Skill < cost) {    
						if (Sound != 0)
							AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
						ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
					}
					// Upgrades happen only below the cap of 20. Buy lowers the stored TotalSkill
					// and the next line lowers the cached copy, which keeps the two equal.
					if (Skill >= cost && PlayerPrefs.GetInt ("Unit1Level") < 20) {
						Buy (cost);
						Skill = Skill - cost;
						PlayerPrefs.SetInt ("Unit1Level", PlayerPrefs.GetInt ("Unit1Level") + 1);
						// These achievement calls take no arguments and run on every successful
						// upgrade of unit 1.
						GPG.AchievementSharpening();
						GPG.AchievementEdgeOfTheBlade();
						GPG.AchievementSwordsMaster();
						
						// Armor tiers change at levels 7 and 14, the same thresholds the sprite
						// code uses. Reaching one plays the Level clip and shows a fixed English
						// notice instead of a localized key.
						if (PlayerPrefs.GetInt ("Unit1Level") == 7) {
							if(Sound != 0)
								AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
							ClearScreen ("Sword ninja has\ngained armor\nlevel 2");
						}
						if (PlayerPrefs.GetInt ("Unit1Level") == 14) {
							if(Sound != 0)
								AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
							ClearScreen ("Sword ninja has\ngained armor\nlevel 3");
						}    
					}
					// This check runs after the purchase, so the press that raises the level from
					// 19 to 20 also shows the max-level message. At 20 with too little skill, both
					// the shortfall and max-level messages are shown in turn, the max-level one
					// last.
					if (PlayerPrefs.GetInt("Unit1Level") > 19) {
						if (Sound != 0)
							AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
						ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
					}
					
				}
				
				// Once owned (Slot flag 1), units 2 to 8 level up by the same rules as unit 1.
				// While the flag is 0 they are bought with diamonds.
				if (Upgrades.Selected == 2) {
					if (PlayerPrefs.GetInt ("Slot2") == 1) {
						int cost = -725 + 725 * (PlayerPrefs.GetInt ("Unit2Level") + 1);
						if (Skill < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
						}
						if (Skill >= cost && PlayerPrefs.GetInt ("Unit2Level") < 20) {
							Buy (cost);
							Skill = Skill - cost;
							PlayerPrefs.SetInt ("Unit2Level", PlayerPrefs.GetInt ("Unit2Level") + 1);
							// Unit 2's own set of achievement calls, made on every successful
							// upgrade.
							GPG.AchievementSpeedItUp();
							GPG.AchievementGettingQuicker();
							GPG.AchievementNunchuckMaster();
							
							if (PlayerPrefs.GetInt ("Unit2Level") == 7) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Nunchuck ninja has\ngained armor\nlevel 2");
							}
							if (PlayerPrefs.GetInt ("Unit2Level") == 14) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Nunchuck ninja has\ngained armor\nlevel 3");
							}    
						}
						if (PlayerPrefs.GetInt("Unit2Level") > 19) {
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
						}
					}
					
					// This runs after the upgrade branch, but that branch never sets Slot2, so
					// only one of the two runs per press.
					if (PlayerPrefs.GetInt ("Slot2") == 0) {
						// Unlock prices in diamonds rise per unit: 10 here, then 20, 70, 110, 150,
						// 190 and 230 for units 3 to 8.
						int cost = 10;
						if (Diamo < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							// When short on diamonds, InApp offers more instead of showing a text
							// message.
							InApp ();
						}
						if (Diamo >= cost) {
							// An unlock deducts the diamonds from both the cache and PlayerPrefs
							// and sets the Slot flag in Upgrades and in storage. It also adds one
							// to TotalUnlocks.
							Diamo = Diamo - cost;
							Upgrades.Slot2 = 1;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("Slot2", 1);
							// Starting the unit at level 1 makes its first upgrade cost 725 skill
							// instead of 0.
							PlayerPrefs.SetInt ("Unit2Level", 1);
							PlayerPrefs.SetInt ("TotalUnlocks", PlayerPrefs.GetInt ("TotalUnlocks") + 1);
						}
					}
				}
				
				if (Upgrades.Selected == 3) {
					if (PlayerPrefs.GetInt ("Slot3") == 1) {
						// Same 725-per-level price as unit 1: at level 10 it is 7250 skill.
						int cost = -725 + 725 * (PlayerPrefs.GetInt ("Unit3Level") + 1);
						if (Skill < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
						}
						if (Skill >= cost && PlayerPrefs.GetInt ("Unit3Level") < 20) {
							Buy (cost);
							Skill = Skill - cost;
							PlayerPrefs.SetInt ("Unit3Level", PlayerPrefs.GetInt ("Unit3Level") + 1);
							GPG.AchievementPointy();
							GPG.AchievementPowerfulRage();
							GPG.AchievementThrowingStarMaster();
							if (PlayerPrefs.GetInt ("Unit3Level") == 7) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Throwing Star ninja\nhas gained armor\nlevel 2");
							}
							if (PlayerPrefs.GetInt ("Unit3Level") == 14) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Throwing Star ninja\nhas gained armor\nlevel 3");
							}    
						}
						if (PlayerPrefs.GetInt("Unit3Level") > 19) {
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
						}
					}
					
					if (PlayerPrefs.GetInt ("Slot3") == 0) {
						// Same unlock flow as unit 2, at 20 diamonds.
						int cost = 20;
						if (Diamo < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							InApp ();
						}
						if (Diamo >= cost) {
							Diamo = Diamo - cost;
							Upgrades.Slot3 = 1;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("Slot3", 1);
							PlayerPrefs.SetInt ("Unit3Level", 1);
							PlayerPrefs.SetInt ("TotalUnlocks", PlayerPrefs.GetInt ("TotalUnlocks") + 1);
						}
					}
				}
				
				if (Upgrades.Selected == 4) {
					if (PlayerPrefs.GetInt ("Slot4") == 1) {
						// At level 19, the last allowed upgrade, the price is 725 * 19 = 13775
						// skill.
						int cost = -725 + 725 * (PlayerPrefs.GetInt ("Unit4Level") + 1);
						if (Skill < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
						}
						if (Skill >= cost && PlayerPrefs.GetInt ("Unit4Level") < 20) {
							Buy (cost);
							Skill = Skill - cost;
							PlayerPrefs.SetInt ("Unit4Level", PlayerPrefs.GetInt ("Unit4Level") + 1);
							GPG.AchievementTestingFlight();
							GPG.AchievementIntermediateArcher();
							GPG.AchievementLongbowMaster();
							if (PlayerPrefs.GetInt ("Unit4Level") == 7) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Long Bow ninja\nhas gained armor\nlevel 2");
							}
							if (PlayerPrefs.GetInt ("Unit4Level") == 14) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Long Bow ninja\nhas gained armor\nlevel 3");
							}    
						}
						if (PlayerPrefs.GetInt("Unit4Level") > 19) {
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
						}
					}
					
					if (PlayerPrefs.GetInt ("Slot4") == 0) {
						// Same unlock flow as unit 2, at 70 diamonds.
						int cost = 70;
						if (Diamo < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							InApp ();
						}
						if (Diamo >= cost) {
							Diamo = Diamo - cost;
							Upgrades.Slot4 = 1;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("Slot4", 1);
							PlayerPrefs.SetInt ("Unit4Level", 1);
							PlayerPrefs.SetInt ("TotalUnlocks", PlayerPrefs.GetInt ("TotalUnlocks") + 1);
						}
					}
				}
				
				
				
				if (Upgrades.Selected == 5) {
					if (PlayerPrefs.GetInt ("Slot5") == 1) {
						// Same price, cap and tier rules as unit 1.
						int cost = -725 + 725 * (PlayerPrefs.GetInt ("Unit5Level") + 1);
						if (Skill < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
						}
						if (Skill >= cost && PlayerPrefs.GetInt ("Unit5Level") < 20) {
							Buy (cost);
							Skill = Skill - cost;
							PlayerPrefs.SetInt ("Unit5Level", PlayerPrefs.GetInt ("Unit5Level") + 1);
							GPG.AchievementKnockOnWood();
							GPG.AchievementJankaTest();
							GPG.AchievementWoodStaffMaster();
							if (PlayerPrefs.GetInt ("Unit5Level") == 7) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Wood Staff ninja\nhas gained armor\nlevel 2");
							}
							if (PlayerPrefs.GetInt ("Unit5Level") == 14) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Wood Staff ninja\nhas gained armor\nlevel 3");
							}    
						}
						if (PlayerPrefs.GetInt("Unit5Level") > 19) {
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
						}
					}
					
					
					if (PlayerPrefs.GetInt ("Slot5") == 0) {
						// Same unlock flow as unit 2, at 110 diamonds.
						int cost = 110;
						if (Diamo < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							InApp ();
						}
						if (Diamo >= cost) {
							Diamo = Diamo - cost;
							Upgrades.Slot5 = 1;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("Slot5", 1);
							PlayerPrefs.SetInt ("Unit5Level", 1);
							PlayerPrefs.SetInt ("TotalUnlocks", PlayerPrefs.GetInt ("TotalUnlocks") + 1);
						}
					}
				}
				
				
				
				if (Upgrades.Selected == 6) {
					if (PlayerPrefs.GetInt ("Slot6") == 1) {
						// Same price, cap and tier rules as unit 1.
						int cost = -725 + 725 * (PlayerPrefs.GetInt ("Unit6Level") + 1);
						if (Skill < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
						}
						if (Skill >= cost && PlayerPrefs.GetInt ("Unit6Level") < 20) {
							Buy (cost);
							Skill = Skill - cost;
							PlayerPrefs.SetInt ("Unit6Level", PlayerPrefs.GetInt ("Unit6Level") + 1);
							GPG.AchievementChainGang();
							GPG.AchievementSickleWithIt();
							GPG.AchievementChainSickleMaster();
							if (PlayerPrefs.GetInt ("Unit6Level") == 7) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Chain ninja\nhas gained armor\nlevel 2");
							}
							if (PlayerPrefs.GetInt ("Unit6Level") == 14) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Chain ninja\nhas gained armor\nlevel 3");
							}    
						}
						if (PlayerPrefs.GetInt("Unit6Level") > 19) {
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
						}
					}
					
					
					if (PlayerPrefs.GetInt ("Slot6") == 0) {
						// Same unlock flow as unit 2, at 150 diamonds.
						int cost = 150;
						if (Diamo < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							InApp ();
						}
						if (Diamo >= cost) {
							Diamo = Diamo - cost;
							Upgrades.Slot6 = 1;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("Slot6", 1);
							PlayerPrefs.SetInt ("Unit6Level", 1);
							PlayerPrefs.SetInt ("TotalUnlocks", PlayerPrefs.GetInt ("TotalUnlocks") + 1);
						}
					}
				}
				
				
				
				if (Upgrades.Selected == 7) {
					if (PlayerPrefs.GetInt ("Slot7") == 1) {
						// Same price, cap and tier rules as unit 1.
						int cost = -725 + 725 * (PlayerPrefs.GetInt ("Unit7Level") + 1);
						if (Skill < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
						}
						if (Skill >= cost && PlayerPrefs.GetInt ("Unit7Level") < 20) {
							Buy (cost);
							Skill = Skill - cost;
							PlayerPrefs.SetInt ("Unit7Level", PlayerPrefs.GetInt ("Unit7Level") + 1);
							GPG.AchievementBonSai();
							GPG.AchievementSaiAnora();
							GPG.AchievementSaiMaster();
							if (PlayerPrefs.GetInt ("Unit7Level") == 7) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Sai ninja\nhas gained armor\nlevel 2");
							}
							if (PlayerPrefs.GetInt ("Unit7Level") == 14) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Sai ninja\nhas gained armor\nlevel 3");
							}    
						}
						if (PlayerPrefs.GetInt("Unit7Level") > 19) {
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
						}				
					}
					
					
					
					if (PlayerPrefs.GetInt ("Slot7") == 0) {
						// Same unlock flow as unit 2, at 190 diamonds.
						int cost = 190;
						if (Diamo < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							InApp ();
						}
						if (Diamo >= cost) {
							Diamo = Diamo - cost;
							Upgrades.Slot7 = 1;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("Slot7", 1);
							PlayerPrefs.SetInt ("Unit7Level", 1);
							PlayerPrefs.SetInt ("TotalUnlocks", PlayerPrefs.GetInt ("TotalUnlocks") + 1);
						}
					}
				}
				
				if (Upgrades.Selected == 8) {
					if (PlayerPrefs.GetInt ("Slot8") == 1) {
						// Same price, cap and tier rules as unit 1. Unit 8's level also gates item
						// 9 below.
						int cost = -725 + 725 * (PlayerPrefs.GetInt ("Unit8Level") + 1);
						if (Skill < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
						}
						if (Skill >= cost && PlayerPrefs.GetInt ("Unit8Level") < 20) {
							Buy (cost);
							Skill = Skill - cost;
							PlayerPrefs.SetInt ("Unit8Level", PlayerPrefs.GetInt ("Unit8Level") + 1);
							GPG.AchievementSharpeningMyClaws();
							GPG.AchievementDualWield();
							GPG.AchievementHandClawMaster();
							if (PlayerPrefs.GetInt ("Unit8Level") == 7) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Hand Claw ninja\nhas gained armor\nlevel 2");
							}
							if (PlayerPrefs.GetInt ("Unit8Level") == 14) {
								if(Sound != 0)
									AudioSource.PlayClipAtPoint (Level, Camera.main.transform.position);
								ClearScreen ("Hand Claw ninja\nhas gained armor\nlevel 3");
							}    
						}
						if (PlayerPrefs.GetInt("Unit8Level") > 19) {
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
						}
					}
					
					
					if (PlayerPrefs.GetInt ("Slot8") == 0) {
						// Same unlock flow as unit 2, at 230 diamonds.
						int cost = 230;
						if (Diamo < cost) {    
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							InApp ();
						}
						if (Diamo >= cost) {
							Diamo = Diamo - cost;
							Upgrades.Slot8 = 1;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("Slot8", 1);
							PlayerPrefs.SetInt ("Unit8Level", 1);
							PlayerPrefs.SetInt ("TotalUnlocks", PlayerPrefs.GetInt ("TotalUnlocks") + 1);
						}
					}
				}
				
				
				// Item 9 stays locked until unit 8 reaches level 20. After that, each press costs
				// 100 diamonds and raises CoolDownLevel by one, up to 5.
				if (Upgrades.Selected == 9) {      
					
					if (PlayerPrefs.GetInt ("Unit8Level") < 20) {
						ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Locked"));
					} else {
						int cost = 100;
						// The diamond check comes before the cap check. A player short on diamonds
						// at level 5 therefore gets both the diamond offer and the max-level
						// message.
						if (Diamo < cost) {      
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							InApp ();
						}      
						if (Diamo >= cost && PlayerPrefs.GetInt ("CoolDownLevel") < 5) {
							Diamo = Diamo - cost;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("CoolDownLevel", PlayerPrefs.GetInt ("CoolDownLevel") + 1);
						}
						// The cap here is 5, and the message also appears on the press that
						// reaches 5.
						if (PlayerPrefs.GetInt ("CoolDownLevel") > 4) {
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
						}
					}
				}
				
				// Item 10 is a one-time unlock. At StoneLevel 0 it is bought for 5 diamonds and
				// becomes 1; at 1 the button only reports that it is already unlocked.
				if (Upgrades.Selected == 10) {
					
					// This check comes before the purchase, so the press that buys the item does
					// not also show the unlocked message.
					if (PlayerPrefs.GetInt ("StoneLevel") == 1) {
						ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Unlocked"));
					}
					
					if (PlayerPrefs.GetInt ("StoneLevel") == 0) {
						int cost = 5;
						if (Diamo < cost) {      
							if (Sound != 0)
								AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
							InApp ();
						}      
						if (Diamo >= cost) {
							Diamo = Diamo - cost;
							Upgrades.Stone = 1;
							PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - cost);
							PlayerPrefs.SetInt ("StoneLevel", PlayerPrefs.GetInt ("StoneLevel") + 1);
						}
					}
					
				}
				
				if (Upgrades.Selected == 11) {
					// The price grows by 10000 skill per level. At MinerLevel 3 it is 30000, and
					// at level 0 it is 0, so the first level costs nothing.
					int cost = 10000 * PlayerPrefs.GetInt ("MinerLevel");
					if (Skill < cost) {    
						if (Sound != 0)
							AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
						ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
					}
					// The cap is 75, checked against the level before it is raised, so the last
					// purchase goes from 74 to 75.
					if (Skill >= cost && PlayerPrefs.GetInt ("MinerLevel") < 75) {
						Buy (cost);
						Skill = Skill - cost;
						PlayerPrefs.SetInt ("MinerLevel", PlayerPrefs.GetInt ("MinerLevel") + 1);
					}      
					if (PlayerPrefs.GetInt("MinerLevel") > 74) {
						if (Sound != 0)
							AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
						ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
					}
				}
				
				
				if (Upgrades.Selected == 12) {
					// Same pricing and cap as item 11, keyed on CoinsLevel: at level 5 the next
					// one costs 50000 skill.
					int cost = 10000 * PlayerPrefs.GetInt ("CoinsLevel");
					if (Skill < cost) {    
						if (Sound != 0)
							AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
						ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.NotEnoughSkill"));
					}
					if (Skill >= cost && PlayerPrefs.GetInt ("CoinsLevel") < 75) {
						Buy (cost);
						Skill = Skill - cost;
						PlayerPrefs.SetInt ("CoinsLevel", PlayerPrefs.GetInt ("CoinsLevel") + 1);
					}  
					if (PlayerPrefs.GetInt("CoinsLevel") > 74) {
						if (Sound != 0)
							AudioSource.PlayClipAtPoint (No, Camera.main.transform.position);
						ClearScreen (UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel"));						
					}
				}
				
				// These four run on every action press, whatever was selected and whether or not
				// anything was bought.
				GPG.AchievementRecruiter();
				GPG.AchievementArmyBuilder();
				GPG.AchievementWarLord();
				GPG.AchievementFullPotential();
				
				break;
			}      
			
			// Every handled press, selector or action, reopens the gate through Reset one second
			// later.
			StartCoroutine ("Reset");
		}
		
		// Sprite for selector buttons 1 to 8. The level picks the tier (below 7, 7 to 13, 14 and
		// up) and the selection picks the highlight. For example, Unit1LVL 9 gives Textures[1]
		// while selected and Textures[4] otherwise, and an unowned unit at level 0 uses the tier-1
		// sprite.
		if (Num == 1) {
			if (Upgrades.Selected == 1) {
				if (Unit1LVL < 7)
					Tex.sprite = Textures [0];
				if (Unit1LVL >= 7 && Unit1LVL < 14)
					Tex.sprite = Textures [1];
				if (Unit1LVL >= 14)
					Tex.sprite = Textures [2];
			}
			if (Upgrades.Selected != 1) {
				if (Unit1LVL < 7)
					Tex.sprite = Textures [3];
				if (Unit1LVL >= 7 && Unit1LVL < 14)
					Tex.sprite = Textures [4];
				if (Unit1LVL >= 14)
					Tex.sprite = Textures [5];
			}
		}
		
		if (Num == 2) {
			if (Upgrades.Selected == 2) {
				if (Unit2LVL < 7)
					Tex.sprite = Textures [0];
				if (Unit2LVL >= 7 && Unit2LVL < 14)
					Tex.sprite = Textures [1];
				if (Unit2LVL >= 14)
					Tex.sprite = Textures [2];
			}
			if (Upgrades.Selected != 2) {
				if (Unit2LVL < 7)
					Tex.sprite = Textures [3];
				if (Unit2LVL >= 7 && Unit2LVL < 14)
					Tex.sprite = Textures [4];
				if (Unit2LVL >= 14)
					Tex.sprite = Textures [5];
			}
		}
		
		if (Num == 3) {
			if (Upgrades.Selected == 3) {
				if (Unit3LVL < 7)
					Tex.sprite = Textures [0];
				if (Unit3LVL >= 7 && Unit3LVL < 14)
					Tex.sprite = Textures [1];
				if (Unit3LVL >= 14)
					Tex.sprite = Textures [2];
			}
			if (Upgrades.Selected != 3) {
				if (Unit3LVL < 7)
					Tex.sprite = Textures [3];
				if (Unit3LVL >= 7 && Unit3LVL < 14)
					Tex.sprite = Textures [4];
				if (Unit3LVL >= 14)
					Tex.sprite = Textures [5];
			}
		}
		
		if (Num == 4) {
			if (Upgrades.Selected == 4) {
				if (Unit4LVL < 7)
					Tex.sprite = Textures [0];
				if (Unit4LVL >= 7 && Unit4LVL < 14)
					Tex.sprite = Textures [1];
				if (Unit4LVL >= 14)
					Tex.sprite = Textures [2];
			}
			if (Upgrades.Selected != 4) {
				if (Unit4LVL < 7)
					Tex.sprite = Textures [3];
				if (Unit4LVL >= 7 && Unit4LVL < 14)
					Tex.sprite = Textures [4];
				if (Unit4LVL >= 14)
					Tex.sprite = Textures [5];
			}
		}
		
		if (Num == 5) {
			if (Upgrades.Selected == 5) {
				if (Unit5LVL < 7)
					Tex.sprite = Textures [0];
				if (Unit5LVL >= 7 && Unit5LVL < 14)
					Tex.sprite = Textures [1];
				if (Unit5LVL >= 14)
					Tex.sprite = Textures [2];
			}
			if (Upgrades.Selected != 5) {
				if (Unit5LVL < 7)
					Tex.sprite = Textures [3];
				if (Unit5LVL >= 7 && Unit5LVL < 14)
					Tex.sprite = Textures [4];
				if (Unit5LVL >= 14)
					Tex.sprite = Textures [5];
			}
		}
		
		if (Num == 6) {
			if (Upgrades.Selected == 6) {
				if (Unit6LVL < 7)
					Tex.sprite = Textures [0];
				if (Unit6LVL >= 7 && Unit6LVL < 14)
					Tex.sprite = Textures [1];
				if (Unit6LVL >= 14)
					Tex.sprite = Textures [2];
			}
			if (Upgrades.Selected != 6) {
				if (Unit6LVL < 7)
					Tex.sprite = Textures [3];
				if (Unit6LVL >= 7 && Unit6LVL < 14)
					Tex.sprite = Textures [4];
				if (Unit6LVL >= 14)
					Tex.sprite = Textures [5];
			}
		}
		
		if (Num == 7) {
			if (Upgrades.Selected == 7) {
				if (Unit7LVL < 7)
					Tex.sprite = Textures [0];
				if (Unit7LVL >= 7 && Unit7LVL < 14)
					Tex.sprite = Textures [1];
				if (Unit7LVL >= 14)
					Tex.sprite = Textures [2];
			}
			if (Upgrades.Selected != 7) {
				if (Unit7LVL < 7)
					Tex.sprite = Textures [3];
				if (Unit7LVL >= 7 && Unit7LVL < 14)
					Tex.sprite = Textures [4];
				if (Unit7LVL >= 14)
					Tex.sprite = Textures [5];
			}
		}
		
		if (Num == 8) {
			if (Upgrades.Selected == 8) {
				if (Unit8LVL < 7)
					Tex.sprite = Textures [0];
				if (Unit8LVL >= 7 && Unit8LVL < 14)
					Tex.sprite = Textures [1];
				if (Unit8LVL >= 14)
					Tex.sprite = Textures [2];
			}
			if (Upgrades.Selected != 8) {
				if (Unit8LVL < 7)
					Tex.sprite = Textures [3];
				if (Unit8LVL >= 7 && Unit8LVL < 14)
					Tex.sprite = Textures [4];
				if (Unit8LVL >= 14)
					Tex.sprite = Textures [5];
			}
		}
		
		// Buttons 9 to 12 have no tiers, only the selected or unselected sprite.
		if (Num == 9) {
			if (Upgrades.Selected == 9) {
				Tex.sprite = Textures [0];
			}
			if (Upgrades.Selected != 9) {
				Tex.sprite = Textures [1];
			}
		}

		if (Num == 10) {
			if (Upgrades.Selected == 10) {
				Tex.sprite = Textures [0];
			}
			if (Upgrades.Selected != 10) {
				Tex.sprite = Textures [1];
			}
		}
		
		if (Num == 11) {
			if (Upgrades.Selected == 11) {
				Tex.sprite = Textures [0];
			}
			if (Upgrades.Selected != 11) {
				Tex.sprite = Textures [1];
			}
		}
		
		if (Num == 12) {
			if (Upgrades.Selected == 12) {
				Tex.sprite = Textures [0];
			}
			if (Upgrades.Selected != 12) {
				Tex.sprite = Textures [1];
			}
		}
		
		// Label of the action button, rewritten every frame. Items 2 to 8 show the Buy key while
		// their Slot flag is 0; other cases shown here use the Upgrade key. At Selected 0 the text
		// is left unchanged.
		if (Num == 99) {
			
			// Unit 1 has no Slot flag, so its label always uses the Upgrade key.
			if (Upgrades.Selected == 1) {
				if (PlayerPrefs.GetInt ("Unit1Level") < 20) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
				if (PlayerPrefs.GetInt ("Unit1Level") > 19) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
			}
			
			if (Upgrades.Selected == 2) {
				if (PlayerPrefs.GetInt ("Slot2") == 0) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Buy");
				}
				if (PlayerPrefs.GetInt ("Slot2") == 1) {
					if (PlayerPrefs.GetInt ("Unit2Level") < 20) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
					if (PlayerPrefs.GetInt ("Unit2Level") > 19) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
				}
			}
			
			if (Upgrades.Selected == 3) {
				if (PlayerPrefs.GetInt ("Slot3") == 0) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Buy");
				}
				if (PlayerPrefs.GetInt ("Slot3") == 1) {
					if (PlayerPrefs.GetInt ("Unit3Level") < 20) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
					if (PlayerPrefs.GetInt ("Unit3Level") > 19) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
				}
			}
			
			if (Upgrades.Selected == 4) {
				if (PlayerPrefs.GetInt ("Slot4") == 0) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Buy");
				}
				if (PlayerPrefs.GetInt ("Slot4") == 1) {
					if (PlayerPrefs.GetInt ("Unit4Level") < 20) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
					if (PlayerPrefs.GetInt ("Unit4Level") > 19) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
				}
			}
			
			if (Upgrades.Selected == 5) {
				if (PlayerPrefs.GetInt ("Slot5") == 0) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Buy");
				}
				if (PlayerPrefs.GetInt ("Slot5") == 1) {
					if (PlayerPrefs.GetInt ("Unit5Level") < 20) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
					if (PlayerPrefs.GetInt ("Unit5Level") > 19) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
				}
			}
			
			if (Upgrades.Selected == 6) {
				if (PlayerPrefs.GetInt ("Slot6") == 0) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Buy");
				}
				if (PlayerPrefs.GetInt ("Slot6") == 1) {
					if (PlayerPrefs.GetInt ("Unit6Level") < 20) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
					if (PlayerPrefs.GetInt ("Unit6Level") > 19) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
				}
			}
			
			if (Upgrades.Selected == 7) {
				if (PlayerPrefs.GetInt ("Slot7") == 0) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Buy");
				}
				if (PlayerPrefs.GetInt ("Slot7") == 1) {
					if (PlayerPrefs.GetInt ("Unit7Level") < 20) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
					if (PlayerPrefs.GetInt ("Unit7Level") > 19) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
				}
			}
			
			if (Upgrades.Selected == 8) {
				if (PlayerPrefs.GetInt ("Slot8") == 0) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Buy");
				}
				if (PlayerPrefs.GetInt ("Slot8") == 1) {
					if (PlayerPrefs.GetInt ("Unit8Level") < 20) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
					if (PlayerPrefs.GetInt ("Unit8Level") > 19) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
				}
			}
			
			if (Upgrades.Selected == 9) {
				if (PlayerPrefs.GetInt ("CoolDownLevel") < 20) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
				if (PlayerPrefs.GetInt ("CoolDownLevel") > 19) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
			}
			
			if (Upgrades.Selected == 10) {
				if (PlayerPrefs.GetInt ("StoneLevel") == 0) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
				if (PlayerPrefs.GetInt ("StoneLevel") >= 1) {
					if (PlayerPrefs.GetInt ("StoneLevel") < 20) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
					if (PlayerPrefs.GetInt ("StoneLevel") > 19) {
						TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
					}
				}
			}
			
			if (Upgrades.Selected == 11) {
				if (PlayerPrefs.GetInt ("MinerLevel") < 75) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
				if (PlayerPrefs.GetInt ("MinerLevel") > 74) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
			}
			
			if (Upgrades.Selected == 12) {
				if (PlayerPrefs.GetInt ("CoinsLevel") < 75) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
				if (PlayerPrefs.GetInt ("CoinsLevel") > 74) {
					TextM.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Upgrade");
				}
			}
		}

		
	}
	
	
	/// <summary>
	/// Spawns the OutOfDiamonds prefab from Resources at height 5.2, turned 90 degrees about X,
	/// unless DisableStore is set.
	/// </summary>
	public virtual void  InApp (){
		if (!DisableStore)
			Instantiate (Resources.Load ("OutOfDiamonds"), new Vector3 (0, 5.2f, 0), Quaternion.Euler (90, 0, 0));
	}
	
	/// <summary>
	/// Subtracts Cost from the stored TotalSkill only; the caller updates the cached Skill itself.
	/// </summary>
	public virtual void  Buy (int Cost){
		PlayerPrefs.SetInt ("TotalSkill", PlayerPrefs.GetInt ("TotalSkill") - Cost);
	}
	
	/// <summary>
	/// Waits one second of scaled game time (WaitForSeconds follows Time.timeScale) and then
	/// reopens the press gate.
	/// </summary>
	public virtual IEnumerator  Reset (){
		yield return new WaitForSeconds(1);
		Ready = true;
	}
	
	/// <summary>
	/// Replaces the current message. Every object tagged Board is destroyed first, then a
	/// MessageBox prefab is spawned at height 5 with a Message text at 5.2 so the text sits just
	/// above it. MesTex must be a string because of the cast at the end.
	/// </summary>
	public virtual void  ClearScreen (object MesTex){
		GameObject[] Boards = GameObject.FindGameObjectsWithTag ("Board");
		for (int b = 0; b < Boards.Length; b++) {
			Destroy (Boards [b]);
		}
		
		Box = (GameObject)Instantiate (Resources.Load ("MessageBox"), new Vector3 (0, 5, 0), Quaternion.Euler (90, 0, 0));
		// The prefab is loaded as a TextMesh, so Instantiate returns the component and its text
		// can be set directly.
		Mess = Instantiate ((TextMesh)Resources.Load ("Message", typeof(TextMesh)), new Vector3 (0, 5.2f, 0), Quaternion.Euler (90, 0, 0));
		Mess.text = (string) MesTex;
		
	}
	
	/// <summary>
	/// Finds the object named UpgradeText and caches its TextMesh as the action button's label.
	/// GameObject.Find returns null when no active object has that name, so the GetComponent call
	/// would then fail.
	/// </summary>
	public virtual void  Main (){
		TextM = GameObject.Find ("UpgradeText").GetComponent<TextMesh>();
	}
}
