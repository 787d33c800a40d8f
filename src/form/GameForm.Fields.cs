/*
 * GameForm's fields and the GameForm methods its callers use that no other file defines.
 */
using System;
using kairo.unity.ui;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		static T[][] Rows<T>(int n, int m)
		{
			T[][] a = new T[n][];
			for (int i = 0; i < n; i++)
			{
				a[i] = new T[m];
			}
			return a;
		}

		// dialog ids (GameForm.Update)
		public const int DLGID_TESTLIMIT = 100;
		public const int DLGID_PUSHINTRO = 200;
		// review score from which a game enters the hall of fame
		public const int CrossDendo = 32;
		// number of faces (debug face index 0-47)
		public const int DebugFaceMax = 48;
		// number of bodies (debug body index 0-24)
		public const int DebugBodyMax = 25;

		// resource offsets into IMG_LIST / TEXT_LIST, and BGM / SE counts
		// TEXT_LIST: para.txt, then target0-2.txt (office waypoints); IMG_LIST: floors 0-2 and the floor parts, events 0-8, hardware 0-28
		public static int DDTEXT = 0;
		public static int DDParaData = 0;
		public static int DDTargetData = 1;
		public static int DDFloor = 0;
		public static int DDEvent = 4;
		public static int DDHard = 13;
		public static int DDBGM = 7;
		public static int DDSE = 11;
		public static int DDCount;

		private object AddKaiwa_lock = new object();
		private object AutoSave_lock = new object();
		private object GameSave_lock = new object();

		public int DisplayX;
		public int DisplayY;
		public int GameWidth;
		public int GameHeight;
		public int CameraY;
		public static int[] DrawScrollBarY_tmp = new int[2];

		// contract offers (table capacity; rows come from AddAnken)
		public static int AnkenMax;
		public static int[] AnkenPointIndex = new int[64];
		public static int[] AnkenPoint = new int[64];
		public static string[] AnkenName = new string[64];
		public static int[] AnkenHousyu = new int[64];
		public static int[] AnkenGetData = new int[64];
		public static int[] AnkenSimekiri = new int[64];
		public static int[] AnkenNokoriDay = new int[64];
		public static int[] AnkenNextDay = new int[64];
		public static int[] AnkenFace = new int[64];
		public static int[] AnkenBody = new int[64];
		public static int[][] AnkenPara = Rows<int>(64, 4);
		public static int[] AnkenOffice = new int[64];
		public static string[] AnkenMemo = new string[64];
		public static int[] AnkenKaisu = new int[64];

		// poses 0-41 (debug pose sheet), 14 values a row
		public static int[][] BodyFace = Rows<int>(42, 14);
		public static int BodyFaceMax;
		public static int[][] BodyFaceUke = new int[0][];

		// recruiting methods: CallHikkosi opens slots 0-5
		public static int BosyuMax;
		public static int BosyuIndex;
		public static int BosyuKetteiIndex;
		public static int BosyuKetteiDay;
		public static string[] BosyuName = new string[6];
		public static int[] BosyuEnabled = new int[6];
		public static int[] BosyuHiyou = new int[6];
		public static int[] BosyuDay = new int[6];
		public static string[] BosyuMemo = new string[6];

		public static int BestListMax;

		// own-console CPU options 0-3 (SubForm.Keys lists i <= 3)
		public static int CPUMax;
		public static string[] CPUName = new string[4];
		public static int[] CPUHiyou = new int[4];
		public static int[] CPUDevPoint = new int[4];

		// office furniture: 3 offices / tiers, 9 desks
		public static int[][][] DeskZahyou = { Rows<int>(9, 2), Rows<int>(9, 2), Rows<int>(9, 2) };
		public static int[][] DeskImgData = Rows<int>(3, 14);
		public static int[][] ChairImgData = Rows<int>(3, 14);
		public static int[] DeskSyain = new int[9];
		public static int[] DeskObjec = new int[9];
		public static int[] ChairMainObjec = new int[9];
		public static int[] ChairSubObjec = new int[9];
		public static int DeskMoto;
		public static int DeskSaki;

		public static int ChosenBomb;
		public static int ChosenData;
		public static int ChosenHiyou;
		public static int ChosenMode;
		public static int ChosenPoint;
		public static int ChosenSuccessOK;
		public static int ChosenSuccessPer;

		// four reviewers
		public static int[] CrossTen = new int[4];
		public static string[] CrossText = new string[4];

		// The debug keys (form 99 on key 1, GameForm.Keys) are on in a debug build.
		public static int[] DebugMode = new int[] { cfg.MyConfig.DEBUG ? 1 : 0 };
		public static int[] DM_On = new int[5];
		public static int DebugBackForm;
		public static int DebugBodyIndex;
		public static int DebugFaceIndex;
		public static int DebugDrawMax;
		public static int DebugEventX;
		public static int DebugFormY;
		public static int DebugHikkosiX;
		public static int DebugHumanDirec;
		public static int DebugHumanMode;
		public static int DebugKumiFormY;
		public static int DebugKumiX;
		public static int DebugKumiY;
		public static int DebugNextDendo;
		public static int DebugStatusY;
		public static int DebugTargetPaint;
		public static int DebugVisKage;
		public static int DebugVisNumber;
		public static int DebugVisSyurui;
		public static int DebugZougakuX;

		// game show / awards: 5 award categories, 5 option rows (row 0 free)
		public static int DexIndex;
		public static int DexGuest;
		// Expo booth costs (万円) of form 44's rows: none, no guest, mascots, companions, star guest.
		public static int[] DexHiyou = { 0, 100, 300, 500, 1000 };
		public static int DexPanelMode;
		public static int DexPanelTime;
		public static int DexRndIndex;
		public static int DexSaikoTime;
		public static int DexTaisyoMode;
		public static int[] DexZyusyoGame = new int[5];
		public static int GameDexEndTime;
		public static int GameDexHuman;
		public static int GameDexNinki;
		public static int GameDexSaiko;
		public static int[] GameDexSpot = new int[4];
		public static int GameDexTime;
		public static int GameDexTimeido;

		// education courses (table capacity; rows come from AddEdu), 5 parameters
		public static int EduMax;
		public static int EduIndex;
		public static int[] EduPoint = new int[32];
		public static int[] EduOffice = new int[32];
		public static string[] EduName = new string[32];
		public static int[] EduGraph = new int[32];
		public static int[] EduHiyou = new int[32];
		public static int[] EduSuperRnd = new int[32];
		public static int[][] EduPlus = Rows<int>(32, 5);
		public static int[][] EduPMax = Rows<int>(32, 5);
		public static string EduNewNaiyo;

		// EventCall[74] is the highest flag used
		public static int[] EventCall = new int[75];
		// pending event queue (capacity)
		public static int EventMax;
		public static int[] EventMode = new int[10];
		public static int[] EventTemp = new int[10];
		public static int[] EventTemp2 = new int[10];
		public static int EventSuzi;
		public static int EventSuzi2;
		public static int EventActionMode;
		public static int EventGraphic;
		public static int[] EventGraphAnime = new int[4];
		public static int EventHyouzyou;
		public static int EventJumpPower;
		public static int EventJumpY;
		public static int EventModoriForm;
		public static int EventNextGraph;
		public static int EventNextLoad;
		public static int EventNextShikin;
		public static int EventNextShikinMode;
		public static int EventStringCenter;
		public static int EventTextTime;
		public static int EventYesNo = -1;

		public static int FormPageNow;
		public static int FormTime;
		public static int FormTime2;
		public static int FormUnload;
		public static int FormX;
		public static int FormY;
		// remembered cursor per form number (ModeForm up to 101)
		public static int[] FormPageX = new int[102];
		public static int[] FormPageY = new int[102];
		public static int[] FormStatusX = new int[102];
		public static int[] FormStatusY = new int[102];

		// speech bubbles, one per fukiList entry
		public static int FukiMax;
		public static int[] FukiCX = new int[45];
		public static int[] FukiCY = new int[45];
		public static int[] FukiWX = new int[45];

		// outsourcers (table capacity; rows come from AddGaichu)
		public static int GaichuMax;
		public static int[] GaichuNinki = new int[16];
		public static string[] GaichuName = new string[16];
		public static int[] GaichuHiyou = new int[16];
		public static int[] GaichuKitai = new int[16];
		public static int[] GaichuTimeido = new int[16];
		public static string[] GaichuMemo = new string[16];
		public static int GaichuSyurui;
		public static int GaichuColorRed;
		public static int GaichuFuki;
		public static string GaichuComment;
		public static int GaichuUpEnd;
		// brainstorm points in flight and per-parameter scores (loops run i < 5)
		public static int[] GaichuUpMode = new int[5];
		public static int[] GaichuUpPara = new int[5];
		public static int[] GaichuUpTime = new int[5];
		public static int[] GaichuUpY = new int[5];
		public static int[] GaichuParaPlus = new int[5];
		public static int[] GaichuParaTime = new int[5];

		public static int GameStart;
		public static int GameInstall;
		public static int GameDownload;
		public static int GameSpeed;
		// The scored years: the help text gives the game 20 years.
		public static int GameEndYear = 20;
		public static int GameKakoZinko;
		// 5 age groups x 2 columns are saved; event 22 (GameForm.Events) shifts rows 0-4 down into rows 1-5.
		public static int[][] GameZinko = Rows<int>(6, 2);

		// released games (record capacity, shown by GameEnabled.Length)
		public static int GameIndex;
		public static int GameMax;
		public static int[] GameEnabled = new int[30];
		public static string[] GameTitle = new string[30];
		public static int[] GameSyukka = new int[30];
		public static int[] GameSeisaku = new int[30];
		public static int[] GameUriage = new int[30];
		public static int[] GameHanbai = new int[30];
		public static int[] GameCrossTen = new int[30];
		public static int[] GameNinki = new int[30];
		public static int[] GameHard = new int[30];
		public static int[] GameZyanru = new int[30];
		public static int[] GameNaiyo = new int[30];
		public static string[] GameHardName = new string[30];
		public static int[] GameHardGraph = new int[30];
		public static int[] GameDay = new int[30];
		public static int[] GameTopChart = new int[30];
		public static int[] GameSeriesTime = new int[30];
		public static string[] GameSeriesMoto = new string[30];
		public static int[] GameSeriesGame = new int[30];
		public static int[] GameSeriesEnd = new int[30];
		public static int[] GameProject = new int[30];
		// GamePara[g][5] is the highest column used
		public static int[][] GamePara = Rows<int>(30, 6);
		public static int[] GameDayListGame = new int[30];
		public static int[] GameBestListGame = new int[30];

		// Soft keys: on the office screen key 5 saves and key 6 opens the menu; in a screen key 6 goes back.
		public void SoftKeyChange()
		{
			bool office = ModeForm == 0 && ModeMenu == 0;
			SoftLabel1 = office ? "セーブ" : string.Empty;
			SoftLabel2 = office ? "メニュー" : "戻る";
			SetSoftLabel(SoftLabel1, SoftLabel2, null, null);
		}

		// channel 0 the music (-1 stops it), 1 a sound effect; levels 0-5 play at 0-255, as the volume rows set
		public void SoundPlay(int T_Mode, int T_Index)
		{
			snd.SoundPlayer.GetInstance().Play(T_Mode, T_Index, SoundVolume[T_Mode] * 51);
		}

		// the current job's value, as compared with a job-change preview (SubForm.DrawForms19To29)
		public int ParaData(int TIndex, int TPara)
		{
			return ParaData(TIndex, TPara, SyainJobType[TIndex]);
		}

		// no level-up or education delta (SubForm.Keys LevelUpData is the difference)
		public int ParaData(int TIndex, int TPara, int TJob)
		{
			return ParaData(TIndex, TPara, TJob, 0, 0);
		}

		// the base stat (plus a level-up gain) weighted by the job's percentage, plus the training stat (plus its gain)
		public int ParaData(int TIndex, int TPara, int TJob, int TPlus, int TEduPlus)
		{
			return (SyainPara[TIndex][TPara] + TPlus) * JobTypeParaPer[TJob][TPara] / 100 + SyainEduPara[TIndex][TPara] + TEduPlus;
		}

		// a rival maker's name (the own hardware, -1, is drawn as 自社 by its caller)
		public string MakerName(int TMaker)
		{
			return MakerName_[TMaker];
		}

		// content types the training has just found (NaiyoEnabled 1) become selectable (2); their names make EduNewNaiyo
		public void NaiyoOK()
		{
			for (int i = 0; i < NaiyoMax; i++)
			{
				if (NaiyoEnabled[i] == 1)
				{
					NaiyoEnabled[i] = 2;
					EduNewNaiyo = EduNewNaiyo.Length == 0 ? NaiyoName[i] : EduNewNaiyo + "、" + NaiyoName[i];
				}
			}
		}

		// the work has ended (done, failed or stopped): the member's pending point ball is cleared
		public void CallBallEnd(int t, int TMode)
		{
			HumanBallTime[t] = 0;
		}
	

		// sale slots: 10 (games on sale plus the own console marker 999)
		public static int[] HanbaiGame = new int[10];
		public static int[] HanbaiTime = new int[10];
		public static int[] HanbaiBonus = new int[10];
		public static int[] HanbaiLong = new int[10];
		public static int[] HanbaiMaxLong = new int[10];
		public static int[] HanbaiNinkiLong = new int[10];
		// 12 weeks: the sales chart draws 12 bars
		public static int[][] HanbaiWeekly = Rows<int>(10, 12);
		public static int[][] HanbaiChart = Rows<int>(10, 12);
		public static int[][] HanbaiEvent = Rows<int>(10, 12);

		// hardware slots: HardPoint runs 0-24
		public static int HardIndex;
		public static int HardMax;
		public static int[] HardEnabled = new int[25];
		public static int[] HardPoint = new int[25];
		public static int[] HardPointIndex = new int[25];
		public static string[] HardName = new string[25];
		public static int[] HardMaker = new int[25];
		public static int[] HardYoteiDay = new int[25];
		public static int[] HardEndDay = new int[25];
		public static int[] HardDay = new int[25];
		public static int[] HardNinki = new int[25];
		public static int[] HardUpNinki = new int[25];
		public static int[] HardSigoto = new int[25];
		public static int[] HardLicenseNedan = new int[25];
		public static int[] HardLicenseHave = new int[25];
		public static int[] HardGraph = new int[25];
		public static int[] HardSyukka = new int[25];
		public static int[] HardKaihatuhi = new int[25];
		public static int[] HardHiyouKeisu = new int[25];
		public static int[] HardLiceSaiko = new int[25];
		public static int[] HardLiceHatubai = new int[25];
		public static int[] HardLiceShikin = new int[25];
		public static int[] HardDevelop = new int[25];
		public static int[] HardList = new int[25];
		public static int HardListMax;
		public static int HardHappyouMode;
		public static int HardHappyouOpen;
		public static int HardHappyouHand;
		public static string HardHappyouMemo;

		public static short[] HelpTalk = new short[17];
		public static int HelpX;
		public static int HenkaMode;
		public static readonly object HiScoreSave_lock = new object();

		// The eight directions of form 51; 0-4 are the leanings the fans notice (event 15 cases 30-34).
		public static string[] HoukouName = { "マニアック", "可愛さ", "手軽さ", "世界観", "作りこみ", "爽快さ", "リアルさ", "斬新さ" };
		public static int[] HoukouPoint = new int[8];
		public static int HoukouPointMax;
		public static int HoukouPointNow;

		public static int HousinMax;
		public static string[] HousinNameOLD = new string[20];
		public static int[] HousinHiyou = new int[20];
		public static string[] HousinMemo = new string[20];

		// human slots: 9 staff seats plus 2 visitors
		public static int HumanIndex;
		public static int HumanMax;
		public static int HumanKaburanai;
		public static int HumanWidthDistan;
		public static int[] HumanEnabled = new int[11];
		public static int[] HumanDegree = new int[11];
		public static int[] HumanObjec = new int[11];
		public static int[] HumanZisya = new int[11];
		public static int[] HumanSyain = new int[11];
		public static int[] HumanSyurui = new int[11];
		public static int[] HumanVisitor = new int[11];
		public static int[] HumanFukiTime = new int[11];
		public static int[] HumanFukiIndex = new int[11];
		public static int[] HumanMode = new int[11];
		public static int[] HumanTime = new int[11];
		public static int[] HumanStop = new int[11];
		public static int[] HumanWalkLong = new int[11];
		public static int[] HumanSitChair = new int[11];
		public static int[] HumanReaction = new int[11];
		public static int[] HumanWait = new int[11];
		public static int[] HumanNowPoint = new int[11];
		public static int[] HumanGoalPoint = new int[11];
		public static int[] HumanTairyoku = new int[11];
		public static int[] HumanGoHome = new int[11];
		public static int[] HumanMeetMode = new int[11];
		public static int[] HumanRequestMax = new int[11];
		public static int[] HumanMeetSyain = new int[11];
		public static int[] HumanBallTime = new int[11];
		public static int[] HumanBallMode = new int[11];
		public static int[] HumanBallIndex = new int[11];
		public static int[] HumanBallNumber = new int[11];
		public static int[] HumanDevProcess = new int[11];
		public static int[] HumanX = new int[11];
		public static int[] HumanY = new int[11];
		public static int[] HumanPX = new int[11];
		public static int[] HumanPY = new int[11];
		public static int[] HumanFaceG = new int[11];
		public static int[] HumanBodyG = new int[11];
		public static int[] HumanAnime = new int[11];
		public static int[] HumanState = new int[11];
		public static int[][] HumanAverageX = Rows<int>(11, 4);
		public static int[][] HumanAverageY = Rows<int>(11, 4);

		// game-show crowd; event 9 caps its queue at 11
		public static int HumanDexMax;
		public static int[] HumanDexX = new int[30];
		public static int[] HumanDexY = new int[30];
		public static int[] HumanDexTime = new int[30];
		public static int[] HumanDexSpot = new int[30];
		public static int[] HumanDexAnime = new int[30];
		public static int[] HumanDexFaceG = new int[30];
		public static int[] HumanDexBodyG = new int[30];
		public static int[] HumanDexFukiIndex = new int[30];
		public static int[] HumanDexFukiTime = new int[30];

		public static string[] IMG_LIST = {
			"floor0", "floor1", "floor2", "floor_parts",
			"event0", "event1", "event2", "event3", "event4", "event5", "event6", "event7", "event8",
			"hard0", "hard1", "hard2", "hard3", "hard4", "hard5", "hard6", "hard7", "hard8", "hard9",
			"hard10", "hard11", "hard12", "hard13", "hard14", "hard15", "hard16", "hard17", "hard18", "hard19",
			"hard20", "hard21", "hard22", "hard23", "hard24", "hard25", "hard26", "hard27", "hard28" };
		public static int IndexImgFloorMain;
		public static int IndexImgFloorParts;
		public static int IndexImgEvent;

		// info bar rows: header, development, each sale slot, own console
		public static int InfoIndex;
		public static int InfoMax;
		public static int InfoTime;
		public static int InfoKeyFlag;
		public static int InfoLock;
		public static int[] InfoMode = new int[13];
		public static int[] InfoList = new int[13];

		public static int ItemIndex;
		public static int ItemMax;
		public static int ItemKounyuMax;
		public static int[] ItemPointIndex = new int[8];
		public static int[] ItemPoint = new int[20];
		public static int[] ItemDevMode = new int[20];
		public static int[] ItemHeruka = new int[20];
		public static int[] ItemHiyou = new int[20];
		public static int[] ItemData = new int[20];
		public static string[] ItemName = new string[20];
		public static string[] ItemMemo = new string[20];
		public static int[] ItemHave = new int[20];

		// 8 job types (JobTypePoint 0-7), levels 0-5
		public static int JobTypeMax;
		public static int[] JobTypePoint = new int[8];
		public static string[] JobTypeName = new string[8];
		public static int[][] JobTypeLevel = Rows<int>(8, 6);
		public static int[][] JobTypeParaPer = Rows<int>(8, 4);
		public static int JobLevelMax;
		public static int[][][] JobLevelPoint = { Rows<int>(4, 4), Rows<int>(4, 4), Rows<int>(4, 4), Rows<int>(4, 4), Rows<int>(4, 4), Rows<int>(4, 4), Rows<int>(4, 4), Rows<int>(4, 4) };
		public static int[] JobList = new int[8];
		public static int JobListMax;

		public static int KaikoMode;
		public static string KaishaName;
		public static int KaishaZisyaMax;
		public static int KaishaProjectMax;
		public static int KaishaNinki;
		public static int KaishaFanMax;
		public static int KaishaOffice;
		public static int KaishaPC;
		public static int KaishaDesk;
		public static int KaishaChair;
		public static int KaishaData;
		public static int KaishaHardMax;
		public static long KaishaUriage;
		public static int[] KaishaHoukouData = new int[8];
		public static int KaishaHatubai;
		public static int KaishaDendou;
		public static string KaishaBestGameName;
		public static int KaishaBestGameHonsu;
		public static string[] KaishaBestName = new string[10];
		public static int[] KaishaBestHonsu = new int[10];
		public static int[] KaishaBestProject = new int[10];
		public static int[] KaishaParaBest = new int[7];

		public static string KaiwaName;
		public static int KaiwaFaceG;
		public static int KaiwaBodyG;
		public static string[] KaiwaLine = new string[80];
		public static int KaiwaMax;
		public static int KaiwaPage;
		public static int KaiwaTime;
		public static int KaiwaMoforiForm;
		public static int KaiwaNextAction;
		public static int KaiwaNextNews;
		public static int KaiwaNextShikin;
		public static int KaiwaNextShikinMode;
		public static int KaiwaHumanSetIndex;
		public static int KaiwaHumanSetMax;
		public static string[] KaiwaHumanSetName = new string[10];
		public static int[] KaiwaHumanSetFaceG = new int[10];
		public static int[] KaiwaHumanSetBodyG = new int[10];

		// handheld options 0 and 1 (HardGraph 25 + KikakuKeitai)
		public static int KeitaiMax;
		public static string[] KeitaiName = new string[2];
		public static int[] KeitaiHiyou = new int[2];
		public static int[] KeitaiDevPoint = new int[2];

		public static int KeyFlag;
		public static int KeyTime;
		public static int KeyPress;
		public static int KeyRunOK;
		public static int KeyNext107;
		public static int KeyAnimeT;
		public static int[] KeyDown = new int[5];
		public static int KidouKaisuu;

		public static int KikakuHiyou;
		public static int KikakuHard;
		public static int KikakuZyanru;
		public static int KikakuNaiyo;
		public static int KikakuCPU;
		public static int KikakuMedia;
		public static int KikakuKeitai;
		public static int KikakuSigotoNow;
		public static int KikakuSigotoMax;
		public static int KikakuProject;
		public static int KikakuStartDay;
		public static int KikakuMode;
		public static int KikakuSeries;
		public static int KikakuZyuchu;
		public static int KikakuNobitaZyuchu;
		public static int KikakuHousin;
		public static int KikakuStopTime;
		public static int[] KikakuNewHardPara = new int[4];
		public static int[] KikakuEventTime = new int[10];
		public static int[] KikakuZenkaiTime = new int[10];
		public static int[] KikakuPara = new int[7];
		public static int[][] KikakuDevSyain = Rows<int>(3, 3);
		public static int KikakuRenzokuZyanru;
		public static int KikakuRenzokuNaiyo;
		public static int KikakuRenzokuSyain;
		public static int[] KikakuItemTimeP = new int[8];
		public static int KikakuUpMode;
		public static int KikakuUpPara;
		public static int KikakuUpPower;
		public static int KikakuUpTime;
		public static int KikakuUpRizumu;
		public static int KikakuUpWait;
		public static int KikakuUpNext;
		public static int KikakuUpKaisu;
		public static int KikakuUpEnd;

		public static int KirokuLoadGame;
		public static string KirokuLoadGameName;
		public static int KirokuLoadGameDay;
		public static long KirokuLoadGameMoney;
		public static int KirokuLoadAuto;
		public static string KirokuLoadAutoName;
		public static int KirokuLoadAutoDay;
		public static long KirokuLoadAutoMoney;
		public static string[] KirokuName = new string[2];
		public static int[] KirokuSuzi = new int[2];
		public static int[] KirokuTouroku = new int[2];
		public static int KirokuHoukouPoint;
		public static int[] KirokuZyanruLevel = new int[24];
		public static int[] KirokuNaiyoLevel = new int[96];

		// candidates can be every staff entry (debug list)
		public static int[] KoyoList = new int[100];
		public static int KoyoListMax;
		public static int KoyoSyainIndex;

		// genre (24) x content (96) pairing
		public static sbyte[][] KumiZyanruNaiyo = Rows<sbyte>(24, 96);
		public static sbyte[][] KumiKakoZyanruNaiyo = Rows<sbyte>(24, 96);
	

		public const int LOAD_MODE_SYSTEM = 0;
		// SubForm.Keys calls GameLoad(LOAD_MODE_GAME, ...) for a game slot.
		public const int LOAD_MODE_GAME = 1;
		public const int RS_SIZE_SYSTEM = 2048;
		public const int RS_SIZE_GAME = 65536;
		public const int SENDSTATE_WAIT = 0;
		public const int SENDSTATE_CONNECTING = 1;
		public const int PINCH_SACLE_PADDING = 40;
		public const int VIEW_Y = 22;
		public static int VIEW_W;
		public static int VIEW_H;
		public static int MapDrawFlag;

		public static string[] TEXT_LIST = { "para.txt", "target0.txt", "target1.txt", "target2.txt" };
		public static int SaveVersion;
		public static int ResourceVersion;
		public static int SaveNowLoad;

		public static int MainMode;
		public static int MainModeZenkai;
		public static int ModeForm;
		public static int ModeFormBack;
		public static int ModeFormZenkai;
		public static int ModeMenu;
		public static int ModeCaption;
		public static int ModeNoAlpha;
		public static int PanelMode;
		public static int PaintNow;
		public static int StatusX;
		public static int StatusY;
		public static int YesNoX;
		public static int YesNoX_;
		public static int MenuSubTime;
		public static int MenuSubY;
		public static int[] MenuTime = new int[1];
		public static int TitleTime;
		public static int ScratchChangeMode;
		public static int ScratchpadKeyDown;
		public static string SoftLabel1;
		public static string SoftLabel2;
		public static int ZinkoBackForm;
		public static int[] List = new int[100];
		public static int ListMax;
		public static int[] RefreshEvent = new int[8];
		public static short[] TGameUpDown_ = new short[32];

		public static int SoundBGM;
		public static int SoundNextBGM;
		public static int[] SoundVolume = new int[2];

		public static string[] MessageText = new string[5];
		public static int[] MessageTime = new int[5];
		public static int[] MessageMaxTime = new int[5];
		public static int[] MessageGraph = new int[5];

		public static int NetMode;
		public static int NetPage;
		public static int NetPageNow;
		public static int NetPageNext;
		public static int NetPageZibun;
		public static int NetPageOnZibun;
		public static int NetPageBackNow;
		public static int NetPageBackNext;
		public static int NetPageBackZibun;
		public static int NetTime;

		public static int NewsMode;
		public static int NewsNextMode;
		public static string NewsTitle;
		public static short[] NewsTalk = new short[62];

		public static int TimeDay;
		public static int TimeHour;
		// Clock ticks in one week: the week dot in the date header moves in tenths of it.
		public static int TimeDayWidth = 100;
		// Sale days in a week: release counts sale lengths in days (GameForm.CommonCode "1ヶ月先から" is length - 30).
		public static int TimeWeekHanbai = 7;
		public static int Shikin;
		public static int[][][] SyusiList = Rows3(7, 2, 3);
		// One entry per SyusiList period column.
		public static int[] SyukkaList = new int[3];

		public static int[] ObjecEnabled = new int[100];
		public static int[] ObjecVisible = new int[100];
		public static int[] ObjecSyurui = new int[100];
		public static int[] ObjecX = new int[100];
		public static int[] ObjecY = new int[100];
		public static int[] ObjecCX = new int[100];
		public static int[] ObjecCY = new int[100];
		public static int[] ObjecWX = new int[100];
		public static int[] ObjecWY = new int[100];
		public static int[] ObjecZX = new int[100];
		public static int[] ObjecZY = new int[100];
		public static int[] ObjecSY = new int[100];
		public static int[] ObjecUpDown = new int[100];
		public static int[] ObjecAnime = new int[100];
		public static int[] ObjecPoint = new int[100];
		public static int ObjecIndex;
		public static int ObjecMax;
		public static int ObjecRefresh;
		public static int[] OfficeObjecList = new int[4];
		public static int OfficeObjecMax;
		public static int[] OfficeZisyaMax = new int[] { 5, 7, 9 };
		// Moving costs (万円) out of office 0 and office 1; office 2 is the last.
		public static int[] OfficeHikkosiHiyou = { 2000, 8000, 0 };
		public static int[] PCObjec = new int[9];
		public static int[][] PCImgData = Rows<int>(2, 17);
		// Waypoint ids reach 101.
		public static int[] TargetX = new int[102];
		public static int[] TargetY = new int[102];

		public static int[] SyainEnabled = new int[100];
		public static int[] SyainPoint = new int[100];
		public static int[] SyainPointIndex = new int[100];
		public static int[] SyainSyurui = new int[100];
		public static string[] SyainName = new string[100];
		public static string[] SyainMiniName = new string[100];
		public static string[] SyainMemo = new string[100];
		public static sbyte[] SyainFaceG = new sbyte[100];
		public static sbyte[] SyainBodyG = new sbyte[100];
		public static int[] SyainBosyuPoint = new int[100];
		public static int[] SyainSuperMax = new int[100];
		public static int[] SyainKyuryo = new int[100];
		public static int[] SyainKeiyaku = new int[100];
		public static int[] SyainHiyou = new int[100];
		public static int[] SyainSpeed = new int[100];
		public static int[] SyainTaikyu = new int[100];
		public static int[][] SyainPara = Rows<int>(100, 5);
		public static int[][] SyainEduPara = Rows<int>(100, 5);
		public static int[] SyainJobType = new int[100];
		public static int[] SyainJobMuchP = new int[100];
		public static int[][] SyainJobLevel = Rows<int>(100, 8);
		public static int[] SyainHuman = new int[100];
		public static int[] SyainZisya = new int[100];
		public static int[] SyainMyDesk = new int[100];
		public static int[] SyainGoalHome = new int[100];
		public static int SyainIndex;
		public static int SyainMax;
		public static int[] LevelUpData = new int[4];
		public static int LevelSuperUp;
		public static int[] ZisyaSyain = new int[9];
		public static int[] ZisyaYoyakuHonou = new int[9];
		public static int ZisyaIndex;
		public static int[] VisitorHuman = new int[2];
		public static int[] VisitorMode = new int[2];
		public static int[] VisitorTime = new int[2];

		public static string[] ZyanruName = new string[24];
		public static int[] ZyanruEnabled = new int[24];
		public static int[] ZyanruPoint = new int[24];
		public static int[] ZyanruPointIndex = new int[24];
		public static int[] ZyanruHiyou = new int[24];
		public static int[] ZyanruNinkiMoto = new int[24];
		public static int[] ZyanruNinkiNow = new int[24];
		public static int[] ZyanruSigoto = new int[24];
		public static int[] ZyanruJobPoint = new int[24];
		public static int[] ZyanruJobLevel = new int[24];
		public static int[][] ZyanruNeedHoukou = Rows<int>(24, 3);
		public static int[] ZyanruLevel = new int[24];
		public static int[] ZyanruHaveHoukou = new int[24];
		public static int[] ZyanruListNinki = new int[24];
		// Direction points a genre/content at Lv i (level / 10) must gather to reach Lv i+1 (planning caps at it; Lv 0 jumps to 1 unasked; 10 points to spend at first): also NaiyoHoukouLevel.
		public static int[] ZyanruHoukouLevel = { 0, 10, 20, 30, 40 };
		public static int ZyanruIndex;
		public static int ZyanruMax;
		public static int ZyanruNaiyoNextCheck;

		public static string[] NaiyoName = new string[96];
		public static int[] NaiyoEnabled = new int[96];
		public static int[] NaiyoPoint = new int[96];
		public static int[] NaiyoPointIndex = new int[96];
		public static int[] NaiyoHiyou = new int[96];
		public static int[] NaiyoNinkiMoto = new int[96];
		public static int[] NaiyoNinkiNow = new int[96];
		public static int[] NaiyoSigoto = new int[96];
		public static int[][] NaiyoPara = Rows<int>(96, 3);
		public static int[][] NaiyoNeedHoukou = Rows<int>(96, 3);
		public static int[] NaiyoLevel = new int[96];
		public static int[] NaiyoHaveHoukou = new int[96];
		public static int[] NaiyoListNinki = new int[24];
		public static int[] NaiyoHoukouLevel = { 0, 10, 20, 30, 40 };
		public static int NaiyoIndex;
		public static int NaiyoMax;

		// The product parameters KikakuPara[0..3], named as SubForm.dev_category names them.
		public static string[] ParaName = { "おもしろさ", "独創性", "ｸﾞﾗﾌｨｯｸ", "ｻｳﾝﾄﾞ" };
		public static int[] ParaHonou = new int[7];
		public static int[][] ParaTime = Rows<int>(7, 2);
		public static int[] NewParaBest = new int[7];

		public static string[] MediaName = new string[5];
		public static int[] MediaHiyou = new int[5];
		public static int[] MediaDevPoint = new int[5];
		public static int MediaMax;
		public static string[] MakerName_ = new string[16];
		public static int MakerMax;
		public static int MyHardEnabled;
		public static int MyHardHanbai;
		public static int MyHardNinkiLong;
		public static int MyHardBonus;
		public static int MyHardNinki;
		public static int MyHardLong;
		public static int MyHardKingaku;
		public static int MyHardMaxSyukka;
		public static int MyHardPoint = 15;

		public static int[] SendenPoint = new int[16];
		public static int[] SendenOffice = new int[16];
		public static string[] SendenName = new string[16];
		public static int[] SendenHiyou = new int[16];
		public static int[] SendenBonusUpPer = new int[16];
		public static int[] SendenKikakuTimeiUp = new int[16];
		public static int[] SendenKikakuTimeiMax = new int[16];
		public static int[][][] SendenZinkoPlus = Rows3(16, 5, 2);
		public static int[][][] SendenZinkoMax = Rows3(16, 5, 2);
		public static int SendenIndex;
		public static int SendenMax;
		public static int[][] ZinkoHenka = Rows<int>(5, 2);

		// CallZyuchuList keeps at most 6 offers.
		public static int[] ZyuchuEnabled = new int[6];
		public static int[] ZyuchuAnken = new int[6];
		public static int[] ZyuchuHousyu = new int[6];
		public static int[] ZyuchuSimekiri = new int[6];
		public static int[] ZyuchuSimeNobi = new int[6];
		public static int[] ZyuchuNokoriDay = new int[6];
		public static int[][] ZyuchuPara = Rows<int>(6, 4);
		public static int ZyuchuIndex;
		public static int ZyuchuMax;

		public static string[] TaisyoCorpName = new string[64];
		public static string[] TaisyoCorpMaker = new string[64];
		public static int TaisyoCorpMax;
		public static int TaisyoMotoCorpMax;
		public static string[][] TaisyoZyusyoName = Rows<string>(5, 5);
		public static int[][] TaisyoZyusyoYear = Rows<int>(5, 5);
		public static int[] TaisyoZyusyoMax = new int[5];
		// Prizes announced in GameForm.Keys (万): design 1000, music 1000, fine 3000, runner-up 5000, grand prix 10,000.
		public static int[] TaisyoSyokin = new int[] { 1000, 1000, -3000, 5000, 10000 };

		public static Font font;
		public static Image imgMain;
		public static Image imgMain2;
		public static Image imgEvent;
		public static Image imgInterface;
		public static Image imgJobType;
		public static Image imgFloorMain;
		public static Image imgFloorParts;
		public static Image[] imgBihin_ = new Image[3];
		public static Image[] imgHard = new Image[64];
		public Image[] imgFace = new Image[48];
		public Image[] imgBody = new Image[25];
		public Image bugEff_;
		// -1 marks an empty slot (SetImage_Hardware).
		public int[] imgHardware_list = new int[] { -1, -1, -1, -1 };
		// Speech-bubble texts by bubble id: 0 arriving, 9 a new content found, 16 a new plan, 17-20 leaving, 21 success, 23 failure, 34 a big rise.
		public static string[] fukiList = BubbleTexts();
		static string[] BubbleTexts()
		{
			string[] t = new string[45];
			Array.Fill(t, string.Empty);
			t[0] = "おはようございます";
			t[9] = "ひらめいた!";
			t[16] = "がんばります!";
			t[17] = "お先に失礼します";
			t[18] = "ひと休みしてきます";
			t[19] = "今日は帰ります";
			t[20] = "おつかれさまです";
			t[21] = "やった!";
			t[23] = "うーん…";
			t[34] = "すごく伸びた!";
			return t;
		}
		public int[][] TEv = Rows<int>(1, 1);
		private int[,] atantbl = MakeAtanTable();

		public int state_;
		public int frame_;
		public int errFunc_;
		public int errLine_;
		public SubForm dialog_;
		public int select_;
		public int[][] softLabels_ = new int[3][];
		public int scale_;
		public int pinchScaleValue_;
		public int[] getScaleRange_tmp = new int[2];
		public int qCamX_;
		public int qCamY_;
		public bool resetOffscreen_;
		public kairo.unity.graphics.Offscreen offGameScreen_;
		public surface.GameView touchPanel_;
		public bool touchSkip_;
		public int oldKey_;
		public bool bottomBarScrollMode_;
		public bool pushIntro_;
		public bool isBuildTrack_;
		public bool captured_;
		public bool unlockShare_;
		public int twitted_;
		public int sleepWait_;
		public int target_fps;
		public long update_time;
		public long draw_time;
		public long cycle_time;
		public long old_time;
		public bool saveFlag;
		public int load_TMode;
		public int sendState_;
		public readonly int SIZE = 4096;
		private object SubKeyEvent_lock = new object();

		private static int[][][] Rows3(int n, int m, int k)
		{
			int[][][] a = new int[n][][];
			for (int i = 0; i < n; i++)
			{
				a[i] = Rows<int>(m, k);
			}
			return a;
		}

		// atantbl[y, x] is atan2(y, x) in 4096ths of a turn, for 0..15 (Atan2 scales to 15).
		private static int[,] MakeAtanTable()
		{
			int[,] t = new int[16, 16];
			for (int y = 0; y < 16; y++)
			{
				for (int x = 0; x < 16; x++)
				{
					t[y, x] = (int)System.Math.Round(System.Math.Atan2(y, x) * 4096 / (2 * System.Math.PI));
				}
			}
			return t;
		}
	
	}
}
