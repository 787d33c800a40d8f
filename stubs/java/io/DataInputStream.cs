// Stand-in for java.io.DataInputStream: reads what DataOutputStream writes; the end of data throws EndOfStreamException.
namespace java.io {
	public class DataInputStream : InputStream {
		private readonly InputStream in_;

		public DataInputStream(InputStream input) {
			in_ = input;
		}

		public override int Read() {
			return in_.Read();
		}

		public override int Read(byte[] b, int off, int len) {
			return in_.Read(b, off, len);
		}

		private int Next() {
			int c = in_.Read();
			if (c < 0) {
				throw new System.IO.EndOfStreamException();
			}
			return c;
		}

		public sbyte ReadByte() {
			return (sbyte)Next();
		}

		public short ReadShort() {
			int hi = Next();
			return (short)((hi << 8) | Next());
		}

		public int ReadInt() {
			int v = 0;
			for (int i = 0; i < 4; i++) {
				v = (v << 8) | Next();
			}
			return v;
		}

		public long ReadLong() {
			long hi = (uint)ReadInt();
			return (long)((ulong)hi << 32 | (uint)ReadInt());
		}

		public string ReadUTF() {
			int hi = Next();
			int len = (hi << 8) | Next();
			char[] chars = new char[len];
			int n = 0;
			int i = 0;
			while (i < len) {
				int a = Next();
				i++;
				if (a < 0x80) {
					chars[n++] = (char)a;
				} else if ((a & 0xE0) == 0xC0 && i + 1 <= len) {
					int b = Next();
					i++;
					if ((b & 0xC0) != 0x80) {
						throw new System.IO.InvalidDataException("malformed input around byte " + i);
					}
					chars[n++] = (char)(((a & 0x1F) << 6) | (b & 0x3F));
				} else if ((a & 0xF0) == 0xE0 && i + 2 <= len) {
					int b = Next();
					int c = Next();
					i += 2;
					if ((b & 0xC0) != 0x80 || (c & 0xC0) != 0x80) {
						throw new System.IO.InvalidDataException("malformed input around byte " + i);
					}
					chars[n++] = (char)(((a & 0x0F) << 12) | ((b & 0x3F) << 6) | (c & 0x3F));
				} else {
					throw new System.IO.InvalidDataException("malformed input around byte " + i);
				}
			}
			return new string(chars, 0, n);
		}

		public override void Close() {
			in_.Close();
		}
	}
}
