// Stand-in for java.lang.String's instance methods, as extension methods on string (Java semantics).
namespace java.lang {
	public static class StringEx {
		public static int Length(this string s) {
			return s.Length;
		}

		public static string SubstringJ(this string s, int begin) {
			return s.Substring(begin);
		}

		// Java substring(begin, end): end is exclusive; throws when begin < 0, end > length or begin > end.
		public static string SubstringJ(this string s, int begin, int end) {
			if (begin < 0 || end > s.Length || begin > end) {
				throw new System.ArgumentOutOfRangeException(nameof(begin), "begin " + begin + ", end " + end + ", length " + s.Length);
			}
			return s.Substring(begin, end - begin);
		}

		// getBytes() in the default charset, UTF-8 as on Android.
		public static byte[] GetBytes(this string s) {
			return System.Text.Encoding.UTF8.GetBytes(s);
		}
	}
}
