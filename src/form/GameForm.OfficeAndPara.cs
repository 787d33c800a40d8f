/*
 * Handles several jobs for the main game form. CallHikkosi rebuilds the office layout for the
 * office chosen by TOffice. In mode 1 it also trims and re-seats staff, resets every visitor and
 * reapplies the furniture images. LoadPara turns a text table from the packed archive into game
 * data by sending each line to an Add… method or straight into an array. Calcu, CallItemData and
 * CallItemHiyou keep the ledger and price items, and EventGChange reloads floor and event images
 * only when their index changes. AutoSave fills the auto slot, then calls HiScoreSave (which can
 * reach SaveSystemData through GameSave(0)), then SaveSystemData and SaveGameData(2), each step
 * under its own lock.
 */
using cfg;
using kairo.unity.io;
using kairo.unity.util;
using java.io;
using java.lang;
using java.util;
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Rebuilds the waypoints and office objects for office TOffice; only TMode 1 also moves
		/// the people already in the office.
		/// </summary>
		public void CallHikkosi(int TOffice, int TMode)
		{
			// Turns off every object that the previous layout registered, then empties the list so
			// the new objects can be recorded from index 0.
			int counter = 0;
			for (; counter < OfficeObjecMax; counter++)
			{
				ObjecEnabled[OfficeObjecList[counter]] = 0;
			}
			OfficeObjecMax = 0;
			// Fresh zeroed arrays of the same length replace the old ones, so waypoints from the
			// old office do not survive; any id that is not set below stays at (0,0).
			TargetX = new int[TargetX.Length];
			TargetY = new int[TargetY.Length];
			// Each office registers its own set of waypoint ids and coordinates; all three include
			// 100, the point where non-type-2 visitors are placed later in this
			// method.
			if (TOffice == 0)
			{
				AddTarget(0, 2340, 1140);
				AddTarget(1, 3480, 980);
				AddTarget(2, 3480, 1680);
				AddTarget(3, 4260, 1040);
				AddTarget(4, 4260, 1740);
				AddTarget(10, 2850, 1200);
				AddTarget(50, 4790, 1190);
				AddTarget(51, 4300, 2250);
				AddTarget(52, 3460, 2250);
				AddTarget(53, 3000, 1700);
				AddTarget(54, 3250, 470);
				AddTarget(55, 4320, 460);
				AddTarget(56, 3000, 1200);
				AddTarget(57, 4480, 1440);
				AddTarget(60, 2340, 1700);
				AddTarget(66, 5690, 1320);
				AddTarget(100, 5690, 3500);
				// The handle returned by AddObjec is kept in OfficeObjecList so the next move can
				// turn the object off; the image comes from KaishaOffice, not TOffice.
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 46, 61, 100, 0, 33, 46, 32);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 79, 61, 133, 0, 17, 46, 22);
			}
			else if (TOffice == 1)
			{
				AddTarget(0, 2240, 340);
				AddTarget(1, 3360, 700);
				AddTarget(2, 3360, 1400);
				AddTarget(3, 4140, 760);
				AddTarget(4, 4140, 1480);
				AddTarget(5, 4950, 700);
				AddTarget(6, 4950, 1400);
				AddTarget(10, 2750, 400);
				AddTarget(11, 4180, 2760);
				AddTarget(12, 4540, 2740);
				AddTarget(15, 4280, 3220);
				AddTarget(30, 2280, 1960);
				AddTarget(31, 2280, 1330);
				AddTarget(32, 2580, 1960);
				AddTarget(33, 2580, 1330);
				AddTarget(50, 3250, 2090);
				AddTarget(51, 4480, 1840);
				AddTarget(52, 4300, -20);
				AddTarget(53, 3040, -20);
				AddTarget(54, 2900, 1000);
				AddTarget(55, 2200, 1000);
				AddTarget(56, 4140, 1890);
				AddTarget(57, 4140, -20);
				AddTarget(58, 3750, 2090);
				AddTarget(59, 2650, 2280);
				AddTarget(60, 4510, 1060);
				AddTarget(61, 2950, 1500);
				AddTarget(66, 3570, 3220);
				AddTarget(100, 3570, 4200);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 82, 36, 96, 46, 30, 48, 39);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 112, 36, 126, 46, 18, 48, 24);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(0, 38, 145, 0, 0, 46, 46, 30);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(0, 109, 162, 147, 0, 49, 34, 34);
			}
			else if (TOffice == 2)
			{
				AddTarget(0, 2570, -420);
				AddTarget(1, 2280, 980);
				AddTarget(2, 2280, 1680);
				AddTarget(3, 3060, 1040);
				AddTarget(4, 3060, 1760);
				AddTarget(5, 4130, 960);
				AddTarget(6, 4130, 1680);
				AddTarget(7, 4910, 1050);
				AddTarget(8, 4910, 1770);
				AddTarget(10, 2620, 120);
				AddTarget(11, 4180, 2760);
				AddTarget(12, 4540, 2740);
				AddTarget(15, 4280, 3220);
				AddTarget(30, 3680, -20);
				AddTarget(31, 3680, -650);
				AddTarget(32, 3980, -20);
				AddTarget(33, 3930, -650);
				AddTarget(50, 1900, 1200);
				AddTarget(51, 2100, 2280);
				AddTarget(52, 3570, 2330);
				AddTarget(53, 5260, 2280);
				AddTarget(54, 5420, 1400);
				AddTarget(55, 5080, 440);
				AddTarget(56, 3570, 440);
				AddTarget(57, 2280, 360);
				AddTarget(58, 3120, 80);
				AddTarget(59, 3160, -600);
				AddTarget(60, 3570, 1280);
				AddTarget(61, 4200, 2330);
				AddTarget(62, 3040, 2330);
				AddTarget(63, 3140, 440);
				AddTarget(64, 4100, 440);
				AddTarget(65, 4200, -440);
				AddTarget(66, 3570, 3220);
				AddTarget(100, 3570, 4200);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 113, 27, 100, 94, 20, 49, 15);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 133, 27, 120, 94, 30, 49, 30);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(0, 41, 147, 46, 0, 76, 55, 36);
			}
			// Seat capacity and the desk images above are read from KaishaOffice, so KaishaOffice
			// is expected to hold the destination office before this call.
			KaishaZisyaMax = OfficeZisyaMax[KaishaOffice];
			// Each office resets the PC, desk and chair tiers and opens recruiting slots: 0–2 for
			// office 0, 0–4 for office 1, and all six for office 2.
			if (TOffice == 0)
			{
				KaishaPC = 0;
				KaishaDesk = 0;
				KaishaChair = 0;
				BosyuEnabled[0] = 1;
				BosyuEnabled[1] = 1;
				BosyuEnabled[2] = 1;
				BosyuEnabled[3] = 0;
				BosyuEnabled[4] = 0;
				BosyuEnabled[5] = 0;
			}
			else if (TOffice == 1)
			{
				KaishaPC = 1;
				KaishaDesk = 1;
				KaishaChair = 1;
				BosyuEnabled[0] = 1;
				BosyuEnabled[1] = 1;
				BosyuEnabled[2] = 1;
				BosyuEnabled[3] = 1;
				BosyuEnabled[4] = 1;
				BosyuEnabled[5] = 0;
			}
			else if (TOffice == 2)
			{
				KaishaPC = 1;
				KaishaDesk = 2;
				KaishaChair = 2;
				BosyuEnabled[0] = 1;
				BosyuEnabled[1] = 1;
				BosyuEnabled[2] = 1;
				BosyuEnabled[3] = 1;
				BosyuEnabled[4] = 1;
				BosyuEnabled[5] = 1;
			}
			if (TMode == 1)
			{
				int counter2;
				int nokori = 0;
				counter = 0;
				// Counts filled staff slots in order; every filled slot past the capacity goes to
				// CallSyain with mode 1. For example, with capacity 4 and slots 0, 2, 3, 5 and 7
				// filled, only slot 7 is passed.
				for (; counter < 9; counter++)
				{
					if (ZisyaSyain[counter] >= 0)
					{
						nokori++;
						if (nokori > KaishaZisyaMax)
						{
							CallSyain(1, ZisyaSyain[counter], 0);
						}
					}
				}
				counter = 0;
				// Anyone whose desk index is at or beyond the capacity gets the lowest desk below
				// the capacity that has DeskSyain -1; if no such desk exists, their desk index
				// stays as it was.
				for (; counter < 9; counter++)
				{
					if (ZisyaSyain[counter] >= 0 && SyainMyDesk[ZisyaSyain[counter]] >= KaishaZisyaMax)
					{
						for (counter2 = 0; counter2 < KaishaZisyaMax; counter2++)
						{
							if (DeskSyain[counter2] == -1)
							{
								DeskSyain[counter2] = ZisyaSyain[counter];
								SyainMyDesk[ZisyaSyain[counter]] = counter2;
								break;
							}
						}
					}
				}
				counter = 0;
				for (; counter < HumanMax; counter++)
				{
					if (HumanEnabled[counter] > 0)
					{
						// Type-2 humans start at waypoint 101 and everyone else
						// starts at 100, so no one is left standing at a spot from the
						// old floor plan.
						if (HumanSyurui[counter] == 2)
						{
							HumanNowPoint[counter] = 101;
						}
						else
						{
							HumanNowPoint[counter] = 100;
						}
						// Clears all meeting, request and speech-bubble state and stops movement;
						// HumanSitChair finishes at -1 after the second assignment.
						HumanReaction[counter] = 0;
						HumanSitChair[counter] = 0;
						HumanRequestMax[counter] = 0;
						HumanMeetSyain[counter] = 0;
						HumanMeetMode[counter] = 0;
						HumanStop[counter] = 1;
						HumanFukiTime[counter] = 0;
						HumanBallTime[counter] = 0;
						HumanSitChair[counter] = -1;
						// Picks the next waypoint from the new start point, so paths are planned
						// from scratch against the new waypoint table.
						NextTarget(HumanNowPoint[counter], counter, 0);
						if (MyConfig.PRINT)
						{
							Print("はい " + counter + " " + HumanX[counter] + " " + HumanY[counter] + " " + HumanNowPoint[counter]);
						}
					}
				}
				// Reapplies furniture with the tiers reset above, so the images match the new
				// office.
				CallPCChange(KaishaOffice, KaishaPC);
				CallDeskChange(KaishaOffice, KaishaDesk);
				CallChairChange(KaishaOffice, KaishaChair);
			}
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Loads one text table: a non-negative TIndex picks the target-data table DDTargetData +
		/// TIndex, and a negative TIndex picks the main parameter table DDParaData.
		/// </summary>
		public void LoadPara(int TIndex)
		{
			// loadCount3_ moves from 0 to 4 as each stage finishes.
			MyConfig.loadCount3_ = 0;
			int target = 0;
			int tDD = 0;
			if (TIndex >= 0)
			{
				tDD = DDTargetData + TIndex;
			}
			else
			{
				tDD = DDParaData;
			}
			MyConfig.loadCount3_ = 1;
			// Record 0 of store 1 holds the whole packed archive; the store is closed before any
			// parsing starts.
			RecordStore rs = RecordStore.OpenRecordStore(1);
			byte[] bt_jar = rs.ReadRecord(0);
			rs.CloseRecordStore();
			JarInflater jarInflater = null;
			byte[] buffer = null;
			InputStream istr;
			try
			{
				jarInflater = new JarInflater(bt_jar);
				istr = null;
				try
				{
					// The entry name comes from TEXT_LIST, indexed relative to DDTEXT.
					istr = jarInflater.GetInputStream(TEXT_LIST[tDD - DDTEXT]);
					buffer = StreamUtil.Read(istr);
				}
				finally
				{
					if (istr != null)
					{
						istr.Close();
					}
					istr = null;
				}
			}
			catch (System.Exception ex)
			{
				Log.Info(ex);
			}
			MyConfig.loadCount3_ = 2;
			string text = JString.New(buffer);
			MyConfig.loadCount3_ = 3;
			// Only lines ending in CRLF are processed, so a final line with no line break is never
			// parsed.
			while (text.IndexOf("\r\n", target) != -1)
			{
				string row;
				string[] tArray = new string[32];
				row = StringEx.SubstringJ(text, target, text.IndexOf("\r\n", target));
				// Drops everything from // onward, so a line can carry a trailing comment.
				if (row.IndexOf("//") >= 0)
				{
					row = StringEx.SubstringJ(row, 0, row.IndexOf("//"));
				}
				// Moves past the two-character CRLF to the start of the next line.
				target = text.IndexOf("\r\n", target) + 2;
				// Turns call syntax into comma-separated fields: "(" becomes a comma, while ")"
				// and the double quote become tabs that the tab loop removes. For example,
				// AddFuki(10,20,30) becomes AddFuki,10,20,30, and full-width spaces are removed as
				// well.
				row = row.Replace('(', ',');
				row = row.Replace(')', '\t');
				row = row.Replace('"', '\t');
				while (true)
				{
					if (row.IndexOf("　") >= 0)
					{
						row = StringEx.SubstringJ(row, 0, row.IndexOf("　")) + StringEx.SubstringJ(row, row.IndexOf("　") + 1, StringEx.Length(row));
					}
					else
					{
						break;
					}
				}
				while (true)
				{
					if (row.IndexOf("\t") >= 0)
					{
						row = StringEx.SubstringJ(row, 0, row.IndexOf("\t")) + StringEx.SubstringJ(row, row.IndexOf("\t") + 1, StringEx.Length(row));
					}
					else
					{
						break;
					}
				}
				// Lines that are empty after comment stripping and cleanup are skipped.
				if (StringEx.Length(row) > 0)
				{
					int target2;
					int counter = 0;
					target2 = 0;
					// Splits on every comma; after the split, &sbquo; turns back into a comma, so
					// a text field can hold commas without breaking the split.
					while (true)
					{
						if (row.IndexOf(",", target2) >= 0)
						{
							string field = StringEx.SubstringJ(row, target2, row.IndexOf(",", target2));
							tArray[counter++] = field.Replace("&sbquo;", ",");
							target2 = row.IndexOf(",", target2) + 1;
						}
						else
						{
							string text3 = StringEx.SubstringJ(row, target2, StringEx.Length(row));
							tArray[counter++] = text3.Replace("&sbquo;", ",");
							break;
						}
					}
					// Uses the first field as the command name; fields are passed by position, and
					// int.Parse throws on non-numeric text with nothing here to catch it.
					if (tArray[0].Equals("AddHard"))
					{
						AddHard(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3], int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]), int.Parse(tArray[8]), int.Parse(tArray[9]), int.Parse(tArray[10]), int.Parse(tArray[11]), int.Parse(tArray[12]), int.Parse(tArray[13]), int.Parse(tArray[14]), int.Parse(tArray[15]), int.Parse(tArray[16]), int.Parse(tArray[17]), int.Parse(tArray[18]));
					}
					if (tArray[0].Equals("AddHousin"))
					{
						AddHousin(tArray[1], int.Parse(tArray[2]), tArray[3]);
					}
					// Waypoint coordinates are written straight into TargetX and TargetY at the
					// given id, overwriting any earlier value for that id.
					if (tArray[0].Equals("AddTarget"))
					{
						TargetX[int.Parse(tArray[1])] = int.Parse(tArray[2]);
						TargetY[int.Parse(tArray[1])] = int.Parse(tArray[3]);
					}
					if (tArray[0].Equals("AddJobType"))
					{
						AddJobType(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3], int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]), int.Parse(tArray[8]), int.Parse(tArray[9]), int.Parse(tArray[10]), int.Parse(tArray[11]), int.Parse(tArray[12]), int.Parse(tArray[13]));
					}
					if (tArray[0].Equals("AddCPU"))
					{
						AddCPU(tArray[1], int.Parse(tArray[2]), int.Parse(tArray[3]));
					}
					if (tArray[0].Equals("AddMedia"))
					{
						AddMedia(tArray[1], int.Parse(tArray[2]), int.Parse(tArray[3]));
					}
					if (tArray[0].Equals("AddKeitai"))
					{
						AddKeitai(tArray[1], int.Parse(tArray[2]), int.Parse(tArray[3]));
					}
					if (tArray[0].Equals("AddMaker"))
					{
						AddMaker(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3]);
					}
					if (tArray[0].Equals("AddKaiwaHumanSet"))
					{
						AddKaiwaHumanSet(tArray[1], int.Parse(tArray[2]), int.Parse(tArray[3]));
					}
					if (tArray[0].Equals("AddSyain"))
					{
						AddSyain(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3], tArray[4], int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]), int.Parse(tArray[8]), int.Parse(tArray[9]), int.Parse(tArray[10]), int.Parse(tArray[11]), int.Parse(tArray[12]), int.Parse(tArray[13]), int.Parse(tArray[14]), int.Parse(tArray[15]), int.Parse(tArray[16]), int.Parse(tArray[17]), int.Parse(tArray[18]), int.Parse(tArray[19]), int.Parse(tArray[20]), int.Parse(tArray[21]), int.Parse(tArray[22]), int.Parse(tArray[23]), int.Parse(tArray[24]), int.Parse(tArray[25]), int.Parse(tArray[26]), tArray[27]);
					}
					if (tArray[0].Equals("AddEdu"))
					{
						AddEdu(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3], int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]), int.Parse(tArray[8]), int.Parse(tArray[9]), int.Parse(tArray[10]), int.Parse(tArray[11]), int.Parse(tArray[12]), int.Parse(tArray[13]), int.Parse(tArray[14]), int.Parse(tArray[15]), int.Parse(tArray[16]));
					}
					if (tArray[0].Equals("AddJobLevel"))
					{
						AddJobLevel(int.Parse(tArray[1]), int.Parse(tArray[2]), int.Parse(tArray[3]), int.Parse(tArray[4]));
					}
					if (tArray[0].Equals("AddSenden"))
					{
						AddSenden(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3], int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]));
					}
					if (tArray[0].Equals("AddSdKouka"))
					{
						AddSdKouka(int.Parse(tArray[1]), int.Parse(tArray[2]), int.Parse(tArray[3]), int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]), int.Parse(tArray[8]), int.Parse(tArray[9]), int.Parse(tArray[10]), int.Parse(tArray[11]), int.Parse(tArray[12]), int.Parse(tArray[13]), int.Parse(tArray[14]), int.Parse(tArray[15]), int.Parse(tArray[16]), int.Parse(tArray[17]), int.Parse(tArray[18]), int.Parse(tArray[19]), int.Parse(tArray[20]), int.Parse(tArray[21]));
					}
					if (tArray[0].Equals("AddZyanru"))
					{
						AddZyanru(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3], int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]), int.Parse(tArray[8]), int.Parse(tArray[9]), int.Parse(tArray[10]), int.Parse(tArray[11]));
					}
					if (tArray[0].Equals("AddNaiyo"))
					{
						AddNaiyo(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3], int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]), int.Parse(tArray[8]), int.Parse(tArray[9]), int.Parse(tArray[10]), int.Parse(tArray[11]), int.Parse(tArray[12]));
					}
					if (tArray[0].Equals("AddAnken"))
					{
						AddAnken(int.Parse(tArray[1]), tArray[2], int.Parse(tArray[3]), int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), int.Parse(tArray[7]), int.Parse(tArray[8]), int.Parse(tArray[9]), int.Parse(tArray[10]), int.Parse(tArray[11]), int.Parse(tArray[12]), int.Parse(tArray[13]), int.Parse(tArray[14]), tArray[15]);
					}
					// Adds a 14-value row at BodyFaceMax and then advances the counter, so rows
					// keep the order in which they appear in the file.
					if (tArray[0].Equals("AddBodyFace"))
					{
						BodyFace[BodyFaceMax][0] = int.Parse(tArray[1]);
						BodyFace[BodyFaceMax][1] = int.Parse(tArray[2]);
						BodyFace[BodyFaceMax][2] = int.Parse(tArray[3]);
						BodyFace[BodyFaceMax][3] = int.Parse(tArray[4]);
						BodyFace[BodyFaceMax][4] = int.Parse(tArray[5]);
						BodyFace[BodyFaceMax][5] = int.Parse(tArray[6]);
						BodyFace[BodyFaceMax][6] = int.Parse(tArray[7]);
						BodyFace[BodyFaceMax][7] = int.Parse(tArray[8]);
						BodyFace[BodyFaceMax][8] = int.Parse(tArray[9]);
						BodyFace[BodyFaceMax][9] = int.Parse(tArray[10]);
						BodyFace[BodyFaceMax][10] = int.Parse(tArray[11]);
						BodyFace[BodyFaceMax][11] = int.Parse(tArray[12]);
						BodyFace[BodyFaceMax][12] = int.Parse(tArray[13]);
						BodyFace[BodyFaceMax][13] = int.Parse(tArray[14]);
						BodyFaceMax++;
					}
					// Appends one speech-bubble entry with its centre and width, indexed by
					// FukiMax.
					if (tArray[0].Equals("AddFuki"))
					{
						FukiCX[FukiMax] = int.Parse(tArray[1]);
						FukiCY[FukiMax] = int.Parse(tArray[2]);
						FukiWX[FukiMax] = int.Parse(tArray[3]);
						FukiMax++;
					}
					if (tArray[0].Equals("AddBosyu"))
					{
						AddBosyu(int.Parse(tArray[1]), tArray[2], int.Parse(tArray[3]), int.Parse(tArray[4]), tArray[5]);
					}
					if (tArray[0].Equals("AddTaisyoCorp"))
					{
						AddTaisyoCorp(tArray[1], tArray[2]);
					}
					if (tArray[0].Equals("AddGaichu"))
					{
						AddGaichu(int.Parse(tArray[1]), int.Parse(tArray[2]), tArray[3], int.Parse(tArray[4]), int.Parse(tArray[5]), int.Parse(tArray[6]), tArray[7]);
					}
					if (tArray[0].Equals("AddItem"))
					{
						AddItem(int.Parse(tArray[1]), int.Parse(tArray[2]), int.Parse(tArray[3]), int.Parse(tArray[4]), int.Parse(tArray[5]), tArray[6], tArray[7]);
					}
				}
			}
			MyConfig.loadCount3_ = 4;
		}
		/// <summary>
		/// Always returns 0.
		/// </summary>
		public int SoundMainBGM()
		{
			int bgm_tex = 0;
			return bgm_tex;
		}
		/// <summary>
		/// Books a signed amount: zero or positive goes into the income row SyusiList[TMode][0],
		/// and negative goes into the expense row [TMode][1] as a positive number. All three
		/// columns get the same amount. For example, Calcu(-500, 2) adds 500 to each
		/// SyusiList[2][1] column and takes 500 from Shikin.
		/// </summary>
		public void Calcu(long TMoney, int TMode)
		{
			if (TMoney >= 0)
			{
				SyusiList[TMode][0][0] += (int)TMoney;
				SyusiList[TMode][0][1] += (int)TMoney;
				SyusiList[TMode][0][2] += (int)TMoney;
			}
			else
			{
				SyusiList[TMode][1][0] += -(int)TMoney;
				SyusiList[TMode][1][1] += -(int)TMoney;
				SyusiList[TMode][1][2] += -(int)TMoney;
			}
			Shikin += (int)TMoney;
		}
		/// <summary>
		/// The price depends only on KaishaData; t is only used to check for zero.
		/// </summary>
		public int CallItemData(int t)
		{
			// Integer division: the base price is KaishaData × 20 / 100.
			int renmoto = KaishaData * 20 / 100;
			if (ItemData[t] == 0)
			{
				renmoto = 0;
			}
			else
			{
				// Rounds down to a multiple of 10 with a floor of 30; for example, 47 becomes 40
				// and 25 becomes 20, which is then raised to 30.
				renmoto = renmoto / 10 * 10;
				if (renmoto < 30)
				{
					renmoto = 30;
				}
			}
			return renmoto;
		}
		/// <summary>
		/// Starts from the item's base cost and adds a surcharge for items with ItemHeruka 0, plus
		/// a surcharge for the office.
		/// </summary>
		public int CallItemHiyou(int t)
		{
			int hiyou_tex = ItemHiyou[t];
			if (ItemHeruka[t] == 0)
			{
				int counter;
				int tex2 = 0;
				// Counts owned items with ItemHeruka 0, including item t itself if it is owned; 1
				// to 5 owned items add 1000, 2000, 6000, 20000 or 48000, and 0 or more than 5 add
				// nothing.
				for (counter = 0; counter < ItemMax; counter++)
				{
					if (ItemHeruka[counter] == 0 && ItemHave[counter] >= 1)
					{
						tex2++;
					}
				}
				if (tex2 == 1)
				{
					hiyou_tex += 1000;
				}
				else if (tex2 == 2)
				{
					hiyou_tex += 2000;
				}
				else if (tex2 == 3)
				{
					hiyou_tex += 6000;
				}
				else if (tex2 == 4)
				{
					hiyou_tex += 20000;
				}
				else if (tex2 == 5)
				{
					hiyou_tex += 48000;
				}
			}
			// Office 1 adds 1500 and office 2 adds 5000; for example, three owned items in office
			// 2 give base + 6000 + 5000.
			if (KaishaOffice == 1)
			{
				hiyou_tex += 1500;
			}
			else if (KaishaOffice == 2)
			{
				hiyou_tex += 5000;
			}
			return hiyou_tex;
		}
		/// <summary>
		/// Left-pads with zeros up to TKeta characters; for example, (7, 3) gives "007", while
		/// (1234, 3) stays "1234" because longer values are never cut.
		/// </summary>
		public string AddZero(long TNum, int TKeta)
		{
			string string_tex = java.lang.JString.ValueOf(TNum);
			if (StringEx.Length(string_tex) < TKeta)
			{
				{
					int counter;
					int nokori = TKeta - StringEx.Length(string_tex);
					for (counter = 0; counter < nokori; counter++)
					{
						string_tex = "0" + string_tex;
					}
				}
			}
			return string_tex;
		}
		public static string JG_hon(long iJG)
		{
			string JG_hon_str = MyFormBase.YEN("本", iJG);
			return JG_hon_str;
		}
		/// <summary>
		/// The remainder has a magnitude below RndInt, so the absolute value lies in 0..RndInt-1
		/// when RndInt is positive; a RndInt of 0 makes the modulo throw.
		/// </summary>
		public int Rndm(int RndInt)
		{
			int rnd_tex = JMath.Abs(Rnd.NextInt() % RndInt);
			return rnd_tex;
		}
		/// <summary>
		/// Mode 0 handles the main floor image, mode 1 the floor parts and mode 4 the event image;
		/// any other mode does nothing.
		/// </summary>
		public void EventGChange(int T_Mode, int T_1)
		{
			int change_mode = 0;
			if (T_Mode == 0)
			{
				if (IndexImgFloorMain != T_1)
				{
					change_mode = 1;
				}
			}
			else if (T_Mode == 1)
			{
				if (IndexImgFloorParts != T_1)
				{
					change_mode = 1;
				}
			}
			else if (T_Mode == 4)
			{
				// In mode 4 the text, jump and animation state reset on every call, even when the
				// image stays the same; the four animation frames start staggered at 0, -2, -4 and
				// -6.
				EventTextTime = 0;
				EventJumpY = 0;
				EventJumpPower = 0;
				EventGraphAnime[0] = 0;
				EventGraphAnime[1] = -2;
				EventGraphAnime[2] = -4;
				EventGraphAnime[3] = -6;
				if (IndexImgEvent != T_1)
				{
					change_mode = 1;
				}
			}
			// An image is fetched only when the index changed; the image name is the IMG_LIST
			// entry plus ".png", loaded through apdat_.GetImage.
			if (change_mode == 1)
			{
				if (T_Mode == 0)
				{
					// The main floor and event modes add the DDFloor or DDEvent offset before
					// looking up IMG_LIST, while mode 1 uses T_1 directly as the index.
					T_1 += DDFloor;
					if (imgFloorMain != null)
					{
						imgFloorMain = null;
					}
					imgFloorMain = apdat_.GetImage(IMG_LIST[T_1] + ".png");
					IndexImgFloorMain = T_1;
				}
				else if (T_Mode == 1)
				{
					if (imgFloorParts != null)
					{
						imgFloorParts = null;
					}
					IndexImgFloorParts = T_1;
					imgFloorParts = apdat_.GetImage(IMG_LIST[T_1] + ".png");
				}
				else if (T_Mode == 4)
				{
					T_1 += DDEvent;
					IndexImgEvent = T_1;
					if (imgEvent != null)
					{
						imgEvent = null;
					}
					imgEvent = apdat_.GetImage(IMG_LIST[T_1] + ".png");
				}
			}
		}
		/// <summary>
		/// Keeps two records: record 0 holds the best GameSyukka among games whose GameEnabled is
		/// 2, 3 or 4, and record 1 holds the company's Shikin.
		/// </summary>
		public void HiScoreSave()
		{
			try
			{
				int counter;
				int ari2 = 0;
				lock (HiScoreSave_lock)
				{
					for (counter = 0; counter < GameEnabled.Length; counter++)
					{
						if (GameEnabled[counter] == 2 || GameEnabled[counter] == 3 || GameEnabled[counter] == 4)
						{
							if (KirokuSuzi[0] < GameSyukka[counter])
							{
								KirokuName[0] = GameTitle[counter];
								KirokuSuzi[0] = GameSyukka[counter];
								// A new record sets its KirokuTouroku to 0.
								KirokuTouroku[0] = 0;
								ari2 = 1;
							}
						}
					}
					// Shikin only competes while GameEndYear is at least TimeDay / 48 +
					// 1.
					if (GameEndYear >= (TimeDay / 48) + 1)
					{
						if (KirokuSuzi[1] < Shikin)
						{
							KirokuName[1] = KaishaName;
							KirokuSuzi[1] = Shikin;
							KirokuTouroku[1] = 0;
							ari2 = 1;
						}
					}
					// System data is written only if at least one record changed; any exception in
					// this block is logged and not rethrown.
					if (ari2 == 1)
					{
						GameSave(0);
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.Info(ex);
			}
		}
		/// <summary>
		/// Fills the auto-save slot with name, money and day first, so the SaveSystemData call
		/// below stores them; system data may be written twice if a high score also changed.
		/// </summary>
		public void AutoSave()
		{
			lock (AutoSave_lock)
			{
				KirokuLoadAuto = 1;
				KirokuLoadAutoName = KaishaName;
				KirokuLoadAutoMoney = Shikin;
				KirokuLoadAutoDay = TimeDay;
				HiScoreSave();
				SaveSystemData();
				SaveGameData(2);
			}
		}
		/// <summary>
		/// Mode 0 writes only system data; mode 1 writes game slot 1. Any other value does nothing.
		/// </summary>
		public void GameSave(int T_Mode)
		{
			lock (GameSave_lock)
			{
				// Before a manual save, the form goes to 15 (only when saveFlag is set) and
				// caption 50 is shown; caption 51 follows once SaveGameData returns.
				if (T_Mode == 1)
				{
					ModeFormBack = 0;
					if (saveFlag)
					{
						ModeForm = 15;
					}
					ModeCaption = 50;
				}
				if (T_Mode == 0)
				{
					SaveSystemData();
				}
				if (T_Mode == 1)
				{
					SaveGameData(1);
				}
				if (T_Mode == 1)
				{
					ModeCaption = 51;
				}
			}
		}
		/// <summary>
		/// Writes system data as one flat binary record; the field order is the file format, so a
		/// reader has to read the fields in exactly this order.
		/// </summary>
		public void SaveSystemData()
		{
			ByteArrayOutputStream baos = null;
			DataOutputStream dos = null;
			try
			{
				baos = new ByteArrayOutputStream();
				dos = new DataOutputStream(baos);
				// The save and resource version numbers come first, so a reader can check them
				// before reading anything else.
				dos.WriteInt(SaveVersion);
				dos.WriteInt(ResourceVersion);
				dos.WriteInt(KirokuLoadGame);
				// A null slot name is written as an empty string.
				dos.WriteUTF(KirokuLoadGameName != null ? KirokuLoadGameName : string.Empty);
				dos.WriteInt(KirokuLoadGameDay);
				dos.WriteLong(KirokuLoadGameMoney);
				dos.WriteInt(KirokuLoadAuto);
				dos.WriteUTF(KirokuLoadAutoName != null ? KirokuLoadAutoName : string.Empty);
				dos.WriteInt(KirokuLoadAutoDay);
				dos.WriteLong(KirokuLoadAutoMoney);
				dos.WriteInt(KidouKaisuu);
				// This slot always holds a constant 0.
				dos.WriteInt(0);
				dos.WriteInt(SoundVolume[0]);
				dos.WriteInt(SoundVolume[1]);
				dos.WriteUTF(KirokuName[0]);
				dos.WriteUTF(KirokuName[1]);
				// Writes score and flag pairs, one pair per KirokuTouroku entry.
				for (int counter = 0; counter < KirokuTouroku.Length; counter++)
				{
					dos.WriteInt(KirokuSuzi[counter]);
					dos.WriteInt(KirokuTouroku[counter]);
				}
				dos.WriteInt(KirokuHoukouPoint);
				// The genre and content level tables are written at fixed counts of 24 and 96.
				for (int counter = 0; counter < 24; counter++)
				{
					dos.WriteInt(KirokuZyanruLevel[counter]);
				}
				for (int counter = 0; counter < 96; counter++)
				{
					dos.WriteInt(KirokuNaiyoLevel[counter]);
				}
				dos.Flush();
				dos.Close();
				// The finished bytes replace system save bin 0 before SaveSystem persists them;
				// exceptions are not caught here, and the finally block only closes the streams.
				apdat_.sysSave_.bins[0] = baos.ToByteArray();
				apdat_.SaveSystem();
			}
			finally
			{
				if (baos != null)
				{
					baos.Close();
					baos = null;
				}
				if (dos != null)
				{
					dos.Close();
					dos = null;
				}
			}
		}
	}
}
