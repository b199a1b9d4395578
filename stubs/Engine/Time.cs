// Stand-in for UnityEngine.Time: the frame clock that Host advances (1/60 s frames, 0.02 s fixed steps).
namespace UnityEngine {
	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; } = 1f / 60;
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static int frameCount { get; internal set; }
	}
}
