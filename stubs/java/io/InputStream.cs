// Stand-in for java.io.InputStream: Read gives a byte 0..255, or -1 at the end.
namespace java.io {
	public abstract class InputStream {
		public abstract int Read();

		public virtual int Read(byte[] b, int off, int len) {
			int n = 0;
			while (n < len) {
				int c = Read();
				if (c < 0) {
					break;
				}
				b[off + n++] = (byte)c;
			}
			return n == 0 && len > 0 ? -1 : n;
		}

		public virtual void Close() {
		}
	}
}
