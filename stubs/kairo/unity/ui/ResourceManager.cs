// Stand-in for the framework's ResourceManager: a resource pack's images (blank) and sprite sequences.
namespace kairo.unity.ui {
	public class ResourceManager {
		public Image[] img;
		public kairo.unity.resource.Seb[] seb;

		// imgCount blank images of width x height, and sebCount sequences of one frame each.
		public ResourceManager(int imgCount, int width, int height, int sebCount) {
			img = new Image[imgCount];
			for (int i = 0; i < imgCount; i++) {
				img[i] = Image.CreateImage(width, height);
			}
			seb = new kairo.unity.resource.Seb[sebCount];
			for (int i = 0; i < sebCount; i++) {
				seb[i] = new kairo.unity.resource.Seb(1);
			}
		}

		// Draws the current frame of sequence index.
		public void DrawSeb(Graphics g, float x, float y, int index) {
			seb[index].DrawFrame(g, x, y, img, seb[index].GetFrame(), -1);
		}

		public void Dispose() {
			foreach (Image i in img) {
				i.Dispose();
			}
		}
	}
}
