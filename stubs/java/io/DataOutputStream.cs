// Stand-in for java.io.DataOutputStream: big-endian numbers, writeUTF in Java's modified UTF-8 after a 2-byte length.
namespace java.io {
	public class DataOutputStream : OutputStream {
		private readonly OutputStream out_;

		public DataOutputStream(OutputStream output) {
			out_ = output;
		}

		public override void Write(int b) {
			out_.Write(b);
		}

		public override void Write(byte[] b, int off, int len) {
			out_.Write(b, off, len);
		}

		public void WriteByte(int v) {
			out_.Write(v);
		}

		public void WriteShort(int v) {
			out_.Write(v >> 8);
			out_.Write(v);
		}

		public void WriteInt(int v) {
			out_.Write(v >> 24);
			out_.Write(v >> 16);
			out_.Write(v >> 8);
			out_.Write(v);
		}

		public void WriteLong(long v) {
			WriteInt((int)(v >> 32));
			WriteInt((int)v);
		}

		// U+0001..U+007F take one byte, U+0000 and U+0080..U+07FF two, the rest three (each UTF-16 unit on its own).
		public void WriteUTF(string str) {
			int len = 0;
			foreach (char c in str) {
				len += c >= 0x0001 && c <= 0x007F ? 1 : c <= 0x07FF ? 2 : 3;
			}
			if (len > 65535) {
				throw new System.IO.IOException("encoded string too long: " + len + " bytes");
			}
			byte[] b = new byte[len + 2];
			int n = 0;
			b[n++] = (byte)(len >> 8);
			b[n++] = (byte)len;
			foreach (char c in str) {
				if (c >= 0x0001 && c <= 0x007F) {
					b[n++] = (byte)c;
				} else if (c <= 0x07FF) {
					b[n++] = (byte)(0xC0 | (c >> 6));
					b[n++] = (byte)(0x80 | (c & 0x3F));
				} else {
					b[n++] = (byte)(0xE0 | (c >> 12));
					b[n++] = (byte)(0x80 | ((c >> 6) & 0x3F));
					b[n++] = (byte)(0x80 | (c & 0x3F));
				}
			}
			out_.Write(b, 0, n);
		}

		public override void Flush() {
			out_.Flush();
		}

		public override void Close() {
			out_.Flush();
			out_.Close();
		}
	}
}
