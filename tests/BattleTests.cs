/*
 * Drives whole battles through CastleGen, Ninja, Oni, the projectiles, Stonewall, NinjaBut,
 * OniGen, coins and the Miner. It uses saved PlayerPrefs as the input and asserts on health,
 * scores, scene changes and spawned objects. Most tests call Saved first, build the scene or the
 * few objects a script looks up, and place units with Spawn. They then run the engine for set
 * times and check values just before and just after an expected event. Coin tests pick a Random
 * seed whose first roll falls in the wanted band before the coin is dropped.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class BattleTests : GameTest
{
	/// <summary>
	/// Both tutorials default to 1, done, so a battle skips them; a test passes 0 to exercise one.
	/// </summary>
	static void Saved(int level, int tutorial = 1, int uTutorial = 1)
	{
		Variables.Setup();
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetInt("Tutorial", tutorial);
		PlayerPrefs.SetInt("UTutorial", uTutorial);
	}

	[Fact]
	public void CastleGenSetsTheCastlesByLevelAndPlaysTheIntro()
	{
		Saved(5);
		var castles = BattleScene.Build();
		Engine.Step();
		// At level 5 the castles are expected to start at 500 (pink) and 375 (blue).
		Assert.Equal(500, CastleGen.PinkHealth);
		Assert.Equal(375, CastleGen.BlueHealth);
		Assert.True(Variables.Intro);
		Assert.True(castles.Music.isPlaying);
		Assert.Contains("QuestStarter", GameServices.Unlocked);
		Assert.Equal("Score: 0", GameObject.Find("ScoreText").GetComponent<TextMesh>().text);
		// The intro moves the GUI from +32 to -32 within 3 s. "Level 5" shows by 5.6 s and the
		// intro ends within the next second.
		Assert.Equal(32, GameObject.Find("GUI").transform.position.x);
		Engine.Run(3);
		Assert.Equal(-32, GameObject.Find("GUI").transform.position.x);
		Engine.Run(2.6f);
		Assert.Equal("Level 5", Message());
		Assert.True(Variables.Intro);
		Engine.Run(1);
		Assert.False(Variables.Intro);
	}

	[Fact]
	public void AWinStoresTheScoresRaisesTheLevelDropsDiamondsAndGoesToTheResultsOnceTheyAreCollected()
	{
		Saved(12);
		var castles = BattleScene.Build();
		// Seven seconds let the intro finish before the castle is attacked.
		Engine.Run(7);
		CastleGen.Score = 300;
		CastleGen.Skill = 200;
		castles.AttackPinkCastle(5000);
		Assert.Equal(0, CastleGen.PinkHealth);
		Engine.Step();
		Assert.Equal(13, PlayerPrefs.GetInt("Level"));
		Assert.Equal(300, PlayerPrefs.GetInt("Score"));
		// With Score 300 and Skill 200, the bonus of 2200 gives TotalScore 300 + 2200 = 2500 and
		// TotalSkill 200 + 2200 = 2400.
		Assert.Equal(2200, PlayerPrefs.GetInt("BonusScore"));
		Assert.Equal(2500, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(2400, PlayerPrefs.GetInt("TotalSkill"));
		Assert.Equal("Victory!", Message());
		var diamonds = GameObject.FindGameObjectsWithTag("Diamond");
		Assert.Equal(2, diamonds.Length);
		Engine.Run(1.5f);
		// The scene is expected to stay GameLevel until both diamonds are clicked, then move to
		// Results.
		Assert.Equal("GameLevel", Engine.ActiveScene);
		foreach (var d in diamonds)
			Click(d.transform.position.x, d.transform.position.z);
		Engine.Run(3);
		Assert.Equal(2, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, Variables.InsCount);
		Assert.Equal("Results", Engine.ActiveScene);
	}

	[Fact]
	public void ALossLowersTheLevelAndTheUpgradeTutorialLevelGoesToTheUpgrades()
	{
		Saved(3, uTutorial: 0);
		var castles = BattleScene.Build();
		Engine.Run(7);
		castles.AttackBlueCastle(5000);
		Assert.Equal(0, CastleGen.BlueHealth);
		Engine.Step();
		// A loss lowers level 3 to 2 and earns no bonus. With UTutorial 0 the next scene is
		// Upgrades.
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal(0, PlayerPrefs.GetInt("BonusScore"));
		Assert.Equal("Defeat!", Message());
		Engine.Run(2.1f);
		Assert.Equal("Upgrades", Engine.ActiveScene);

		Saved(1);
		castles = BattleScene.Build();
		Engine.Run(7);
		castles.AttackBlueCastle(5000);
		Engine.Run(2.1f);
		// At level 1 a loss leaves the level at 1 and goes to Results.
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Results", Engine.ActiveScene);
		Assert.Contains("Battle", GameServices.Unlocked);
	}

	[Fact]
	public void HealthBarsFollowTheCastlesHealth()
	{
		Saved(2);
		var castles = BattleScene.Build();
		Engine.Step();
		castles.AttackPinkCastle(100);
		castles.AttackBlueCastle(120);
		Engine.Run(0.1f);
		// Level 2 starts the pink castle at 200 and the blue at 150, as the tests below expect.
		// Pink at 100/200 is half and yellow; blue at 30/150 is a fifth and red.
		Assert.Equal(0, castles.PinkBar.GetPosition(0).x, 3);
		Assert.Equal(1.5f, castles.BlueBar.GetPosition(1).x, 3);
		Assert.Same(BattleScene.Yel, castles.PinkBar.material);
		Assert.Same(BattleScene.Red, castles.BlueBar.material);
	}

	static GameObject Spawn(GameObject prefab, float x, int num)
	{
		// Units are placed at (x, 2, -9), turned 90 degrees about x, and Num is set on whichever
		// of Ninja or Oni the object carries.
		var go = (GameObject)Object.Instantiate(prefab, new Vector3(x, 2, -9), Quaternion.Euler(90, 0, 0));
		var ninja = go.GetComponent<Ninja>();
		if (ninja != null) ninja.Num = num; else go.GetComponent<Oni>().Num = num;
		return go;
	}

	[Fact]
	public void ANinjaWalksStrikesOnItsAttackFrameKillsTheOniAndThenAttacksThePinkCastle()
	{
		Saved(2);
		PlayerPrefs.SetInt("Unit1Level", 10);
		BattleScene.Build();
		var ninja = Spawn(BattleScene.NinjaPrefab(), 0, 1).GetComponent<Ninja>();
		var oni = Spawn(BattleScene.OniPrefab(), 0, 1);
		oni.transform.position = new Vector3(10, 2, -9);
		Engine.Step();
		// Unit1Level 10 gives the ninja 185 health and the SwordWalkTwo walk. The oni at x = 10
		// starts with 22.
		Assert.Equal(185, ninja.Health);
		Assert.Equal(22, oni.GetComponent<Oni>().Health);
		Assert.Equal("SwordWalkTwo", ninja.anim.State);
		Engine.Run(6);
		Assert.Null(GameObject.Find("PinkOni(Clone)"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Coin"));
		Assert.Equal(10, CastleGen.Score);
		Assert.Equal(10, CastleGen.Skill);
		Assert.Equal(1, PlayerPrefs.GetInt("TotalKills"));
		Assert.Contains("Czar", GameServices.Steps.Keys);
		// The kill pays 10 score and 10 skill, drops one coin and leaves the pink castle untouched
		// at 200.
		Assert.Equal(200, CastleGen.PinkHealth);
		Engine.Run(12);
		Assert.Equal("SwordAttTwo", ninja.anim.State);
		// Twelve seconds later the ninja is at the castle playing SwordAttTwo and has taken at
		// least 37 health.
		Assert.InRange(CastleGen.PinkHealth, 0, 200 - 37);
	}

	[Fact]
	public void AnOniKillsANinjaThenAttacksTheBlueCastle()
	{
		Saved(2);
		PlayerPrefs.SetInt("OniUnit1Level", 20);
		BattleScene.Build();
		var ninja = Spawn(BattleScene.NinjaPrefab(), 0, 1);
		var oni = Spawn(BattleScene.OniPrefab(), 0, 1).GetComponent<Oni>();
		oni.transform.position = new Vector3(-20, 2, -9);
		Engine.Step();
		// OniUnit1Level 20 gives the oni 402 health against the ninja's 50. The ninja dies within
		// 3 s and leaves a Smoke clone.
		Assert.Equal(402, oni.Health);
		Assert.Equal(50, ninja.GetComponent<Ninja>().Health);
		Engine.Run(3);
		Assert.Null(GameObject.Find("BlueNinja(Clone)"));
		Assert.NotNull(GameObject.Find("Smoke(Clone)"));
		Engine.Run(4);
		Assert.Equal("EyeAttThree", oni.anim.State);
		Assert.InRange(CastleGen.BlueHealth, 0, 150 - 58);
	}

	[Fact]
	public void TheStoneWallStandsOnlyWhenBoughtAndFallsToOniBullets()
	{
		Saved(3);
		GameObject Wall()
		{
			var wall = BattleScene.Castle("StoneWall", "Ninja", -40);
			wall.AddComponent<Stonewall>().LifeBar = wall.AddComponent<LineRenderer>();
			return wall;
		}
		var bullet = BattleScene.Projectile<OniBullet>("OniBullet", "OniBullet");
		new GameObject("CastleGenerator");
		Wall();
		Engine.Step();
		// Without StoneLevel the wall is expected to remove itself on the first step.
		Assert.Null(GameObject.Find("StoneWall"));

		PlayerPrefs.SetInt("StoneLevel", 1);
		// Begin starts a fresh GameLevel, so the second wall is built with StoneLevel 1 saved.
		Begin("GameLevel");
		new GameObject("CastleGenerator");
		var wall = Wall();
		Engine.Step();
		Assert.Equal(150, Stonewall.Health);
		OniBullet.Dam = 100;
		// The wall's collider spans x -50 to -30 and z -15 to 15, so a bullet at x -32, z -4
		// starts inside it. One hit of Dam 100 takes 150 down to 50 and uses up the bullet.
		Object.Instantiate(bullet, new Vector3(-32, 2, -4), Quaternion.identity);
		Engine.Run(0.4f);
		Assert.Equal(50, Stonewall.Health);
		Assert.Equal(-0.68f, wall.GetComponent<LineRenderer>().GetPosition(1).x, 3);
		Assert.Null(GameObject.Find("OniBullet(Clone)"));
		Object.Instantiate(bullet, new Vector3(-32, 2, -4), Quaternion.identity);
		Engine.Run(0.4f);
		Assert.Null(GameObject.Find("StoneWall"));
	}

	[Fact]
	public void ProjectilesMoveAndExpire()
	{
		new GameObject("CastleGenerator");
		foreach (var p in new[] { BattleScene.Projectile<NinjaStar>("NinjaStar", "Untagged"), BattleScene.Projectile<OniArrow>("OniArrow", "Untagged"), BattleScene.Projectile<DragonFire>("DragonFire", "Untagged"), BattleScene.Projectile<NinBullet>("NinBullet", "Untagged") })
			Object.Instantiate(p, new Vector3(0, 3, -4), Quaternion.identity);
		Engine.Run(0.2f);
		// After 0.2 s the star has moved +2.2 and the arrow -2.2 in x, the fire -2 in both x and
		// z, and the bullet +2. The first three are gone by 0.6 s and the bullet by 0.8 s.
		Assert.Equal(2.2f, GameObject.Find("NinjaStar(Clone)").transform.position.x, 3);
		Assert.Equal(-2.2f, GameObject.Find("OniArrow(Clone)").transform.position.x, 3);
		Assert.Equal(new Vector3(-2, 3, -6), GameObject.Find("DragonFire(Clone)").transform.position);
		Assert.Equal(2, GameObject.Find("NinBullet(Clone)").transform.position.x, 3);
		Engine.Run(0.4f);
		Assert.Null(GameObject.Find("NinjaStar(Clone)"));
		Assert.Null(GameObject.Find("OniArrow(Clone)"));
		Assert.Null(GameObject.Find("DragonFire(Clone)"));
		Assert.NotNull(GameObject.Find("NinBullet(Clone)"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("NinBullet(Clone)"));
	}

	[Fact]
	public void DragonFireBurnsOutSoonAfterHittingANinja()
	{
		new GameObject("CastleGenerator");
		// The target's collider spans x -13 to 7, so the fire starting at x 0 is already touching
		// it.
		BattleScene.Castle("Target", "Ninja", -3);
		Object.Instantiate(BattleScene.Projectile<DragonFire>("DragonFire", "Untagged"), new Vector3(0, 3, 0), Quaternion.identity);
		Engine.Run(0.1f);
		Assert.NotNull(GameObject.Find("DragonFire(Clone)"));
		Engine.Run(0.3f);
		Assert.Null(GameObject.Find("DragonFire(Clone)"));
	}

	static NinjaBut SummonButton(int num, float x, float cost, GameObject hero)
	{
		var button = Button<NinjaBut>("NinjaBut" + num, x, 20);
		button.Num = num;
		button.Cost = cost;
		button.Hero = hero;
		button.Tex = button.gameObject.AddComponent<SpriteRenderer>();
		// Textures index 0 to 6, in the order Ready1 to Ready3, then Grey1 to Grey3, then Locked.
		button.Textures = new[] { "Ready1", "Ready2", "Ready3", "Grey1", "Grey2", "Grey3", "Locked" }.Select(n => new Sprite(n)).ToArray();
		button.Coo = Make("Cooldown" + num);
		button.anim = button.gameObject.AddComponent<Animation>();
		button.Ting = new AudioClip { length = 0.2f };
		return button;
	}

	[Fact]
	public void NinjaButSummonsForItsCostAfterItsCooldownAndShowsTheLockOrGreyWhenUnaffordable()
	{
		Saved(2);
		PlayerPrefs.SetInt("CoolDownLevel", 2);
		new GameObject("CastleGenerator");
		Make("GUI");
		var hero = BattleScene.NinjaPrefab();
		var sword = SummonButton(1, 0, 10, hero);
		var locked = SummonButton(2, 5, 10, hero);
		PlayerPrefs.SetInt("Slot8", 1);
		SummonButton(8, 10, 10, hero);
		Variables.Coins = 25;
		Engine.Step();
		// Slot 2 has no saved Slot2 and shows Locked, and a click on it costs nothing. Slot 8 is
		// unlocked through Slot8.
		Assert.Equal("Locked", locked.Tex.sprite.name);
		Assert.Equal("Ready1", sword.Tex.sprite.name);
		Click(5, 20);
		Assert.Equal(25, Variables.Coins);

		Click(0, 20);
		Assert.Single(GameObject.FindGameObjectsWithTag("Ninja"));
		Assert.Equal("Sword", GameObject.FindGameObjectsWithTag("Ninja")[0].name);
		Assert.Equal(15, Variables.Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("Swordsman"));
		// A summon costs 10 coins, names the unit "Sword", stores Swordsman = 1 and sets Cool to 8
		// under CoolDownLevel 2. A click during the cooldown is ignored, while one after 3.2 s
		// goes through.
		Assert.Equal(8, sword.Cool, 3);
		Click(0, 20);
		Assert.Equal(15, Variables.Coins);
		Engine.Run(3.2f);
		Click(0, 20);
		Assert.Equal(5, Variables.Coins);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Ninja").Length);
		Engine.Step();
		// With 5 coins left, below the cost of 10, the button shows Grey1.
		Assert.Equal("Grey1", sword.Tex.sprite.name);
		Variables.Coins = 20;
		Click(10, 20);
		Assert.Equal(1, PlayerPrefs.GetInt("Clawman"));
		Assert.NotNull(GameObject.Find("HandClaw"));
	}

	[Fact]
	public void HoldingNinjaButFiveSecondsTogglesAutoModeWhichSummonsAndFollowsTheFrontNinja()
	{
		Saved(2);
		BattleScene.Castle("BlueCastle", "Ninja", -55);
		BattleScene.Castle("PinkCastle", "Oni", 60);
		new GameObject("CastleGenerator");
		Make("GUI").AddComponent<CubeMove>();
		var sword = SummonButton(1, 0, 10, BattleScene.NinjaPrefab());
		CastleGen.PinkHealth = 100;
		Engine.Step();
		// Holding for 5.3 s switches auto mode on. The next hold switches it off again.
		Hold(0, 20, 5.3f);
		Assert.True(Variables.Debugger);
		Assert.Equal("Auto Mode On", Message());

		Variables.Coins = 10;
		Engine.Step();
		// In auto mode the button spends the 10 coins on the next step. The GUI then follows the
		// front ninja's x within -32 to 32.
		Assert.Equal(0, Variables.Coins);
		var front = GameObject.Find("Sword");
		Engine.Run(3);
		Assert.Equal(front.transform.position.x, GameObject.Find("GUI").transform.position.x, 3);
		Assert.InRange(front.transform.position.x, -32, 32);

		Hold(0, 20, 5.3f);
		Assert.False(Variables.Debugger);
		Assert.Equal("Auto Mode Off", Message());
	}

	[Fact]
	public void OniGenSendsTheOniOfItsSlotsForTheLevelWithShrinkingSpacing()
	{
		Saved(3);
		new GameObject("CastleGenerator");
		var gen = new GameObject("OniGenerator").AddComponent<OniGen>();
		gen.OniG = BattleScene.OniPrefab();
		CastleGen.PinkHealth = CastleGen.BlueHealth = 100;
		Variables.Intro = true;
		Engine.Run(1);
		// Level 3 saves OniUnit1Level 3 and OniUnit2Level 1 while the intro is still on.
		Assert.Equal(3, PlayerPrefs.GetInt("OniUnit1Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("OniUnit2Level"));
		Variables.Intro = false;
		// After the intro the first oni appears between 6.9 s and 7.1 s, and the second between
		// 13.9 s and 14.1 s. The third comes between 20.7 s and 20.9 s, so the last gap is a
		// little shorter.
		Engine.Run(6.9f);
		Assert.Null(GameObject.Find("Oni1"));
		Engine.Run(0.2f);
		var first = GameObject.Find("Oni1");
		Assert.Equal(1, first.GetComponent<Oni>().Num);
		Engine.Run(6.8f);
		Assert.Null(GameObject.Find("Oni2"));
		Engine.Run(0.2f);
		Assert.Equal(2, GameObject.Find("Oni2").GetComponent<Oni>().Num);
		Engine.Run(6.6f);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Oni").Length);
		Engine.Run(0.2f);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Oni").Length);

		Begin("GameLevel");
		Saved(160);
		new GameObject("CastleGenerator");
		new GameObject("OniGenerator").AddComponent<OniGen>();
		Engine.Step();
		// At level 160, slot 8 is expected to be saved at level 20.
		Assert.Equal(20, PlayerPrefs.GetInt("OniUnit8Level"));
	}

	static int SeedFor(System.Func<int, bool> roll)
	{
		// Tries seeds from 0 upward until the first Range(0, 100) draw, which runs 0 to 99, passes
		// roll. It never returns if no seed passes.
		for (int seed = 0; ; seed++)
		{
			Random.InitState(seed);
			if (roll(Random.Range(0, 100))) return seed;
		}
	}

	static GameObject DropCoin(GameObject prefab, int seed)
	{
		// Reseeding with the chosen seed makes the coin's first draw repeat the one SeedFor
		// tested.
		Random.InitState(seed);
		var coin = (GameObject)Object.Instantiate(prefab, new Vector3(0, 6, -3), Quaternion.Euler(90, 0, 0));
		Engine.Step();
		return coin;
	}

	[Fact]
	public void ACoinClickedFliesToTheBoxAndPaysByCoinsLevelWithBonusAndDiamondKinds()
	{
		Saved(2);
		PlayerPrefs.SetInt("CoinsLevel", 2);
		new GameObject("CastleGenerator");
		Make("BTopLeft").AddComponent<CoinGen>();
		Make("LeftBox", -40, 20);
		var counter = Make("Counter").AddComponent<CoinCounter>();
		counter.CoinText = Text("Coins");
		counter.DiamText = Text("Diamonds");
		var prefab = BattleScene.CoinPrefab();
		DropCoin(prefab, SeedFor(r => r < 90));
		Click(0, -3);
		Engine.Run(2);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Coin"));
		// At CoinsLevel 2 a common coin pays 14. A roll from 90 to 98 pays 30 more, to 44, and a
		// roll of 99 pays a diamond and no coins.
		Assert.Equal(14, Variables.Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("14", counter.CoinText.text);

		DropCoin(prefab, SeedFor(r => r > 89 && r < 99));
		Click(0, -3);
		Engine.Run(2);
		Assert.Equal(44, Variables.Coins);

		DropCoin(prefab, SeedFor(r => r == 99));
		Click(0, -3);
		Engine.Run(2);
		Assert.Equal(44, Variables.Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal("1", counter.DiamText.text);
		Assert.Contains("OneCarat", GameServices.Steps.Keys);
	}

	[Fact]
	public void AnUnclickedCoinExpiresAndCoinGenPaysByMinerLevelOnlyDuringPlay()
	{
		Saved(2);
		PlayerPrefs.SetInt("MinerLevel", 3);
		new GameObject("CastleGenerator");
		Make("BTopLeft").AddComponent<CoinGen>();
		Make("LeftBox", -40, 20);
		DropCoin(BattleScene.CoinPrefab(), SeedFor(r => r < 90));
		// An unclicked coin disappears between 11.8 s and 12 s and pays nothing.
		Engine.Run(11.8f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Coin"));
		Engine.Run(0.2f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Coin"));
		Assert.Equal(0, Variables.Coins);

		CastleGen.PinkHealth = CastleGen.BlueHealth = 100;
		Engine.Run(1);
		// With both castles standing, MinerLevel 3 pays 7.5 coins in one second, and nothing more
		// during the intro.
		Assert.Equal(7.5f, Variables.Coins, 2);
		Variables.Intro = true;
		Engine.Run(1);
		Assert.Equal(7.5f, Variables.Coins, 2);
	}

	static GameObject DamagePrefab()
	{
		var go = new GameObject("Damage");
		go.AddComponent<Rigidbody>();
		var damage = go.AddComponent<Damage>();
		damage.type = "Ninja";
		// Ones, tens, hundreds and plus are child sprites, and nums holds Digit0 to Digit9 for
		// them.
		GameObject Digit(string name)
		{
			var digit = new GameObject(name);
			digit.AddComponent<SpriteRenderer>();
			digit.transform.parent = go.transform;
			return digit;
		}
		(damage.ones, damage.tens, damage.huns, damage.plus) = (Digit("Ones"), Digit("Tens"), Digit("Huns"), Digit("Plus"));
		damage.nums = Enumerable.Range(0, 10).Select(i => new Sprite("Digit" + i)).ToArray();
		return Engine.Prefab(go);
	}

	[Fact]
	public void TheMinerDropsADamagePopUpOnEachMiningFrameShowingItsValue()
	{
		Saved(2);
		PlayerPrefs.SetInt("MinerLevel", 20);
		new GameObject("CastleGenerator");
		var miner = Make("Miner", -40, 0).AddComponent<Miner>();
		miner.Tex = miner.gameObject.AddComponent<SpriteRenderer>();
		miner.Tex.sprite = new Sprite("Miner1s");
		var animator = miner.gameObject.AddComponent<Animator>();
		animator.SetFrames("Mining", "Miner1s", "Miner2s", "Miner3s", "Miner4s");
		miner.Damag = DamagePrefab();
		CastleGen.PinkHealth = CastleGen.BlueHealth = 100;
		Engine.Run(0.2f);
		var popups = GameObject.FindObjectsOfType(typeof(Damage));
		var popup = Assert.Single(popups) as Damage;
		// MinerLevel 20 yields 60, shown as Digit0 and Digit6, with the hundreds sprite at alpha
		// 0. A second pop-up follows by 0.6 s, and the first is destroyed by 1.3 s.
		Assert.Equal(60, popup.Value);
		Assert.Equal("Digit0", popup.ones.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("Digit6", popup.tens.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0, popup.huns.GetComponent<SpriteRenderer>().color.a);
		Assert.True(popup.transform.position.y > 2);
		Engine.Run(0.4f);
		Assert.Equal(2, GameObject.FindObjectsOfType(typeof(Damage)).Length);
		Engine.Run(0.7f);
		Assert.True(popup == null);
	}
}
