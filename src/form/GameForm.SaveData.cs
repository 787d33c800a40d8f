/*
 * Turns the game's shared static state into one byte image and hands it to the save holder, and
 * reads system records back. It uses Java-style data streams, which write fixed-width big-endian
 * numbers and length-prefixed strings. SaveGameData writes sections in a fixed order, and any
 * reader must consume them in exactly that order. GameLoad first makes sure the record store
 * exists through SystemDataInit, which seeds six records and a default system image on an empty
 * store. It then restores either the system image or a game slot. The shared state lives in
 * GameForm's static fields and in apdat_.save_ and apdat_.sysSave_.
 */
using Assets.Scripts.data;
using java.io;
using java.lang;

namespace form {
  public partial class GameForm : MyFormBase {
    /// <summary>
    /// 记录游戏的数据
    /// </summary>
    /// <param name="id"></param>
    public void SaveGameData(int id) {
      // Both streams start as null so the finally block can tell which ones were opened when an
      // early constructor or write throws.
      ByteArrayOutputStream byteArrayOutputStream = null;
      DataOutputStream dataOutputStream = null;
      try {
        byteArrayOutputStream = new ByteArrayOutputStream();
        dataOutputStream = new DataOutputStream(byteArrayOutputStream);
        // The version goes first so a reader can check it before decoding the rest. Speed, day and
        // hour follow as plain 4-byte ints.
        dataOutputStream.WriteInt(GameForm.SaveVersion);
        dataOutputStream.WriteInt(GameForm.GameSpeed);
        dataOutputStream.WriteInt(GameForm.TimeDay);
        dataOutputStream.WriteInt(GameForm.TimeHour);
        // The object table is variable length: the count comes first, then one record per slot up
        // to that count.
        dataOutputStream.WriteInt(GameForm.ObjecMax);
        for (int i = 0; i < GameForm.ObjecMax; i++) {
          dataOutputStream.WriteInt(GameForm.ObjecEnabled[i]);
          // An idle slot costs only its flag (4 bytes). A live slot writes the flag, then the
          // fifteen fields below, for 16 ints (64 bytes). Inside that block the flag is written a
          // second time.
          if (GameForm.ObjecEnabled[i] != 0) {
            dataOutputStream.WriteInt(GameForm.ObjecX[i]);
            dataOutputStream.WriteInt(GameForm.ObjecY[i]);
            dataOutputStream.WriteInt(GameForm.ObjecCX[i]);
            dataOutputStream.WriteInt(GameForm.ObjecCY[i]);
            dataOutputStream.WriteInt(GameForm.ObjecWX[i]);
            dataOutputStream.WriteInt(GameForm.ObjecWY[i]);
            dataOutputStream.WriteInt(GameForm.ObjecZX[i]);
            dataOutputStream.WriteInt(GameForm.ObjecZY[i]);
            dataOutputStream.WriteInt(GameForm.ObjecSY[i]);
            dataOutputStream.WriteInt(GameForm.ObjecEnabled[i]);
            dataOutputStream.WriteInt(GameForm.ObjecVisible[i]);
            dataOutputStream.WriteInt(GameForm.ObjecUpDown[i]);
            dataOutputStream.WriteInt(GameForm.ObjecSyurui[i]);
            dataOutputStream.WriteInt(GameForm.ObjecAnime[i]);
            dataOutputStream.WriteInt(GameForm.ObjecPoint[i]);
          }
        }
        // The office list is prefixed by its count, and exactly that many entries follow, so the
        // array must hold at least OfficeObjecMax items.
        dataOutputStream.WriteInt(GameForm.OfficeObjecMax);
        for (int j = 0; j < GameForm.OfficeObjecMax; j++) {
          dataOutputStream.WriteInt(GameForm.OfficeObjecList[j]);
        }
        // The count written here and the loop bound differ. The whole HoukouPoint array is always
        // written whatever HoukouPointMax holds, so the count does not tell a reader how many
        // values follow.
        dataOutputStream.WriteInt(GameForm.HoukouPointMax);
        for (int k = 0; k < GameForm.HoukouPoint.Length; k++) {
          dataOutputStream.WriteInt(GameForm.HoukouPoint[k]);
        }
        // Desk, chair, sub-chair and PC arrays are walked with the length of DeskSyain, so each
        // must be at least that long. Every desk writes five ints, occupied or not.
        for (int l = 0; l < GameForm.DeskSyain.Length; l++) {
          dataOutputStream.WriteInt(GameForm.DeskSyain[l]);
          dataOutputStream.WriteInt(GameForm.DeskObjec[l]);
          dataOutputStream.WriteInt(GameForm.ChairMainObjec[l]);
          dataOutputStream.WriteInt(GameForm.ChairSubObjec[l]);
          dataOutputStream.WriteInt(GameForm.PCObjec[l]);
        }
        dataOutputStream.WriteInt(GameForm.GameDexHuman);
        dataOutputStream.WriteInt(GameForm.GameDexSaiko);
        dataOutputStream.WriteInt(GameForm.InfoIndex);
        dataOutputStream.WriteInt(GameForm.BosyuMax);
        dataOutputStream.WriteInt(GameForm.BosyuKetteiIndex);
        dataOutputStream.WriteInt(GameForm.BosyuKetteiDay);
        // SyainMax is written as a count, but only staff whose SyainSyurui is 2 or less get a
        // record below. No marker is written for a skipped index, so with any skipped entry fewer
        // records follow than the count says.
        dataOutputStream.WriteInt(GameForm.SyainMax);
        for (int m = 0; m < GameForm.SyainMax; m++) {
          if (GameForm.SyainSyurui[m] <= 2) {
            dataOutputStream.WriteInt(GameForm.SyainEnabled[m]);
            dataOutputStream.WriteInt(GameForm.SyainZisya[m]);
            dataOutputStream.WriteInt(GameForm.SyainKyuryo[m]);
            dataOutputStream.WriteInt(GameForm.SyainSuperMax[m]);
            dataOutputStream.WriteInt(GameForm.SyainJobType[m]);
            dataOutputStream.WriteInt(GameForm.SyainHuman[m]);
            dataOutputStream.WriteInt(GameForm.SyainMyDesk[m]);
            // Job levels are written with the inner length of this staff member's own row. A row
            // that differs in length between save and load shifts every later field.
            for (int n = 0; n < GameForm.SyainJobLevel[m].Length; n++) {
              dataOutputStream.WriteInt(GameForm.SyainJobLevel[m][n]);
            }
            dataOutputStream.WriteInt(GameForm.SyainGoalHome[m]);
            // Para and EduPara are interleaved per index, with the length taken from SyainPara[m],
            // so SyainEduPara[m] must be at least as long.
            for (int p = 0; p < GameForm.SyainPara[m].Length; p++) {
              dataOutputStream.WriteInt(GameForm.SyainPara[m][p]);
              dataOutputStream.WriteInt(GameForm.SyainEduPara[m][p]);
            }
          }
        }
        // Each ZisyaSyain entry is paired with the matching ZisyaYoyakuHonou entry, and the length
        // comes from ZisyaSyain.
        for (int zisya = 0; zisya < GameForm.ZisyaSyain.Length; zisya++) {
          dataOutputStream.WriteInt(GameForm.ZisyaSyain[zisya]);
          dataOutputStream.WriteInt(GameForm.ZisyaYoyakuHonou[zisya]);
        }
        // Exactly two visitor slots are written, three ints each, regardless of array length.
        for (int visitor = 0; visitor < 2; visitor++) {
          dataOutputStream.WriteInt(GameForm.VisitorHuman[visitor]);
          dataOutputStream.WriteInt(GameForm.VisitorMode[visitor]);
          dataOutputStream.WriteInt(GameForm.VisitorTime[visitor]);
        }
        dataOutputStream.WriteInt(GameForm.GameKakoZinko);
        // The 10 values are laid out column by column over a 5×2 grid. For example, zinko 0–4
        // write [0][0]..[4][0], and zinko 7 writes [7%5][7/5] = [2][1].
        for (int zinko = 0; zinko < 10; zinko++) {
          dataOutputStream.WriteInt(GameForm.GameZinko[zinko % 5][zinko / 5]);
        }
        // WriteUTF emits a 2-byte length and then the modified UTF-8 bytes, so the company name's
        // byte size varies with its text.
        dataOutputStream.WriteUTF(GameForm.KaishaName);
        dataOutputStream.WriteInt(GameForm.KaishaZisyaMax);
        dataOutputStream.WriteInt(GameForm.KaishaProjectMax);
        dataOutputStream.WriteInt(GameForm.KaishaNinki);
        dataOutputStream.WriteInt(GameForm.KaishaOffice);
        dataOutputStream.WriteInt(GameForm.KaishaPC);
        dataOutputStream.WriteInt(GameForm.KaishaDesk);
        dataOutputStream.WriteInt(GameForm.KaishaChair);
        dataOutputStream.WriteInt(GameForm.KaishaData);
        dataOutputStream.WriteInt(GameForm.KaishaHardMax);
        // Sales is the one company figure stored as an 8-byte long. A reader must use ReadLong
        // here or every later field misaligns.
        dataOutputStream.WriteLong(GameForm.KaishaUriage);
        for (int houkou = 0; houkou < GameForm.KaishaHoukouData.Length; houkou++) {
          dataOutputStream.WriteInt(GameForm.KaishaHoukouData[houkou]);
        }
        dataOutputStream.WriteInt(GameForm.KaishaHatubai);
        dataOutputStream.WriteInt(GameForm.KaishaDendou);
        dataOutputStream.WriteUTF(GameForm.KaishaBestGameName);
        dataOutputStream.WriteInt(GameForm.KaishaBestGameHonsu);
        // The loop bound comes from KaishaBestHonsu, so KaishaBestName and KaishaBestProject need
        // at least as many entries. Each entry is a string followed by two ints.
        for (int best = 0; best < GameForm.KaishaBestHonsu.Length; best++) {
          dataOutputStream.WriteUTF(GameForm.KaishaBestName[best]);
          dataOutputStream.WriteInt(GameForm.KaishaBestHonsu[best]);
          dataOutputStream.WriteInt(GameForm.KaishaBestProject[best]);
        }
        for (int para = 0; para < GameForm.KaishaParaBest.Length; para++) {
          dataOutputStream.WriteInt(GameForm.KaishaParaBest[para]);
        }
        dataOutputStream.WriteInt(GameForm.KikakuHiyou);
        dataOutputStream.WriteInt(GameForm.KikakuHard);
        dataOutputStream.WriteInt(GameForm.KikakuZyanru);
        dataOutputStream.WriteInt(GameForm.KikakuNaiyo);
        dataOutputStream.WriteInt(GameForm.KikakuCPU);
        dataOutputStream.WriteInt(GameForm.KikakuMedia);
        dataOutputStream.WriteInt(GameForm.KikakuKeitai);
        dataOutputStream.WriteInt(GameForm.KikakuSigotoNow);
        dataOutputStream.WriteInt(GameForm.KikakuSigotoMax);
        dataOutputStream.WriteInt(GameForm.KikakuProject);
        dataOutputStream.WriteInt(GameForm.KikakuStartDay);
        dataOutputStream.WriteInt(GameForm.KikakuMode);
        dataOutputStream.WriteInt(GameForm.KikakuSeries);
        dataOutputStream.WriteInt(GameForm.KikakuZyuchu);
        dataOutputStream.WriteInt(GameForm.KikakuNobitaZyuchu);
        dataOutputStream.WriteInt(GameForm.KikakuHousin);
        dataOutputStream.WriteInt(GameForm.KikakuStopTime);
        for (int hardPara = 0; hardPara < GameForm.KikakuNewHardPara.Length; hardPara++) {
          dataOutputStream.WriteInt(GameForm.KikakuNewHardPara[hardPara]);
        }
        for (int eventTime = 0; eventTime < GameForm.KikakuEventTime.Length; eventTime++) {
          dataOutputStream.WriteInt(GameForm.KikakuEventTime[eventTime]);
        }
        for (int zenkai = 0; zenkai < GameForm.KikakuZenkaiTime.Length; zenkai++) {
          dataOutputStream.WriteInt(GameForm.KikakuZenkaiTime[zenkai]);
        }
        for (int kikakuPara = 0; kikakuPara < GameForm.KikakuPara.Length; kikakuPara++) {
          dataOutputStream.WriteInt(GameForm.KikakuPara[kikakuPara]);
        }
        // Only indices 0, 1 and 2 of each developer row are written, so each inner array needs at
        // least three items. Any extras are not saved.
        for (int dev = 0; dev < GameForm.KikakuDevSyain.Length; dev++) {
          dataOutputStream.WriteInt(GameForm.KikakuDevSyain[dev][0]);
          dataOutputStream.WriteInt(GameForm.KikakuDevSyain[dev][1]);
          dataOutputStream.WriteInt(GameForm.KikakuDevSyain[dev][2]);
        }
        dataOutputStream.WriteInt(GameForm.KikakuRenzokuZyanru);
        dataOutputStream.WriteInt(GameForm.KikakuRenzokuNaiyo);
        for (int itemTime = 0; itemTime < GameForm.KikakuItemTimeP.Length; itemTime++) {
          dataOutputStream.WriteInt(GameForm.KikakuItemTimeP[itemTime]);
        }
        // Like the object table, these counts bound their loops. ItemHave and AnkenKaisu must be
        // at least ItemMax and AnkenMax long.
        dataOutputStream.WriteInt(GameForm.AnkenMax);
        for (int anken = 0; anken < GameForm.AnkenMax; anken++) {
          dataOutputStream.WriteInt(GameForm.AnkenKaisu[anken]);
        }
        dataOutputStream.WriteInt(GameForm.ItemMax);
        for (int item = 0; item < GameForm.ItemMax; item++) {
          dataOutputStream.WriteInt(GameForm.ItemHave[item]);
        }
        // ZyuchuMax is stored, but the loop covers every ZyuchuEnabled slot. An enabled slot adds
        // five ints plus its parameter row, and a zero slot writes only its flag.
        dataOutputStream.WriteInt(GameForm.ZyuchuMax);
        for (int zyuchu = 0; zyuchu < GameForm.ZyuchuEnabled.Length; zyuchu++) {
          dataOutputStream.WriteInt(GameForm.ZyuchuEnabled[zyuchu]);
          if (GameForm.ZyuchuEnabled[zyuchu] != 0) {
            dataOutputStream.WriteInt(GameForm.ZyuchuAnken[zyuchu]);
            dataOutputStream.WriteInt(GameForm.ZyuchuHousyu[zyuchu]);
            dataOutputStream.WriteInt(GameForm.ZyuchuSimekiri[zyuchu]);
            dataOutputStream.WriteInt(GameForm.ZyuchuSimeNobi[zyuchu]);
            dataOutputStream.WriteInt(GameForm.ZyuchuNokoriDay[zyuchu]);
            for (int zp = 0; zp < GameForm.ZyuchuPara[zyuchu].Length; zp++) {
              dataOutputStream.WriteInt(GameForm.ZyuchuPara[zyuchu][zp]);
            }
          }
        }
        // Awards form a fixed 5×5 block: each of the 5 rows writes five name/year pairs, then that
        // row's max.
        for (int i = 0; i < 5; i++) {
          for (int rank = 0; rank < 5; rank++) {
            dataOutputStream.WriteUTF(GameForm.TaisyoZyusyoName[i][rank]);
            dataOutputStream.WriteInt(GameForm.TaisyoZyusyoYear[i][rank]);
          }
          dataOutputStream.WriteInt(GameForm.TaisyoZyusyoMax[i]);
        }
        dataOutputStream.WriteInt(GameForm.MyHardEnabled);
        dataOutputStream.WriteInt(GameForm.MyHardHanbai);
        dataOutputStream.WriteInt(GameForm.MyHardNinkiLong);
        dataOutputStream.WriteInt(GameForm.MyHardBonus);
        dataOutputStream.WriteInt(GameForm.MyHardNinki);
        dataOutputStream.WriteInt(GameForm.MyHardLong);
        dataOutputStream.WriteInt(GameForm.MyHardKingaku);
        dataOutputStream.WriteInt(GameForm.MyHardMaxSyukka);
        // GameMax is stored, but every GameEnabled slot is visited. Live games write three
        // strings, which is where a null title, hardware name or series name would stop the save.
        dataOutputStream.WriteInt(GameForm.GameMax);
        for (int game = 0; game < GameForm.GameEnabled.Length; game++) {
          dataOutputStream.WriteInt(GameForm.GameEnabled[game]);
          if (GameForm.GameEnabled[game] != 0) {
            dataOutputStream.WriteUTF(GameForm.GameTitle[game]);
            dataOutputStream.WriteInt(GameForm.GameSyukka[game]);
            dataOutputStream.WriteInt(GameForm.GameSeisaku[game]);
            dataOutputStream.WriteInt(GameForm.GameUriage[game]);
            dataOutputStream.WriteInt(GameForm.GameHanbai[game]);
            dataOutputStream.WriteInt(GameForm.GameCrossTen[game]);
            dataOutputStream.WriteInt(GameForm.GameNinki[game]);
            dataOutputStream.WriteInt(GameForm.GameHard[game]);
            dataOutputStream.WriteInt(GameForm.GameZyanru[game]);
            dataOutputStream.WriteInt(GameForm.GameNaiyo[game]);
            dataOutputStream.WriteUTF(GameForm.GameHardName[game]);
            dataOutputStream.WriteInt(GameForm.GameHardGraph[game]);
            dataOutputStream.WriteInt(GameForm.GameDay[game]);
            dataOutputStream.WriteInt(GameForm.GameTopChart[game]);
            dataOutputStream.WriteInt(GameForm.GameSeriesTime[game]);
            dataOutputStream.WriteUTF(GameForm.GameSeriesMoto[game]);
            dataOutputStream.WriteInt(GameForm.GameSeriesGame[game]);
            dataOutputStream.WriteInt(GameForm.GameSeriesEnd[game]);
            dataOutputStream.WriteInt(GameForm.GameProject[game]);
            for (int gp = 0; gp < GameForm.GamePara[game].Length; gp++) {
              dataOutputStream.WriteInt(GameForm.GamePara[game][gp]);
            }
          }
        }
        // A negative HanbaiGame marks an unused sales slot, and only its id is written. From 0
        // upward, six ints follow plus three ints per week, using the inner length of
        // HanbaiWeekly.
        for (int hanbai = 0; hanbai < GameForm.HanbaiGame.Length; hanbai++) {
          dataOutputStream.WriteInt(GameForm.HanbaiGame[hanbai]);
          if (GameForm.HanbaiGame[hanbai] >= 0) {
            dataOutputStream.WriteInt(GameForm.HanbaiTime[hanbai]);
            dataOutputStream.WriteInt(GameForm.HanbaiBonus[hanbai]);
            dataOutputStream.WriteInt(GameForm.HanbaiLong[hanbai]);
            dataOutputStream.WriteInt(GameForm.HanbaiMaxLong[hanbai]);
            dataOutputStream.WriteInt(GameForm.HanbaiNinkiLong[hanbai]);
            for (int week = 0; week < GameForm.HanbaiWeekly[hanbai].Length; week++) {
              dataOutputStream.WriteInt(GameForm.HanbaiWeekly[hanbai][week]);
              dataOutputStream.WriteInt(GameForm.HanbaiChart[hanbai][week]);
              dataOutputStream.WriteInt(GameForm.HanbaiEvent[hanbai][week]);
            }
          }
        }
        // The genre-by-content history is stored one byte per cell, so only the low eight bits of
        // each value survive. The grid is ZyanruMax rows of NaiyoMax cells.
        for (int zyanru = 0; zyanru < GameForm.ZyanruMax; zyanru++) {
          for (int naiyo = 0; naiyo < GameForm.NaiyoMax; naiyo++) {
            dataOutputStream.WriteByte(GameForm.KumiKakoZyanruNaiyo[zyanru][naiyo]);
          }
        }
        for (int zyanru = 0; zyanru < GameForm.ZyanruEnabled.Length; zyanru++) {
          dataOutputStream.WriteInt(GameForm.ZyanruEnabled[zyanru]);
          dataOutputStream.WriteInt(GameForm.ZyanruLevel[zyanru]);
          dataOutputStream.WriteInt(GameForm.ZyanruHaveHoukou[zyanru]);
          dataOutputStream.WriteInt(GameForm.ZyanruNinkiNow[zyanru]);
        }
        for (int naiyo = 0; naiyo < GameForm.NaiyoEnabled.Length; naiyo++) {
          dataOutputStream.WriteInt(GameForm.NaiyoEnabled[naiyo]);
          dataOutputStream.WriteInt(GameForm.NaiyoLevel[naiyo]);
          dataOutputStream.WriteInt(GameForm.NaiyoHaveHoukou[naiyo]);
          dataOutputStream.WriteInt(GameForm.NaiyoNinkiNow[naiyo]);
        }
        // Popularity lists for genre and content are written pairwise, with the length taken from
        // the genre list.
        for (int list = 0; list < GameForm.ZyanruListNinki.Length; list++) {
          dataOutputStream.WriteInt(GameForm.ZyanruListNinki[list]);
          dataOutputStream.WriteInt(GameForm.NaiyoListNinki[list]);
        }
        for (int hard = 0; hard < GameForm.HardEnabled.Length; hard++) {
          dataOutputStream.WriteInt(GameForm.HardEnabled[hard]);
          dataOutputStream.WriteInt(GameForm.HardLicenseHave[hard]);
          dataOutputStream.WriteInt(GameForm.HardSyukka[hard]);
          dataOutputStream.WriteInt(GameForm.HardNinki[hard]);
          dataOutputStream.WriteInt(GameForm.HardUpNinki[hard]);
          dataOutputStream.WriteInt(GameForm.HardDevelop[hard]);
          dataOutputStream.WriteInt(GameForm.HardDay[hard]);
        }
        // Only the name and graph of the hardware chosen through HardPointIndex[MyHardPoint] are
        // written, not the whole hardware table. Both indices must be in range.
        dataOutputStream.WriteUTF(GameForm.HardName[GameForm.HardPointIndex[GameForm.MyHardPoint]]);
        dataOutputStream.WriteInt(GameForm.HardGraph[GameForm.HardPointIndex[GameForm.MyHardPoint]]);
        dataOutputStream.WriteInt(GameForm.HumanMax);
        dataOutputStream.WriteInt(GameForm.HumanKaburanai);
        // Every human slot writes its flag. Live ones add 34 ints, then an X/Y pair per entry of
        // that human's HumanAverageX row.
        for (int ii = 0; ii < GameForm.HumanEnabled.Length; ii++) {
          dataOutputStream.WriteInt(GameForm.HumanEnabled[ii]);
          if (GameForm.HumanEnabled[ii] != 0) {
            dataOutputStream.WriteInt(GameForm.HumanDegree[ii]);
            dataOutputStream.WriteInt(GameForm.HumanObjec[ii]);
            dataOutputStream.WriteInt(GameForm.HumanZisya[ii]);
            dataOutputStream.WriteInt(GameForm.HumanSyain[ii]);
            dataOutputStream.WriteInt(GameForm.HumanSyurui[ii]);
            dataOutputStream.WriteInt(GameForm.HumanVisitor[ii]);
            dataOutputStream.WriteInt(GameForm.HumanFukiTime[ii]);
            dataOutputStream.WriteInt(GameForm.HumanFukiIndex[ii]);
            dataOutputStream.WriteInt(GameForm.HumanMode[ii]);
            dataOutputStream.WriteInt(GameForm.HumanTime[ii]);
            dataOutputStream.WriteInt(GameForm.HumanStop[ii]);
            dataOutputStream.WriteInt(GameForm.HumanWalkLong[ii]);
            dataOutputStream.WriteInt(GameForm.HumanSitChair[ii]);
            dataOutputStream.WriteInt(GameForm.HumanReaction[ii]);
            dataOutputStream.WriteInt(GameForm.HumanWait[ii]);
            dataOutputStream.WriteInt(GameForm.HumanNowPoint[ii]);
            dataOutputStream.WriteInt(GameForm.HumanGoalPoint[ii]);
            dataOutputStream.WriteInt(GameForm.HumanTairyoku[ii]);
            dataOutputStream.WriteInt(GameForm.HumanGoHome[ii]);
            dataOutputStream.WriteInt(GameForm.HumanMeetMode[ii]);
            dataOutputStream.WriteInt(GameForm.HumanRequestMax[ii]);
            dataOutputStream.WriteInt(GameForm.HumanMeetSyain[ii]);
            dataOutputStream.WriteInt(GameForm.HumanBallTime[ii]);
            dataOutputStream.WriteInt(GameForm.HumanBallMode[ii]);
            dataOutputStream.WriteInt(GameForm.HumanBallIndex[ii]);
            dataOutputStream.WriteInt(GameForm.HumanBallNumber[ii]);
            dataOutputStream.WriteInt(GameForm.HumanDevProcess[ii]);
            dataOutputStream.WriteInt(GameForm.HumanX[ii]);
            dataOutputStream.WriteInt(GameForm.HumanY[ii]);
            dataOutputStream.WriteInt(GameForm.HumanPX[ii]);
            dataOutputStream.WriteInt(GameForm.HumanPY[ii]);
            dataOutputStream.WriteInt(GameForm.HumanFaceG[ii]);
            dataOutputStream.WriteInt(GameForm.HumanBodyG[ii]);
            dataOutputStream.WriteInt(GameForm.HumanAnime[ii]);
            dataOutputStream.WriteInt(GameForm.HumanState[ii]);
            for (int avg = 0; avg < GameForm.HumanAverageX[ii].Length; avg++) {
              dataOutputStream.WriteInt(GameForm.HumanAverageX[ii][avg]);
              dataOutputStream.WriteInt(GameForm.HumanAverageY[ii][avg]);
            }
          }
        }
        // Help and news markers are written as 2-byte shorts, which keeps only the low 16 bits of
        // each value.
        for (int help = 0; help < GameForm.HelpTalk.Length; help++) {
          dataOutputStream.WriteShort(GameForm.HelpTalk[help]);
        }
        for (int news = 0; news < GameForm.NewsTalk.Length; news++) {
          dataOutputStream.WriteShort(GameForm.NewsTalk[news]);
        }
        for (int call = 0; call < GameForm.EventCall.Length; call++) {
          dataOutputStream.WriteInt(GameForm.EventCall[call]);
        }
        // EventMax is stored on its own. Mode and the two temp values are then written for every
        // slot of EventMode.
        dataOutputStream.WriteInt(GameForm.EventMax);
        for (int ev = 0; ev < GameForm.EventMode.Length; ev++) {
          dataOutputStream.WriteInt(GameForm.EventMode[ev]);
          dataOutputStream.WriteInt(GameForm.EventTemp[ev]);
          dataOutputStream.WriteInt(GameForm.EventTemp2[ev]);
        }
        dataOutputStream.WriteInt(GameForm.Shikin);
        // The inner bounds come from SyusiList[0] and SyusiList[0][0]. The cube is treated as
        // rectangular and written kind-major, then region, then area.
        for (int syurui = 0; syurui < GameForm.SyusiList.Length; syurui++) {
          for (int kuni = 0; kuni < GameForm.SyusiList[0].Length; kuni++) {
            for (int area = 0; area < GameForm.SyusiList[0][0].Length; area++) {
              dataOutputStream.WriteInt(GameForm.SyusiList[syurui][kuni][area]);
            }
          }
        }
        for (int syukka = 0; syukka < GameForm.SyukkaList.Length; syukka++) {
          dataOutputStream.WriteInt(GameForm.SyukkaList[syukka]);
        }
        // For each of the two visitors this looks up visitor → human → staff to write that staff
        // member's name and face and body graphics as single bytes. Each index in the chain must
        // be valid even for an idle visitor.
        for (int visitor = 0; visitor < 2; visitor++) {
          dataOutputStream.WriteUTF(GameForm.SyainName[GameForm.HumanSyain[GameForm.VisitorHuman[visitor]]]);
          dataOutputStream.WriteByte(GameForm.SyainFaceG[GameForm.HumanSyain[GameForm.VisitorHuman[visitor]]]);
          dataOutputStream.WriteByte(GameForm.SyainBodyG[GameForm.HumanSyain[GameForm.VisitorHuman[visitor]]]);
        }
        // The byte array is taken only after every section is written, so the image holds the full
        // state in write order.
        byteArrayOutputStream.Flush();
        byteArrayOutputStream.Close();
        byte[] array = byteArrayOutputStream.ToByteArray();
        // The image replaces slot 0 of the game save holder before saving. The flag passed is
        // false only when id is 2; any other id, including negative ones, passes true.
        apdat_.save_.bins[0] = array;
        apdat_.SaveGame(id != 2);
      } finally {
        // Runs on success and on failure alike, so a write that throws partway through does not
        // leave either stream open.
        if (byteArrayOutputStream != null) {
          byteArrayOutputStream.Close();
          byteArrayOutputStream = null;
        }
        if (dataOutputStream != null) {
          dataOutputStream.Close();
          dataOutputStream = null;
        }
      }
    }

