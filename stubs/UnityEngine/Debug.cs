// Stand-in for the engine's UnityEngine.Debug: log lines go to standard error.
namespace UnityEngine {
	public static class Debug {
		public static void Log(object message) {
			System.Console.Error.WriteLine(message);
		}

		public static void LogWarning(object message) {
			System.Console.Error.WriteLine("warning: " + message);
		}
	}
}
