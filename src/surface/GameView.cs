// The game view: its size, the touch areas the forms register while drawing, and the touch the host fed.
using System.Collections.Generic;
using kairo.unity.surface;
using kairo.unity.ui;

namespace surface {
	public class GameView {
		// One touch area: kind (AddTouch's first argument), rectangle in screen pixels, value and option.
		public class TouchArea {
			public int kind;
			public int x;
			public int y;
			public int w;
			public int h;
			public int value;
			public TouchOption option;
		}

		private static GameView instance_;

		private int width_ = 240;
		private int height_ = 240;

		// Areas registered since the last ClearTouchComponent (the current frame's).
		public readonly List<TouchArea> touches_ = new List<TouchArea>();
		// The area the current touch started on (null when none), and the marked area.
		public TouchArea firstTouch_;
		public TouchArea marker_;
		public int lastTouchX;
		public int lastTouchY;

		public static GameView GetInstance() {
			if (instance_ == null) {
				instance_ = new GameView();
			}
			return instance_;
		}

		public int GetGameWidth() {
			return width_;
		}

		public int GetGameHeight() {
			return height_;
		}

		// An area of the given kind without a rectangle: the whole view.
		public static void AddTouch(int kind) {
			GameView view = GetInstance();
			view.Add(kind, 0, 0, view.width_, view.height_, 0, null);
		}

		// x, y are relative to g's origin.
		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h, int value = 0, TouchOption option = null) {
			GetInstance().Add(kind, x + g.GetOriginX(), y + g.GetOriginY(), w, h, value, option);
		}

		private void Add(int kind, int x, int y, int w, int h, int value, TouchOption option) {
			TouchArea a = new TouchArea();
			a.kind = kind;
			a.x = x;
			a.y = y;
			a.w = w;
			a.h = h;
			a.value = value;
			a.option = option;
			touches_.Add(a);
		}

		public void ClearTouchComponent() {
			touches_.Clear();
		}

		public static void ClearMarker() {
			GetInstance().marker_ = null;
		}

		public bool CheckFirstTouch(int kind) {
			return firstTouch_ != null && firstTouch_.kind == kind;
		}

		public bool CheckFirstTouch(int kind, int value) {
			return CheckFirstTouch(kind) && firstTouch_.value == value;
		}
	}
}
