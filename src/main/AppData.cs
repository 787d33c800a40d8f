// The application's shared state: the forms, resources, save blocks and the shared helpers the forms call.
using System;
using form;
using kairo.unity.form;
using kairo.unity.ui;

namespace main {
	public class AppData {
		public const int APPLI_VERSION = 1;
		public static string SITE_URL = "http://support.example/";

		// Soft-key label texts, indexed by the forms' label numbers (2 exit, 3 back, 9 site; 0 none).
		public static string[] softLabels_ = new string[] { "", "", "終了", "戻る", "", "", "", "", "", "サイト" };

		// Ad-removal purchase state (TitleForm.Purchase); 1 once paid.
		public static int m_IsPaySuccess_removeAD;
		public static bool b_isClickToPurchase;
		public static string BuyGameorderID;

		private static AppData instance_;

		public GameForm frmGame_;
		public MyFormBase frmBoot_;
		public ResourceManager resCom_;
		public ResourceManager resGame_;
		// System save: ints 2, 14, 15, 16 and 18 are read; bins[0] holds the system data.
		public SaveBlock sysSave_ = new SaveBlock(19, 1);
		// Game save: bins[0] holds the game data.
		public SaveBlock save_ = new SaveBlock(0, 1);
		public Graphics graOffScreen_;
		public Image imgOffScreen_;

		// Capture (share) state read and set by GameForm and SubForm.
		public int capCount;
		public int capFukiCount;
		public int capStrCount;
		public bool captchaFlag;
		public bool captchaFlag2;
		public bool captchaSheen;
		public string capText;

		public static AppData GetInstance() {
			if (instance_ == null) {
				instance_ = new AppData();
			}
			return instance_;
		}

		public static int Clamp(int value, int min, int max) {
			if (value < min) {
				return min;
			}
			return value > max ? max : value;
		}

		public static int ClampMax(int value, int max) {
			return value > max ? max : value;
		}

		public static bool Success_removeAD() {
			return m_IsPaySuccess_removeAD == 1;
		}

		// True when the soft key showing label softLabels_[label] was pushed this frame.
		public bool IsPushSoftLabel(int label) {
			string text = softLabels_[label];
			if (string.IsNullOrEmpty(text)) {
				return false;
			}
			Canvas canvas = Canvas.GetInstance();
			return (canvas.CheckKeyPulse(Canvas.KEY_SOFT1) && text == canvas.GetSoftLabel(0))
				|| (canvas.CheckKeyPulse(Canvas.KEY_SOFT2) && text == canvas.GetSoftLabel(1));
		}

		public bool IsTopForm(FormBase form) {
			return (object)FormManager.GetInstance().GetTopForm() == form;
		}

		// Pops every form above the game form.
		public void PopAllSubForms() {
			FormManager fm = FormManager.GetInstance();
			int above = 0;
			for (int i = fm.GetFormsNum() - 1; i >= 0 && (object)fm.GetForm(i) != frmGame_; i--) {
				above++;
			}
			for (; above > 0; above--) {
				fm.Pop();
			}
		}

		public bool NewGame(int slot, string companyName) {
			throw new NotImplementedException();
		}

		public void LoadGame(int slot, bool mode) {
			throw new NotImplementedException();
		}

		public void SaveGame(bool mode) {
			throw new NotImplementedException();
		}

		public void SaveSystem() {
			throw new NotImplementedException();
		}

		public void Capture() {
			throw new NotImplementedException();
		}

		public Image GetImage(string name) {
			throw new NotImplementedException();
		}

		public void PlayJingle(int jingle) {
			throw new NotImplementedException();
		}

		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int loopCounter) {
			throw new NotImplementedException();
		}
	}
}
