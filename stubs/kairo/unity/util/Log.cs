// Stand-in for the framework's Log: lines go to standard error.
namespace kairo.unity.util {
	public static class Log {
		public static void Info(object message) {
			System.Console.Error.WriteLine(message);
		}

		public static void Info(object message, System.Exception e) {
			System.Console.Error.WriteLine(e == null ? "" + message : message + " " + e);
		}

		public static void Println(string message) {
			System.Console.Error.WriteLine(message);
		}
	}
}
