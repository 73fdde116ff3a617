/*
 * Every member is static and keeps no state, so callers use it without an instance and in any
 * order, and each method forwards to exactly one GameServices call with a fixed id string. The id
 * strings match the method names minus the Achievement prefix, and only the strings reach the
 * service. NinjaBut is the caller shown: each unit it spawns, by click or in auto mode, advances
 * the six achievements tied to that unit's Num, one step each.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

// The game's wrapper over the game services: the screens, the three leaderboards and the achievements.
// The callers of the unlocked achievements check their condition themselves; every other achievement
// is incremental and advances one step a call.
[System.Serializable]
public class GPG : MonoBehaviour
{
	/// <summary>
	/// Both screens open straight through GameServices, with nothing kept or checked here.
	/// </summary>
	public static void LoadAchievements()
	{
		GameServices.ShowAchievementsUI();
	}

	public static void LoadHighscores()
	{
		GameServices.ShowLeaderboardUI();
	}

	/// <summary>
	/// Each report passes the value unchanged to the leaderboard named by the string, so "Score",
	/// "Level" and "Kills" must match the ids set up in GameServices.
	/// </summary>
	public static void AddScoreHighscore(long score)
	{
		GameServices.ReportScore(score, "Score");
	}

	public static void AddLevelHighscore(long level)
	{
		GameServices.ReportScore(level, "Level");
	}

	public static void AddKillsHighscore(long kills)
	{
		GameServices.ReportScore(kills, "Kills");
	}

	/// <summary>
	/// Unlock completes an achievement in a single call, as do the six methods after this one.
	/// </summary>
	public static void AchievementAdventurer() { GameServices.Unlock("Adventurer"); }
	public static void AchievementBattle() { GameServices.Unlock("Battle"); }
	public static void AchievementGameOn() { GameServices.Unlock("GameOn"); }
	public static void AchievementJourneyMan() { GameServices.Unlock("JourneyMan"); }
	public static void AchievementQuestStarter() { GameServices.Unlock("QuestStarter"); }
	public static void AchievementRelentless() { GameServices.Unlock("Relentless"); }
	public static void AchievementStickingWithIt() { GameServices.Unlock("StickingWithIt"); }
	/// <summary>
	/// Stepped by each Num 3 spawn in NinjaBut, whether by click or auto mode.
	/// </summary>
	public static void Achievement6Pointed() { GameServices.Increment("6Pointed", 1); }
	public static void AchievementAndSoItBegans() { GameServices.Increment("AndSoItBegans", 1); }
	/// <summary>
	/// Stepped by each Num 4 spawn.
	/// </summary>
	public static void AchievementArcher() { GameServices.Increment("Archer", 1); }
	public static void AchievementArmyBuilder() { GameServices.Increment("ArmyBuilder", 1); }
	/// <summary>
	/// Stepped by each Num 6 spawn.
	/// </summary>
	public static void AchievementAttack() { GameServices.Increment("Attack", 1); }
	/// <summary>
	/// Stepped by each Num 5 spawn.
	/// </summary>
	public static void AchievementBlunt() { GameServices.Increment("Blunt", 1); }
	/// <summary>
	/// Stepped by each Num 7 spawn.
	/// </summary>
	public static void AchievementBlunted() { GameServices.Increment("Blunted", 1); }
	public static void AchievementBonSai() { GameServices.Increment("BonSai", 1); }
	/// <summary>
	/// Stepped by each Num 4 spawn.
	/// </summary>
	public static void AchievementBowArrow() { GameServices.Increment("BowArrow", 1); }
	/// <summary>
	/// Stepped by each Num 8 spawn.
	/// </summary>
	public static void AchievementBreaking() { GameServices.Increment("Breaking", 1); }
	/// <summary>
	/// Stepped by each Num 1 spawn.
	/// </summary>
	public static void AchievementCentury() { GameServices.Increment("Century", 1); }
	/// <summary>
	/// Stepped by each Num 6 spawn.
	/// </summary>
	public static void AchievementChain() { GameServices.Increment("Chain", 1); }
	/// <summary>
	/// Stepped by each Num 6 spawn.
	/// </summary>
	public static void AchievementChainEm() { GameServices.Increment("ChainEm", 1); }
	public static void AchievementChainGang() { GameServices.Increment("ChainGang", 1); }
	public static void AchievementChainSickleMaster() { GameServices.Increment("ChainSickleMaster", 1); }
	/// <summary>
	/// Stepped by each Num 3 spawn.
	/// </summary>
	public static void AchievementChucking() { GameServices.Increment("Chucking", 1); }
	/// <summary>
	/// Stepped by each Num 8 spawn.
	/// </summary>
	public static void AchievementClawWarrior() { GameServices.Increment("ClawWarrior", 1); }
	/// <summary>
	/// Stepped by each Num 6 spawn.
	/// </summary>
	public static void AchievementClose() { GameServices.Increment("Close", 1); }
	/// <summary>
	/// Stepped by each Num 2 spawn.
	/// </summary>
	public static void AchievementCloseCombat() { GameServices.Increment("CloseCombat", 1); }
	public static void AchievementCoinCollector() { GameServices.Increment("CoinCollector", 1); }
	public static void AchievementCoinVault() { GameServices.Increment("CoinVault", 1); }
	public static void AchievementCoinoisseur() { GameServices.Increment("Coinoisseur", 1); }
	/// <summary>
	/// Stepped by each Num 8 spawn.
	/// </summary>
	public static void AchievementCombatant() { GameServices.Increment("Combatant", 1); }
	/// <summary>
	/// Stepped by each Num 3 spawn.
	/// </summary>
	public static void AchievementConcealed() { GameServices.Increment("Concealed", 1); }
	public static void AchievementCzar() { GameServices.Increment("Czar", 1); }
	public static void AchievementDictator() { GameServices.Increment("Dictator", 1); }
	/// <summary>
	/// Stepped by each Num 4 spawn.
	/// </summary>
	public static void AchievementDistant() { GameServices.Increment("Distant", 1); }
	public static void AchievementDualWield() { GameServices.Increment("DualWield", 1); }
	public static void AchievementEdgeOfTheBlade() { GameServices.Increment("EdgeOfTheBlade", 1); }
	/// <summary>
	/// Stepped by each Num 2 spawn.
	/// </summary>
	public static void AchievementFastHands() { GameServices.Increment("FastHands", 1); }
	/// <summary>
	/// Stepped by each Num 8 spawn.
	/// </summary>
	public static void AchievementFighter() { GameServices.Increment("Fighter", 1); }
	public static void AchievementFiveCarat() { GameServices.Increment("FiveCarat", 1); }
	public static void AchievementFullPotential() { GameServices.Increment("FullPotential", 1); }
	public static void AchievementGettingQuicker() { GameServices.Increment("GettingQuicker", 1); }
	/// <summary>
	/// Stepped by each Num 6 spawn.
	/// </summary>
	public static void AchievementGrim() { GameServices.Increment("Grim", 1); }
	public static void AchievementHandClawMaster() { GameServices.Increment("HandClawMaster", 1); }
	public static void AchievementIntermediateArcher() { GameServices.Increment("IntermediateArcher", 1); }
	public static void AchievementJankaTest() { GameServices.Increment("JankaTest", 1); }
	public static void AchievementKing() { GameServices.Increment("King", 1); }
	public static void AchievementKnockOnWood() { GameServices.Increment("KnockOnWood", 1); }
	/// <summary>
	/// Stepped by each Num 4 spawn.
	/// </summary>
	public static void AchievementLongRange() { GameServices.Increment("LongRange", 1); }
	public static void AchievementLongbowMaster() { GameServices.Increment("LongbowMaster", 1); }
	/// <summary>
	/// Stepped by each Num 2 spawn.
	/// </summary>
	public static void AchievementMach10() { GameServices.Increment("Mach10", 1); }
	/// <summary>
	/// Stepped by each Num 7 spawn.
	/// </summary>
	public static void AchievementMartial() { GameServices.Increment("Martial", 1); }
	/// <summary>
	/// Stepped by each Num 7 spawn.
	/// </summary>
	public static void AchievementMetal() { GameServices.Increment("Metal", 1); }
	public static void AchievementMonarch() { GameServices.Increment("Monarch", 1); }
	public static void AchievementMoneyHungry() { GameServices.Increment("MoneyHungry", 1); }
	/// <summary>
	/// Stepped by each Num 7 spawn.
	/// </summary>
	public static void AchievementMulti() { GameServices.Increment("Multi", 1); }
	/// <summary>
	/// Stepped by each Num 1 spawn.
	/// </summary>
	public static void AchievementNinjaGuiding() { GameServices.Increment("NinjaGuiding", 1); }
	/// <summary>
	/// Stepped by each Num 1 spawn.
	/// </summary>
	public static void AchievementNinjaSlasher() { GameServices.Increment("NinjaSlasher", 1); }
	public static void AchievementNunchuckMaster() { GameServices.Increment("NunchuckMaster", 1); }
	public static void AchievementOneCarat() { GameServices.Increment("OneCarat", 1); }
	public static void AchievementPointy() { GameServices.Increment("Pointy", 1); }
	public static void AchievementPowerfulRage() { GameServices.Increment("PowerfulRage", 1); }
	/// <summary>
	/// Stepped by each Num 2 spawn.
	/// </summary>
	public static void AchievementQuickKiller() { GameServices.Increment("QuickKiller", 1); }
	/// <summary>
	/// Stepped by each Num 4 spawn.
	/// </summary>
	public static void AchievementReadyAim() { GameServices.Increment("ReadyAim", 1); }
	public static void AchievementRecruiter() { GameServices.Increment("Recruiter", 1); }
	/// <summary>
	/// Stepped by each Num 4 spawn.
	/// </summary>
	public static void AchievementRobin() { GameServices.Increment("Robin", 1); }
	public static void AchievementSaiAnora() { GameServices.Increment("SaiAnora", 1); }
	public static void AchievementSaiMaster() { GameServices.Increment("SaiMaster", 1); }
	/// <summary>
	/// Stepped by each Num 7 spawn.
	/// </summary>
	public static void AchievementSaiYou() { GameServices.Increment("SaiYou", 1); }
	/// <summary>
	/// Stepped by each Num 3 spawn.
	/// </summary>
	public static void AchievementSharp() { GameServices.Increment("Sharp", 1); }
	public static void AchievementSharpening() { GameServices.Increment("Sharpening", 1); }
	public static void AchievementSharpeningMyClaws() { GameServices.Increment("SharpeningMyClaws", 1); }
	/// <summary>
	/// Stepped by each Num 3 spawn.
	/// </summary>
	public static void AchievementShuriken() { GameServices.Increment("Shuriken", 1); }
	public static void AchievementSickleWithIt() { GameServices.Increment("SickleWithIt", 1); }
	/// <summary>
	/// Stepped by each Num 6 spawn.
	/// </summary>
	public static void AchievementSickles() { GameServices.Increment("Sickles", 1); }
	/// <summary>
	/// Stepped by each Num 1 spawn.
	/// </summary>
	public static void AchievementSliceDice() { GameServices.Increment("SliceDice", 1); }
	/// <summary>
	/// Stepped by each Num 8 spawn.
	/// </summary>
	public static void AchievementSlicing() { GameServices.Increment("Slicing", 1); }
	/// <summary>
	/// Stepped by each Num 5 spawn.
	/// </summary>
	public static void AchievementSmacking() { GameServices.Increment("Smacking", 1); }
	/// <summary>
	/// Stepped by each Num 1 spawn.
	/// </summary>
	public static void AchievementSmallArmy() { GameServices.Increment("SmallArmy", 1); }
	public static void AchievementSoverign() { GameServices.Increment("Soverign", 1); }
	public static void AchievementSpeedItUp() { GameServices.Increment("SpeedItUp", 1); }
	/// <summary>
	/// Stepped by each Num 2 spawn.
	/// </summary>
	public static void AchievementSpeedKills() { GameServices.Increment("SpeedKills", 1); }
	/// <summary>
	/// Stepped by each Num 7 spawn.
	/// </summary>
	public static void AchievementStab() { GameServices.Increment("Stab", 1); }
	public static void AchievementSulton() { GameServices.Increment("Sulton", 1); }
	/// <summary>
	/// Stepped by each Num 5 spawn.
	/// </summary>
	public static void AchievementSwatEm() { GameServices.Increment("SwatEm", 1); }
	/// <summary>
	/// Stepped by each Num 2 spawn.
	/// </summary>
	public static void AchievementSwiftPainful() { GameServices.Increment("SwiftPainful", 1); }
	/// <summary>
	/// Stepped by each Num 1 spawn.
	/// </summary>
	public static void AchievementSwordSwipes() { GameServices.Increment("SwordSwipes", 1); }
	public static void AchievementSwordsMaster() { GameServices.Increment("SwordsMaster", 1); }
	public static void AchievementTenCarat() { GameServices.Increment("TenCarat", 1); }
	public static void AchievementTestingFlight() { GameServices.Increment("TestingFlight", 1); }
	/// <summary>
	/// Stepped by each Num 3 spawn.
	/// </summary>
	public static void AchievementThrowEm() { GameServices.Increment("ThrowEm", 1); }
	public static void AchievementThrowingStarMaster() { GameServices.Increment("ThrowingStarMaster", 1); }
	/// <summary>
	/// Stepped by each Num 5 spawn.
	/// </summary>
	public static void AchievementThud() { GameServices.Increment("Thud", 1); }
	/// <summary>
	/// Stepped by each Num 5 spawn.
	/// </summary>
	public static void AchievementTree() { GameServices.Increment("Tree", 1); }
	public static void AchievementTwentyCarat() { GameServices.Increment("TwentyCarat", 1); }
	/// <summary>
	/// Stepped by each Num 8 spawn.
	/// </summary>
	public static void AchievementTwoTalons() { GameServices.Increment("TwoTalons", 1); }
	public static void AchievementWarLord() { GameServices.Increment("WarLord", 1); }
	public static void AchievementWoodStaffMaster() { GameServices.Increment("WoodStaffMaster", 1); }
	/// <summary>
	/// Stepped by each Num 5 spawn.
	/// </summary>
	public static void AchievementWooden() { GameServices.Increment("Wooden", 1); }
}
