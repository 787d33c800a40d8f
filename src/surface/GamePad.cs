// The on-screen game pad: its display mode and which of its keys are touched.
namespace surface {
	public class GamePad {
		public static bool versionVisible_;

		private static GamePad instance_;

		private int mode_;
		// Bit n set while pad key n is touched.
		public int touchKeys_;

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
			return (touchKeys_ & (1 << key)) != 0;
		}
	}
}
