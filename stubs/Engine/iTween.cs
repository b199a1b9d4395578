// Stand-in for the iTween library: a working linear replacement of Hash, MoveTo, ScaleTo and FadeTo, run by Host each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween {
	internal static List<iTween> tweens = new List<iTween>();

	GameObject target;
	string kind;
	Hashtable args;
	float elapsed;
	bool started, done;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args) {
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	// World position.
	public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }

	// Local scale.
	public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }

	// The color alpha of the object's SpriteRenderer, Image or Text.
	public static void FadeTo(GameObject target, Hashtable args) { Add(target, "fade", args); }

	static void Add(GameObject target, string kind, Hashtable args) {
		foreach (iTween t in tweens) {
			t.done |= ReferenceEquals(t.target, target) && t.kind == kind;
		}
		tweens.Add(new iTween { target = target, kind = kind, args = args });
	}

	float Number(string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	// Advances every tween of a live, active object; a finished one is exact and sends oncomplete.
	internal static void Run(float dt) {
		foreach (iTween t in tweens.ToArray()) {
			if (!t.target) {
				t.done = true;
			} else if (!t.done && t.target.activeInHierarchy) {
				t.Step(dt);
			}
		}
		tweens.RemoveAll(t => t.done);
	}

	void Step(float dt) {
		float delay = Number("delay", 0), time = Number("time", 1);
		elapsed += dt;
		if (elapsed < delay) {
			return;
		}
		if (!started) {
			started = true;
			from = Value();
			// Only x, y, z and alpha are read: iTween's position, scale and amount keys, easetype
			// and looptype are ignored, and the motion is always linear.
			to = kind == "fade" ? new Vector3(Number("alpha", from.x), 0, 0) : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		float p = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		Apply(p >= 1 ? to : Vector3.Lerp(from, to, p));
		if (p >= 1) {
			done = true;
			string oncomplete = args["oncomplete"] as string;
			GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : target;
			if (oncomplete != null && receiver) {
				receiver.SendMessage(oncomplete, args["oncompleteparams"]);
			}
		}
	}

	Vector3 Value() {
		if (kind == "move") {
			return target.transform.position;
		}
		if (kind == "scale") {
			return target.transform.localScale;
		}
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
		Graphic graphic = target.GetComponent<Graphic>();
		return new Vector3(sprite != null ? sprite.color.a : graphic != null ? graphic.color.a : 1, 0, 0);
	}

	void Apply(Vector3 v) {
		if (kind == "move") {
			target.transform.position = v;
		} else if (kind == "scale") {
			target.transform.localScale = v;
		} else {
			SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
			Graphic graphic = target.GetComponent<Graphic>();
			if (sprite != null) {
				sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, v.x);
			}
			if (graphic != null) {
				graphic.color = new Color(graphic.color.r, graphic.color.g, graphic.color.b, v.x);
			}
		}
	}
}
