/*
 * Holds the app's switches and settings as mutable static fields. It also keeps a ten-slot debug
 * flag array, which UpdataDebugFlag toggles from key pulses on the shared Canvas while DEBUG is
 * true.
 */
namespace cfg {
	public class MyConfig : kairo.common.cfg.Config {
		public static int APPLI_TYPE = 2;
		public static bool GOOGLE_PLAY = true;
		public static bool DEBUG = true;
		public static bool PTW = false;
		/// <summary>
		/// Derived flags copy DEBUG and PTW only once, because static field initializers run one
		/// time in textual order. They depend on DEBUG and PTW being declared above them, and
		/// assigning DEBUG later does not update them.
		/// </summary>
		public static bool COUNT_ENABLE = DEBUG;
		public static bool PRINT = DEBUG;
		public static bool USE_UNUSE_CHECK = DEBUG && !PTW;
		public static int LANGUAGE = -1;
		public static bool LOWDEPTH_TEST = false;
		public static bool FULLSCREEN = false;
		public static int AD_SIZE = 0;
		public static bool LOCALIZE_FONT_SCALE = false;
		public static bool ICLOUD = true;
		public static string BASE64_PUBLIC_KEY = "YOUR_BASE64_PUBLIC_KEY";
		public static string AD_UNIT_ID = "YOUR_AD_UNIT_ID";
		public static bool TRACE_URL = true;
		public static bool DEBUG_UID = true;
		public static string UID = "YOUR_DEBUG_UID";
		public static bool REGIST_ENABLE = false;
		public static bool TRIAL_VERSION = false;
		public static bool ADMOB_ENABLE = false;
		public static bool DEBUG_CMD = DEBUG;
		public static bool SHOW_DEBUG = DEBUG && !PTW;
		public static bool SHOW_FPS = DEBUG && !PTW;
		public static bool SHOW_MEM = false;
		public static bool AMAZON = false;
		public static bool SHARE = true;
		public static string SHARE_URL_JP = "https://share.example/?gid=8";
		public static string SHARE_URL_EN = "https://share.example/?gid=8";
		public static string DALMEFEN_TWITTER_URL = "https://twitter.com/mascot_account";
		public static bool UNITY_EDITOR = false;
		public static int PID = 8;
		public static string PID_NAME = "cGlk";
		public static string OUTPUT_CSV_NAME = "Game Dev Story";
		public static string APPLI_NAME = "gamedev3_ja";
		public static int loadCount_;
		public static int loadCount2_;
		public static int loadCount3_;
		public static bool[] debugFlag_ = new bool[10];

		public MyConfig() {
		}

		/// <summary>
		/// DecideKeyState is called before the pulse checks. Bit i maps to slot i, so a pulse on
		/// key mask 8 (1 &lt;&lt; 3) flips debugFlag_[3].
		/// </summary>
		public static void UpdataDebugFlag() {
			if (DEBUG) {
				kairo.unity.ui.Canvas canvas = kairo.unity.ui.Canvas.GetInstance();
				canvas.DecideKeyState();
				for (int i = 0; i < debugFlag_.Length; i++) {
					if (canvas.CheckKeyPulse(1 << i)) {
						debugFlag_[i] = !debugFlag_[i];
					}
				}
			}
		}

		/// <summary>
		/// Always reports false in this configuration.
		/// </summary>
		public static bool IsiOS() {
			return false;
		}
	}
}
