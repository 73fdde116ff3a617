/*
 * Boot runs Variables and Decider for 0.1 s. A first start writes default PlayerPrefs and loads
 * GameLevel, while a later start that finds those prefs loads Menu.
 */
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	/// <summary>
	/// Builds the two boot objects and runs 0.1 s of engine time.
	/// </summary>
	static void Boot()
	{
		new GameObject("Variables").AddComponent<Variables>();
		new GameObject("Decider").AddComponent<Decider>();
		Engine.Run(0.1f);
	}

	[Fact]
	public void FirstStartSetsTheDefaultsAndGoesToTheBattleThenLaterStartsGoToTheMenu()
	{
		Boot();
		Assert.Equal("GameLevel", Engine.ActiveScene);
		Assert.NotNull(GameObject.Find("Variables"));
		// After boot the Decider object is gone while Variables remains.
		Assert.Null(GameObject.Find("Decider"));
		Assert.Equal(65, PlayerPrefs.GetInt("Version"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("Slot1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Slot2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("MinerLevel"));
		Assert.Equal(10, PlayerPrefs.GetInt("CoolDown"));
		Assert.True(Variables.FirstLoad);

		// Begin clears objects but keeps PlayerPrefs, so this boot sees the saved defaults.
		Begin("");
		Boot();
		Assert.Equal("Menu", Engine.ActiveScene);
	}

	[Fact]
	public void SetupKeepsValuesAlreadySaved()
	{
		PlayerPrefs.SetInt("Level", 7);
		PlayerPrefs.SetInt("Sound", 0);
		PlayerPrefs.SetInt("StoneLevel", 3);
		Variables.Setup();
		Assert.Equal(7, PlayerPrefs.GetInt("Level"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		// Level and Sound keep their saved values, but StoneLevel is set to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("StoneLevel"));
		Assert.Equal(65, PlayerPrefs.GetInt("Version"));
	}
}
