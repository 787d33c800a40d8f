// Stand-in for the framework's Offscreen: a blank image that its render callback draws into whenever the image is taken.
using kairo.unity.ui;

namespace kairo.unity.graphics {
	public class Offscreen {
		public delegate bool RenderFunc(Graphics g, Offscreen offscreen);

		public delegate void LayoutFunc(out int width, out int height, out Image.Format format, out Image.Filter filter);

		private readonly RenderFunc render_;
		private readonly RenderFunc renderDynamic_;
		private readonly LayoutFunc layout_;
		private Image image_;

		// True until a render callback has drawn the image (returned true).
		public bool IsEmpty { get; private set; } = true;

		private Offscreen(RenderFunc render, RenderFunc renderDynamic, LayoutFunc layout) {
			render_ = render;
			renderDynamic_ = renderDynamic;
			layout_ = layout;
		}

		// renderDynamic may be null; option is not used here.
		public static Offscreen CreateOffscreen(RenderFunc render, RenderFunc renderDynamic, LayoutFunc layout, int option) {
			return new Offscreen(render, renderDynamic, layout);
		}

		// Lays the image out again and renders it before handing it over.
		public Image Image {
			get {
				int w, h;
				Image.Format format;
				Image.Filter filter;
				layout_(out w, out h, out format, out filter);
				if (image_ == null || image_.GetWidth() != w || image_.GetHeight() != h) {
					image_ = Image.CreateImage(w, h, format, filter);
					IsEmpty = true;
				}
				Graphics g = image_.GetGraphics();
				if (render_(g, this)) {
					IsEmpty = false;
				}
				if (renderDynamic_ != null) {
					renderDynamic_(g, this);
				}
				return image_;
			}
		}

		// The image is blank, so clearing it leaves nothing to do.
		public void Clear(int r, int g, int b, int a) {
		}

		// Static meshes are not kept by this stand-in, so there is nothing to re-render.
		public void RenderStatics() {
		}
	}
}
