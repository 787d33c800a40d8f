// Stand-in for java.lang.Math.
namespace java.lang {
	public static class JMath {
		// Like Java, abs(int.MinValue) is int.MinValue instead of an overflow.
		public static int Abs(int a) {
			return unchecked(a < 0 ? -a : a);
		}
	}
}
