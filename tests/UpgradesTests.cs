/*
 * Tests for the upgrades store, which is driven entirely by clicks. Store builds the scene: the
 * named texts and arrows that are read back by name, the Upgrades panel, twelve selector buttons
 * in a row, and an action button below them. Select and Act each click a button and then run one
 * second. Saved resets Variables and writes the level, skill and diamonds. Keys set before it,
 * such as Unit1Level, keep their values, and the tests rely on that to start a unit at a given
 * level.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class UpgradesTests : GameTest
{
	Upgrades panel;
	/// <summary>
	/// Has 13 slots so the index equals the button number 1 to 12. Slot 0 stays empty.
	/// </summary>
	readonly UpgradesBut[] buttons = new UpgradesBut[13];
	UpgradesBut action;

	void Store()
	{
		Begin("Upgrades");
		foreach (var name in new[] { "UpgradeText", "Line1", "Line2", "Line3", "Line4", "Skill", "SkillNeeded", "HPLVL", "StoneLVL", "MinerLVL", "CoinsLVL" })
			Text(name);
		for (int n = 1; n <= 8; n++) Text("Ninja" + n + "LVL");
		Make("Back");
		Make("NBlueArrow").AddComponent<SpriteRenderer>();
		Make("UBlueArrow").AddComponent<SpriteRenderer>();
		panel = Make("Upgrades").AddComponent<Upgrades>();
		panel.BSprite = Make("BSprite").AddComponent<SpriteRenderer>();
		panel.SSprite = Make("SSprite").AddComponent<SpriteRenderer>();
		panel.WWords = Text("Words");
		panel.One = Text("One");
		panel.Two = Text("Two");
		// Button n sits at x = n * 3, so Select(4) clicks at x 12.
		for (int n = 1; n <= 12; n++) buttons[n] = Selector(n, n * 3, 0);
		// The action button (number 99) sits at z -10, away from the row of selectors.
		action = Selector(99, 0, -10);
		Engine.Step();
	}

	static UpgradesBut Selector(int num, float x, float z)
	{
		var b = Button<UpgradesBut>("Button" + num, x, z);
		b.Num = num;
		b.Tex = b.gameObject.AddComponent<SpriteRenderer>();
		// The selected button shows Sel1 at first and Sel2 after armor level 2. Unselected buttons
		// show Un1.
		b.Textures = new[] { new Sprite("Sel1"), new Sprite("Sel2"), new Sprite("Sel3"), new Sprite("Un1"), new Sprite("Un2"), new Sprite("Un3") };
		return b;
	}

	void Select(int num) { Click(num * 3, 0); Engine.Run(1); }
	void Act() { Click(0, -10); Engine.Run(1); }
	static string Shown(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;

	static void Saved(int level = 3, int skill = 0, int diamonds = 0)
	{
		Variables.Setup();
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetInt("TotalSkill", skill);
		PlayerPrefs.SetInt("Diamonds", diamonds);
	}

	[Fact]
	public void SelectingAUnitShowsItsPanelAndUpgradingItSpendsSkill()
	{
		// 725 skill is exactly the first upgrade cost, so the upgrade leaves 0 and the skill
		// colour turns from green to red.
		Saved(skill: 725);
		Store();
		Assert.Equal("Level 1/20", Shown("Ninja1LVL"));
		Select(1);
		Assert.Equal(1, Upgrades.Selected);
		Assert.Equal("Sel1", buttons[1].Tex.sprite.name);
		Assert.Equal("Un1", buttons[2].Tex.sprite.name);
		// HP grows by 15 a level. Level 20 therefore shows 50 + 15 * 19 = 335.
		Assert.Equal("HP 50 -> 65", Shown("Line1"));
		Assert.Equal("725", Shown("SkillNeeded"));
		Assert.Equal(new Color(0, 0.75f, 0.1f), GameObject.Find("Skill").GetComponent<TextMesh>().color);
		Assert.Equal("Upgrade", Shown("UpgradeText"));

		Act();
		Assert.Equal(2, PlayerPrefs.GetInt("Unit1Level"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalSkill"));
		Assert.Equal("Level 2/20", Shown("Ninja1LVL"));
		Assert.Equal(Color.red, GameObject.Find("Skill").GetComponent<TextMesh>().color);
		Assert.Contains("Sharpening", GameServices.Steps.Keys);
	}

	[Fact]
	public void AHeldButtonActsOnceASecond()
	{
		Saved(skill: 100000);
		Store();
		Select(1);
		Input.mousePosition = new Vector3(0, -10, 0);
		Input.SetButton("Fire1", true);
		// The first upgrade happens at the press. The repeat comes only after one second, so level
		// 2 holds at 0.9 s and level 3 is reached by 1.1 s.
		Engine.Run(0.9f);
		Assert.Equal(2, PlayerPrefs.GetInt("Unit1Level"));
		Engine.Run(0.2f);
		Assert.Equal(3, PlayerPrefs.GetInt("Unit1Level"));
		Input.SetButton("Fire1", false);
	}

	[Fact]
	public void UpgradeShortfallsArmorNoticesAndTheMaxLevel()
	{
		Saved(skill: 100);
		Store();
		// Acting with nothing selected only shows a notice.
		Act();
		Assert.Equal("Pick something first.", Message());
		Select(1);
		Act();
		Assert.Equal("Not enough skill.", Message());
		Assert.Equal(1, PlayerPrefs.GetInt("Unit1Level"));

		// The upgrade cost is 725 times the current level, so going from 6 to 7 costs 4350 and
		// brings armor level 2.
		PlayerPrefs.SetInt("Unit1Level", 6);
		Saved(skill: 100000);
		Store();
		Select(1);
		Act();
		Assert.Equal("Sword ninja has\ngained armor\nlevel 2", Message());
		Assert.Equal("Sel2", buttons[1].Tex.sprite.name);
		Assert.Equal(100000 - 725 * 6, PlayerPrefs.GetInt("TotalSkill"));

		// From 19 one upgrade reaches the cap of 20. Later presses change nothing.
		PlayerPrefs.SetInt("Unit1Level", 19);
		Act();
		Assert.Equal(20, PlayerPrefs.GetInt("Unit1Level"));
		Assert.Equal("Max level", Message());
		Act();
		Assert.Equal(20, PlayerPrefs.GetInt("Unit1Level"));
		Assert.Equal("HP 335", Shown("Line1"));
	}

	[Fact]
	public void AUnitNotOwnedIsUnlockedWithDiamondsOrBringsUpTheStoreDialog()
	{
		// Unlocking unit 2 costs 10 diamonds (25 to 15). With the 15 left, unit 3 cannot be
		// bought, so the out-of-diamonds dialog opens and pauses the game.
		Saved(diamonds: 25);
		Store();
		Select(2);
		Assert.Equal("Buy", Shown("UpgradeText"));
		Assert.Equal("Locked", Shown("Line1"));
		Act();
		Assert.Equal(1, PlayerPrefs.GetInt("Slot2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Unit2Level"));
		Assert.Equal(2, PlayerPrefs.GetInt("TotalUnlocks"));
		Assert.Equal(15, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal("Upgrade", Shown("UpgradeText"));

		Select(3);
		Act();
		Assert.Equal(0, PlayerPrefs.GetInt("Slot3"));
		Assert.NotNull(GameObject.Find("OutOfDiamonds(Clone)"));
		Assert.True(Variables.Pause);
	}

	[Fact]
	public void TheStoreDialogStaysAwayOnTheTutorialLevel()
	{
		// On level 2 a shortfall opens no dialog and buys nothing.
		Saved(level: 2, diamonds: 0);
		Store();
		Select(8);
		Act();
		Assert.Null(GameObject.Find("OutOfDiamonds(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("Slot8"));
	}

	[Fact]
	public void CooldownStoneWallMinerAndCoinUpgrades()
	{
		// Cooldown stays locked until Unit8Level is 20. Level 4 to 5 costs 100 diamonds and 5 is
		// the cap. The stone wall is a single 5-diamond unlock. Miner upgrades cost 10000 times
		// the level, so two of them take 30000 of the 35000.
		Saved(skill: 35000, diamonds: 220);
		Store();
		Select(9);
		Assert.Equal("Locked", Shown("HPLVL"));
		Act();
		Assert.Equal("Locked", Message());
		PlayerPrefs.SetInt("Unit8Level", 20);
		PlayerPrefs.SetInt("CoolDownLevel", 4);
		Act();
		Assert.Equal(5, PlayerPrefs.GetInt("CoolDownLevel"));
		Assert.Equal(120, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal("Max level", Message());
		Act();
		Assert.Equal(120, PlayerPrefs.GetInt("Diamonds"));

		Select(10);
		Assert.Equal("Locked", Shown("StoneLVL"));
		Act();
		Assert.Equal(1, PlayerPrefs.GetInt("StoneLevel"));
		Assert.Equal(115, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal("Unlocked", Shown("StoneLVL"));
		Act();
		Assert.Equal("Unlocked", Message());
		Assert.Equal(115, PlayerPrefs.GetInt("Diamonds"));

		Select(11);
		Assert.Equal("Faster mining", Shown("Line2"));
		Assert.Equal("10000", Shown("SkillNeeded"));
		Act();
		Act();
		Assert.Equal(3, PlayerPrefs.GetInt("MinerLevel"));
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalSkill"));
		Assert.Equal("Level 3/75", Shown("MinerLVL"));

		Select(12);
		Act();
		Assert.Equal("Not enough skill.", Message());
		PlayerPrefs.SetInt("CoinsLevel", 74);
		Saved(skill: 740000, diamonds: 0);
		Store();
		Select(12);
		Act();
		Assert.Equal(75, PlayerPrefs.GetInt("CoinsLevel"));
		Assert.Equal("Max level", Message());
	}

	[Fact]
	public void TheUpgradeTutorialRunsOnLevelTwoUntilUnitOneReachesLevelTwo()
	{
		Saved(level: 2, skill: 725);
		Store();
		// After 5.2 s on level 2 the tutorial pauses the game, shows its text and arrow, and waits
		// for unit 1 to reach level 2. UTutorial is only saved, and the pause lifted, once the
		// closing text has also run its course.
		Engine.Run(5.2f);
		Assert.True(Variables.Pause);
		Assert.Equal("Select your sword ninja,\nthen press Upgrade\nto raise him\nto level 2.", panel.WWords.text);
		Assert.Equal(1, GameObject.Find("NBlueArrow").GetComponent<SpriteRenderer>().color.a);
		Select(1);
		Act();
		Assert.Equal(2, PlayerPrefs.GetInt("Unit1Level"));
		Engine.Run(3);
		Assert.Equal("Well done!\nPress back\nto return to battle.", panel.WWords.text);
		Assert.Equal(0, PlayerPrefs.GetInt("UTutorial"));
		Engine.Run(5.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("UTutorial"));
		Assert.False(Variables.Pause);
		Assert.Equal("", panel.WWords.text);
	}
}
