/*
 * Checks the battle controls against scripted scenes. These are the arrow buttons and keys that
 * scroll the GUI view, pausing, the first-level tutorial, the level-29 mystery sprite, the
 * frame-rate text, NinjaGen's listing and the message boards. Each test builds its objects with
 * GameTest helpers and then drives Engine steps, clicks, holds and focus events. It asserts only
 * on positions, texts, flags and PlayerPrefs afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleControlsTests : GameTest
{
	/// <summary>
	/// Builds a MoveBut at pointer (x, 20) with top and bottom hint texts and a sprite. Its Cube
	/// points at the given GUI object, so both arrows of a test scroll the same view.
	/// </summary>
	static MoveBut Arrow(string dir, float x, GameObject gui)
	{
		var arrow = Button<MoveBut>(dir, x, 20);
		arrow.Dir = dir;
		arrow.Cube = gui;
		arrow.MoveTop = Text(dir + "Top");
		arrow.MoveBot = Text(dir + "Bot");
		arrow.Sprite = arrow.gameObject.AddComponent<SpriteRenderer>();
		return arrow;
	}

	[Fact]
	public void HoldingTheMoveButtonsScrollsTheViewWithinItsBoundsAndTheHintShowsUntilTheFirstPress()
	{
		Variables.Setup();
		var gui = Make("GUI");
		var left = Arrow("Left", -5, gui);
		var right = Arrow("Right", 5, gui);
		var centered = Make("Score", 7, 0).AddComponent<StayCentered>();
		Engine.Step();
		// Before any press the hint reads "Hold the arrows". After the first left hold it is
		// expected to be empty, with Tutorial.Left set.
		Assert.Equal("Hold the arrows", left.MoveTop.text);
		Hold(-5, 20, 1);
		// A one-second hold of the left arrow stops at -32, the lower bound. The StayCentered
		// object is expected to follow to the same x.
		Assert.Equal(-32, gui.transform.position.x);
		Assert.True(Tutorial.Left);
		Assert.Equal("", left.MoveTop.text);
		Assert.Equal(-32, centered.transform.position.x);
		// From -32, half a second of the right arrow reaches -7, which is 25 units in 0.5 s, or
		// about 50 a second. A further second would reach 43, but the view stops at the +32 bound.
		Hold(5, 20, 0.5f);
		Assert.Equal(-7, gui.transform.position.x);
		Hold(5, 20, 1);
		Assert.Equal(32, gui.transform.position.x);
		Assert.True(Tutorial.Right);
		// Once Variables.Movement is set, holding an arrow is expected to leave the view where it
		// is.
		Variables.Movement = true;
		Hold(-5, 20, 0.5f);
		Assert.Equal(32, gui.transform.position.x);
	}

	[Fact]
	public void TheArrowKeysScrollTheViewWithinItsBounds()
	{
		var gui = Make("GUI").AddComponent<CubeMove>();
		Engine.Step();
		Input.SetKey(KeyCode.LeftArrow, true);
		// Keys use the same bounds: 0.8 s of LeftArrow ends at -32 and 2 s of RightArrow ends at
		// 32. Each key is released before the next is pressed.
		Engine.Run(0.8f);
		Input.SetKey(KeyCode.LeftArrow, false);
		Assert.Equal(-32, gui.transform.position.x);
		Input.SetKey(KeyCode.RightArrow, true);
		Engine.Run(2);
		Input.SetKey(KeyCode.RightArrow, false);
		Assert.Equal(32, gui.transform.position.x);
	}

	[Fact]
	public void PauseStopsTimeAndShowsThePauseBoxAndContinueResumes()
	{
		Make("GUI");
		var box = Make("PauseBox");
		var resume = Button<Continue>("Continue", 0, 0);
		resume.transform.parent = box.transform;
		Button<PauseMenu>("Pause", 20, 20);
		Engine.Step();
		Assert.False(box.activeSelf);
		// The pause box starts hidden and is placed at (-32, 8.6, 1) after the first step.
		Assert.Equal(new Vector3(-32, 8.6f, 1), box.transform.position);

		Click(20, 20);
		Engine.Run(0.3f);
		Assert.True(PauseMenu.Paused);
		Assert.Equal(0, Time.timeScale);
		Assert.True(box.activeSelf);

		// The camera stub maps pointer y to world z, so Click(-32, 1) aims at the box's x and z,
		// where its Continue child is expected to be. timeScale returns to 1 at once, while Paused
		// clears only after more running.
		Click(-32, 1);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.3f);
		Assert.False(PauseMenu.Paused);
		Assert.False(box.activeSelf);

		// Losing and then regaining focus is expected to pause again.
		Engine.SendFocus(false);
		Engine.SendFocus(true);
		Engine.Run(0.3f);
		Assert.True(PauseMenu.Paused);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TheFirstLevelTutorialWalksThePlayerThroughItsSteps()
	{
		Variables.Setup();
		BattleScene.Build();
		var gui = GameObject.Find("GUI");
		Make("Back");
		Make("NBlueArrow");
		Make("PBlueArrow");
		var tutorial = Make("Tutorial").AddComponent<Tutorial>();
		tutorial.Cube = gui;
		SpriteRenderer Sprite(string name) => Make(name).AddComponent<SpriteRenderer>();
		(tutorial.BSprite, tutorial.SSprite, tutorial.PBASprite, tutorial.NBASprite, tutorial.LSprite, tutorial.RSprite) =
			(Sprite("B"), Sprite("S"), Sprite("PBA"), Sprite("NBA"), Sprite("L"), Sprite("R"));
		tutorial.NBAObject = tutorial.NBASprite.gameObject;
		tutorial.WWords = Text("Words");
		tutorial.OniG = BattleScene.OniPrefab();
		// time is set to 1 before the run; the tutorial's texts are then checked at the times that
		// follow.
		tutorial.time = 1;
		Arrow("Left", -5, gui);
		Arrow("Right", 5, gui);
		Button<Fade>("Fade", 15, 20);
		var sword = Button<NinjaBut>("NinjaBut1", 0, 30);
		sword.Num = 1;
		sword.Cost = 10;
		sword.Hero = BattleScene.NinjaPrefab();
		sword.Tex = sword.gameObject.AddComponent<SpriteRenderer>();
		sword.Textures = Enumerable.Range(0, 7).Select(i => new Sprite("Button" + i)).ToArray();
		sword.Coo = Make("Cooldown");
		sword.anim = sword.gameObject.AddComponent<Animation>();

		Engine.Run(0.1f);
		Assert.True(Variables.Tutorial);
		Assert.Equal("Welcome, young ninja.\nThe oni are coming\nfor our castle.", tutorial.WWords.text);
		Engine.Run(6);
		Assert.Equal("First, look around.\nHold the left and the right\narrows to move.", tutorial.WWords.text);
		// Fade is at pointer (15, 20), and the holds on both arrows satisfy the "look around"
		// step. The step is expected to grant 25 coins.
		Click(15, 20);
		Hold(-5, 20, 0.5f);
		Hold(5, 20, 0.5f);
		Engine.Run(7);
		Assert.Equal(25, Variables.Coins);
		Assert.StartsWith("This is your army.", tutorial.WWords.text);
		Click(0, 30);
		Engine.Run(0.1f);
		Assert.NotNull(GameObject.Find("OniT"));
		Engine.Run(8);
		Assert.Null(GameObject.Find("OniT"));
		Assert.Null(GameObject.Find("Sword"));
		Assert.StartsWith("The oni dropped a coin.", tutorial.WWords.text);
		var coin = GameObject.FindGameObjectWithTag("Coin");
		// The coin's world x and z serve as pointer x and y, through the camera stub's top-down
		// mapping.
		Click(coin.transform.position.x, coin.transform.position.z);
		Engine.Run(2);
		Assert.Null(GameObject.FindGameObjectWithTag("Coin"));
		Engine.Run(17.2f);
		Assert.Equal("Here is a diamond to start.\nGood luck!", tutorial.WWords.text);
		// At the end the tutorial stores Tutorial = 1 and one diamond, but Variables.Tutorial
		// stays true for about five more seconds. The "Level 1" intro message follows.
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		Assert.Equal(1, PlayerPrefs.GetInt("Diamonds"));
		Assert.True(Variables.Tutorial);
		Engine.Run(5.1f);
		Assert.False(Variables.Tutorial);
		Engine.Run(0.7f);
		Assert.Equal("Level 1", Message());
		Engine.Run(1);
		Assert.False(Variables.Intro);
	}

	[Fact]
	public void MysteryShowsItsSpriteOnlyOnLevelTwentyNine()
	{
		// Each call starts a fresh disabled sprite with Mystery on it under a given saved level.
		// Only level 29 is expected to enable it.
		SpriteRenderer OnLevel(int level)
		{
			PlayerPrefs.SetInt("Level", level);
			var sprite = Make("Mystery").AddComponent<SpriteRenderer>();
			sprite.enabled = false;
			sprite.gameObject.AddComponent<Mystery>();
			Engine.Step();
			return sprite;
		}
		Assert.False(OnLevel(28).enabled);
		Assert.True(OnLevel(29).enabled);
	}

	[Fact]
	public void FramesPerSecondShowsTheFrameRateAndNeedsAGuiText()
	{
		var fps = Make("FPS");
		var text = fps.AddComponent<GUIText>();
		fps.AddComponent<FramesPerSecond>();
		var broken = Make("Broken").AddComponent<FramesPerSecond>();
		Engine.Run(0.6f);
		// After 0.6 s the text shows "50". The copy without a GUIText disables itself and logs the
		// quoted message.
		Assert.Equal("50", text.text);
		Assert.False(broken.enabled);
		Assert.Contains("FramesPerSecond needs a GUIText component!", Log);
	}

	[Fact]
	public void NinjaGenListsTheBlueNinjas()
	{
		Make("BlueNinja(Clone)");
		Make("PinkOni(Clone)");
		Make("Generator").AddComponent<NinjaGen>();
		Engine.Step();
		// Only the "BlueNinja(Clone)" object is listed, at index 0; the oni clone gets no index 1
		// entry.
		Assert.Contains(Log, l => l.StartsWith("0 = BlueNinja(Clone)"));
		Assert.DoesNotContain(Log, l => l.StartsWith("1 = "));
	}

	[Fact]
	public void MessageBoardReplacesTheBoardsWithItsMessageAndTimedDeathRemovesThemLater()
	{
		var board = Make("Board").AddComponent<MessageBoard>();
		Engine.Step();
		board.ClearScreen("First");
		Engine.Step();
		board.ClearScreen("Second");
		Engine.Step();
		// The second ClearScreen replaces the first message. Two objects tagged "Board" remain
		// until somewhere between 1.9 s and 2.1 s later.
		Assert.Equal("Second", Message());
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Board").Length);
		Engine.Run(1.9f);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Board").Length);
		Engine.Run(0.2f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Board"));
	}
}
