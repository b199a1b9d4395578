// Stand-in for UnityEngine.Application: the loaded level, LoadLevel (run by Host), the platform, the data folder (the current one), OpenURL prints.
namespace UnityEngine {
	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get { return Host.Platform; } }
		public static string persistentDataPath { get { return System.IO.Directory.GetCurrentDirectory(); } }

		public static void LoadLevel(int index) { Host.LoadLevel(index); }
		public static void OpenURL(string url) { System.Console.WriteLine("open url: " + url); }
	}

	public enum RuntimePlatform { WindowsEditor, Android }
}
