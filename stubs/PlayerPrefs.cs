// Stand-in for the engine's PlayerPrefs: saved ints and strings, kept in a JSON file whose path the
// environment variable PLAYERPREFS_FILE names (by default ~/.battle-game/playerprefs.json), so that a
// second start sees what the first saved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		public static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string path && path != ""
			? path
			: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".battle-game", "playerprefs.json");

		static Store Data => store ??= File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();

		/// <summary>Reads the saved values again from the file (the host's start).</summary>
		public static void Reload() => store = null;

		public static int GetInt(string key) => Data.Ints.TryGetValue(key, out var v) ? v : 0;
		public static string GetString(string key) => Data.Strings.TryGetValue(key, out var v) ? v : "";
		public static bool HasKey(string key) => Data.Ints.ContainsKey(key) || Data.Strings.ContainsKey(key);
		public static void SetInt(string key, int value) { Data.Strings.Remove(key); Data.Ints[key] = value; Save(); }
		public static void SetString(string key, string value) { Data.Ints.Remove(key); Data.Strings[key] = value; Save(); }
		public static void DeleteAll() { store = new Store(); Save(); }

		static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
		}
	}
}
