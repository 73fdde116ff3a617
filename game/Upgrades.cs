/*
 * Drives an upgrades screen from values saved in PlayerPrefs: which units are unlocked, unit
 * levels, the TotalSkill and Diamonds balances, and the cooldown, stone, miner and coins levels.
 * Main looks up the scene's text and sprite objects by name, Start hides or shows the tutorial
 * visuals and resets the panel, and Update redraws four info lines plus a balance and cost pair
 * for the panel picked by the static Selected. Every frame ends with Levels, which rewrites the
 * per-item level counters. Main must have filled the private references before Start and Update
 * run, because both dereference them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Upgrades : MonoBehaviour {

/// <summary>
/// Inspector-assigned sprites and text meshes used by the tutorial. Start leaves BSprite, SSprite
/// and WWords visible only on the tutorial path, and FadeOut later fades the two sprites out.
/// </summary>
public SpriteRenderer BSprite;
public SpriteRenderer SSprite;
public TextMesh WWords;
public TextMesh One;
public TextMesh Two;
/// <summary>
/// Chooses which panel Update draws: 1–8 are units, 9 cooldown, 10 stone, 11 miner and 12 coins.
/// Start resets it to 0, and any value with no matching branch leaves the lines as they were last
/// set.
/// </summary>
public static int Selected;
/// <summary>
/// Start resets this to false, and nothing else in this class reads or writes it.
/// </summary>
public static bool BuyDiam;


/// <summary>
/// Static copies of the saved unlock flags and stone level, loaded once in Start. Update reads
/// PlayerPrefs directly instead of these copies.
/// </summary>
public static int Slot2;
public static int Slot3;
public static int Slot4;
public static int Slot5;
public static int Slot6;
public static int Slot7;
public static int Slot8;
public static int Stone;
//////////////////////////////////////////
private TextMesh Skill;
private TextMesh SkillNeeded;
private TextMesh Line1;
private TextMesh Line2;
private TextMesh Line3;
private TextMesh Line4;
/// <summary>
/// Dark green applied to the Skill mesh when the shown balance covers the cost. Red means it does
/// not, and black is used on the cleared max-level panels.
/// </summary>
private Color DGree;
//////////////////////////////////////////
private TextMesh LVL1;
private TextMesh LVL2;
private TextMesh LVL3;
private TextMesh LVL4;
private TextMesh LVL5;
private TextMesh LVL6;
private TextMesh LVL7;
private TextMesh LVL8;
private TextMesh CoolDownLVL;
private TextMesh Ston;
private TextMesh Mine;
private TextMesh Coin;
/// <summary>
/// Back and the two arrow sprites are moved or made visible only by the tutorial.
/// </summary>
private GameObject Back;
private SpriteRenderer NAro;
private SpriteRenderer UAro;

/// <summary>
/// Chooses tutorial or normal visuals, then clears the detail panel so nothing shows until Selected
/// is set. PlayerPrefs.GetInt returns 0 for keys never saved, so on a fresh save UTutorial is 0.
/// </summary>
public void Start () {
		DGree = new Color(0, 0.75f, 0.1f);
		// Runs the tutorial only when UTutorial is 0 and Level is 2. Arrows and the "1"/"2" labels
		// start hidden and Back is parked at (0, 6, 0) until the coroutine reveals them.
		if(PlayerPrefs.GetInt("UTutorial")==0&&PlayerPrefs.GetInt("Level")==2){
		NAro.color = new Color(1, 1, 1, 0);
		UAro.color = new Color(1, 1, 1, 0);
		Back.transform.position = new Vector3 (0, 6, 0);
		One.text = "";
		Two.text = "";
		StartCoroutine (Tutorial());
		}

		// This is the negation of the tutorial test when UTutorial is 0 or 1: it hides every
		// tutorial visual. If UTutorial held some other value, neither block would run.
		if (PlayerPrefs.GetInt ("UTutorial") == 1 || PlayerPrefs.GetInt ("Level") != 2) {
			NAro.color = new Color(1, 1, 1, 0);
			UAro.color = new Color(1, 1, 1, 0);
			BSprite.color = new Color(1, 1, 1, 0);
			SSprite.color = new Color(1, 1, 1, 0);
			One.text = "";
			Two.text = "";
			WWords.text = "";
		}

		BuyDiam=false;

		Line1.text = "";
		Line2.text = "";
		Line3.text = "";
		Line4.text = "";
		Skill.text = "";
		Skill.color = Color.black;
		SkillNeeded.text = "";
		// With Selected at 0, no Update branch matches, so the lines cleared above stay empty
		// until a panel is chosen.
		Selected = 0;

		// Slot1 is not loaded here. Unit 1's panel reads its flag straight from PlayerPrefs.
		Slot2 = PlayerPrefs.GetInt ("Slot2");

		Slot3 = PlayerPrefs.GetInt("Slot3");
		
		Slot4 = PlayerPrefs.GetInt("Slot4");
		
		Slot5 = PlayerPrefs.GetInt("Slot5");
		
		Slot6 = PlayerPrefs.GetInt("Slot6");
		
		Slot7 = PlayerPrefs.GetInt("Slot7");
		
		Slot8 = PlayerPrefs.GetInt("Slot8");
		
		Stone = PlayerPrefs.GetInt("StoneLevel");
		
		Ston.text = "Debug.";
	}

/// <summary>
/// Redraws the chosen panel each frame from live PlayerPrefs values, so a purchase saved elsewhere
/// shows on the next frame. Each unit panel has up to three cases: upgradable (unlocked and below
/// level 20), maxed (level 20 or more), and locked (slot flag 0). For units 2–8 the locked case is
/// tested last, so it overrides the others when the flag is 0.
/// </summary>
public void Update () {
	if (Selected == 1) {

		// Unit 1 has no locked case. If Slot1 is not 1 and the level is below 20, this panel
		// writes nothing and the previous text remains.
		if (PlayerPrefs.GetInt ("Slot1") == 1&&PlayerPrefs.GetInt ("Unit1Level")<20) {
			
			// Shows current and next-level HP as base + (level − 1) × step. For level 3: 50 + 2 ×
			// 15 = 80 -> 50 + 3 × 15 = 95. Attack on the next line follows the same pattern: 2 + 2
			// × 4 = 10 -> 14.
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (50 + (PlayerPrefs.GetInt ("Unit1Level") - 1) * 15) + " -> " + (50 + (PlayerPrefs.GetInt ("Unit1Level")) * 15);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (2 + (PlayerPrefs.GetInt ("Unit1Level") - 1) * 4) + " -> " + (2 + (PlayerPrefs.GetInt ("Unit1Level")) * 4);
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Skill");
			
			Line4.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			// The cost −725 + 725 × (level + 1) reduces to 725 × level. At level 3 it is 2175, and
			// every unit panel uses the same formula.
			SkillNeeded.text = "" + (-725 + (725 * (PlayerPrefs.GetInt ("Unit1Level") + 1)));
			
			// The green or red colour uses the same threshold as the cost shown. TotalSkill
			// exactly equal to the cost counts as enough.
			if (PlayerPrefs.GetInt ("TotalSkill") >= (-725 + (725 * (PlayerPrefs.GetInt ("Unit1Level") + 1))))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		// At the cap, only the current stats are shown and the cost lines are blanked. The
		// displayed value is computed at the saved level, so a level above 20 would show larger
		// numbers.
		if (PlayerPrefs.GetInt ("Unit1Level") >= 20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (50 + (PlayerPrefs.GetInt ("Unit1Level") - 1) * 15);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (2 + (PlayerPrefs.GetInt ("Unit1Level") - 1) * 4);
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
	}

	if (Selected == 2) {
		
		// Unit 2 uses the same layout with base HP 200 (+20 per level) and attack 22 (+4). For
		// example, level 1 shows HP 200 -> 220 and costs 725.
		if (PlayerPrefs.GetInt ("Slot2") == 1&&PlayerPrefs.GetInt ("Unit2Level")<20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (200 + (PlayerPrefs.GetInt ("Unit2Level") - 1) * 20) + " -> " + (200 + (PlayerPrefs.GetInt ("Unit2Level")) * 20);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (22 + (PlayerPrefs.GetInt ("Unit2Level") - 1) * 4) + " -> " + (22 + (PlayerPrefs.GetInt ("Unit2Level")) * 4);
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Skill");
			
			Line4.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			SkillNeeded.text = "" + (-725 + (725 * (PlayerPrefs.GetInt ("Unit2Level") + 1)));
			
			if (PlayerPrefs.GetInt ("TotalSkill") >= (-725 + (725 * (PlayerPrefs.GetInt ("Unit2Level") + 1))))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		// Maxed display for unit 2. The Slot2 test that follows can still overwrite it when the
		// slot flag is 0.
		if (PlayerPrefs.GetInt ("Unit2Level") >= 20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (200 + (PlayerPrefs.GetInt ("Unit2Level") - 1) * 20);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (22 + (PlayerPrefs.GetInt ("Unit2Level") - 1) * 4);
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
		
		// Locked panel: the cost is a fixed 10 Diamonds, and the Skill mesh shows the Diamonds
		// balance instead of skill.
		if (PlayerPrefs.GetInt ("Slot2") == 0) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Locked");
			
			Line2.text = "10 " + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 10)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
	}
	
	if (Selected == 3) {
		
		if (PlayerPrefs.GetInt ("Slot3") == 1&&PlayerPrefs.GetInt ("Unit3Level")<20) {
			
			// Unit 3 has base HP 430 (+25) and attack 48 (+6). At level 2 that gives HP 455 -> 480
			// and attack 54 -> 60.
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (430 + (PlayerPrefs.GetInt ("Unit3Level") - 1) * 25) + " -> " + (430 + (PlayerPrefs.GetInt ("Unit3Level")) * 25);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (48 + (PlayerPrefs.GetInt ("Unit3Level") - 1) * 6) + " -> " + (48 + (PlayerPrefs.GetInt ("Unit3Level")) * 6);
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Skill");
			
			Line4.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			SkillNeeded.text = "" + (-725 + (725 * (PlayerPrefs.GetInt ("Unit3Level") + 1)));
			
			if (PlayerPrefs.GetInt ("TotalSkill") >= (-725 + (725 * (PlayerPrefs.GetInt ("Unit3Level") + 1))))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		if (PlayerPrefs.GetInt ("Unit3Level") >= 20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (430 + (PlayerPrefs.GetInt ("Unit3Level") - 1) * 25);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (48 + (PlayerPrefs.GetInt ("Unit3Level") - 1) * 6);
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
		
		// Unlocking unit 3 costs 20 Diamonds. Colour is green from 20 upward.
		if (PlayerPrefs.GetInt ("Slot3") == 0) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Locked");
			
			Line2.text = "" +20  + " " + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 20)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
	}
	
	if (Selected == 4) {
		
		if (PlayerPrefs.GetInt ("Slot4") == 1&&PlayerPrefs.GetInt ("Unit4Level")<20) {
			
			// Unit 4 has base HP 612 (+30) and attack 168 (+8). Level 1 shows 612 -> 642 and 168
			// -> 176.
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (612 + (PlayerPrefs.GetInt ("Unit4Level") - 1) * 30) + " -> " + (612 + (PlayerPrefs.GetInt ("Unit4Level")) * 30);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (168 + (PlayerPrefs.GetInt ("Unit4Level") - 1) * 8) + " -> " + (168 + (PlayerPrefs.GetInt ("Unit4Level")) * 8);
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Skill");
			
			Line4.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			SkillNeeded.text = "" + (-725 + (725 * (PlayerPrefs.GetInt ("Unit4Level") + 1)));
			
			if (PlayerPrefs.GetInt ("TotalSkill") >= (-725 + (725 * (PlayerPrefs.GetInt ("Unit4Level") + 1))))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		if (PlayerPrefs.GetInt ("Unit4Level") >= 20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (612 + (PlayerPrefs.GetInt ("Unit4Level") - 1) * 30);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (168 + (PlayerPrefs.GetInt ("Unit4Level") - 1) * 8);
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
		
		// Unlocking unit 4 costs 70 Diamonds.
		if (PlayerPrefs.GetInt ("Slot4") == 0) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Locked");
			
			Line2.text = "" +70  + " " + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 70)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
	}
	
	if (Selected == 5) {
		
		if (PlayerPrefs.GetInt ("Slot5") == 1&&PlayerPrefs.GetInt ("Unit5Level")<20) {
			
			// Unit 5 has base HP 825 (+35) and attack 310 (+10).
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (825 + (PlayerPrefs.GetInt ("Unit5Level") - 1) * 35) + " -> " + (825 + (PlayerPrefs.GetInt ("Unit5Level")) * 35);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (310 + (PlayerPrefs.GetInt ("Unit5Level") - 1) * 10) + " -> " + (310 + (PlayerPrefs.GetInt ("Unit5Level")) * 10);
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Skill");
			
			Line4.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			SkillNeeded.text = "" + (-725 + (725 * (PlayerPrefs.GetInt ("Unit5Level") + 1)));
			
			if (PlayerPrefs.GetInt ("TotalSkill") >= (-725 + (725 * (PlayerPrefs.GetInt ("Unit5Level") + 1))))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		if (PlayerPrefs.GetInt ("Unit5Level") >= 20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (825 + (PlayerPrefs.GetInt ("Unit5Level") - 1) * 35);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (310 + (PlayerPrefs.GetInt ("Unit5Level") - 1) * 10);
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
		
		// Unlocking unit 5 costs 110 Diamonds.
		if (PlayerPrefs.GetInt ("Slot5") == 0) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Locked");
			
			Line2.text = "" +110  + " " + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 110)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
	}
	
	if (Selected == 6) {
		
		if (PlayerPrefs.GetInt ("Slot6") == 1&&PlayerPrefs.GetInt ("Unit6Level")<20) {
			
			// Unit 6 has base HP 1037 (+40) and attack 475 (+12).
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (1037 + (PlayerPrefs.GetInt ("Unit6Level") - 1) * 40) + " -> " + (1037 + (PlayerPrefs.GetInt ("Unit6Level")) * 40);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (475 + (PlayerPrefs.GetInt ("Unit6Level") - 1) * 12) + " -> " + (475 + (PlayerPrefs.GetInt ("Unit6Level")) * 12);
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Skill");
			
			Line4.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			SkillNeeded.text = "" + (-725 + (725 * (PlayerPrefs.GetInt ("Unit6Level") + 1)));
			
			if (PlayerPrefs.GetInt ("TotalSkill") >= (-725 + (725 * (PlayerPrefs.GetInt ("Unit6Level") + 1))))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		if (PlayerPrefs.GetInt ("Unit6Level") >= 20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (1037 + (PlayerPrefs.GetInt ("Unit6Level") - 1) * 40);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (475 + (PlayerPrefs.GetInt ("Unit6Level") - 1) * 12);
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
		
		// Unlocking unit 6 costs 150 Diamonds.
		if (PlayerPrefs.GetInt ("Slot6") == 0) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Locked");
			
			Line2.text = "" +150  + " " + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 150)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
	}
	
	if (Selected == 7) {
		
		if (PlayerPrefs.GetInt ("Slot7") == 1&&PlayerPrefs.GetInt ("Unit7Level")<20) {
			
			// Unit 7 has base HP 1377 (+45) and attack 680 (+14).
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (1377 + (PlayerPrefs.GetInt ("Unit7Level") - 1) * 45) + " -> " + (1377 + (PlayerPrefs.GetInt ("Unit7Level")) * 45);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (680 + (PlayerPrefs.GetInt ("Unit7Level") - 1) * 14) + " -> " + (680 + (PlayerPrefs.GetInt ("Unit7Level")) * 14);
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Skill");
			
			Line4.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			SkillNeeded.text = "" + (-725 + (725 * (PlayerPrefs.GetInt ("Unit7Level") + 1)));
			
			if (PlayerPrefs.GetInt ("TotalSkill") >= (-725 + (725 * (PlayerPrefs.GetInt ("Unit7Level") + 1))))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		if (PlayerPrefs.GetInt ("Unit7Level") >= 20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (1377 + (PlayerPrefs.GetInt ("Unit7Level") - 1) * 45);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (680 + (PlayerPrefs.GetInt ("Unit7Level") - 1) * 14);
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
		
		// Unlocking unit 7 costs 190 Diamonds.
		if (PlayerPrefs.GetInt ("Slot7") == 0) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Locked");
			
			Line2.text = "" +190  + " " + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 190)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
	}
	
	if (Selected == 8) {
		
		if (PlayerPrefs.GetInt ("Slot8") == 1&&PlayerPrefs.GetInt ("Unit8Level")<20) {
			
			// Unit 8 has base HP 2600 (+50) and attack 1170 (+16). Its level also gates the
			// cooldown panel and the cooldown counter in Levels.
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (2600 + (PlayerPrefs.GetInt ("Unit8Level") - 1) * 50) + " -> " + (2600 + (PlayerPrefs.GetInt ("Unit8Level")) * 50);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack") + " " + (1170 + (PlayerPrefs.GetInt ("Unit8Level") - 1) * 16) + " -> " + (1170 + (PlayerPrefs.GetInt ("Unit8Level")) *16);
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Skill");
			
			Line4.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			SkillNeeded.text = "" + (-725 + (725 * (PlayerPrefs.GetInt ("Unit8Level") + 1)));
			
			if (PlayerPrefs.GetInt ("TotalSkill") >= (-725 + (725 * (PlayerPrefs.GetInt ("Unit8Level") + 1))))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		if (PlayerPrefs.GetInt ("Unit8Level") >= 20) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.HP") + " " + (2600 + (PlayerPrefs.GetInt ("Unit8Level") - 1) * 50);
			
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Attack")+ " " + (1170+ (PlayerPrefs.GetInt ("Unit8Level") - 1) * 16);
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
		
		// Unlocking unit 8 costs 230 Diamonds.
		if (PlayerPrefs.GetInt ("Slot8") == 0) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Locked");
			
			Line2.text = "" +230  + " " + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 230)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
	}
		
		// The cooldown panel stays locked until Unit8Level reaches 20. The else below pairs with
		// the inner if, so it runs only when Selected is 9 and unit 8 is at the cap.
		if (Selected == 9) 
			if (PlayerPrefs.GetInt ("Unit8Level")<20){
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Locked");	
			Line2.text = "Fully upgrade Hand Claw Ninja";
			Line3.text="";
			Line4.text="";				
			Skill.text="";
			SkillNeeded.text="";
			}
		
			else{
		
		// Each cooldown level costs a flat 100 Diamonds, up to level 5.
		if (PlayerPrefs.GetInt ("CoolDownLevel")<5) {
			
			// The shown time is 10 minus the level: level 0 shows 10 and level 2 shows 8. The
			// lowest value reachable here is 6, at level 4.
			Line1.text = "Cooldown time: "+ (10 - PlayerPrefs.GetInt ("CoolDownLevel"));
			
			Line2.text = "100 " + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 100)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		// At cooldown level 5 or more, only the max-level text remains.
		if (PlayerPrefs.GetInt ("CoolDownLevel") >= 5) {
			
			Line1.text = "" +UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel");
			
			Line2.text = "";
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
			}
		// The stone panel has two states, 0 (locked, 5 Diamonds) and 1 (unlocked). Any other saved
		// value leaves the lines unchanged.
		if (Selected == 10) {
			if (PlayerPrefs.GetInt ("StoneLevel")==1) {
				Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.Unlocked");
				
				Line2.text = "";
				
				Line3.text = "";
				
				Line4.text = "";
				
				Skill.text = "";
				
				Skill.color = Color.black;
				
				SkillNeeded.text = "";}
		
		if (PlayerPrefs.GetInt ("StoneLevel")==0) {
			
			Line1.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Locked");
			
			Line2.text = "5  "+UpgradesLanguage.thisLanguageManager.GetTextValue ("Upgrades.DiamondsNeeded");
			
			Line3.text = "" +  UpgradesLanguage.thisLanguageManager.GetTextValue ("Game.Diamonds");
			
			Line4.text = "";
			
			Skill.text = "" + PlayerPrefs.GetInt ("Diamonds");
			
			SkillNeeded.text = "";
			
			if (PlayerPrefs.GetInt ("Diamonds") >= 5)
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
			}
		
		// Miner and coins each go up to level 75, and the skill cost rises linearly with the
		// current level.
		if (Selected == 11) {
		
		if (PlayerPrefs.GetInt ("MinerLevel")<75) {
			
			Line1.text = "";
			Line2.text = "" + UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.SpeedUpgrade");
			
			Line3.text = ""+ UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Skill");
			
			Line4.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.SkillNeeded");
			
			Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
			
			// Miner level 4 costs 10000 × 4 = 40000 skill. At level 0 the cost shows 0, so any
			// TotalSkill of 0 or more turns green.
			SkillNeeded.text = ""+(10000*PlayerPrefs.GetInt("MinerLevel"));
			
			if (PlayerPrefs.GetInt ("TotalSkill") >= 10000*PlayerPrefs.GetInt("MinerLevel"))
				
				Skill.color = DGree;
			
			else
				
				Skill.color = Color.red;
			
		}
		
		// At level 75 or above, only the max-level text is shown.
		if (PlayerPrefs.GetInt ("MinerLevel") >= 75) {
			
			Line1.text = ""+ UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel");
			
			Line2.text = "";
			
			Line3.text = "";
			
			Line4.text = "";
			
			Skill.text = "";
			
			Skill.color = Color.black;
			
			SkillNeeded.text = "";
			
		}
	}

		// The coins panel mirrors the miner panel exactly, using CoinsLevel.
		if (Selected == 12) {
			
			if (PlayerPrefs.GetInt ("CoinsLevel")<75) {

				Line1.text = "";
				
				Line2.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Refinement");
				
				Line3.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Skill");
				
				Line4.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.SkillNeeded");
				
				Skill.text = "" + PlayerPrefs.GetInt ("TotalSkill");
				
				// CoinsLevel 3 costs 30000 skill.
				SkillNeeded.text = ""+(10000*PlayerPrefs.GetInt("CoinsLevel"));
				
				if (PlayerPrefs.GetInt ("TotalSkill") >= 10000*PlayerPrefs.GetInt("CoinsLevel"))
					
					Skill.color = DGree;
				
				else
					
					Skill.color = Color.red;
				
			}
			
			if (PlayerPrefs.GetInt ("CoinsLevel") >= 75) {
				
				Line1.text = "" +UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.MaxLevel");
				
				Line2.text = "";
				
				Line3.text = "";
				
				Line4.text = "";
				
				Skill.text = "";
				
				Skill.color = Color.black;
				
				SkillNeeded.text = "";
				
			}
		}
	// Refreshes every counter after the panel, whichever panel is selected.
	Levels();
	
}

/// <summary>
/// Rewrites each item's "Level x/max" label from PlayerPrefs. Units cap at 20, the cooldown at 5,
/// and miner and coins at 75.
/// </summary>
public void Levels(){
	
	LVL1.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("Unit1Level")+"/20";
	LVL2.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("Unit2Level")+"/20";
	LVL3.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("Unit3Level")+"/20";
	LVL4.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("Unit4Level")+"/20";
	LVL5.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("Unit5Level")+"/20";
	LVL6.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("Unit6Level")+"/20";
	LVL7.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("Unit7Level")+"/20";
	LVL8.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("Unit8Level")+"/20";
	
	// The cooldown label is cleared, then filled by one of the two Unit8Level tests, which
	// together cover every value.
	CoolDownLVL.text = "";
	// Ston is only set for StoneLevel 0 or 1. Any other value keeps the "Debug." text from Start.
	if (PlayerPrefs.GetInt("StoneLevel")==0)
		Ston.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Locked");
	if (PlayerPrefs.GetInt("StoneLevel")==1)
		Ston.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Unlocked");
	if (PlayerPrefs.GetInt("Unit8Level")<20)
		CoolDownLVL.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Locked");
	if (PlayerPrefs.GetInt("Unit8Level")>=20)
		CoolDownLVL.text = UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("CoolDownLevel")+"/5";
	// Miner and coins labels have no locked state and always show their level.
	Mine.text=UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("MinerLevel")+"/75";
	Coin.text=UpgradesLanguage.thisLanguageManager.GetTextValue("Game.Level") +" " + PlayerPrefs.GetInt("CoinsLevel")+"/75";
}
	
/// <summary>
/// Scripted tutorial, started from Start. It pauses the game, shows two text pages, then points at
/// items 1 and 2 and polls every 0.1 s until Unit1Level is saved as exactly 2. After that it shows
/// a closing page, unpauses, starts FadeOut and records UTutorial = 1 so Start skips the tutorial
/// next time.
/// </summary>
public IEnumerator Tutorial(){ 
	// Waits briefly before setting the pause flag and the first text.
	yield return new WaitForSeconds(0.1f);
	Variables.Pause=true;
	WWords.text=UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial11")+"\n"+UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial12");
	yield return new WaitForSeconds(5);
	
	WWords.text=UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial21")+"\n"+UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial22")+"\n"+UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial23")+"\n"+UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial24");
	// Moves Back to its tutorial position while the arrows and the "1"/"2" labels become visible.
	Back.transform.position = new Vector3 (12, 6, 9);
	NAro.color = new Color(1, 1, 1, 1);
	UAro.color = new Color(1, 1, 1, 1);
	One.text="1";
	Two.text="2";
	
	// Waits for the upgrade by polling the saved level, not through a callback. It only exits when
	// the value equals 2.
	while (PlayerPrefs.GetInt("Unit1Level")!=2)
		yield return new WaitForSeconds(0.1f);
	NAro.color = new Color(1, 1, 1, 0);
	UAro.color = new Color(1, 1, 1, 0);
	One.text="";
	Two.text="";
	// After a 3 s gap, Back returns to (0, 6, 0), where Start placed it.
	yield return new WaitForSeconds(3);
	Back.transform.position = new Vector3 (0, 6, 0);
	WWords.text=UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial31")+"\n"+UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial32")+"\n"+UpgradesLanguage.thisLanguageManager.GetTextValue("Upgrades.Tutorial33");
	yield return new WaitForSeconds(5);
	// Clears the pause flag before the fade. FadeOut clears it again when it finishes.
	Variables.Pause=false;
	
	// Started by name. FadeOut runs on its own, so the next line saves UTutorial = 1 without
	// waiting for the fade to end.
	StartCoroutine("FadeOut");

	PlayerPrefs.SetInt("UTutorial",1);
	}



/// <summary>
/// Fades BSprite and SSprite from opaque to transparent over about one second, and clears WWords on
/// every frame of the fade.
/// </summary>
public IEnumerator FadeOut(){

float time = 1;
float originalTime = time;
			
// Counts time down from 1 by each frame's deltaTime. The ratio goes from near 1 toward 0, so at
// time 0.5 the alpha is 0.5.
while (time >= 0) {
	time -= Time.deltaTime;
	// Color.Lerp clamps its factor to 0..1, so the final step, where time drops below 0, sets
	// alpha to exactly 0.
	BSprite.color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time / originalTime);
	SSprite.color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time / originalTime);
	WWords.text="";
	yield return null;
}
Variables.Pause=false;
	}

/// <summary>
/// Binds every private text and sprite reference by looking up scene objects by name. Each Find
/// must match an active object, or GetComponent is called on null.
/// </summary>
public void Main(){
	Back = GameObject.Find("Back");
	NAro = GameObject.Find("NBlueArrow").GetComponent<SpriteRenderer>();
	UAro = GameObject.Find("UBlueArrow").GetComponent<SpriteRenderer>();
	Line1 = GameObject.Find("Line1").GetComponent<TextMesh>();
	Line2 = GameObject.Find("Line2").GetComponent<TextMesh>();
	Line3 = GameObject.Find("Line3").GetComponent<TextMesh>();
	Line4 = GameObject.Find("Line4").GetComponent<TextMesh>();
	Skill = GameObject.Find("Skill").GetComponent<TextMesh>();
	SkillNeeded = GameObject.Find("SkillNeeded").GetComponent<TextMesh>();
	LVL1 = GameObject.Find("Ninja1LVL").GetComponent<TextMesh>();
	LVL2 = GameObject.Find("Ninja2LVL").GetComponent<TextMesh>();
	LVL3 = GameObject.Find("Ninja3LVL").GetComponent<TextMesh>();
	LVL4 = GameObject.Find("Ninja4LVL").GetComponent<TextMesh>();
	LVL5 = GameObject.Find("Ninja5LVL").GetComponent<TextMesh>();
	LVL6 = GameObject.Find("Ninja6LVL").GetComponent<TextMesh>();
	LVL7 = GameObject.Find("Ninja7LVL").GetComponent<TextMesh>();
	LVL8 = GameObject.Find("Ninja8LVL").GetComponent<TextMesh>();
	CoolDownLVL = GameObject.Find("HPLVL").GetComponent<TextMesh>();
	Ston = GameObject.Find("StoneLVL").GetComponent<TextMesh>();
	Mine = GameObject.Find("MinerLVL").GetComponent<TextMesh>();
	Coin = GameObject.Find("CoinsLVL").GetComponent<TextMesh>();
	}
}