    /// <summary>
    /// SystemDataInit always runs first, so the record store exists before any load reads from it.
    /// A mode matching neither constant only initialises.
    /// </summary>
    public void GameLoad(int T_Mode, int id) {
      SystemDataInit();
      if (T_Mode == LOAD_MODE_SYSTEM) {
        LoadSystemData();
      }
      if (T_Mode == LOAD_MODE_GAME) {
        LoadGameData(id);
      }
    }

    /// <summary>
    /// Creates the record store and a default system image only when store 0 has no records, so
    /// existing saves are left untouched on later calls.
    /// </summary>
    public void SystemDataInit() {
      kairo.unity.io.RecordStore recordStore = null;
      int needCreate = 0;
      recordStore = kairo.unity.io.RecordStore.OpenRecordStore(0);
      // The store is opened just to count records and is closed again before any creation step.
      if (recordStore.GetNumRecords() == 0) {
        needCreate = 1;
      }
      recordStore.CloseRecordStore();
      if (needCreate == 1) {
        kairo.unity.io.RecordStore.CreateRecordStore();
        var recordStore2 = kairo.unity.io.RecordStore.OpenRecordStore(0);
        // Six records are added in a fixed order, system, game, game, system, game, game, using
        // the two size constants.
        recordStore2.AddRecord(RS_SIZE_SYSTEM);
        recordStore2.AddRecord(RS_SIZE_GAME);
        recordStore2.AddRecord(RS_SIZE_GAME);
        recordStore2.AddRecord(RS_SIZE_SYSTEM);
        recordStore2.AddRecord(RS_SIZE_GAME);
        recordStore2.AddRecord(RS_SIZE_GAME);
        // The default image is a fixed 2048-byte buffer. Whatever the few default fields do not
        // fill stays zero.
        var array = new byte[2048];
        ByteArrayOutputStream byteArrayOutputStream = null;
        DataOutputStream dataOutputStream = null;
        byte[] array2;
        try {
          byteArrayOutputStream = new ByteArrayOutputStream();
          dataOutputStream = new DataOutputStream(byteArrayOutputStream);
          // These twelve fields mirror the first reads in LoadSystemData: three ints, a name, an
          // int, a long, an int, a name, an int, a long, then two more ints. The final int is the
          // one that loader skips.
          dataOutputStream.WriteInt(0);
          dataOutputStream.WriteInt(0);
          dataOutputStream.WriteInt(0);
          dataOutputStream.WriteUTF(string.Empty);
          dataOutputStream.WriteInt(0);
          dataOutputStream.WriteLong(0L);
          dataOutputStream.WriteInt(0);
          dataOutputStream.WriteUTF(string.Empty);
          dataOutputStream.WriteInt(0);
          dataOutputStream.WriteLong(0L);
          dataOutputStream.WriteInt(0);
          dataOutputStream.WriteInt(0);
          array2 = byteArrayOutputStream.ToByteArray();
          // The encoded defaults take eight ints and two longs (48 bytes) plus the two string
          // headers, far below 2048, so the copy fits. Later reads of sound volume and records
          // land in the zero padding.
          JSystem.Arraycopy(array2, 0, array, 0, array2.Length);
        } finally {
          if (byteArrayOutputStream != null) {
            byteArrayOutputStream.Close();
          }
          byteArrayOutputStream = null;
          if (dataOutputStream != null) {
            dataOutputStream.Close();
          }
          dataOutputStream = null;
        }
        var numRecords = recordStore2.GetNumRecords();
        recordStore2.CloseRecordStore();
        // The padded buffer, not the short encoded one, becomes the system image, and it is saved
        // immediately.
        apdat_.sysSave_.bins[0] = array;
        apdat_.SaveSystem();
        // The creation flag is set only on the path that built a new store.
        MonkeyForBanhao.IsCreateRecordStoreOK = true;
      }
    }

