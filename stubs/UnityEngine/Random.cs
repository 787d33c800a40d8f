// Stand-in for the engine's UnityEngine.Random: Range over System.Random.
namespace UnityEngine {
	public static class Random {
		private static readonly System.Random random_ = new System.Random();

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
