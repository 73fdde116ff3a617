/*
 * Xunit tests for the results screen and its buttons. Each test starts a scene with Begin, seeds
 * saved values through Variables.Setup and PlayerPrefs, builds components on new objects, and
 * advances the engine. It then checks the shown texts, the recorder, the ad count, the diamonds
 * and the leaderboard values.
 */
using Ads;
using Recording;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class ResultsTests : GameTest
{
	/// <summary>
	/// Builds a Results component and gives it six named text objects, so that its values can be
	/// read back from their text.
	/// </summary>
	static Results Board()
	{
		var results = Make("Results").AddComponent<Results>();
		results.Score = Text("Score");
		results.BonusS = Text("BonusScore");
		results.TotalS = Text("TotalScore");
		results.Skill = Text("Skill");
		results.BonusK = Text("BonusSkill");
		results.TotalK = Text("TotalSkill");
		return results;
	}

	[Fact]
	public void ResultsShowTheSavedScoresStopTheRecordingAndPostTheLeaderboards()
	{
		Begin("Results");
		Variables.Setup();
		PlayerPrefs.SetInt("Score", 120);
		PlayerPrefs.SetInt("BonusScore", 1100);
		PlayerPrefs.SetInt("TotalScore", 5000);
		PlayerPrefs.SetInt("Skill", 80);
		PlayerPrefs.SetInt("BonusSkill", 1100);
		PlayerPrefs.SetInt("TotalSkill", 4000);
		PlayerPrefs.SetInt("Level", 4);
		PlayerPrefs.SetInt("TotalKills", 33);
		EveryplayScript.StartRecording();
		var results = Board();
		// A single step is enough for the saved values to show, the recording to stop and the
		// scores to post.
		Engine.Step();
		Assert.False(Recorder.IsRecording);
		// Variables.Setup starts Plays at a value that one results screen raises to 1.
		Assert.Equal(1, Variables.Plays);
		Assert.Equal("120", results.Score.text);
		Assert.Equal("1100", results.BonusS.text);
		Assert.Equal("5000", results.TotalS.text);
		Assert.Equal("80", results.Skill.text);
		Assert.Equal("1100", results.BonusK.text);
		Assert.Equal("4000", results.TotalK.text);
		// The leaderboard gets the total (5000), not the round score (120), and TotalKills is
		// posted under the key "Kills".
		Assert.Equal(5000, GameServices.Scores["Score"]);
		Assert.Equal(4, GameServices.Scores["Level"]);
		Assert.Equal(33, GameServices.Scores["Kills"]);
	}

	[Fact]
	public void AnInterstitialShowsOnEveryThirdPlayUnlessAdsAreRemoved()
	{
		Begin("Results");
		Variables.Setup();
		// Six results screens with an interstitial on every third play give two ads, at plays 3
		// and 6.
		for (int play = 1; play <= 6; play++)
		{
			Board();
			Engine.Step();
		}
		Assert.Equal(2, AdService.Shown);
		PlayerPrefs.SetInt("NoAds", 1);
		// Play 9 would be a third play, but with NoAds set the count stays at 2. All three boards
		// are built before one step.
		for (int play = 7; play <= 9; play++) Board();
		Engine.Step();
		Assert.Equal(2, AdService.Shown);
	}

	[Fact]
	public void InterstitialShowsItsAdOnlyInTheResultsScene()
	{
		Begin("Results");
		Variables.Setup();
		// InsCount is preset so the Interstitial component shows an ad right away in Results. The
		// same component in Menu leaves the count at 1.
		Variables.InsCount = 3;
		Make("Ad").AddComponent<Interstitial>();
		Engine.Run(0.1f);
		Assert.Equal(1, AdService.Shown);
		Begin("Menu");
		Make("Ad").AddComponent<Interstitial>();
		Engine.Run(0.1f);
		Assert.Equal(1, AdService.Shown);
	}

	[Fact]
	public void EveryplayStopShowsItsTextsAndSharesTheRecordingOnAClick()
	{
		Begin("Results");
		var share = Button<EveryplayStop>("Share", 0, 0);
		share.Top = Text("Top");
		share.Bot = Text("Bot");
		Engine.Step();
		Assert.Equal("Share your battle", share.Top.text);
		Assert.Equal("with your friends.", share.Bot.text);
		Click(0, 0);
		Assert.Equal(1, Recorder.Shares);
	}

	[Fact]
	public void RateUsAsksUntilTheGameIsRatedThenThanks()
	{
		Begin("Results");
		Variables.Setup();
		// Begin starts a new scene, so the button is built again by this helper after the rating.
		SocialPages Rate()
		{
			var page = Button<SocialPages>("RateUs", 0, 0);
			page.Site = "RateUs";
			page.Top = Text("Top");
			page.Bot = Text("Bot");
			return page;
		}
		var rate = Rate();
		Engine.Run(0.2f);
		Assert.Equal("Rate the game", rate.Top.text);
		Assert.Equal("for 10 diamonds.", rate.Bot.text);
		Click(0, 0);
		// The click grants the 10 diamonds. The second visit then shows the thanks text with an
		// empty bottom line.
		Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));

		Begin("Results");
		rate = Rate();
		Engine.Run(0.2f);
		Assert.Equal("Thanks for rating!", rate.Top.text);
		Assert.Equal("", rate.Bot.text);
	}
}
