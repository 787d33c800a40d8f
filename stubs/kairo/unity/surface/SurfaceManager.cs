// Stand-in for the framework's SurfaceManager: follows the app's orientation when asked to check the screen rotation.
namespace kairo.unity.surface {
	public class SurfaceManager {
		private int orientation_;

		public void CheckScreenRotation(bool force) {
			orientation_ = kairo.unity.ui.IApplication.GetCurrentApp().GetOrientation();
		}
	}
}
