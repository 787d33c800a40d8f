// Stand-in for java.io.OutputStream: Write takes the low 8 bits of an int.
namespace java.io {
	public abstract class OutputStream {
		public abstract void Write(int b);

		public virtual void Write(byte[] b, int off, int len) {
			for (int i = 0; i < len; i++) {
				Write(b[off + i]);
			}
		}

		public virtual void Flush() {
		}

		public virtual void Close() {
		}
	}
}
