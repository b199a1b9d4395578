// The start: registers the level builders, starts level 0 and turns typed commands into touches, button presses and frames.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main () {
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo ("en-US");
		Levels.Register ();
		Host.Platform = RuntimePlatform.Android;
		System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy ("http://localhost:80");
		Host.Start (0);
		string line;
		while ((line = Console.ReadLine ()) != null && Run (line)) {
		}
	}

	// Runs one command line; false once the player quits.
	public static bool Run (string line) {
		string[] words = line.Trim ().Split (' ', 2);
		string arg = words.Length > 1 ? words[1].Trim () : string.Empty;
		float x, y;
		switch (words[0]) {
		case "":
			break;
		case "wait":
			if (float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) {
				Host.Step (x);
			} else {
				Console.WriteLine ("usage: wait SECONDS");
			}
			break;
		case "tap":
			string[] xy = arg.Split (' ');
			if (xy.Length == 2 && float.TryParse (xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				&& float.TryParse (xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) {
				Host.Tap (new Vector2 (x, y));
			} else {
				GameObject target = Find (arg);
				if (target == null) {
					break;
				}
				Host.Tap (Camera.main.WorldToScreenPoint (target.transform.position));
			}
			for (int i = 0; i < 3; i++) {
				Host.Frame ();
			}
			break;
		case "swipe":
			if (arg != "left" && arg != "right") {
				Console.WriteLine ("usage: swipe left|right");
				break;
			}
			float dir = arg == "left" ? -1 : 1;
			Host.Swipe (new Vector2 (640 - 320 * dir, 360), new Vector2 (640 + 320 * dir, 360));
			break;
		case "click":
			// A press comes in a frame, after the level's scripts have started.
			Host.Frame ();
			GameObject go = Find (arg);
			if (go == null) {
				break;
			}
			Button button = go.GetComponent<Button> ();
			Transform block = go.transform.parent == null ? null : go.transform.parent.Find ("Block");
			if (button == null) {
				Console.WriteLine (arg + " is not a button");
			} else if (!button.interactable) {
				Console.WriteLine (arg + " is disabled");
			} else if (block != null && block.gameObject.activeSelf) {
				Console.WriteLine (arg + " is locked: " + block.GetComponentInChildren<Text> ().text);
			} else {
				button.onClick.Invoke ();
				Host.Frame ();
			}
			break;
		case "pause":
			Host.Pause ();
			break;
		case "resume":
			Host.Resume ();
			break;
		case "quit":
			Host.Quit ();
			return false;
		case "show":
			Console.WriteLine ("level " + Application.loadedLevel);
			foreach (GameObject o in Host.Objects ()) {
				Text text = o.GetComponent<Text> ();
				if (text != null && o.activeInHierarchy) {
					Console.WriteLine (o.name + ": " + text.text);
				}
			}
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
		return true;
	}

	// The first active object named (or tagged) NAME, or its active child for PARENT/NAME.
	static GameObject Find (string path) {
		string[] names = path.Split ('/');
		GameObject go = Host.Objects ().Find (o => (o.name == names[0] || o.tag == names[0]) && o.activeInHierarchy);
		for (int i = 1; i < names.Length && go != null; i++) {
			GameObject child = null;
			foreach (Transform t in go.transform) {
				if (t.name == names[i] && t.gameObject.activeInHierarchy) {
					child = t.gameObject;
				}
			}
			go = child;
		}
		if (go == null) {
			Console.WriteLine ("no active object " + path);
		}
		return go;
	}
}
