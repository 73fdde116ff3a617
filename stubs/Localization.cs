// Stand-in for the localization library: LanguageManager reads the key=value language file
// "English" from Resources and answers the text of a key (null for a key it lacks).
using System.Collections.Generic;
using UnityEngine;

namespace Localization
{
	public class LanguageManager
	{
		static LanguageManager instance;
		readonly Dictionary<string, string> texts = new Dictionary<string, string>();

		public static LanguageManager Instance => instance ??= new LanguageManager(((TextAsset)Resources.Load("English", typeof(TextAsset))).text);

		LanguageManager(string file)
		{
			foreach (var line in file.Split('\n'))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).TrimEnd('\r').Replace("\\n", "\n");
			}
		}

		public string GetTextValue(string key) => texts.TryGetValue(key, out var text) ? text : null;
	}
}
