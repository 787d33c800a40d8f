/*
 * Restores a saved game by reading one byte buffer with a DataInputStream in a fixed field order,
 * filling the form's state arrays and counters. After loading, it resets event state, redraws and
 * relocates the office, and switches to the game form. Several reads are conditional on values
 * read earlier or already in memory, so the read order must match the layout that produced the
 * buffer. The file also holds a string splitter and thin drawing helpers that offset text by 12
 * pixels, align it by measured width, and restore the font size afterward.
 */
using System;

using kairo.unity.ui;
using java.lang;
using java.util;
using java.io;

using Assets.Scripts.data;

namespace form
{
	// 通常ゲーム用
	public partial class GameForm : MyFormBase
	{
		public void LoadGameData(int id)
		{
			// Set to 1 for the whole load and reset to 0 only after the state has been restored
			// and the form switched.
			SaveNowLoad = 1;
			ByteArrayInputStream bis = null;
			DataInputStream dis = null;

			try
			{
				// The second argument is true only when id is 2; every other id passes false.
				apdat_.LoadGame(0, id == 2 ? true : false);

				// All later reads come from the first buffer of the loaded save, in the exact
				// sequence of this method.
				bis = new ByteArrayInputStream(apdat_.save_.bins[0]);
				dis = new DataInputStream(bis);

				SaveVersion = dis.ReadInt();
				GameSpeed = dis.ReadInt();
				TimeDay = dis.ReadInt();
				TimeHour = dis.ReadInt();
				ObjecMax = dis.ReadInt();
				for (int i = 0; i < ObjecMax; i++)
				{
					ObjecEnabled[i] = dis.ReadInt();
					// A zero flag means the slot has no record, and the next int belongs to the
					// following slot. A non-zero flag is followed by its fields, and ObjecEnabled
					// is read again among them, so the second stored value replaces the flag.
					if (ObjecEnabled[i] != 0)
					{
						ObjecX[i] = dis.ReadInt();
						ObjecY[i] = dis.ReadInt();
						ObjecCX[i] = dis.ReadInt();
						ObjecCY[i] = dis.ReadInt();
						ObjecWX[i] = dis.ReadInt();
						ObjecWY[i] = dis.ReadInt();
						ObjecZX[i] = dis.ReadInt();
						ObjecZY[i] = dis.ReadInt();
						ObjecSY[i] = dis.ReadInt();
						ObjecEnabled[i] = dis.ReadInt();
						ObjecVisible[i] = dis.ReadInt();
						ObjecUpDown[i] = dis.ReadInt();
						ObjecSyurui[i] = dis.ReadInt();
						ObjecAnime[i] = dis.ReadInt();
						ObjecPoint[i] = dis.ReadInt();
					}
				}
				OfficeObjecMax = dis.ReadInt();
				for (int i = 0; i < OfficeObjecMax; i++)
				{
					OfficeObjecList[i] = dis.ReadInt();
				}
				HoukouPointMax = dis.ReadInt();
				// HoukouPointMax is read but does not bound the loop; the array length decides how
				// many ints are consumed.
				for (int i = 0; i < HoukouPoint.Length; i++)
				{
					HoukouPoint[i] = dis.ReadInt();
				}
				for (int i = 0; i < DeskSyain.Length; i++)
				{
					DeskSyain[i] = dis.ReadInt();
					DeskObjec[i] = dis.ReadInt();
					ChairMainObjec[i] = dis.ReadInt();
					ChairSubObjec[i] = dis.ReadInt();
					PCObjec[i] = dis.ReadInt();
				}
				GameDexHuman = dis.ReadInt();
				GameDexSaiko = dis.ReadInt();
				InfoIndex = dis.ReadInt();
				BosyuMax = dis.ReadInt();
				BosyuKetteiIndex = dis.ReadInt();
				BosyuKetteiDay = dis.ReadInt();
				SyainMax = dis.ReadInt();
				for (int i = 0; i < SyainMax; i++)
				{
					// The test uses SyainSyurui values already in memory, since none are read from
					// this stream. Whether an employee record is consumed therefore depends on
					// state from before the load, and a mismatch shifts every later field.
					if (SyainSyurui[i] <= 2)
					{
						SyainEnabled[i] = dis.ReadInt();
						SyainZisya[i] = dis.ReadInt();
						SyainKyuryo[i] = dis.ReadInt();
						SyainSuperMax[i] = dis.ReadInt();
						SyainJobType[i] = dis.ReadInt();
						SyainHuman[i] = dis.ReadInt();
						SyainMyDesk[i] = dis.ReadInt();
						for (int j = 0; j < SyainJobLevel[i].Length; j++)
						{
							SyainJobLevel[i][j] = dis.ReadInt();
						}
						SyainGoalHome[i] = dis.ReadInt();
						for (int j = 0; j < SyainPara[i].Length; j++)
						{
							SyainPara[i][j] = dis.ReadInt();
							SyainEduPara[i][j] = dis.ReadInt();
						}
					}
				}
				for (int i = 0; i < ZisyaSyain.Length; i++)
				{
					ZisyaSyain[i] = dis.ReadInt();
					ZisyaYoyakuHonou[i] = dis.ReadInt();
				}
				for (int i = 0; i < 2; i++)
				{
					VisitorHuman[i] = dis.ReadInt();
					VisitorMode[i] = dis.ReadInt();
					VisitorTime[i] = dis.ReadInt();
				}
				GameKakoZinko = dis.ReadInt();
				// The ten ints fill a 5x2 layout: i 0-4 go to column 0, i 5-9 to column 1. For
				// example, i = 7 lands in GameZinko[2][1].
				for (int i = 0; i < 10; i++)
				{
					GameZinko[i % 5][i / 5] = dis.ReadInt();
				}
				// ReadUTF consumes a two-byte length prefix followed by the encoded string.
				KaishaName = dis.ReadUTF();
				KaishaZisyaMax = dis.ReadInt();
				KaishaProjectMax = dis.ReadInt();
				KaishaNinki = dis.ReadInt();
				KaishaOffice = dis.ReadInt();
				KaishaPC = dis.ReadInt();
				KaishaDesk = dis.ReadInt();
				KaishaChair = dis.ReadInt();
				KaishaData = dis.ReadInt();
				KaishaHardMax = dis.ReadInt();
				// This is the only 64-bit read in the record and consumes eight bytes.
				KaishaUriage = dis.ReadLong();
				for (int i = 0; i < KaishaHoukouData.Length; i++)
				{
					KaishaHoukouData[i] = dis.ReadInt();
				}
				KaishaHatubai = dis.ReadInt();
				KaishaDendou = dis.ReadInt();
				KaishaBestGameName = dis.ReadUTF();
				KaishaBestGameHonsu = dis.ReadInt();
				for (int i = 0; i < KaishaBestHonsu.Length; i++)
				{
					KaishaBestName[i] = dis.ReadUTF();
					KaishaBestHonsu[i] = dis.ReadInt();
					KaishaBestProject[i] = dis.ReadInt();
				}
				for (int i = 0; i < KaishaParaBest.Length; i++)
				{
					KaishaParaBest[i] = dis.ReadInt();
				}
				KikakuHiyou = dis.ReadInt();
				KikakuHard = dis.ReadInt();
				KikakuZyanru = dis.ReadInt();
				KikakuNaiyo = dis.ReadInt();
				KikakuCPU = dis.ReadInt();
				KikakuMedia = dis.ReadInt();
				KikakuKeitai = dis.ReadInt();
				KikakuSigotoNow = dis.ReadInt();
				KikakuSigotoMax = dis.ReadInt();
				KikakuProject = dis.ReadInt();
				KikakuStartDay = dis.ReadInt();
				KikakuMode = dis.ReadInt();
				KikakuSeries = dis.ReadInt();
				KikakuZyuchu = dis.ReadInt();
				KikakuNobitaZyuchu = dis.ReadInt();
				KikakuHousin = dis.ReadInt();
				KikakuStopTime = dis.ReadInt();
				for (int i = 0; i < KikakuNewHardPara.Length; i++)
				{
					KikakuNewHardPara[i] = dis.ReadInt();
				}
				for (int i = 0; i < KikakuEventTime.Length; i++)
				{
					KikakuEventTime[i] = dis.ReadInt();
				}
				for (int i = 0; i < KikakuZenkaiTime.Length; i++)
				{
					KikakuZenkaiTime[i] = dis.ReadInt();
				}
				for (int i = 0; i < KikakuPara.Length; i++)
				{
					KikakuPara[i] = dis.ReadInt();
				}
				for (int i = 0; i < KikakuDevSyain.Length; i++)
				{
					KikakuDevSyain[i][0] = dis.ReadInt();
					KikakuDevSyain[i][1] = dis.ReadInt();
					KikakuDevSyain[i][2] = dis.ReadInt();
				}
				KikakuRenzokuZyanru = dis.ReadInt();
				KikakuRenzokuNaiyo = dis.ReadInt();
				for (int i = 0; i < KikakuItemTimeP.Length; i++)
				{
					KikakuItemTimeP[i] = dis.ReadInt();
				}
				AnkenMax = dis.ReadInt();
				for (int i = 0; i < AnkenMax; i++)
				{
					AnkenKaisu[i] = dis.ReadInt();
				}
				ItemMax = dis.ReadInt();
				for (int i = 0; i < ItemMax; i++)
				{
					ItemHave[i] = dis.ReadInt();
				}
				ZyuchuMax = dis.ReadInt();
				for (int i = 0; i < ZyuchuEnabled.Length; i++)
				{
					ZyuchuEnabled[i] = dis.ReadInt();
					// Order and contract data follow only for a non-zero flag, just like the
					// object slots above.
					if (ZyuchuEnabled[i] != 0)
					{
						ZyuchuAnken[i] = dis.ReadInt();
						ZyuchuHousyu[i] = dis.ReadInt();
						ZyuchuSimekiri[i] = dis.ReadInt();
						ZyuchuSimeNobi[i] = dis.ReadInt();
						ZyuchuNokoriDay[i] = dis.ReadInt();
						for (int j = 0; j < ZyuchuPara[i].Length; j++)
						{
							ZyuchuPara[i][j] = dis.ReadInt();
						}
					}
					
				}
				for (int k = 0; k < 5; k++)
				{
					for (int j = 0; j < 5; j++)
					{
						TaisyoZyusyoName[k][j] = dis.ReadUTF();
						TaisyoZyusyoYear[k][j] = dis.ReadInt();
					}
					TaisyoZyusyoMax[k] = dis.ReadInt();
				}
				MyHardEnabled = dis.ReadInt();
				MyHardHanbai = dis.ReadInt();
				MyHardNinkiLong = dis.ReadInt();
				MyHardBonus = dis.ReadInt();
				MyHardNinki = dis.ReadInt();
				MyHardLong = dis.ReadInt();
				MyHardKingaku = dis.ReadInt();
				MyHardMaxSyukka = dis.ReadInt();
				GameMax = dis.ReadInt();
				for (int i = 0; i < GameEnabled.Length; i++)
				{
					GameEnabled[i] = dis.ReadInt();
					// Disabled game slots keep whatever strings they held before the load. That is
					// why the conversion pass further down touches only enabled slots.
					if (GameEnabled[i] != 0)
					{
						GameTitle[i] = dis.ReadUTF();
						GameSyukka[i] = dis.ReadInt();
						GameSeisaku[i] = dis.ReadInt();
						GameUriage[i] = dis.ReadInt();
						GameHanbai[i] = dis.ReadInt();
						GameCrossTen[i] = dis.ReadInt();
						GameNinki[i] = dis.ReadInt();
						GameHard[i] = dis.ReadInt();
						GameZyanru[i] = dis.ReadInt();
						GameNaiyo[i] = dis.ReadInt();
						GameHardName[i] = dis.ReadUTF();
						GameHardGraph[i] = dis.ReadInt();
						GameDay[i] = dis.ReadInt();
						GameTopChart[i] = dis.ReadInt();
						GameSeriesTime[i] = dis.ReadInt();
						GameSeriesMoto[i] = dis.ReadUTF();
						GameSeriesGame[i] = dis.ReadInt();
						GameSeriesEnd[i] = dis.ReadInt();
						GameProject[i] = dis.ReadInt();
						for (int j = 0; j < GamePara[i].Length; j++)
						{
							GamePara[i][j] = dis.ReadInt();
						}
					}
				}
				for (int i = 0; i < HanbaiGame.Length; i++)
				{
					HanbaiGame[i] = dis.ReadInt();
					// A negative game index marks an empty sales slot with no further data.
					if (HanbaiGame[i] >= 0)
					{
						HanbaiTime[i] = dis.ReadInt();
						HanbaiBonus[i] = dis.ReadInt();
						HanbaiLong[i] = dis.ReadInt();
						HanbaiMaxLong[i] = dis.ReadInt();
						HanbaiNinkiLong[i] = dis.ReadInt();
						for (int j = 0; j < HanbaiWeekly[i].Length; j++)
						{
							HanbaiWeekly[i][j] = dis.ReadInt();
							HanbaiChart[i][j] = dis.ReadInt();
							HanbaiEvent[i][j] = dis.ReadInt();
						}
					}
				}
				for (int i = 0; i < ZyanruMax; i++)
				{
					for (int j = 0; j < NaiyoMax; j++)
					{
						// Each genre/content pair uses a single byte rather than an int.
						KumiKakoZyanruNaiyo[i][j] = dis.ReadByte();
					}
				}
				for (int i = 0; i < ZyanruEnabled.Length; i++)
				{
					ZyanruEnabled[i] = dis.ReadInt();
					ZyanruLevel[i] = dis.ReadInt();
					ZyanruHaveHoukou[i] = dis.ReadInt();
					ZyanruNinkiNow[i] = dis.ReadInt();
				}
				for (int i = 0; i < NaiyoEnabled.Length; i++)
				{
					NaiyoEnabled[i] = dis.ReadInt();
					NaiyoLevel[i] = dis.ReadInt();
					NaiyoHaveHoukou[i] = dis.ReadInt();
					NaiyoNinkiNow[i] = dis.ReadInt();
				}
				for (int i = 0; i < ZyanruListNinki.Length; i++)
				{
					ZyanruListNinki[i] = dis.ReadInt();
					NaiyoListNinki[i] = dis.ReadInt();
				}
				for (int i = 0; i < HardEnabled.Length; i++)
				{
					HardEnabled[i] = dis.ReadInt();
					HardLicenseHave[i] = dis.ReadInt();
					HardSyukka[i] = dis.ReadInt();
					HardNinki[i] = dis.ReadInt();
					HardUpNinki[i] = dis.ReadInt();
					HardDevelop[i] = dis.ReadInt();
					HardDay[i] = dis.ReadInt();
				}
				// Only one hardware name and graph are stored. Their slot comes from MyHardPoint,
				// which this method does not read, so it must already be set.
				HardName[HardPointIndex[MyHardPoint]] = dis.ReadUTF();
				HardGraph[HardPointIndex[MyHardPoint]] = dis.ReadInt();
				HumanMax = dis.ReadInt();
				HumanKaburanai = dis.ReadInt();
				for (int i = 0; i < HumanEnabled.Length; i++)
				{
					HumanEnabled[i] = dis.ReadInt();
					if (HumanEnabled[i] != 0)
					{
						HumanDegree[i] = dis.ReadInt();
						HumanObjec[i] = dis.ReadInt();
						HumanZisya[i] = dis.ReadInt();
						HumanSyain[i] = dis.ReadInt();
						HumanSyurui[i] = dis.ReadInt();
						HumanVisitor[i] = dis.ReadInt();
						HumanFukiTime[i] = dis.ReadInt();
						HumanFukiIndex[i] = dis.ReadInt();
						HumanMode[i] = dis.ReadInt();
						HumanTime[i] = dis.ReadInt();
						HumanStop[i] = dis.ReadInt();
						HumanWalkLong[i] = dis.ReadInt();
						HumanSitChair[i] = dis.ReadInt();
						HumanReaction[i] = dis.ReadInt();
						HumanWait[i] = dis.ReadInt();
						HumanNowPoint[i] = dis.ReadInt();
						HumanGoalPoint[i] = dis.ReadInt();
						HumanTairyoku[i] = dis.ReadInt();
						HumanGoHome[i] = dis.ReadInt();
						HumanMeetMode[i] = dis.ReadInt();
						HumanRequestMax[i] = dis.ReadInt();
						HumanMeetSyain[i] = dis.ReadInt();
						HumanBallTime[i] = dis.ReadInt();
						HumanBallMode[i] = dis.ReadInt();
						HumanBallIndex[i] = dis.ReadInt();
						HumanBallNumber[i] = dis.ReadInt();
						HumanDevProcess[i] = dis.ReadInt();
						HumanX[i] = dis.ReadInt();
						HumanY[i] = dis.ReadInt();
						HumanPX[i] = dis.ReadInt();
						HumanPY[i] = dis.ReadInt();
						HumanFaceG[i] = dis.ReadInt();
						HumanBodyG[i] = dis.ReadInt();
						HumanAnime[i] = dis.ReadInt();
						HumanState[i] = dis.ReadInt();
						for (int j = 0; j < HumanAverageX[i].Length; j++)
						{
							HumanAverageX[i][j] = dis.ReadInt();
							HumanAverageY[i][j] = dis.ReadInt();
						}
					}
				}
				for (int i = 0; i < HelpTalk.Length; i++)
				{
					// Talk entries are two bytes each.
					HelpTalk[i] = dis.ReadShort();
				}
				for (int i = 0; i < NewsTalk.Length; i++)
				{
					NewsTalk[i] = dis.ReadShort();
				}
				for (int i = 0; i < EventCall.Length; i++)
				{
					EventCall[i] = dis.ReadInt();
				}
				EventMax = dis.ReadInt();
				// These values must still be read to keep the stream position right, even though
				// EventMax and EventMode are zeroed after the load.
				for (int i = 0; i < EventMode.Length; i++)
				{
					EventMode[i] = dis.ReadInt();
					EventTemp[i] = dis.ReadInt();
					EventTemp2[i] = dis.ReadInt();
				}
				Shikin = dis.ReadInt();
				for (int i = 0; i < SyusiList.Length; i++)
				{
					for (int j = 0; j < SyusiList[0].Length; j++)
					{
						for (int k = 0; k < SyusiList[0][0].Length; k++)
						{
							SyusiList[i][j][k] = dis.ReadInt();
						}
					}
				}
				for (int i = 0; i < SyukkaList.Length; i++)
				{
					SyukkaList[i] = dis.ReadInt();
				}

				// This loop must run after both VisitorHuman and the human records have been read.
				// Each visitor's employee slot is reached through HumanSyain[VisitorHuman[i]].
				for (int i = 0; i < 2; i++)
				{
					int Temp = VisitorHuman[i];

					SyainName[HumanSyain[Temp]] = dis.ReadUTF();
					SyainFaceG[HumanSyain[Temp]] = dis.ReadByte();
					SyainBodyG[HumanSyain[Temp]] = dis.ReadByte();
				}

				// Restored event modes are discarded, so no event resumes on load. EventTemp and
				// EventTemp2 keep their loaded values.
				EventMax = 0;
				for (int i = 0; i < EventMode.Length; i++)
				{
					EventMode[i] = 0;
				}

				// These refresh graphics for the loaded office and floor, move to the office, and
				// start sound. The form switch at the end happens only once all state is in place.
				EventGChange(0, KaishaOffice);
				EventGChange(1, DDFloor + 3);
				CallHikkosi(KaishaOffice, 0);
				SoundPlay(0, -1);
				ModeForm = 0;
				MainMode = 0;
				SaveNowLoad = 0;
				formMan_.ChangeCurrentForm(apdat_.frmGame_, false);

				// When this flag is set, the game speed is forced to 0 and every string read from
				// the save passes through GetChangeToStr.
				if(MonkeyForBanhao.USEBANHAO)
				{
					GameSpeed = 0;

					KaishaName = MonkeyGaojiChange.GetChangeToStr(KaishaName);
					
					KaishaBestGameName = MonkeyGaojiChange.GetChangeToStr(KaishaBestGameName);
					for (int i = 0; i < KaishaBestHonsu.Length; i++)
					{
						KaishaBestName[i] = MonkeyGaojiChange.GetChangeToStr(KaishaBestName[i]);
					}
					for (int i = 0; i < 5; i++)
					{
						for(int j = 0; j < 5; j++)
						{
							TaisyoZyusyoName[i][j] = MonkeyGaojiChange.GetChangeToStr(TaisyoZyusyoName[i][j]);
						}
					}
					for (int i = 0; i < GameEnabled.Length; i++)
					{
						if (GameEnabled[i] != 0)
						{
							GameTitle[i] = MonkeyGaojiChange.GetChangeToStr(GameTitle[i]);
							GameHardName[i] = MonkeyGaojiChange.GetChangeToStr(GameHardName[i]);
							GameSeriesMoto[i] = MonkeyGaojiChange.GetChangeToStr(GameSeriesMoto[i]);
						}
					}
					// HardName and SyainName can hold null entries, because only the slots written
					// by this load or filled earlier are set.
					for (int i = 0; i < HardName.Length; i++)
					{
						if(HardName[i] != null) HardName[i] = MonkeyGaojiChange.GetChangeToStr(HardName[i]);
					}
					for (int i = 0; i < SyainName.Length; i++)
					{
						if (SyainName[i] != null) SyainName[i] = MonkeyGaojiChange.GetChangeToStr(SyainName[i]);
					}
				}
			}
			finally
			{
				// Both streams are closed whether the load succeeds or throws.
				if (bis != null) { bis.Close(); bis = null; }
				if (dis != null) { dis.Close(); dis = null; }
			}
		}
		/// <summary>
		/// Cuts text at each occurrence of sep, trims each piece, and drops pieces that are empty
		/// after trimming. For example, " a, ,b " split on "," gives pos 2 → "a", then " " is
		/// dropped, then "b " → "b", for the result {"a","b"}. Empty text yields an empty array.
		/// </summary>
		public static String[] Split(String text, String sep)
		{
			Vector tmpVec = new Vector();
			int left = 0;
			// Always empty before each append, so each piece is just the text between left and the
			// next separator.
			String tmpParam = "";

			while (true)
			{
				int tmpPos = text.IndexOf(sep, left);
				if (tmpPos == -1)
				{
					tmpParam += text.SubstringJ(left);
				}
				else
				{
					tmpParam += text.SubstringJ(left, tmpPos);
					// Continues the search after the whole separator, so separators longer than
					// one character are skipped completely.
					left = tmpPos + sep.Length();
				}

				tmpParam = tmpParam.Trim();
				if (tmpParam.Length() > 0)
				{
					tmpVec.AddElement(tmpParam);
				}
				tmpParam = "";

				// The trailing piece is handled before leaving the loop, so text after the last
				// separator is kept.
				if (tmpPos == -1) break;
			}

			String[] obj = new String[tmpVec.Size()];
			for (int i = 0; i < obj.Length; i++)
			{
				obj[i] = (string)tmpVec.ElementAt(i);
			}

			return obj;
		}
		public void Rank(int TMode)
		{

		}
		public void DrawString(Graphics g, String Str, int X, int Y)
		{
			DrawString(g, Str, X, Y, 0);
		}
		/// <summary>
		/// Every mode shifts Y up by 12. TMode -1 passes 2 as an extra argument, 0 draws starting
		/// at X, and 1 ends the string at X by subtracting its measured width. Any other mode draws
		/// nothing.
		/// </summary>
		public void DrawString(Graphics g, String Str, int X, int Y, int TMode)
		{
			if (TMode == -1)
			{
				g.DrawString(Str, X, Y - 12, 2);
			}
			else if (TMode == 0)
			{
				g.DrawString(Str, X, Y - 12);
			}
			else if (TMode == 1)
			{
				g.DrawString(Str, X - font.StringWidth(Str), Y - 12);
			}
		}
		/// <summary>
		/// TMode 5 temporarily uses size 10 and right-aligns at X, then sets size 12. It sets 12
		/// rather than the previous size. TMode -1 centers on X using half the measured width.
		/// </summary>
		public void DrawString_(Graphics g, String Str, int X, int Y, int TMode)
		{
			if (TMode == 5)
			{
				font.SetSize(10, true);
			}
			if (TMode == -1)
			{
				g.DrawString(Str, X - font.StringWidth(Str) / 2, Y - 12);
			}
			else if (TMode == 0)
			{
				g.DrawString(Str, X, Y - 12);
			}
			else if (TMode == 5)
			{
				g.DrawString(Str, X - font.StringWidth(Str), Y - 12);
			}
			if (TMode == 5)
			{
				font.SetSize(12, true);
			}
		}
		public void DrawStringS(Graphics g, String Str, int X, int Y)
		{
			DrawStringS(g, Str, X, Y, 0);
		}
		/// <summary>
		/// Saves the current font size and draws at size 10, measuring with that size so alignment
		/// matches what is drawn, then restores the saved size. For example, a 40-pixel-wide string
		/// centered at X = 100 starts at 80.
		/// </summary>
		public void DrawStringS(Graphics g, String Str, int X, int Y, int TMode)
		{
			int FontSize = font.GetSize();

			font.SetSize(10, true);
			g.SetFont(font);

			if (TMode == -1)
			{
				g.DrawString(Str, X - font.StringWidth(Str) / 2, Y - 12);
			}
			else if (TMode == 0)
			{
				g.DrawString(Str, X, Y - 12);
			}
			else if (TMode == 1)
			{
				g.DrawString(Str, X - font.StringWidth(Str), Y - 12);
			}
			font.SetSize(FontSize, true);
			g.SetFont(font);
		}

