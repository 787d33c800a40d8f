// Stand-in for the framework's renderer Graphics: keeps origin, clip and font as called and records every visible string drawn (nothing is rendered).
using System.Collections.Generic;

namespace kairo.unity.ui {
	public class Graphics {
		// Anchors of DrawString: the x given is the left edge, the centre or the right edge.
		public const int LEFT = 0;
		public const int HCENTER = 2;
		public const int RIGHT = 4;

		// One string drawn: its left edge and y in absolute pixels of its target, and whether the target is the screen.
		public sealed class DrawnString {
			public string text;
			public int x;
			public int y;
			public bool screen;

			public override string ToString() {
				return x + "," + y + " " + text;
			}
		}

		// Every string drawn since the host last cleared it (the host clears it each frame).
		public static readonly List<DrawnString> Drawn = new List<DrawnString>();

		private readonly Image target_;
		private int originX_;
		private int originY_;
		private bool clipSet_;
		private float clipX_;
		private float clipY_;
		private float clipW_;
		private float clipH_;
		private bool clipEnable_ = true;
		private Font font_ = new Font();
		private int flipMode_;
		private int renderMode_;
		private readonly kairo.unity.graphics.MeshManager mesh_ = new kairo.unity.graphics.MeshManager();

		// target is the image drawn on, or null for the screen.
		public Graphics(Image target) {
			target_ = target;
		}

		public static int GetColorOfRGB(int r, int g, int b) {
			return unchecked((int)0xff000000) | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff);
		}

		// Nothing is rendered, so the color changes nothing.
		public void SetColor(int color) {
		}

		public void SetColor(int r, int g, int b) {
		}

		public void SetOrigin(int x, int y) {
			originX_ = x;
			originY_ = y;
		}

		public int GetOriginX() {
			return originX_;
		}

		public int GetOriginY() {
			return originY_;
		}

		// The clip is given relative to the origin and kept in absolute pixels.
		public void SetClip(float x, float y, float w, float h) {
			clipSet_ = true;
			clipX_ = x + originX_;
			clipY_ = y + originY_;
			clipW_ = w;
			clipH_ = h;
		}

		public void ClearClip() {
			clipSet_ = false;
		}

		public void SetClipEnable(bool enable) {
			clipEnable_ = enable;
		}

		public void SetFont(Font font) {
			font_ = font;
		}

		// Returns the current font; when dst is given it takes the current font's size and face.
		public Font GetFont(Font dst) {
			if (dst == null) {
				return font_;
			}
			dst.SetFace(font_.GetFace());
			dst.SetSize(font_.GetSize(), true);
			return dst;
		}

		// The current font becomes a copy of itself at the given size.
		public void PushFont(int size) {
			Font font = new Font();
			font.SetFace(font_.GetFace());
			font.SetSize(size, true);
			font_ = font;
		}

		public void SetFlipMode(int mode) {
			flipMode_ = mode;
		}

		public void SetRenderMode(int mode, int srcAlpha, int dstAlpha) {
			renderMode_ = mode;
		}

		public kairo.unity.graphics.MeshManager GetMeshManager() {
			return mesh_;
		}

		public void FillRect(float x, float y, float w, float h) {
		}

		public void DrawRect(float x, float y, float w, float h) {
		}

		public void DrawLine(float x1, float y1, float x2, float y2, float width) {
		}

		public void DrawImage(Image img, float x, float y, float sx, float sy, float w, float h) {
		}

		public void DrawScaledImage(Image img, float dx, float dy, float dw, float dh, float sx, float sy, float sw, float sh) {
		}

		public void DrawString(string text, float x, float y) {
			Record(text, x, y, LEFT);
		}

		public void DrawString(string text, float x, float y, int anchor) {
			Record(text, x, y, anchor);
		}

		public void DrawStringBold(string text, float x, float y, int color, int anchor) {
			Record(text, x, y, anchor);
		}

		public void Dispose() {
		}

		public void Dispose(bool disposeTarget) {
			if (disposeTarget && target_ != null) {
				target_.Dispose();
			}
		}

		private void Record(string text, float x, float y, int anchor) {
			if (text == null) {
				return;
			}
			int w = font_.StringWidth(text);
			float left = x + originX_;
			if ((anchor & HCENTER) != 0) {
				left -= w / 2;
			} else if ((anchor & RIGHT) != 0) {
				left -= w;
			}
			float top = y + originY_;
			int size = font_.GetSize();
			// A string wholly outside the clip is not visible, so it is not recorded.
			if (clipEnable_ && clipSet_ && (left + w <= clipX_ || left >= clipX_ + clipW_ || top + size <= clipY_ || top - size >= clipY_ + clipH_)) {
				return;
			}
			DrawnString s = new DrawnString();
			s.text = text;
			s.x = (int)left;
			s.y = (int)top;
			s.screen = target_ == null;
			Drawn.Add(s);
		}
	}
}
