// Stand-in for UnityEngine.Random: int Range excludes the top, float Range includes it; seed settable for tests.
namespace UnityEngine {
	public static class Random {
		static int _seed = System.Environment.TickCount;
		static System.Random rng = new System.Random(_seed);

		public static int seed { get { return _seed; } set { _seed = value; rng = new System.Random(value); } }
		public static float value { get { return rng.Next(16777217) / 16777216f; } }

		public static int Range(int min, int max) { return max > min ? rng.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
