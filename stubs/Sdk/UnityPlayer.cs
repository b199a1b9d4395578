// Stand-in for the Android class com.unity3d.player.UnityPlayer: holds the app's one activity.
namespace com.unity3d.player {
	public class UnityPlayer {
		public static readonly object currentActivity = new object();
	}
}
