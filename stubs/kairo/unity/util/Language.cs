// Stand-in for the framework's Language: the device language (Japanese) and LT, which gives the text back (no translation tables ship).
namespace kairo.unity.util {
	public static class Language {
		private static string code_ = "ja-JP";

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
