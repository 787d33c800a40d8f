// Stand-in for java.lang.System: the clock and array copy the program calls.
namespace java.lang {
	public static class JSystem {
		public static long CurrentTimeMillis() {
			return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		public static void Arraycopy(System.Array src, int srcPos, System.Array dest, int destPos, int length) {
			System.Array.Copy(src, srcPos, dest, destPos, length);
		}
	}
}
