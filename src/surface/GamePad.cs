// The on-screen game pad: its display mode; no pad key is drawn here, so none is ever touched.
namespace surface {
	public class GamePad {
		public static bool versionVisible_;

		private static GamePad instance_;

		private int mode_;

		public static GamePad GetInstance() {
			if (instance_ == null) {
				instance_ = new GamePad();
			}
			return instance_;
		}

		public int GetMode() {
			return mode_;
		}

		public void SetMode(int mode) {
			mode_ = mode;
		}

		public bool CheckTouch(int key) {
			return false;
		}
	}
}
