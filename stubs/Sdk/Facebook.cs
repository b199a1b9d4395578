// Stand-in for the Facebook SDK (FB, FBResult, Facebook.HttpMethod, Facebook.MiniJSON): signs in as the local player.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Login and API ignore the scope and query they are given. They succeed unless
/// LocalPlayer.FailSignIn is set, and always return the player's id and name.
/// </summary>
public static class FB {
	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get { return IsLoggedIn ? LocalPlayer.Id : ""; } }

	public static void Init(Action onInitComplete, Action<bool> onHideUnity, string authResponse = null) {
		IsInitialized = true;
		Debug.Log("Facebook initialised");
		new GameObject("FB").AddComponent<FBCallback>().done = onInitComplete;
	}

	public static void ActivateApp() {
		Debug.Log("Facebook app activated");
	}

	public static void Login(string scope, Action<FBResult> callback) {
		IsLoggedIn = !LocalPlayer.FailSignIn;
		Debug.Log("Facebook login (" + scope + ") " + (IsLoggedIn ? "as " + LocalPlayer.Name : "failed"));
		callback(IsLoggedIn ? new FBResult(Me(), null) : new FBResult(null, "Login failed"));
	}

	public static void API(string query, Facebook.HttpMethod method, Action<FBResult> callback) {
		Debug.Log("Facebook API " + method + " " + query);
		callback(IsLoggedIn ? new FBResult(Me(), null) : new FBResult(null, "Not logged in"));
	}

	static string Me() {
		return JsonSerializer.Serialize(new Dictionary<string, string> { { "id", LocalPlayer.Id }, { "name", LocalPlayer.Name } });
	}
}

// Answers Init on the next frame, as the SDK does.
class FBCallback : MonoBehaviour {
	public Action done;

	void Update() {
		Destroy(gameObject);
		done();
	}
}

public class FBResult {
	public string Text { get; private set; }
	public string Error { get; private set; }

	public FBResult(string text, string error) {
		Text = text;
		Error = error;
	}
}

namespace Facebook {
	public enum HttpMethod { GET }
}

namespace Facebook.MiniJSON {
	// Hands the parsing on to System.Text.Json: objects become Dictionary<string, object>.
	public static class Json {
		public static object Deserialize(string json) {
			using (JsonDocument document = JsonDocument.Parse(json)) {
				return ToObject(document.RootElement);
			}
		}

		static object ToObject(JsonElement element) {
			switch (element.ValueKind) {
			case JsonValueKind.Object:
				return element.EnumerateObject().ToDictionary(p => p.Name, p => ToObject(p.Value));
			case JsonValueKind.String:
				return element.GetString();
			// Numbers, arrays and booleans come back as null here, where MiniJSON gives numbers,
			// lists and bools.
			default:
				return null;
			}
		}
	}
}
