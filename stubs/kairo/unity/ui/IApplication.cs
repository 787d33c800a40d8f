// Stand-in for the framework's application object (IApplication): screen size, orientation, package name, and a record of Terminate.
namespace kairo.unity.ui {
	public class IApplication {
		private static IApplication current_;

		// Set by Terminate: the app asked to end; the host reads it.
		public static bool TerminateRequested;

		private int width_ = 240;
		private int height_ = 400;
		private int orientation_;

		public static IApplication GetCurrentApp() {
			if (current_ == null) {
				current_ = new IApplication();
			}
			return current_;
		}

		// Host: the screen size in pixels.
		public void SetSize(int width, int height) {
			width_ = width;
			height_ = height;
		}

		public int GetWidth() {
			return width_;
		}

		public int GetHeight() {
			return height_;
		}

		public int GetOrientation() {
			return orientation_;
		}

		public void SetOrientation(int orientation) {
			orientation_ = orientation;
		}

		public void ResetOrientation() {
			orientation_ = 0;
		}

		public string GetPackageName() {
			return UnityEngine.Application.identifier;
		}

		public void Terminate() {
			TerminateRequested = true;
		}
	}
}
