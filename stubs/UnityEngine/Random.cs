// Stand-in for the engine's UnityEngine.Random: Range over System.Random.
namespace UnityEngine {
	public static class Random {
		private static System.Random random_ = new System.Random();

		// The engine's seed: the same seed gives the same numbers.
		public static void InitState(int seed) {
			random_ = new System.Random(seed);
		}

		// max is excluded.
		public static int Range(int min, int max) {
			return max <= min ? min : random_.Next(min, max);
		}

		// max is included.
		public static float Range(float min, float max) {
			return min + (float)random_.NextDouble() * (max - min);
		}
	}
}
