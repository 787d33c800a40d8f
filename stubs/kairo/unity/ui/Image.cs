// Stand-in for the framework's Image: a blank placeholder of the size asked for, with a Graphics to draw on it.
namespace kairo.unity.ui {
	public class Image {
		public enum Format {
			ARGB_8888,
			RGB_888
		}

		public enum Filter {
			DEFAULT,
			NEAREST
		}

		private readonly int width_;
		private readonly int height_;
		private Graphics graphics_;

		private Image(int width, int height) {
			width_ = width;
			height_ = height;
		}

		public static Image CreateImage(int width, int height) {
			return new Image(width, height);
		}

		public static Image CreateImage(int width, int height, Format format, Filter filter) {
			return new Image(width, height);
		}

		public int GetWidth() {
			return width_;
		}

		public int GetHeight() {
			return height_;
		}

		public Graphics GetGraphics() {
			if (graphics_ == null) {
				graphics_ = new Graphics(this);
			}
			return graphics_;
		}

		public void Dispose() {
			graphics_ = null;
		}
	}
}
