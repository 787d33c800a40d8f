// Stand-in for the engine's UnityEngine.Application: the package id and the app's data folder, both set by the host.
namespace UnityEngine {
	public static class Application {
		private static string persistentDataPath_;

		public static string identifier = "com.example.game";

		// The device's shape: <root>/Android/data/<identifier>/files; the default root is the temp folder.
		public static string persistentDataPath {
			get {
				if (persistentDataPath_ == null) {
					persistentDataPath_ = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-device", "Android", "data", identifier, "files").Replace('\\', '/');
				}
				return persistentDataPath_;
			}
			set { persistentDataPath_ = value; }
		}
	}
}
