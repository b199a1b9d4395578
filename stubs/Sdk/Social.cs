// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms: the active social platform, offline until Google Play Games is activated.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	/// <summary>
	/// Social forwards every call to Active, which starts as a platform that fails each sign-in and
	/// report through its callback.
	/// </summary>
	public static class Social {
		public static ISocialPlatform Active { get; set; } = new OfflinePlatform();
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore(long score, string board, Action<bool> callback) {
			Active.ReportScore(score, board, callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
	}

	public interface ILocalUser {
		void Authenticate(Action<bool> callback);
	}

	// No platform: sign-in and reports fail.
	class OfflinePlatform : ISocialPlatform, ILocalUser {
		public ILocalUser localUser { get { return this; } }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(false); }
		public void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
		public void Authenticate(Action<bool> callback) { callback(false); }
	}
}
