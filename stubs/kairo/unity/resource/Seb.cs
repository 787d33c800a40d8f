// Stand-in for the framework's sprite sequence (an element of ResourceManager.seb): a frame counter; frames draw blank images.
namespace kairo.unity.resource {
	public class Seb {
		private readonly int maxFrame_;
		private int frame_;

		public Seb(int maxFrame) {
			maxFrame_ = maxFrame;
		}

		// Advances to the next frame, back to 0 after the last.
		public void Frame() {
			frame_ = (frame_ + 1) % maxFrame_;
		}

		public int GetFrame() {
			return frame_;
		}

		public int GetMaxFrame() {
			return maxFrame_;
		}

		public void DrawFrame(kairo.unity.ui.Graphics g, float x, float y, kairo.unity.ui.Image[] img, int frame, int option) {
			if (img.Length > 0) {
				kairo.unity.ui.Image i = img[frame % img.Length];
				g.DrawImage(i, x, y, 0, 0, i.GetWidth(), i.GetHeight());
			}
		}
	}
}
