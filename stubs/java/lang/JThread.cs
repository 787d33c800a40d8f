// Stand-in for java.lang.Thread.sleep.
namespace java.lang {
	public static class JThread {
		public static void Sleep(long millis) {
			System.Threading.Thread.Sleep(System.TimeSpan.FromMilliseconds(millis));
		}
	}
}
