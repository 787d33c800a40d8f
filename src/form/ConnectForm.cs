// The overlay the title screen draws while a purchase is under way (ThirdPartyPlatform.iBuyGameNextPlayer > 0).
using kairo.unity.ui;

namespace form
{
	public static class ConnectForm
	{
		public static void DrawConnect(Graphics g)
		{
			surface.GameView view = surface.GameView.GetInstance();
			int w = view.GetGameWidth();
			int h = view.GetGameHeight();
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(0, h / 2 - 20, w, 40);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString(MyFormBase.LT("接続中…"), w / 2, h / 2 - 6, Graphics.HCENTER);
		}
	}
}
