// Stand-in for the framework's Canvas: the screen's key state (32 bits, pulse and repeat), soft labels, the touch point and OpenBrowser's record; the host feeds it.
using System.Collections.Generic;

namespace kairo.unity.ui {
	public class Canvas {
		public const int KEY_LEFT = 1 << 16;
		public const int KEY_UP = 1 << 17;
		public const int KEY_RIGHT = 1 << 18;
		public const int KEY_DOWN = 1 << 19;
		public const int KEY_FIRE = 1 << 20;
		public const int KEY_SOFT1 = 1 << 21;
		public const int KEY_SOFT2 = 1 << 22;

		// A held key repeats on its first frame, then after REPEAT_DELAY frames every REPEAT_INTERVAL frames.
		private const int REPEAT_DELAY = 10;
		private const int REPEAT_INTERVAL = 3;

		private static Canvas instance_;

		// Every address OpenBrowser was asked to open, oldest first.
		public static readonly List<string> OpenedUrls = new List<string>();

		// Called at the start of each DecideKeyState: the host may set keys and touch there (blocking loops poll this way).
		public static System.Action<Canvas> InputHook;

		private int raw_;
		private int latch_;
		private int state_;
		private int pulse_;
		private int repeat_;
		private readonly int[] held_ = new int[32];

		private bool touchRaw_;
		private bool touchLatch_;
		private bool touchDown_;
		private bool touchPrev_;
		private int touchX_;
		private int touchY_;

		private readonly string[] softLabels_ = new string[4];
		private Graphics screen_;
		private kairo.unity.surface.SurfaceManager surfaceManager_;

		public static Canvas GetInstance() {
			if (instance_ == null) {
				instance_ = new Canvas();
			}
			return instance_;
		}

		public static void OpenBrowser(string url) {
			OpenedUrls.Add(url);
		}

		// Host: press (down) or release keys; mask is a KEY_* value or any 1 << n. A press is seen by at least one DecideKeyState.
		public void SetKey(int mask, bool down) {
			if (down) {
				raw_ |= mask;
				latch_ |= mask;
			} else {
				raw_ &= ~mask;
			}
		}

		// Host: move the touch point; down is seen by at least one DecideKeyState.
		public void SetTouch(int x, int y, bool down) {
			touchX_ = x;
			touchY_ = y;
			touchRaw_ = down;
			if (down) {
				touchLatch_ = true;
			}
		}

		public void DecideKeyState() {
			if (InputHook != null) {
				InputHook(this);
			}
			int prev = state_;
			state_ = raw_ | latch_;
			latch_ = 0;
			pulse_ = state_ & ~prev;
			repeat_ = 0;
			for (int i = 0; i < 32; i++) {
				if ((state_ & (1 << i)) == 0) {
					held_[i] = 0;
					continue;
				}
				held_[i]++;
				if (held_[i] == 1 || (held_[i] > REPEAT_DELAY && (held_[i] - REPEAT_DELAY) % REPEAT_INTERVAL == 0)) {
					repeat_ |= 1 << i;
				}
			}
			touchPrev_ = touchDown_;
			touchDown_ = touchRaw_ || touchLatch_;
			touchLatch_ = false;
		}

		public int GetKeyState() {
			return state_;
		}

		public bool CheckKeyState(int mask) {
			return (state_ & mask) != 0;
		}

		public bool CheckKeyPulse(int mask) {
			return (pulse_ & mask) != 0;
		}

		public bool CheckKeyRepeat(int mask) {
			return (repeat_ & mask) != 0;
		}

		// Forgets presses not yet decided and this frame's pulses and repeats.
		public void ClearKeyBuffer() {
			latch_ = 0;
			pulse_ = 0;
			repeat_ = 0;
		}

		// Presses the keys for one DecideKeyState, released at the next.
		public void KeyClick(int mask) {
			latch_ |= mask;
		}

		public int GetTouchX() {
			return touchX_;
		}

		public int GetTouchY() {
			return touchY_;
		}

		public bool IsTouchDown() {
			return touchDown_;
		}

		public bool IsTouchPressed() {
			return touchDown_ && !touchPrev_;
		}

		public void SetSoftLabel(int index, string label) {
			softLabels_[index] = label;
		}

		public string GetSoftLabel(int index) {
			return softLabels_[index];
		}

		// Labels are read live through GetSoftLabel, so there is nothing to redraw.
		public void UpdateSoftLabel() {
		}

		// Nothing is rendered, so the background and the filter change nothing.
		public void SetBackground(int color) {
		}

		public void SetLinearFilterEnable(bool enable) {
		}

		public int GetWidth() {
			return IApplication.GetCurrentApp().GetWidth();
		}

		public int GetHeight() {
			return IApplication.GetCurrentApp().GetHeight();
		}

		// The screen's Graphics; strings drawn on it are recorded with screen = true.
		public Graphics BeginPaint() {
			if (screen_ == null) {
				screen_ = new Graphics(null);
			}
			return screen_;
		}

		public kairo.unity.surface.SurfaceManager GetSurfaceManager() {
			if (surfaceManager_ == null) {
				surfaceManager_ = new kairo.unity.surface.SurfaceManager();
			}
			return surfaceManager_;
		}
	}
}
