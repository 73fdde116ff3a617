/*
 * Drives the menu scripts through the test engine. Each test builds the objects a scene needs with
 * the GameTest helpers and sets their fields by hand. It then clicks, presses keys or steps time,
 * and checks PlayerPrefs, the static Variables flags, played animation names, logged calls and the
 * on-screen message. Delays are checked by bracketing them between a run that ends just before and
 * one that ends just after the expected change. PlayerPrefs outlive Begin within a test, so later
 * sections see what earlier ones saved.
 */
using System;
using System.Linq;
using Purchasing;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// A clip with only a length set; the MenuSelect test's 0.5 s clip falls between its 0.4 s
	/// check (still Menu) and its 0.6 s check (scene loaded).
	/// </summary>
	static AudioClip Clip(float length) => new AudioClip { length = length };

	static Animation Animated(string name) => Make(name).AddComponent<Animation>();

	/// <summary>
	/// Builds the LastPlayed string: the month is an int joined to the zero-padded day string, so +
	/// concatenates rather than adds, and the year is appended; month 3 and day 5 give "305"
	/// followed by the year.
	/// </summary>
	static string Played(DateTime d) => d.Month + d.Day.ToString("00") + d.Year;
	static string Today => Played(DateTime.Now);
	static string Yesterday => Played(DateTime.Now.AddDays(-1));

	[Fact]
	public void FirstSceneGoesToTheMenuAndTheLogoFadesOutAndUnpauses()
	{
		Make("First").AddComponent<FirstScene>();
		var logo = Make("Logo", 0, 0).AddComponent<LogoScreen>();
		logo.sprite = logo.gameObject.AddComponent<SpriteRenderer>();
		logo.time = 1;
		// One step is enough for FirstScene to switch to Menu with Pause set.
		Engine.Step();
		Assert.True(Variables.Pause);
		Assert.Equal("Menu", Engine.ActiveScene);

		// Begin clears the objects but not the static flags, so FirstLoad is set by hand before
		// the logo is rebuilt.
		Begin("Menu");
		Variables.FirstLoad = false;
		logo = Make("Logo").AddComponent<LogoScreen>();
		logo.sprite = logo.gameObject.AddComponent<SpriteRenderer>();
		logo.time = 1;
		Engine.Run(2.9f);
		Assert.True(Variables.Pause);
		// With time 1 the logo is still opaque and the game still paused at 2.9 s; by 4.1 s it has
		// faded to alpha 0 and Pause is cleared.
		Assert.Equal(1, logo.sprite.color.a, 3);
		Engine.Run(1.2f);
		Assert.False(Variables.Pause);
		Assert.Equal(0, logo.sprite.color.a, 3);
	}

	/// <summary>
	/// A clickable entry at (x, 0) whose object name equals the Level it loads.
	/// </summary>
	static MenuSelect Entry(string level, float x)
	{
		var entry = Button<MenuSelect>(level, x, 0);
		entry.Level = level;
		entry.Ting = Clip(0.5f);
		return entry;
	}

	[Fact]
	public void MenuSelectShowsTheLoadingMessageThenLoadsItsScene()
	{
		Begin("Menu");
		Variables.Setup();
		Make("GUI");
		Entry("GameLevel", 0);
		Click(0, 0);
		Assert.Equal("Loading...", Message());
		// The click also records today in LastPlayed, in the format Played builds.
		Assert.Equal(Today, PlayerPrefs.GetString("LastPlayed"));
		Engine.Run(0.4f);
		Assert.Equal("Menu", Engine.ActiveScene);
		Engine.Run(0.2f);
		Assert.Equal("GameLevel", Engine.ActiveScene);
	}

	[Fact]
	public void MenuSelectIgnoresClicksWhilePausedQuitsAndGoesBackOnEscapeOnlyFromResultsAndUpgrades()
	{
		Begin("Menu");
		Variables.Setup();
		Entry("Upgrades", 0);
		Entry("Quit", 5);
		// While Pause is set the click on Upgrades is ignored, so the scene is still Menu a second
		// later.
		Variables.Pause = true;
		Click(0, 0);
		Engine.Run(1);
		Assert.Equal("Menu", Engine.ActiveScene);
		Variables.Pause = false;
		Click(5, 0);
		// Quitting shows up only as a logged call; time scale is left at 0.
		Assert.Contains("Application.Quit", Log);
		Assert.Equal(0, Time.timeScale);

		// Escape on a Results entry returns to Menu from the Upgrades scene but does nothing in
		// GameLevel.
		Begin("Upgrades");
		Entry("Results", 0);
		Key(KeyCode.Escape);
		Engine.Run(1);
		Assert.Equal("Menu", Engine.ActiveScene);

		Begin("GameLevel");
		Entry("Results", 0);
		Key(KeyCode.Escape);
		Engine.Run(1);
		Assert.Equal("GameLevel", Engine.ActiveScene);
	}

	[Fact]
	public void OptionsOpenAndCloseClosingTheSocialBoxAndTheEraseDialog()
	{
		Begin("Menu");
		// Animation components record the clip names played on each object, which the asserts read
		// with Played.Last().
		foreach (var name in new[] { "SocialButton", "Leaderboard", "Music", "Achievements", "CreditsBut", "ResetBut", "Upgrades", "OptionsBack", "SocialBox", "ResetBack", "Logo", "OptionLogo", "NinjaBlue", "NinjaGrey", "MoreGames" })
			Animated(name);
		var options = Button<Options>("Options", 0, 0);
		options.gameObject.AddComponent<Animation>();
		var social = Button<StayConnected>("Connect", 5, 0);
		Engine.Step();

		Click(0, 0);
		Engine.Run(0.3f);
		Assert.True(Variables.OptionO);
		Assert.Equal("LogoOut", GameObject.Find("Logo").GetComponent<Animation>().Played.Last());
		Assert.Equal("BackIn", GameObject.Find("OptionsBack").GetComponent<Animation>().Played.Last());

		Click(5, 0);
		Engine.Run(0.3f);
		Assert.True(Variables.SocialBo);
		Assert.Equal("SocialBoxIn", GameObject.Find("SocialBox").GetComponent<Animation>().Played.Last());
		// ResetOp is set by hand so the next Options click shows that closing options also closes
		// the erase dialog.
		Variables.ResetOp = true;

		Click(0, 0);
		Engine.Run(0.3f);
		Assert.False(Variables.OptionO);
		Assert.False(Variables.SocialBo);
		Assert.False(Variables.ResetOp);
		Assert.Equal("SocialBoxOut", GameObject.Find("SocialBox").GetComponent<Animation>().Played.Last());
		// The erase dialog's backdrop is closed with the SocialBoxOut clip, the same name the
		// social box uses.
		Assert.Equal("SocialBoxOut", GameObject.Find("ResetBack").GetComponent<Animation>().Played.Last());
		Assert.Equal("LogoIn", GameObject.Find("Logo").GetComponent<Animation>().Played.Last());
	}

	[Fact]
	public void StayConnectedOpensTheSocialBoxClosingTheEraseDialogThenClosesIt()
	{
		Begin("Menu");
		Animated("SocialBox");
		Animated("ResetBack");
		Button<StayConnected>("Connect", 0, 0);
		// With the erase dialog open, opening the social box closes the dialog first; a second
		// click closes the box.
		Variables.ResetOp = true;
		Engine.Step();
		Click(0, 0);
		Engine.Run(0.3f);
		Assert.True(Variables.SocialBo);
		Assert.False(Variables.ResetOp);
		Assert.Equal("SocialBoxOut", GameObject.Find("ResetBack").GetComponent<Animation>().Played.Last());
		Click(0, 0);
		Engine.Run(0.3f);
		Assert.False(Variables.SocialBo);
		Assert.Equal("SocialBoxOut", GameObject.Find("SocialBox").GetComponent<Animation>().Played.Last());
	}

	[Fact]
	public void ResetAllAsksTwiceThenErasesEverythingAndSetsTheDefaultsAgain()
	{
		Begin("Menu");
		Variables.Setup();
		PlayerPrefs.SetInt("Level", 9);
		PlayerPrefs.SetInt("Diamonds", 40);
		Animated("SocialBox");
		var back = Animated("ResetBack");
		// Local builder for ResetAll buttons; Mode "" opens the dialog and Mode "Yes" confirms.
		ResetAll Reset(string name, float x, string mode)
		{
			var r = Button<ResetAll>(name, x, 0);
			r.Mode = mode;
			r.Top = Text(name + "Top");
			r.Bot = Text(name + "Bot");
			r.Ting = Clip(0.2f);
			return r;
		}
		var open = Reset("ResetBut", 0, "");
		var yes = Reset("Yes", 5, "Yes");
		Engine.Step();

		Click(0, 0);
		Engine.Run(0.3f);
		Assert.True(Variables.ResetOp);
		Assert.Equal("SocialBoxIn", back.Played.Last());
		Assert.Equal("Erase all progress?", open.Top.text);

		// The first Yes only asks again and sets ResetSure; Level is still 9.
		Click(5, 0);
		Engine.Run(0.3f);
		Assert.True(Variables.ResetSure);
		Assert.Equal("Are you sure?", yes.Top.text);
		Assert.Equal(9, PlayerPrefs.GetInt("Level"));

		// The second Yes erases at once, before any time passes, and the defaults are written
		// again: Level 1, Diamonds 0, Version 65.
		Click(5, 0);
		Assert.Equal("All progress cleared.", Message());
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(65, PlayerPrefs.GetInt("Version"));
		Engine.Run(0.3f);
		Assert.False(Variables.ResetOp);
		Assert.Equal("SocialBoxOut", back.Played.Last());

		// Two clicks on the open button open and then close the dialog, ending with ResetOp false.
		Click(0, 0);
		Engine.Run(0.3f);
		Click(0, 0);
		Engine.Run(0.3f);
		Assert.False(Variables.ResetOp);

		// Holding Fire1 for half a second opens the dialog once: a single SocialBoxIn is added.
		int played = back.Played.Count;
		Hold(0, 0, 0.5f);
		Engine.Run(0.3f);
		Assert.Equal(new[] { "SocialBoxIn" }, back.Played.Skip(played));
	}

	[Fact]
	public void QuitAsksOnTheFirstEscapeAndQuitsOnTheSecond()
	{
		Begin("Menu");
		Variables.Setup();
		Make("Quit").AddComponent<Quit>().Ting = Clip(0.2f);
		Engine.Step();
		// The first Escape only shows the prompt; the quit happens on the second.
		Key(KeyCode.Escape);
		Assert.Equal("Press back again\nto quit the game.", Message());
		Assert.DoesNotContain("Application.Quit", Log);
		Key(KeyCode.Escape);
		Assert.Contains("Application.Quit", Log);
	}

	[Fact]
	public void MusicButTogglesTheSoundAfterItsDelayAndTheLabelFollowsAndMenuMusicPlaysOnlyWithSound()
	{
		Begin("Menu");
		Variables.Setup();
		var music = Button<MusicBut>("Music", 0, 0);
		music.gameObject.AddComponent<Animation>();
		music.Tex = Text("Label");
		var menuMusic = Make("MenuMusic").AddComponent<MainMenuMusic>();
		menuMusic.Music = menuMusic.gameObject.AddComponent<AudioSource>();
		Engine.Step();
		Assert.True(menuMusic.Music.isPlaying);
		Assert.Equal("Sound: On", music.Tex.text);

		// The Sound flag changes only after a delay, still 1 at 1.1 s and 0 by 1.3 s, with the
		// label updated alongside.
		Click(0, 0);
		Engine.Run(1.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Engine.Run(0.2f);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("Sound: Off", music.Tex.text);
		Click(0, 0);
		Engine.Run(1.3f);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("Sound: On", music.Tex.text);

		// Sound is saved as 0 before the scene restarts, so MainMenuMusic does not start.
		PlayerPrefs.SetInt("Sound", 0);
		Begin("Menu");
		menuMusic = Make("MenuMusic").AddComponent<MainMenuMusic>();
		menuMusic.Music = menuMusic.gameObject.AddComponent<AudioSource>();
		Engine.Step();
		Assert.False(menuMusic.Music.isPlaying);
	}

	[Fact]
	public void CreditsShowForFiveSecondsWithTheMenuButtonsDisabled()
	{
		Begin("Menu");
		// The credits sprite starts at z -37; the click moves it to (0, 6, 0) and disables the
		// music and page buttons.
		var credits = Make("Credits", 0, -37).AddComponent<SpriteRenderer>();
		var pages = new[] { "Facebook", "Twitter", "Website" }.Select(n => Button<SocialPages>(n, 20, 20)).ToList();
		foreach (var p in pages) { p.Site = "Games"; p.Tex = p.gameObject.AddComponent<SpriteRenderer>(); }
		var music = Button<MusicBut>("Music", 25, 20);
		music.Tex = Text("Label");
		Button<Credits>("CreditsBut", 0, 0);
		Engine.Step();
		Click(0, 0);
		Assert.Equal(new Vector3(0, 6, 0), credits.transform.position);
		Assert.False(music.enabled);
		Assert.All(pages, p => Assert.False(p.enabled));
		// Still disabled 5.9 s after the click; by 6.1 s the sprite is back at its start and the
		// buttons are enabled.
		Engine.Run(5.9f);
		Assert.False(pages[0].enabled);
		Engine.Run(0.2f);
		Assert.Equal(new Vector3(0, 6, -37), credits.transform.position);
		Assert.True(music.enabled);
		Assert.All(pages, p => Assert.True(p.enabled));
	}

	[Fact]
	public void VersionNumberAndSensaiSaysShowTheirTexts()
	{
		Variables.Setup();
		var version = Make("Version").AddComponent<VersionNumber>();
		version.text = Text("VersionText");
		var sensai = Make("Sensai").AddComponent<SensaiSays>();
		sensai.text = Text("Tip");
		Engine.Step();
		Assert.Equal("Version: 65", version.text.text);
		// Only membership is checked, so the test does not depend on which tip Begin's seeded
		// Random yields.
		Assert.Contains(sensai.text.text, new[] { "Always win.", "Kenji is Awesome.", "Watch out for Oni." });
	}

	/// <summary>
	/// Tex shows the sprite named New before the first visit and Visited after it.
	/// </summary>
	static SocialPages Page(string site, float x)
	{
		var page = Button<SocialPages>(site, x, 0);
		page.Site = site;
		page.Tex = page.gameObject.AddComponent<SpriteRenderer>();
		page.Textures = new[] { new Sprite("Visited"), new Sprite("New") };
		page.Top = Text(site + "Top");
		page.Bot = Text(site + "Bot");
		return page;
	}

	[Fact]
	public void SocialPagesGrantDiamondsOnTheFirstVisitOnlyAndAlwaysOpenThePage()
	{
		Begin("Menu");
		Variables.Setup();
		var facebook = Page("Facebook", 0);
		Page("Twitter", 5);
		Page("Website", 10);
		Page("Rate", 15);
		Engine.Run(0.2f);
		Assert.Equal("New", facebook.Tex.sprite.name);

		// The first Facebook click grants one diamond, switches to the Visited sprite and unlocks
		// GameOn.
		Click(0, 0);
		Assert.Equal(1, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal("Visited", facebook.Tex.sprite.name);
		Assert.Contains("GameOn", GameServices.Unlocked);
		// Two back-to-back clicks log one OpenURL; after 1.1 s a third click logs another, and
		// revisits grant no more diamonds.
		Click(0, 0);
		Assert.Single(Log, l => l.StartsWith("Application.OpenURL https://www.facebook.com"));
		Engine.Run(1.1f);
		Click(0, 0);
		Assert.Equal(2, Log.Count(l => l.StartsWith("Application.OpenURL https://www.facebook.com")));
		Assert.Equal(1, PlayerPrefs.GetInt("Diamonds"));

		// The other three pages lift Diamonds and TotalDiamonds from 1 to 13, and four distinct
		// URLs are opened in all.
		Click(5, 0);
		Click(10, 0);
		Click(15, 0);
		Engine.Run(1.1f);
		Click(15, 0);
		Assert.Equal(13, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(13, PlayerPrefs.GetInt("TotalDiamonds"));
		Assert.Equal(4, Log.Where(l => l.StartsWith("Application.OpenURL ")).Distinct().Count());
	}

	/// <summary>
	/// A DateTest button with its two headline texts and five day labels.
	/// </summary>
	static DateTest Daily()
	{
		var daily = Button<DateTest>("Daily", 0, 0);
		daily.Top = Text("Top");
		daily.Bottom = Text("Bottom");
		daily.One = Text("One");
		daily.Two = Text("Two");
		daily.Three = Text("Three");
		daily.Four = Text("Four");
		daily.Five = Text("Five");
		return daily;
	}

	[Fact]
	public void DailyBonusAfterPlayingYesterdayRaisesTheStreakAndGrantsDiamonds()
	{
		Begin("Menu");
		Variables.Setup();
		// Played yesterday with Streak 2: one start raises Streak to 3, adds 3 diamonds, sets
		// FreeAds to 4, shows "Day 4: 4 Diamonds" and pauses until clicked.
		PlayerPrefs.SetString("LastPlayed", Yesterday);
		PlayerPrefs.SetInt("Streak", 2);
		var daily = Daily();
		Engine.Step();
		Assert.Equal(3, PlayerPrefs.GetInt("Streak"));
		Assert.Equal(3, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(4, PlayerPrefs.GetInt("FreeAds"));
		Assert.Equal("Day 4: 4 Diamonds", daily.Bottom.text);
		Assert.True(Variables.Pause);
		Click(0, 0);
		Assert.False(Variables.Pause);
		Assert.Equal("3 Diamonds Added", Message());
		// The Daily object is gone one step after the click that unpaused the game.
		Engine.Step();
		Assert.Null(GameObject.Find("Daily"));
	}

	[Fact]
	public void DailyBonusRulesForALongStreakAMissedDayAndAPlayToday()
	{
		Begin("Menu");
		Variables.Setup();
		// At Streak 4 the next day reaches 5, with FreeAds 5 and no diamonds added.
		PlayerPrefs.SetString("LastPlayed", Yesterday);
		PlayerPrefs.SetInt("Streak", 4);
		Daily();
		Engine.Step();
		Assert.Equal(5, PlayerPrefs.GetInt("Streak"));
		Assert.Equal(5, PlayerPrefs.GetInt("FreeAds"));
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));

		Begin("Menu");
		// A LastPlayed value unlike Yesterday resets Streak to 0 and FreeAds to 1, and the click
		// reports 0 diamonds.
		PlayerPrefs.SetString("LastPlayed", "1011999");
		Daily();
		Engine.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("Streak"));
		Assert.Equal(1, PlayerPrefs.GetInt("FreeAds"));
		Click(0, 0);
		Assert.Equal("0 Diamonds Added", Message());

		Begin("Menu");
		// TestToday is true on the first call and false on the next; after that the Daily object
		// removes itself without pausing.
		Assert.True(DateTest.TestToday());
		Assert.False(DateTest.TestToday());
		Daily();
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("Daily"));
		Assert.False(Variables.Pause);
	}

	[Fact]
	public void DateGrantsFreeAdsOnTheFirstStartOfADay()
	{
		// With no LastPlayed saved, the first Date raises FreeAds from 1 to 5 and stores today; a
		// second Date the same day leaves FreeAds at 2.
		PlayerPrefs.SetInt("FreeAds", 1);
		Make("Date").AddComponent<Date>();
		Engine.Step();
		Assert.Equal(5, PlayerPrefs.GetInt("FreeAds"));
		Assert.Equal(Today, PlayerPrefs.GetString("LastPlayed"));
		PlayerPrefs.SetInt("FreeAds", 2);
		Make("Date").AddComponent<Date>();
		Engine.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("FreeAds"));
	}

	[Fact]
	public void AchievementButtonsOpenTheGameServicesScreens()
	{
		// Mode Highscores opens the Leaderboards screen; GameServices records screens in click
		// order.
		Button<Achievements>("Achievements", 0, 0).Mode = "Achievements";
		Button<Achievements>("Leaderboard", 5, 0).Mode = "Highscores";
		Engine.Step();
		Click(0, 0);
		Click(5, 0);
		Assert.Equal(new[] { "Achievements", "Leaderboards" }, GameServices.Screens);
	}

	[Fact]
	public void DiamondStoreOpensAndClosesAndItsPacksAreDeclinedByTheBilling()
	{
		Begin("Menu");
		Variables.Setup();
		// The store is placed at z 20, so the pack at x -6 is clicked at (-6, 20).
		var store = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("InappStore"), new Vector3(0, 5, 20), Quaternion.Euler(90, 0, 0));
		Button<DiamondStore>("FreeDiamond", 0, 0).anim = store;
		Engine.Step();
		Click(0, 0);
		Engine.Run(0.3f);
		Assert.True(Variables.InAppO);
		Assert.True(Variables.Pause);
		Assert.Equal("DiamondStoreIn", store.GetComponent<Animation>().Played.Last());

		// GameTest's Billing declines every product, so the purchase logs PaymentDeclined and adds
		// no diamonds.
		Click(-6, 20);
		Assert.Contains(Log, line => line.EndsWith(" failed: PaymentDeclined"));
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));

		Click(0, 0);
		Engine.Run(0.3f);
		Assert.False(Variables.InAppO);
		Assert.False(Variables.Pause);
		Assert.Equal("DiamondStoreOut", store.GetComponent<Animation>().Played.Last());
	}

	[Fact]
	public void APaidPurchaseCreditsItsPack()
	{
		Variables.Setup();
		// With Billing accepting, the four packs at x -6, -2, 2 and 6 add 465 in total to
		// Diamonds, TotalDiamonds and Variables.Diamo.
		Store.Billing = productId => true;
		UnityEngine.Object.Instantiate(Resources.Load("InappStore"), new Vector3(0, 5, 0), Quaternion.identity);
		Engine.Step();
		Click(-6, 0);
		Click(-2, 0);
		Click(2, 0);
		Click(6, 0);
		Assert.Equal(465, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(465, PlayerPrefs.GetInt("TotalDiamonds"));
		Assert.Equal(465, Variables.Diamo);
	}

	[Fact]
	public void PurchaserBeforeSetupDoesNothing()
	{
		Variables.Setup();
		Store.Billing = productId => true;
		// BuyItem is called before the Purchaser is initialized, so it logs the failure and adds
		// nothing even though Billing accepts.
		new GameObject("Store").AddComponent<Purchaser>().BuyItem("10diamonds");
		Assert.Contains("BuyItem FAIL. Not initialized.", Log);
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
	}

	[Fact]
	public void OutOfDiamondsYesOpensTheStoreAndNoOnlyCloses()
	{
		UnityEngine.Object.Instantiate(Resources.Load("OutOfDiamonds"), new Vector3(0, 5.2f, 0), Quaternion.Euler(90, 0, 0));
		Engine.Step();
		Assert.True(Variables.Pause);
		// Yes at (-3, -2) removes the dialog and opens the store with DiamondStoreIn.
		Click(-3, -2);
		Assert.Null(GameObject.Find("OutOfDiamonds(Clone)"));
		var store = GameObject.Find("InappStore(Clone)");
		Assert.Equal("DiamondStoreIn", store.GetComponent<Animation>().Played.Last());
		Assert.True(Variables.InAppO);

		Begin("Menu");
		UnityEngine.Object.Instantiate(Resources.Load("OutOfDiamonds"), new Vector3(0, 5.2f, 0), Quaternion.Euler(90, 0, 0));
		Engine.Step();
		// No at (3, -2) only removes the dialog and clears Pause; no store is created.
		Click(3, -2);
		Assert.Null(GameObject.Find("OutOfDiamonds(Clone)"));
		Assert.Null(GameObject.Find("InappStore(Clone)"));
		Assert.False(Variables.Pause);
	}

	[Fact]
	public void TheEighthDebuggerClickShowsTheMonyButtonWhichUnlocksEverything()
	{
		Variables.Setup();
		var mony = Button<MonyButton>("MonyButton", 5, 0);
		mony.gameObject.AddComponent<Animation>();
		Button<Debugger>("Debugger", 0, 0);
		Engine.Step();
		// Seven Debugger clicks play nothing; the eighth plays MonyIn.
		for (int i = 0; i < 7; i++) Click(0, 0);
		Engine.Run(0.2f);
		Assert.Empty(mony.GetComponent<Animation>().Played);
		Click(0, 0);
		Engine.Run(0.2f);
		Assert.Equal("MonyIn", mony.GetComponent<Animation>().Played.Last());

		// Clicking MonyButton plays MonyOut, sets Slot1 to Slot8 and Unit1Level to Unit8Level to
		// 1, and sets MinerLevel to 20.
		Click(5, 0);
		Assert.Equal("MonyOut", mony.GetComponent<Animation>().Played.Last());
		for (int n = 1; n <= 8; n++)
		{
			Assert.Equal(1, PlayerPrefs.GetInt("Slot" + n));
			Assert.Equal(1, PlayerPrefs.GetInt("Unit" + n + "Level"));
		}
		Assert.Equal(20, PlayerPrefs.GetInt("MinerLevel"));
	}
}
