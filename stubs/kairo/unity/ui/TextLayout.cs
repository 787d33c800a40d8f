// Stand-in for the framework's TextLayout: wraps text to a box by the Font's widths and draws it line by line.
using System.Collections.Generic;

namespace kairo.unity.ui {
	public class TextLayout {
		// Draws text in the box (x, y, w, h) in color; lines are lineGap pixels apart beyond the font size; lines past h are dropped.
		public static void Draw(Graphics g, string text, int x, int y, int w, int h, int color, int lineGap, int option) {
			Font font = g.GetFont(null);
			int step = font.GetSize() + lineGap;
			g.SetColor(color);
			int row = 0;
			foreach (string para in Lines(text)) {
				foreach (string line in Wrap(font, para, w)) {
					if ((row + 1) * step - lineGap > h) {
						return;
					}
					g.DrawString(line, x, y + row * step);
					row++;
				}
			}
		}

		// Splits text at "<br>", "\n" and "|".
		public static string[] Lines(string text) {
			if (text == null) {
				return new string[0];
			}
			return text.Replace("<br>", "\n").Replace("|", "\n").Split('\n');
		}

		private static List<string> Wrap(Font font, string text, int width) {
			List<string> lines = new List<string>();
			int start = 0;
			for (int end = 1; end <= text.Length; end++) {
				if (end - start > 1 && font.StringWidth(text.Substring(start, end - start)) > width) {
					lines.Add(text.Substring(start, end - 1 - start));
					start = end - 1;
				}
			}
			lines.Add(text.Substring(start));
			return lines;
		}
	}
}
