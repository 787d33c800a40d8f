// The object the engine creates: Awake and Start set the program going, Update runs one frame.
using form;
using kairo.unity.ui;
using surface;

namespace main {
	public class Main : UnityEngine.MonoBehaviour {
		// Set by testButton and SubForm (QR code screen shown or not).
		public static bool QRCode;

		public void Awake() {
			kairo.common.cfg.Config.Load(typeof(cfg.MyConfig));
		}

		public void Start() {
			AppData.GetInstance().Start();
		}

		// One frame: the input is decided, the touch handed to the forms, the top form updated and every form drawn.
		public void Update() {
			Canvas.GetInstance().DecideKeyState();
			GameView.GetInstance().UpdateTouch();
			FormManager fm = FormManager.GetInstance();
			fm.Update();
			if (fm.GetFormsNum() > 0) {
				fm.DrawAllForms();
			}
		}
	}
}
