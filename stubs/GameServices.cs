// Stand-in for the game-services platform (achievements and leaderboards): keeps in memory what it
// was told and logs it; its two screens are only logged.
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
	public static class GameServices
	{
		public static readonly HashSet<string> Unlocked = new HashSet<string>();
		public static readonly Dictionary<string, int> Steps = new Dictionary<string, int>();
		public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
		public static readonly List<string> Screens = new List<string>();

		public static void Unlock(string achievement)
		{
			Unlocked.Add(achievement);
			Debug.Log("Achievement unlocked: " + achievement);
		}

		public static void Increment(string achievement, int steps)
		{
			Steps[achievement] = (Steps.TryGetValue(achievement, out var n) ? n : 0) + steps;
			Debug.Log("Achievement " + achievement + " steps: " + Steps[achievement]);
		}

		public static void ReportScore(long score, string leaderboard)
		{
			Scores[leaderboard] = score;
			Debug.Log("Leaderboard " + leaderboard + ": " + score);
		}

		public static void ShowAchievementsUI() => Show("Achievements");
		public static void ShowLeaderboardUI() => Show("Leaderboards");

		static void Show(string screen)
		{
			Screens.Add(screen);
			Debug.Log("Game services screen: " + screen);
		}

		public static void Reset()
		{
			Unlocked.Clear(); Steps.Clear(); Scores.Clear(); Screens.Clear();
		}
	}
}
