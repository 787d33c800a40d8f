// The application's shared state: the forms, resources, save blocks and the shared helpers the forms call.
using System;
using System.IO;
using java.io;
using kairo.unity.io;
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

		// Sets the program going: resources, the system save, the data archive, the forms; the title comes up.
		public void Start() {
			resCom_ = new ResourceManager(4, 240, 63, 4);
			resGame_ = new ResourceManager(125, 16, 16, 2);
			byte[] sys = ReadRecord(0, 0);
			if (sys != null && sys.Length >= 8) {
				DataInputStream dis = new DataInputStream(new ByteArrayInputStream(sys));
				int n = dis.ReadInt();
				for (int i = 0; i < n && i < sysSave_.ints.Length; i++) {
					sysSave_.ints[i] = dis.ReadInt();
				}
				byte[] bin = new byte[dis.ReadInt()];
				Array.Copy(sys, 8 + 4 * n, bin, 0, bin.Length);
				sysSave_.bins[0] = bin;
			}
			m_IsPaySuccess_removeAD = sysSave_.ints[18];
			using (Stream res = typeof(AppData).Assembly.GetManifestResourceStream("res.zip")) {
				MemoryStream ms = new MemoryStream();
				res.CopyTo(ms);
				WriteRecord(1, 0, ms.ToArray());
			}
			frmGame_ = new GameForm();
			frmBoot_ = new TitleForm();
			FormManager.GetInstance().ChangeCurrentForm(frmBoot_, false);
		}

		// Record index of store id, or null when it was never written.
		private static byte[] ReadRecord(int id, int index) {
			RecordStore rs = RecordStore.OpenRecordStore(id);
			byte[] data = rs.GetNumRecords() > index ? rs.ReadRecord(index) : null;
			rs.CloseRecordStore();
			return data;
		}

		private static void WriteRecord(int id, int index, byte[] data) {
			RecordStore rs = RecordStore.OpenRecordStore(id);
			while (rs.GetNumRecords() <= index) {
				rs.AddRecord(0);
			}
			rs.SetRecord(index, data);
			rs.CloseRecordStore();
		}

		// The game save lives in record 1 of store 0 (the manual slot) or record 2 (the auto slot).
		public void LoadGame(int slot, bool auto) {
			save_.bins[0] = ReadRecord(0, auto ? 2 : 1);
		}

		public void SaveGame(bool manual) {
			WriteRecord(0, manual ? 1 : 2, save_.bins[0]);
		}

		// Record 0 of store 0: the ints, then bins[0].
		public void SaveSystem() {
			ByteArrayOutputStream bos = new ByteArrayOutputStream();
			DataOutputStream dos = new DataOutputStream(bos);
			dos.WriteInt(sysSave_.ints.Length);
			foreach (int v in sysSave_.ints) {
				dos.WriteInt(v);
			}
			byte[] bin = sysSave_.bins[0] ?? new byte[0];
			dos.WriteInt(bin.Length);
			dos.Write(bin, 0, bin.Length);
			dos.Flush();
			WriteRecord(0, 0, bos.ToByteArray());
		}

		public void Capture() {
			throw new NotImplementedException();
		}

		// Art is not shipped: every image is a blank placeholder.
		public Image GetImage(string name) {
			return Image.CreateImage(240, 240);
		}

		public void PlayJingle(int jingle) {
			throw new NotImplementedException();
		}

		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int loopCounter) {
			throw new NotImplementedException();
		}
	}
}
