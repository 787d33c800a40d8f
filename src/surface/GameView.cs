// The game view: its size, the touch areas the forms register while drawing, and the touch the host fed.
using System.Collections.Generic;
using kairo.unity.form;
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

		// OnTouchEvent's event type: the touch has just gone down on the component's area.
		public const int EVENT_PRESS = 0;
		// Type bits of a touch value (the forms' Get/SetTouchValue switch on them), and the cursor row's type.
		private const int TYPE_MASK = unchecked((int)0xFFFF0000);
		private const int TYPE_ROW = 0xE0000;
		// Type whose index packs two cursors, x << 8 | y (GetTouchValue's index 0 is x, 1 is y).
		private const int TYPE_XY = 0xF0000;

		// Keys held for the current touch, and keys pressed once those are let go (the next frame).
		private int holdKeys_;
		private int nextKeys_;

		// Once a frame, after Canvas.DecideKeyState: a new touch goes to the top form through the
		// area under it; its keys are held while the touch stays down.
		public void UpdateTouch() {
			Canvas canvas = Canvas.GetInstance();
			if (nextKeys_ != 0) {
				Hold(canvas, nextKeys_);
				nextKeys_ = 0;
			}
			if (canvas.IsTouchDown()) {
				lastTouchX = canvas.GetTouchX();
				lastTouchY = canvas.GetTouchY();
				if (canvas.IsTouchPressed()) {
					Press(canvas, lastTouchX, lastTouchY);
				}
			} else {
				Hold(canvas, 0);
				firstTouch_ = null;
			}
		}

		// Lets go of the held keys and holds keys instead (0: none).
		private void Hold(Canvas canvas, int keys) {
			if (holdKeys_ != 0) {
				canvas.SetKey(holdKeys_, false);
			}
			holdKeys_ = keys;
			if (keys != 0) {
				canvas.SetKey(keys, true);
			}
		}

		private static bool Hit(TouchArea a, int x, int y) {
			int[] m = (a.option != null && a.option.margin != null) ? a.option.margin : new int[4];
			// Margin's four numbers widen the area by left, right, top, bottom (the callers' order: e.g. the
			// settings' minus button Margin(40, 6, 9, 7) reaches left over its row, the plus button Margin(6, 50, 9, 7) right).
			return x >= a.x - m[0] && x < a.x + a.w + m[1] && y >= a.y - m[2] && y < a.y + a.h + m[3];
		}

		private void Press(Canvas canvas, int x, int y) {
			Hold(canvas, 0);
			firstTouch_ = null;
			int top = touches_.Count - 1;
			while (top >= 0 && !Hit(touches_[top], x, y)) {
				top--;
			}
			if (top < 0) {
				return;
			}
			TouchArea a = touches_[top];
			firstTouch_ = a;
			marker_ = a;
			FormBase target = global::form.FormManager.GetInstance().GetTopForm();
			if (target == null || !target.OnTouchEvent(new TouchEvent(EVENT_PRESS, new TouchComponent(a.kind, a.value)))) {
				return;
			}
			// An area with option flag 1 under the touched one is selected too (a settings row under its buttons).
			for (int i = 0; i < top; i++) {
				TouchArea b = touches_[i];
				if (b.option != null && (b.option.flags & 1) != 0 && (b.value & TYPE_MASK) != 0 && Hit(b, x, y)) {
					target.SetTouchValue(b.value, b.value & 0xFFFF);
				}
			}
			int type = a.value & TYPE_MASK;
			int index = a.value & 0xFFFF;
			switch (a.kind) {
			case 1:
			case 6:
			case 23:
				// Right arrow (1), left arrow (23), menu closer (6): the value is the key's bit number.
				Hold(canvas, 1 << a.value);
				break;
			case 2:
				// A button: sets its value (a dialog button's index, a row) and confirms.
				if (type != 0) {
					target.SetTouchValue(a.value, index);
				}
				Hold(canvas, Canvas.KEY_FIRE);
				break;
			case 4:
				// A typed value is set alone (share, banner, menu and save buttons); an untyped one is a tap
				// on the whole screen: fire for 0, else the key whose bit number it is.
				if (type != 0) {
					target.SetTouchValue(a.value, index);
				} else {
					Hold(canvas, a.value == 0 ? Canvas.KEY_FIRE : 1 << a.value);
				}
				break;
			case 8:
				// A main menu item: sets the item and opens it; an open sub-menu (its rows are kind 9) is
				// first closed with left, as DrawMenu expects.
				target.SetTouchValue(a.value, index);
				if (touches_.Exists(t => t.kind == 9)) {
					Hold(canvas, Canvas.KEY_LEFT);
					nextKeys_ = Canvas.KEY_FIRE;
				} else {
					Hold(canvas, Canvas.KEY_FIRE);
				}
				break;
			case 12:
				// A scroll bar: options are the list length and the rows shown; the top row follows the touch.
				if (a.option != null && a.option.values != null && a.option.values.Length >= 2 && a.h > 0) {
					int count = a.option.values[0];
					int shown = a.option.values[1];
					int row = (y - a.y) * count / a.h - shown / 2;
					target.SetTouchValue(a.value, System.Math.Max(0, System.Math.Min(row, count - shown)));
				}
				break;
			case 14:
				// The info bar: opens the item under its cursor.
				Hold(canvas, Canvas.KEY_FIRE);
				break;
			case 19:
				// A slider: Drag(x0, y0, width, height, steps, ...) gives the step under the touch.
				if (a.option != null && a.option.drag != null && a.option.drag.Length >= 5 && a.option.drag[2] > 0) {
					int[] d = a.option.drag;
					int step = (x - d[0]) * d[4] / d[2];
					target.SetTouchValue(a.value, System.Math.Max(0, System.Math.Min(step, d[4] - 1)));
				}
				break;
			case 20:
			case 21:
				// Plus (20) and minus (21) buttons: the value carries the new level.
				target.SetTouchValue(a.value, index);
				break;
			case 10:
			case 11:
				// List rows: a row without an option is past the end of the list.
				if (a.option == null) {
					break;
				}
				Select(canvas, target, a.value);
				break;
			default:
				// Cursor rows and choices (0 title rows, 3, 5, 9, 31, ...): a tap moves the cursor there, a tap
				// on the row under the cursor confirms. An untyped row is a StatusY row (type 0xE0000).
				Select(canvas, target, type != 0 ? a.value : TYPE_ROW | index);
				break;
			}
		}

		private void Select(Canvas canvas, FormBase target, int value) {
			int index = value & 0xFFFF;
			int now = target.GetTouchValue(value, 0);
			if ((value & TYPE_MASK) == TYPE_XY) {
				now = now << 8 | target.GetTouchValue(value, 1);
			}
			if (now == index) {
				Hold(canvas, Canvas.KEY_FIRE);
			} else {
				target.SetTouchValue(value, index);
			}
		}

		public bool CheckFirstTouch(int kind) {
			return firstTouch_ != null && firstTouch_.kind == kind;
		}

		public bool CheckFirstTouch(int kind, int value) {
			return CheckFirstTouch(kind) && firstTouch_.value == value;
		}
	}
}
