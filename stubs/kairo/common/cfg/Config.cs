// Stand-in for the framework's kairo.common.cfg.Config: the switches the framework reads; Load copies them from the program's config class.
namespace kairo.common.cfg {
	public class Config {
		public static bool DEBUG = false;
		public static bool DEBUG_CMD = false;
		public static bool PRINT = false;
		public static bool TRIAL_VERSION = false;

		// Copies the same-named public static fields of the program's config (a class derived from Config).
		public static void Load(System.Type config) {
			foreach (System.Reflection.FieldInfo to in typeof(Config).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)) {
				System.Reflection.FieldInfo from = config.GetField(to.Name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly);
				if (from != null && from.FieldType == to.FieldType) {
					to.SetValue(null, from.GetValue(null));
				}
			}
		}
	}
}
