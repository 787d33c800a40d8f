// Stand-in for the framework's speech Balloon: draws its text centred at the point given (no bubble art).
namespace kairo.unity.ui {
	public class Balloon {
		private readonly string text_;
		private readonly int color_;

		public Balloon(string text, int color) {
			text_ = text;
			color_ = color;
		}

		public void Draw(Graphics g, float x, float y) {
			g.SetColor(color_);
			string[] lines = TextLayout.Lines(text_);
			int step = g.GetFont(null).GetSize();
			for (int i = 0; i < lines.Length; i++) {
				g.DrawString(lines[i], x, y + i * step, Graphics.HCENTER);
			}
		}
	}
}
