// Stand-in for the framework's StringUtil: "<n>" placeholders and splitting at a separator.
namespace kairo.unity.util {
	public static class StringUtil {
		// Replaces each "<n>" in text with args[n]; a single string argument holds the values joined by tabs.
		public static string Replace(string text, params object[] args) {
			if (text == null || args == null) {
				return text;
			}
			if (args.Length == 1 && args[0] is string) {
				args = ((string)args[0]).Split('\t');
			}
			for (int i = 0; i < args.Length; i++) {
				text = text.Replace("<" + i + ">", args[i] == null ? string.Empty : args[i].ToString());
			}
			return text;
		}

		public static string[] Split(string text, string separator) {
			return text.Split(separator);
		}
	}
}