		public void DrawImage(Graphics g, Image Img, int dx, int dy, int dw, int dh, int sx, int sy, int sw, int sh)
		{
			g.DrawScaledImage(Img, dx, dy, dw, dh, sx, sy, sw, sh);
		}
		public void DrawImage(Graphics g, Image Img, int X, int Y, int GX, int GY, int WX, int WY)
		{
			g.DrawImage( Img, X, Y, GX, GY, WX, WY);
		}

		/// <summary>
		/// Loads a hardware image only when the passed image is null. imgHardware_list is then
		/// treated as a queue: the slot at its head is released, the list shifts left, and the new
		/// index is appended. For example, [3,5,7] loading 9 clears imgHard[3] and becomes [5,7,9].
		/// A head of -1 means no slot to release.
		/// </summary>
		public void SetImage_Hardware(Image Img, int hardware_index)
		{
			if (Img == null) 
			{
				imgHard[hardware_index] = apdat_.GetImage( IMG_LIST[DDHard+hardware_index] + ".png" );

				int r_ = imgHardware_list[0];
				if (r_ != -1)
				{
					if (imgHard[r_] != null) imgHard[r_] = null;
				}
				for (int s=0; s<imgHardware_list.Length-1; s++) imgHardware_list[s] = imgHardware_list[s+1];
				imgHardware_list[imgHardware_list.Length-1] = hardware_index;
			}
		}

