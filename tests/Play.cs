// Test harness: a new game per test, in a fresh folder, driven through player/'s levels and commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Play {
	static readonly List<KeyValuePair<FieldInfo, object>> statics = new List<KeyValuePair<FieldInfo, object>>();
	static IDisposable server;
	static string saves;

	static Play () {
		// Every static of the game and the stand-ins as it stands before anything runs.
		foreach (Assembly a in new[] { typeof(Playermanager).Assembly, typeof(LocalPlayer).Assembly, typeof(Host).Assembly }) {
			foreach (Type t in a.GetTypes()) {
				if (t.IsGenericTypeDefinition) {
					continue;
				}
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (!f.IsLiteral && !f.IsInitOnly) {
						statics.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
					}
				}
			}
		}
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("en-US");
		System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy("http://localhost:80");
	}

	// A new game started at `level`: no objects, every static as at start, an empty working folder.
	public static void New (int level = 0) {
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> s in statics) {
			object v = s.Value;
			if (v is Array) {
				v = ((Array)v).Clone();
			} else if (v is IList) {
				v = Activator.CreateInstance(v.GetType(), v);
			}
			s.Key.SetValue(null, v);
		}
		Levels.Register();
		string dir = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Directory.SetCurrentDirectory(dir);
		Host.Platform = RuntimePlatform.Android;
		UnityEngine.Random.seed = 1;
		Host.Start(level);
	}

	// A new player's city: the title's Play, level 2's Build, then the how-to-play closed.
	public static void City () {
		New(1);
		Run("click Play", "click Build", "click CloseHtp");
	}

	// The next start on this machine: this folder's save (a new city's when there is none), edited, carried into a
	// new game whose title's Play loads it; returns what that printed.
	public static string Reload (Action<DataPlayer> edit = null) {
		BinaryFormatter bf = new BinaryFormatter();
		List<SaveData> saves = new List<SaveData> { new SaveData() };
		if (File.Exists("mp/data.dat")) {
			using (FileStream file = File.OpenRead("mp/data.dat")) {
				saves = (List<SaveData>)bf.Deserialize(file);
			}
		}
		if (edit != null) {
			edit(saves[0].data1);
		}
		New(1);
		Directory.CreateDirectory("mp");
		using (FileStream file = File.Create("mp/data.dat")) {
			bf.Serialize(file, saves);
		}
		return Run("click Play", "wait 0.1");
	}

	// Runs typed commands as the start does; returns what they printed.
	public static string Run (params string[] lines) {
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try {
			foreach (string line in lines) {
				Program.Run(line);
			}
		} finally {
			Console.SetOut(old);
		}
		return w.ToString();
	}

	public static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Text (string name) {
		return Get<Text>(name).text;
	}

	// The shop row of that name, under the open shop's list.
	public static Transform Row (string name) {
		return GameObject.Find("TabPanelBuild").transform.Find(name);
	}

	// A text in that shop row.
	public static string Cell (string row, string path) {
		return Row(row).Find(path).GetComponent<Text>().text;
	}

	public static bool Locked (string row) {
		return Row(row).Find("Block").gameObject.activeSelf;
	}

	public static Playermanager Player {
		get { return Get<Playermanager>("PlayerManager"); }
	}

	public static ListitemManager List {
		get { return Get<ListitemManager>("List"); }
	}

	// The save server stand-in on port 80, once per test run; returns the folder it stores in.
	public static string Server () {
		if (server == null) {
			saves = Path.Combine(Path.GetTempPath(), "saves-" + Guid.NewGuid().ToString("N"));
			server = SaveServer.Server.Start(80, saves);
		}
		return saves;
	}
}
