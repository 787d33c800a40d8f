// Stand-in for java.lang.String's static side: valueOf and new String(byte[]) (UTF-8, Android's default charset).
using System.Globalization;

namespace java.lang {
	public static class JString {
		public static string ValueOf(int i) {
			return i.ToString(CultureInfo.InvariantCulture);
		}

		public static string ValueOf(long l) {
			return l.ToString(CultureInfo.InvariantCulture);
		}

		public static string New(byte[] bytes) {
			return System.Text.Encoding.UTF8.GetString(bytes);
		}
	}
}