		/// <summary>
		/// Fills a rectangle with cut corners by stacking overlapping fills. At 16 pixels or more
		/// on both sides, five fills are inset horizontally by 5, 3, 2, 1 and 0 with vertical
		/// insets 0, 1, 2, 3 and 5. Smaller sizes cut one pixel per corner. A negative size draws
		/// nothing.
		/// </summary>
		private void FillRect2(Graphics g, int X, int Y, int WX, int WY)
		{
			if (WX >= 0 && WY >= 0)
			{
				if (WX >= 16 && WY >= 16)
				{
					g.FillRect(X+5, Y, WX-10, WY);
					g.FillRect(X+3, Y+1, WX-6, WY-2);
					g.FillRect(X+2, Y+2, WX-4, WY-4);
					g.FillRect(X+1, Y+3, WX-2, WY-6);
					g.FillRect(X, Y+5, WX, WY-10);
				}
				else
				{
					g.FillRect(X+1, Y, WX-2, WY);
					g.FillRect(X, Y+1, WX, WY-2);
				}
			}
		}
		/// <summary>
		/// Negative sizes are skipped, and a message is logged only when the config's PRINT flag is
		/// set.
		/// </summary>
		public void FillRect(Graphics g, int X, int Y, int WX, int WY)
		{
			if (WX >= 0 && WY >= 0)
			{
				g.FillRect(X, Y, WX, WY);
			}
			else if (cfg.MyConfig.PRINT)
			{
				Print("ｴﾗｰ FillRect 負の値");
			}
		}
		public void SetOrigin(Graphics g, int X1, int Y1)
		{

		}

		public void Print(String S)
		{
			kairo.unity.util.Log.Info(S);
		}
		/// <summary>
		/// Delegates to the seven-argument overload with 1 as the final argument.
		/// </summary>
		public void DrawHuman(Graphics g, int X, int Y, int TFace, int TBody, int TMode)
		{
			DrawHuman(g, X, Y, TFace, TBody, TMode, 1);
		}
	}
}
