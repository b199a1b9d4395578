// Stand-in for the Google Play Games plugin: signs in as the local player, keeps and prints reported scores and achievements.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames {
	/// <summary>
	/// Sign-in succeeds unless LocalPlayer.FailSignIn is set, and reports are kept only in memory
	/// and only after sign-in. Both UI calls print instead of showing anything, and the client
	/// configuration and its builder options are ignored.
	/// </summary>
	public class PlayGamesPlatform : ISocialPlatform {
		static PlayGamesPlatform instance;
		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
		readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		readonly List<string> achievements = new List<string>();

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) {
			if (instance == null) instance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate() {
			InitializeInstance(null);
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return user; } }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			if (user.authenticated && !achievements.Contains(achievementID)) {
				achievements.Add(achievementID);
				Debug.Log("Google Play Games: achievement unlocked " + achievementID);
			}
			callback(user.authenticated);
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (user.authenticated) {
				scores[board] = score;
				Debug.Log("Google Play Games: score " + score + " posted to " + board);
			}
			callback(user.authenticated);
		}

		public void ShowLeaderboardUI(string board) {
			long score;
			Debug.Log("Google Play Games leaderboard " + board + ": " + (scores.TryGetValue(board, out score) ? user.userName + " " + score : "no scores"));
		}

		public void ShowAchievementsUI() {
			Debug.Log("Google Play Games achievements: " + (achievements.Count > 0 ? string.Join(", ", achievements) : "none"));
		}
	}

	public class PlayGamesLocalUser : ILocalUser {
		public bool authenticated { get; private set; }
		public string id { get { return authenticated ? LocalPlayer.Id : ""; } }
		public string userName { get { return authenticated ? LocalPlayer.Name : ""; } }

		public void Authenticate(Action<bool> callback) {
			authenticated = !LocalPlayer.FailSignIn;
			Debug.Log("Google Play Games sign-in " + (authenticated ? "as " + LocalPlayer.Name : "failed"));
			callback(authenticated);
		}
	}
}

namespace GooglePlayGames.BasicApi {
	public class PlayGamesClientConfiguration {
		public class Builder {
			public Builder EnableSavedGames() { return this; }
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}
}
