// Stand-in for the framework's Language: the device language (set by the host) and LT, which gives the text back (no translation tables ship).
namespace kairo.unity.util {
	public static class Language {
		private static string code_ = "ja-JP";

		// Host: the device language, e.g. "ja-JP" or "en-US".
		public static void SetLanguageCode(string code) {
			code_ = code;
		}

		public static string GetLanguageCode() {
			return code_;
		}

		public static bool Japanese() {
			return code_.StartsWith("ja");
		}

		// The text in the current language: the text given (the source language is Japanese).
		public static string LT(string text, string context) {
			return text;
		}
	}
}
