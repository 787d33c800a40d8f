// Stand-in for the framework's Font: measures text by a fixed width per character (half the size for ASCII and half-width kana, the size for others).
namespace kairo.unity.ui {
	public class Font {
		private int size_ = 12;
		private int face_;

		public int GetSize() {
			return size_;
		}

		public void SetSize(int size, bool scaled) {
			size_ = size;
		}

		public int GetFace() {
			return face_;
		}

		public void SetFace(int face) {
			face_ = face;
		}

		public float StringWidthF(string text) {
			if (text == null) {
				return 0f;
			}
			float w = 0f;
			foreach (char c in text) {
				w += c < 0x80 || (c >= '\uff61' && c <= '\uff9f') ? size_ / 2f : size_;
			}
			return w;
		}

		public int StringWidth(string text) {
			return (int)StringWidthF(text);
		}

		public void Dispose() {
		}
	}
}
