// The title screen's language button: TitleForm draws it while GameDefines.NoLanguageFrom holds, and a tap on it runs the action given.
using System;
using kairo.unity.surface;
using kairo.unity.ui;

namespace form
{
	public static class LanguageForm
	{
		// The button's touch value (kind 4, as the title's other buttons).
		public const int TOUCH_VALUE = 0x1F0001;
		private static Action onTap_;

		// Draws the button with its top at y and keeps onTap for the next tap on it.
		public static void DrawButton(Graphics g, Action onTap, int y)
		{
			onTap_ = onTap;
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.FillRect(172, y, 64, 20);
			g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			g.DrawRect(172, y, 63, 19);
			g.DrawString("Language", 204, y + 4, Graphics.HCENTER);
			surface.GameView.AddTouch(g, 4, 172, y, 64, 20, TOUCH_VALUE);
		}

		// False when the touch was the button's (its action has run).
		public static bool OnTouchEvent(TouchEvent e)
		{
			if (e == null || e.component == null || e.component.value != TOUCH_VALUE || onTap_ == null)
				return true;
			Action onTap = onTap_;
			onTap_ = null;
			onTap();
			return false;
		}
	}
}
