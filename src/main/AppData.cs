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
		// The share prompt (yes saves and captures the screen).
		public string capText = "セーブして画面を撮影します。よろしいですか？";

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
			return FormManager.GetInstance().GetTopForm() == form;
		}

		// Pops every form above the game form.
		public void PopAllSubForms() {
			FormManager fm = FormManager.GetInstance();
			int above = 0;
			for (int i = fm.GetFormsNum() - 1; i >= 0 && fm.GetForm(i) != frmGame_; i--) {
				above++;
			}
			for (; above > 0; above--) {
				fm.Pop();
			}
		}

		// Starts a new game for companyName: the state LoadGameData reads, reset; the tables, office, president, offers and greeting.
		// slot is unused: the save slot is chosen when saving. GameForm.SetPanel has already made the game form current.
		public bool NewGame(int slot, string companyName) {
			GameForm gf = frmGame_;
			GameForm.GameSpeed = 0;
			// Year 1, month 1, week 1.
			GameForm.TimeDay = 0;
			GameForm.TimeHour = 0;
			GameForm.ObjecMax = 0;
			GameForm.OfficeObjecMax = 0;
			// Direction points to spread on form 51 (a genre's level-ups add 2, up to 80).
			GameForm.HoukouPointMax = 10;
			GameForm.GameDexHuman = 0;
			GameForm.GameDexSaiko = 0;
			GameForm.InfoIndex = 0;
			GameForm.BosyuKetteiIndex = 0;
			GameForm.BosyuKetteiDay = 0;
			GameForm.GameKakoZinko = 0;
			GameForm.KaishaName = companyName;
			GameForm.KaishaProjectMax = 0;
			GameForm.KaishaNinki = 0;
			GameForm.KaishaOffice = 0;
			GameForm.KaishaData = 0;
			GameForm.KaishaHardMax = 0;
			GameForm.KaishaUriage = 0;
			GameForm.KaishaHatubai = 0;
			GameForm.KaishaDendou = 0;
			GameForm.KaishaBestGameName = string.Empty;
			GameForm.KaishaBestGameHonsu = 0;
			GameForm.KikakuHiyou = GameForm.KikakuHard = GameForm.KikakuZyanru = GameForm.KikakuNaiyo = 0;
			GameForm.KikakuCPU = GameForm.KikakuMedia = GameForm.KikakuKeitai = 0;
			GameForm.KikakuSigotoNow = GameForm.KikakuSigotoMax = GameForm.KikakuProject = GameForm.KikakuStartDay = 0;
			GameForm.KikakuMode = GameForm.KikakuSeries = GameForm.KikakuZyuchu = GameForm.KikakuNobitaZyuchu = 0;
			GameForm.KikakuHousin = GameForm.KikakuStopTime = GameForm.KikakuRenzokuZyanru = GameForm.KikakuRenzokuNaiyo = 0;
			GameForm.MyHardEnabled = GameForm.MyHardHanbai = GameForm.MyHardNinkiLong = GameForm.MyHardBonus = 0;
			GameForm.MyHardNinki = GameForm.MyHardLong = GameForm.MyHardKingaku = GameForm.MyHardMaxSyukka = 0;
			GameForm.GameMax = 0;
			GameForm.HumanMax = 0;
			GameForm.HumanKaburanai = 0;
			GameForm.EventMax = 0;
			// Starting funds: 500万円.
			GameForm.Shikin = 500;
			Clear(GameForm.ObjecEnabled, GameForm.ObjecVisible, GameForm.ObjecSyurui, GameForm.ObjecX, GameForm.ObjecY,
				GameForm.ObjecCX, GameForm.ObjecCY, GameForm.ObjecWX, GameForm.ObjecWY, GameForm.ObjecZX, GameForm.ObjecZY,
				GameForm.ObjecSY, GameForm.ObjecUpDown, GameForm.ObjecAnime, GameForm.ObjecPoint, GameForm.OfficeObjecList,
				GameForm.HoukouPoint, GameForm.DeskObjec, GameForm.ChairMainObjec, GameForm.ChairSubObjec, GameForm.PCObjec,
				GameForm.SyainHuman, GameForm.SyainMyDesk, GameForm.SyainGoalHome, GameForm.ZisyaYoyakuHonou,
				GameForm.VisitorHuman, GameForm.VisitorMode, GameForm.VisitorTime, GameForm.KaishaHoukouData,
				GameForm.KaishaBestHonsu, GameForm.KaishaParaBest, GameForm.KikakuNewHardPara, GameForm.KikakuEventTime,
				GameForm.KikakuZenkaiTime, GameForm.KikakuPara, GameForm.KikakuItemTimeP, GameForm.AnkenKaisu, GameForm.ItemHave,
				GameForm.ZyuchuEnabled, GameForm.ZyuchuAnken, GameForm.ZyuchuHousyu, GameForm.ZyuchuSimekiri,
				GameForm.ZyuchuSimeNobi, GameForm.ZyuchuNokoriDay, GameForm.TaisyoZyusyoMax,
				GameForm.GameEnabled, GameForm.GameTitle, GameForm.GameSyukka, GameForm.GameSeisaku, GameForm.GameUriage,
				GameForm.GameHanbai, GameForm.GameCrossTen, GameForm.GameNinki, GameForm.GameHard, GameForm.GameZyanru,
				GameForm.GameNaiyo, GameForm.GameHardName, GameForm.GameHardGraph, GameForm.GameDay, GameForm.GameTopChart,
				GameForm.GameSeriesTime, GameForm.GameSeriesMoto, GameForm.GameSeriesGame, GameForm.GameSeriesEnd,
				GameForm.GameProject, GameForm.HanbaiTime, GameForm.HanbaiBonus, GameForm.HanbaiLong, GameForm.HanbaiMaxLong,
				GameForm.HanbaiNinkiLong, GameForm.ZyanruEnabled, GameForm.ZyanruLevel, GameForm.ZyanruHaveHoukou,
				GameForm.ZyanruNinkiNow, GameForm.NaiyoEnabled, GameForm.NaiyoLevel, GameForm.NaiyoHaveHoukou,
				GameForm.NaiyoNinkiNow, GameForm.ZyanruListNinki, GameForm.NaiyoListNinki, GameForm.HardEnabled,
				GameForm.HardLicenseHave, GameForm.HardSyukka, GameForm.HardNinki, GameForm.HardUpNinki, GameForm.HardDevelop,
				GameForm.HardDay, GameForm.HumanEnabled, GameForm.HumanDegree, GameForm.HumanObjec, GameForm.HumanZisya,
				GameForm.HumanSyain, GameForm.HumanSyurui, GameForm.HumanVisitor, GameForm.HumanFukiTime,
				GameForm.HumanFukiIndex, GameForm.HumanMode, GameForm.HumanTime, GameForm.HumanStop, GameForm.HumanWalkLong,
				GameForm.HumanSitChair, GameForm.HumanReaction, GameForm.HumanWait, GameForm.HumanNowPoint,
				GameForm.HumanGoalPoint, GameForm.HumanTairyoku, GameForm.HumanGoHome, GameForm.HumanMeetMode,
				GameForm.HumanRequestMax, GameForm.HumanMeetSyain, GameForm.HumanBallTime, GameForm.HumanBallMode,
				GameForm.HumanBallIndex, GameForm.HumanBallNumber, GameForm.HumanDevProcess, GameForm.HumanX, GameForm.HumanY,
				GameForm.HumanPX, GameForm.HumanPY, GameForm.HumanFaceG, GameForm.HumanBodyG, GameForm.HumanAnime,
				GameForm.HumanState, GameForm.HelpTalk, GameForm.NewsTalk, GameForm.EventCall, GameForm.EventMode,
				GameForm.EventTemp, GameForm.EventTemp2, GameForm.SyukkaList);
			Clear(GameForm.SyainEduPara);
			Clear(GameForm.GameZinko);
			Clear(GameForm.KikakuDevSyain);
			Clear(GameForm.ZyuchuPara);
			Clear(GameForm.TaisyoZyusyoYear);
			Clear(GameForm.GamePara);
			Clear(GameForm.HanbaiWeekly);
			Clear(GameForm.HanbaiChart);
			Clear(GameForm.HanbaiEvent);
			Clear(GameForm.KumiKakoZyanruNaiyo);
			Clear(GameForm.HumanAverageX);
			Clear(GameForm.HumanAverageY);
			foreach (int[][] row in GameForm.SyusiList) {
				Clear(row);
			}
			foreach (string[] row in GameForm.TaisyoZyusyoName) {
				Array.Fill(row, string.Empty);
			}
			Array.Fill(GameForm.KaishaBestName, string.Empty);
			Array.Fill(GameForm.KaishaBestProject, -1);
			Array.Fill(GameForm.HanbaiGame, -1);
			Array.Fill(GameForm.DeskSyain, -1);
			Array.Fill(GameForm.ZisyaSyain, -1);
			Array.Fill(GameForm.SyainZisya, -1);
			LoadTables();
			// Games for the PC need no licence.
			GameForm.HardLicenseHave[GameForm.HardPointIndex[0]] = 1;

			// CallHikkosi clears the waypoints, so the office's own table is read after it.
			gf.CallHikkosi(GameForm.KaishaOffice, 0);
			gf.LoadPara(GameForm.KaishaOffice);
			GameForm.IndexImgFloorMain = -1;
			GameForm.IndexImgFloorParts = -1;
			gf.EventGChange(0, GameForm.KaishaOffice);
			gf.EventGChange(1, GameForm.DDFloor + 3);

			// The president (staff point 0) takes seat and desk 0 and walks to the desk.
			int president = GameForm.SyainPointIndex[0];
			gf.CallSyain(0, president, 0);
			GameForm.DeskSyain[0] = president;
			GameForm.SyainMyDesk[president] = 0;
			GameForm.HumanGoalPoint[GameForm.SyainHuman[president]] = 0;
			// The two visitors (staff points 95, 96) wait outside at waypoint 101 until one comes by.
			for (int v = 0; v < GameForm.VisitorHuman.Length; v++) {
				gf.CallSyain(0, GameForm.SyainPointIndex[95 + v], 2);
				GameForm.VisitorHuman[v] = GameForm.HumanIndex;
				GameForm.VisitorMode[v] = 2;
				GameForm.HumanNowPoint[GameForm.HumanIndex] = GameForm.HumanGoalPoint[GameForm.HumanIndex] = 101;
				gf.NextTarget(101, GameForm.HumanIndex, 0);
			}

			gf.CallZyuchuList();
			gf.AddEvent(14, 0, 0);
			GameForm.GameInstall = 1;
			return true;
		}

		// The catalog (para.txt) for a new or a loaded game.
		private void LoadTables() {
			// AddSyain takes the first slot marked -1.
			Array.Fill(GameForm.SyainEnabled, -1);
			// The tables append: every counter starts again before para.txt is read.
			GameForm.HardMax = GameForm.HousinMax = GameForm.JobTypeMax = GameForm.CPUMax = GameForm.MediaMax = 0;
			GameForm.KeitaiMax = GameForm.MakerMax = GameForm.KaiwaHumanSetMax = GameForm.SyainMax = GameForm.EduMax = 0;
			GameForm.JobLevelMax = GameForm.SendenMax = GameForm.ZyanruMax = GameForm.NaiyoMax = GameForm.AnkenMax = 0;
			GameForm.BodyFaceMax = GameForm.FukiMax = GameForm.BosyuMax = GameForm.TaisyoCorpMax = GameForm.GaichuMax = 0;
			GameForm.ItemMax = 0;
			frmGame_.LoadPara(-1);
			// The awards draw rival titles from the first TaisyoMotoCorpMax rows.
			GameForm.TaisyoMotoCorpMax = GameForm.TaisyoCorpMax;
			// The genre x content pairings (kumi.txt) as the debug editor prints them: "genres_contents_ratings",
			// one digit a pair, content by content.
			InputStream istr = new JarInflater(ReadRecord(1, 0)).GetInputStream("kumi.txt");
			string[] kumi = System.Text.Encoding.UTF8.GetString(kairo.unity.util.StreamUtil.Read(istr)).Trim().Trim('"').Split('_');
			istr.Close();
			int genres = int.Parse(kumi[0]);
			for (int i = 0; i < kumi[2].Length; i++) {
				GameForm.KumiZyanruNaiyo[i % genres][i / genres] = (sbyte)(kumi[2][i] - '0');
			}
		}

		// Zeroes each array; a jagged table passed alone is its rows, so its rows are zeroed.
		private static void Clear(params Array[] arrays) {
			foreach (Array a in arrays) {
				Array.Clear(a);
			}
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
			LoadTables();
			// The floor images are fetched again by LoadGameData's EventGChange.
			GameForm.IndexImgFloorMain = -1;
			GameForm.IndexImgFloorParts = -1;
			// Base input waits for GameInstall, as after NewGame.
			GameForm.GameInstall = 1;
			save_.bins[0] = ReadRecord(0, auto ? 2 : 1);
		}

		// Writes the last game data GameSave built; nothing before the first.
		public void SaveGame(bool manual) {
			if (save_.bins[0] != null)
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

		// Captures the screen and shares it with the share URL of the language; the game form leaves capture when it is done.
		public void Capture() {
			ext.util.SNSShareUtil.ShareScreenshot(null, kairo.unity.util.Language.Japanese() ? cfg.MyConfig.SHARE_URL_JP : cfg.MyConfig.SHARE_URL_EN, frmGame_.FinishCapture);
		}

		// Art is not shipped: every image is a blank placeholder.
		public Image GetImage(string name) {
			return Image.CreateImage(240, 240);
		}

		// A jingle is music: it plays on channel 0 at the music volume.
		public void PlayJingle(int jingle) {
			frmGame_.SoundPlay(0, jingle);
		}

		// The command's label at x,y by anchor; returns its rectangle {x, y, width, height}, margin wider on each side.
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, FormBase form, int loopCounter) {
			int w = g.GetFont(null).StringWidth(str);
			g.DrawString(str, x, y, anchor);
			x -= (anchor & Graphics.HCENTER) != 0 ? w / 2 : (anchor & Graphics.RIGHT) != 0 ? w : 0;
			return new int[] { x - margin, y - margin, w + 2 * margin, g.GetFont(null).GetSize() + 2 * margin };
		}
	}
}
