// Stand-in for the program's shared java.util.Random: NextInt gives any int, negative ones included.
namespace java.util {
	public static class Rnd {
		private static System.Random random_ = new System.Random();

		// As java.util.Random.setSeed: the same seed gives the same numbers.
		public static void SetSeed(long seed) {
			random_ = new System.Random((int)seed);
		}

		public static int NextInt() {
			return (int)random_.NextInt64(int.MinValue, (long)int.MaxValue + 1);
		}
	}
}
