// Stand-in for the framework's StreamUtil: reads a stream to its end.
namespace kairo.unity.util {
	public static class StreamUtil {
		public static byte[] Read(java.io.InputStream input) {
			System.IO.MemoryStream m = new System.IO.MemoryStream();
			byte[] buf = new byte[4096];
			int n;
			while ((n = input.Read(buf, 0, buf.Length)) > 0) {
				m.Write(buf, 0, n);
			}
			return m.ToArray();
		}
	}
}
