// Stand-in for the Vungle video ads SDK: prints what it was asked.
using UnityEngine;

public static class Vungle {
	public static void init(string androidAppId, string iosAppId) {
		Debug.Log("Vungle: init " + androidAppId);
	}

	public static void playAd(bool incentivized, string user, int orientation) {
		Debug.Log("Vungle: play ad (incentivized " + incentivized + ", user " + user + ", orientation " + orientation + ")");
	}
}
