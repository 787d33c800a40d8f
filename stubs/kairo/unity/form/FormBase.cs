// Stand-in for the framework's form base class: the members a form overrides, with do-nothing defaults.
namespace kairo.unity.form {
	public abstract class FormBase {
		public virtual bool Init() {
			return true;
		}

		public virtual bool Update() {
			return true;
		}

		public virtual void Draw(kairo.unity.ui.Graphics g) {
		}

		public virtual bool Resume() {
			return true;
		}

		public virtual bool Finish() {
			return true;
		}

		public virtual int GetTouchValue(int type, int index) {
			return 0;
		}

		public virtual void SetTouchValue(int type, int value) {
		}

		public virtual bool OnTouchEvent(kairo.unity.surface.TouchEvent e) {
			return true;
		}

		public virtual int GetId() {
			return 0;
		}
	}
}