    /// <summary>
    /// Decodes the system image in the same order SystemDataInit wrote it, storing every value in
    /// shared fields. A short or misordered image throws from the stream reads, and the finally
    /// block still closes both streams.
    /// </summary>
    public void LoadSystemData() {
      ByteArrayInputStream byteArrayInputStream = null;
      DataInputStream dataInputStream = null;
      try {
        byteArrayInputStream = new ByteArrayInputStream(apdat_.sysSave_.bins[0]);
        dataInputStream = new DataInputStream(byteArrayInputStream);
        SaveVersion = dataInputStream.ReadInt();
        ResourceVersion = dataInputStream.ReadInt();
        KirokuLoadGame = dataInputStream.ReadInt();
        KirokuLoadGameName = dataInputStream.ReadUTF();
        KirokuLoadGameDay = dataInputStream.ReadInt();
        KirokuLoadGameMoney = dataInputStream.ReadLong();
        KirokuLoadAuto = dataInputStream.ReadInt();
        KirokuLoadAutoName = dataInputStream.ReadUTF();
        KirokuLoadAutoDay = dataInputStream.ReadInt();
        KirokuLoadAutoMoney = dataInputStream.ReadLong();
        KidouKaisuu = dataInputStream.ReadInt();
        // This int is read and discarded to keep the stream aligned with the twelfth default
        // field.
        dataInputStream.ReadInt();
        // On a freshly created store these and the following reads come from the zero padding, so
        // numbers come back as 0 and strings with a zero length prefix come back empty.
        SoundVolume[0] = dataInputStream.ReadInt();
        SoundVolume[1] = dataInputStream.ReadInt();
        KirokuName[0] = dataInputStream.ReadUTF();
        KirokuName[1] = dataInputStream.ReadUTF();
        // With the flag on, each of the four names is passed through the mapping and replaced only
        // when it returns a non-empty string. An empty result keeps the stored name.
        if (MonkeyForBanhao.USEBANHAO) {
          string changeToStr = MonkeyGaojiChange.GetChangeToStr(GameForm.KirokuLoadGameName);
          string changeToStr2 = MonkeyGaojiChange.GetChangeToStr(GameForm.KirokuLoadAutoName);
          string changeToStr3 = MonkeyGaojiChange.GetChangeToStr(KirokuName[0]);
          string changeToStr4 = MonkeyGaojiChange.GetChangeToStr(KirokuName[1]);
          if (changeToStr.Length > 0) {
            GameForm.KirokuLoadGameName = changeToStr;
          }
          if (changeToStr2.Length > 0) {
            GameForm.KirokuLoadAutoName = changeToStr2;
          }
          if (changeToStr3.Length > 0) {
            KirokuName[0] = changeToStr3;
          }
          if (changeToStr4.Length > 0) {
            KirokuName[1] = changeToStr4;
          }
        }
        // The count comes from KirokuTouroku, and two ints are read per entry, so KirokuSuzi must
        // be at least as long.
        for (var i = 0; i < KirokuTouroku.Length; i++) {
          KirokuSuzi[i] = dataInputStream.ReadInt();
          KirokuTouroku[i] = dataInputStream.ReadInt();
        }
        KirokuHoukouPoint = dataInputStream.ReadInt();
        // Fixed counts of 24 genre levels and 96 content levels are read. Both arrays must hold at
        // least that many entries.
        for (var j = 0; j < 24; j++) {
          KirokuZyanruLevel[j] = dataInputStream.ReadInt();
        }
        for (var k = 0; k < 96; k++) {
          KirokuNaiyoLevel[k] = dataInputStream.ReadInt();
        }
      } finally {
        // Closes both readers even when a read throws, then clears the locals.
        if (byteArrayInputStream != null) {
          byteArrayInputStream.Close();
          byteArrayInputStream = null;
        }
        if (dataInputStream != null) {
          dataInputStream.Close();
          dataInputStream = null;
        }
      }
    }
  }
}
