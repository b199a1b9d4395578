// Stand-in for UnityEngine.PlayerPrefs: keys and values kept in the file playerprefs.prefs in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public static class PlayerPrefs {
		const string FileName = "playerprefs.prefs";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = File.Exists(FileName) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FileName)) : new Dictionary<string, string>();
				}
				return prefs;
			}
		}

		public static string GetString(string key) {
			string value;
			return Prefs.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value) {
			Prefs[key] = value;
			// Unity writes only on Save or quit; this stub rewrites the file on every set.
			Save();
		}

		public static void Save() { File.WriteAllText(FileName, JsonSerializer.Serialize(Prefs)); }
	}
}
