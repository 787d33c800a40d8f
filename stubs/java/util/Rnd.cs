// Stand-in for the program's shared java.util.Random: NextInt gives any int, negative ones included.
namespace java.util {
	public static class Rnd {
		private static readonly System.Random random_ = new System.Random();

		public static int NextInt() {
			return (int)random_.NextInt64(int.MinValue, (long)int.MaxValue + 1);
		}
	}
}
