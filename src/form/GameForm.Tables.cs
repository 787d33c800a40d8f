/*
 * Fills the game's catalog tables and places or removes staff sprites. All data lives in parallel
 * arrays on the partial GameForm. Most Add methods write one row at the slot given by their Max
 * counter and then raise it. AddHard, AddSyain and AddObjec instead reuse the first free slot and
 * raise their Max only when that slot lies past it. CallPCChange, CallDeskChange and
 * CallChairChange set office sprite geometry from DeskZahyou and the image tables, using a
 * per-desk code. CallSyain uses AddObjec to give a staff member a Human slot and a sprite, or to
 * release them.
 */
namespace form
{
  public partial class GameForm: MyFormBase
  {
    /// <summary>
    /// JobLevelMax is split into row JobLevelMax / 4 and column JobLevelMax % 4, so rows fill four
    /// entries at a time. For example, the sixth call, with JobLevelMax 5, writes its four values
    /// into JobLevelPoint[1][1].
    /// </summary>
    public void  AddJobLevel(int T0, int T1, int T2, int T3)
    {
      JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][0] = T0;
      JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][1] = T1;
      JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][2] = T2;
      JobLevelPoint[JobLevelMax / 4][JobLevelMax % 4][3] = T3;
      JobLevelMax = JobLevelMax + 1;
    }

    /// <summary>
    /// Appends one row to the three parallel CPU arrays at CPUMax and then advances the counter.
    /// Calling it more times than the arrays hold throws IndexOutOfRangeException, because nothing
    /// here checks the length.
    /// </summary>
    public void  AddCPU(string TName, int THiyou, int TDevPoint)
    {
      CPUName[CPUMax] = TName;
      CPUHiyou[CPUMax] = THiyou;
      CPUDevPoint[CPUMax] = TDevPoint;
      CPUMax = CPUMax + 1;
    }

    /// <summary>
    /// Uses the same append pattern as AddCPU, over the Media arrays and MediaMax.
    /// </summary>
    public void  AddMedia(string TName, int THiyou, int TDevPoint)
    {
      MediaName[MediaMax] = TName;
      MediaHiyou[MediaMax] = THiyou;
      MediaDevPoint[MediaMax] = TDevPoint;
      MediaMax = MediaMax + 1;
    }

    /// <summary>
    /// Uses the same append pattern as AddCPU, over the Keitai arrays and KeitaiMax.
    /// </summary>
    public void  AddKeitai(string TName, int THiyou, int TDevPoint)
    {
      KeitaiName[KeitaiMax] = TName;
      KeitaiHiyou[KeitaiMax] = THiyou;
      KeitaiDevPoint[KeitaiMax] = TDevPoint;
      KeitaiMax = KeitaiMax + 1;
    }

    /// <summary>
    /// Appends one name with its face and body values at KaiwaHumanSetMax.
    /// </summary>
    public void  AddKaiwaHumanSet(string TName, int TFaceG, int TBodyG)
    {
      KaiwaHumanSetName[KaiwaHumanSetMax] = TName;
      KaiwaHumanSetFaceG[KaiwaHumanSetMax] = TFaceG;
      KaiwaHumanSetBodyG[KaiwaHumanSetMax] = TBodyG;
      KaiwaHumanSetMax = KaiwaHumanSetMax + 1;
    }

    /// <summary>
    /// Writes one row at slot AnkenMax and also records that slot in AnkenPointIndex under TPoint,
    /// so TPoint must be a valid index of that lookup.
    /// </summary>
    public void  AddAnken(int TPoint, string TName, int THousyu, int TData, int TSimekiri, int TNokoriDay, int TNextDay, int TFace, int TBody, int TPara0, int TPara1, int TPara2, int TPara3, int TOffice, string TMemo)
    {
      // A repeated TPoint redirects the lookup to the newest slot. The older row stays in the
      // arrays but can no longer be reached by point.
      AnkenPointIndex[TPoint] = AnkenMax;
      AnkenPoint[AnkenMax] = TPoint;
      AnkenName[AnkenMax] = TName;
      AnkenHousyu[AnkenMax] = THousyu;
      AnkenGetData[AnkenMax] = TData;
      AnkenSimekiri[AnkenMax] = TSimekiri;
      AnkenNokoriDay[AnkenMax] = TNokoriDay;
      AnkenNextDay[AnkenMax] = TNextDay;
      AnkenFace[AnkenMax] = TFace;
      AnkenBody[AnkenMax] = TBody;
      // The four TPara values fill AnkenPara[slot][0..3] in argument order.
      AnkenPara[AnkenMax][0] = TPara0;
      AnkenPara[AnkenMax][1] = TPara1;
      AnkenPara[AnkenMax][2] = TPara2;
      AnkenPara[AnkenMax][3] = TPara3;
      AnkenOffice[AnkenMax] = TOffice;
      AnkenMemo[AnkenMax] = TMemo;
      AnkenMax = AnkenMax + 1;
    }

    /// <summary>
    /// Appends a name and maker string pair at TaisyoCorpMax.
    /// </summary>
    public void  AddTaisyoCorp(string TName, string TMaker)
    {
      TaisyoCorpName[TaisyoCorpMax] = TName;
      TaisyoCorpMaker[TaisyoCorpMax] = TMaker;
      TaisyoCorpMax = TaisyoCorpMax + 1;
    }

    /// <summary>
    /// Appends three values per entry at FukiMax. Entries are addressed only by their insertion
    /// order.
    /// </summary>
    public void  AddFuki(int TCX, int TCY, int TWX)
    {
      FukiCX[FukiMax] = TCX;
      FukiCY[FukiMax] = TCY;
      FukiWX[FukiMax] = TWX;
      FukiMax = FukiMax + 1;
    }

    /// <summary>
    /// Starts a bubble timer on human t, unless too many bubbles are already running. TFukiMax is
    /// the cap, and 0 means no cap.
    /// </summary>
    public void  CallFuki(int t, int TIndex, int TTime, int TFukiMax, int TMode)
    {
      int a;
      int b = 0;
      int c = 0;
      // Counts the humans that are enabled and still have time left on a bubble. Human t counts
      // too if its own timer is running.
      for (a = 0; a < HumanMax; a++)
        {
          if (HumanEnabled[a] > 0 && HumanFukiTime[a] > 0)
            {
              c = c + 1;
            }
        }
      // For example, with TFukiMax 3, two running bubbles give b = 1 and three give b = 0.
      if (TFukiMax == 0 || TFukiMax > c)
        {
          b = 1;
        }
      // Normally this writes only when there is room and human t has no bubble running. TMode 1
      // overwrites the time and index even when the cap is reached or t is already showing one.
      if ((b == 1 && HumanFukiTime[t] == 0) || TMode == 1)
        {
          HumanFukiTime[t] = TTime;
          HumanFukiIndex[t] = TIndex;
        }
    }

    /// <summary>
    /// Repositions the PC sprites of desks 1 to 8; desk slot 0 is left as it is. TOffice selects
    /// the row of DeskZahyou, and TPC selects the row of PCImgData.
    /// </summary>
    public void  CallPCChange(int TOffice, int TPC)
    {
      for (int a = 1; a < 9; a = a + 1)
        {
          int b = 0;
          // This table gives each desk index a code b of 0, 1 or 2, which picks the column set
          // read below. Offices 0 and 1 change desk 0's code from 2 to 1.
          int[] stmp1 = new int[]{2, 1, 1, 0, 0, 1, 1, 0, 0};
          if (TOffice == 0 || TOffice == 1)
            {
              stmp1[0] = 1;
            }
          b = stmp1[a];
          // The code b picks columns by arithmetic. The X, Y and SY offsets come from columns 7, 8
          // and 10 when b is 0, from 5, 6 and 9 when b is 1, and from 3, 4 and 8 when b is 2. For
          // example, desk 3 has b = 0, so its X is DeskZahyou[TOffice][3][0] + PCImgData[TPC][7].
          ObjecX[PCObjec[a]] = DeskZahyou[TOffice][a][0] + PCImgData[TPC][7 - b * 2];
          ObjecY[PCObjec[a]] = DeskZahyou[TOffice][a][1] + PCImgData[TPC][8 - b * 2];
          ObjecSY[PCObjec[a]] = PCImgData[TPC][10 - b];
          ObjecCX[PCObjec[a]] = PCImgData[TPC][0];
          // Source frames are stacked vertically. The frame top is column 1 plus b times column 3,
          // and its height is column 3 + b.
          ObjecCY[PCObjec[a]] = PCImgData[TPC][1] + PCImgData[TPC][3] * b;
          ObjecWY[PCObjec[a]] = PCImgData[TPC][3 + b];
          ObjecWX[PCObjec[a]] = PCImgData[TPC][2];
        }
    }

    /// <summary>
    /// Repositions the desk sprites of desks 1 to 8. It uses the same per-desk code b as
    /// CallPCChange, with DeskImgData columns in place of PCImgData.
    /// </summary>
    public void  CallDeskChange(int TOffice, int TDesk)
    {
      for (int a = 1; a < 9; a = a + 1)
        {
          int b = 0;
          int[] stmp1 = new int[]{2, 1, 1, 0, 0, 1, 1, 0, 0};
          if (TOffice == 0 || TOffice == 1)
            {
              stmp1[0] = 1;
            }
          b = stmp1[a];
          // Every desk sprite gets kind 5 plus column 13, so one value per desk image selects the
          // sprite kind.
          ObjecSyurui[DeskObjec[a]] = 5 + DeskImgData[TDesk][13];
          // The offset columns are 9 and 10 for b = 0, 7 and 8 for b = 1, and 5 and 6 for b = 2.
          // SY comes from column 12 only for b = 0; both other codes use column 11.
          if (b == 0)
            {
              ObjecX[DeskObjec[a]] = DeskZahyou[TOffice][a][0] + DeskImgData[TDesk][9];
              ObjecY[DeskObjec[a]] = DeskZahyou[TOffice][a][1] + DeskImgData[TDesk][10];
              ObjecSY[DeskObjec[a]] = DeskImgData[TDesk][12];
            }
          else
            {
              if (b == 1)
                {
                  ObjecX[DeskObjec[a]] = DeskZahyou[TOffice][a][0] + DeskImgData[TDesk][7];
                  ObjecY[DeskObjec[a]] = DeskZahyou[TOffice][a][1] + DeskImgData[TDesk][8];
                  ObjecSY[DeskObjec[a]] = DeskImgData[TDesk][11];
                }
              else
                {
                  if (b == 2)
                    {
                      ObjecX[DeskObjec[a]] = DeskZahyou[TOffice][a][0] + DeskImgData[TDesk][5];
                      ObjecY[DeskObjec[a]] = DeskZahyou[TOffice][a][1] + DeskImgData[TDesk][6];
                      ObjecSY[DeskObjec[a]] = DeskImgData[TDesk][11];
                    }
                }
            }
          // Applies a fixed upward shift by office: 7 pixels for office 0 and 9 for offices 1 and
          // 2. Other offices get no shift.
          if (TOffice == 0)
            {
              ObjecY[DeskObjec[a]] = ObjecY[DeskObjec[a]] - 7;
            }
          else
            {
              if (TOffice == 1)
                {
                  ObjecY[DeskObjec[a]] = ObjecY[DeskObjec[a]] - 9;
                }
              else
                {
                  if (TOffice == 2)
                    {
                      ObjecY[DeskObjec[a]] = ObjecY[DeskObjec[a]] - 9;
                    }
                }
            }
          // Frames sit side by side on one row. Code 1 starts at x 0 with width column 1, code 0
          // follows at column 1 with width column 3, and code 2 starts at column 1 + column 3 with
          // width column 4. For example, with column 1 = 32 and column 3 = 40, the code 0 frame
          // spans 32 to 72 and the code 2 frame starts at 72.
          if (b == 0)
            {
              ObjecCX[DeskObjec[a]] = DeskImgData[TDesk][1];
            }
          else
            {
              if (b == 1)
                {
                  ObjecCX[DeskObjec[a]] = 0;
                }
              else
                {
                  if (b == 2)
                    {
                      ObjecCX[DeskObjec[a]] = DeskImgData[TDesk][1] + DeskImgData[TDesk][3];
                    }
                }
            }
          ObjecCY[DeskObjec[a]] = DeskImgData[TDesk][0];
          if (b == 0)
            {
              ObjecWX[DeskObjec[a]] = DeskImgData[TDesk][3];
            }
          else
            {
              if (b == 1)
                {
                  ObjecWX[DeskObjec[a]] = DeskImgData[TDesk][1];
                }
              else
                {
                  if (b == 2)
                    {
                      ObjecWX[DeskObjec[a]] = DeskImgData[TDesk][4];
                    }
                }
            }
          ObjecWY[DeskObjec[a]] = DeskImgData[TDesk][2];
        }
    }

    /// <summary>
    /// Repositions the chair sprites, including desk slot 0, which the PC and desk updates do not
    /// touch. Offices 0 and 1 therefore draw desk 0's chair with code 1 rather than 2.
    /// </summary>
    public void  CallChairChange(int TOffice, int TChair)
    {
      for (int a = 0; a < 9; a = a + 1)
        {
          int b = 0;
          int[] stmp1 = new int[]{2, 1, 1, 0, 0, 1, 1, 0, 0};
          if (TOffice == 0 || TOffice == 1)
            {
              stmp1[0] = 1;
            }
          b = stmp1[a];
          // The sort value is the chair image's column 2 minus 6, whatever the code b.
          ObjecSY[ChairMainObjec[a]] = ChairImgData[TChair][2] - 6;
          // The offset columns are 12 and 13 for b = 0, 10 and 11 for b = 1, and 8 and 9 for b =
          // 2.
          if (b == 0)
            {
              ObjecX[ChairMainObjec[a]] = DeskZahyou[TOffice][a][0] + ChairImgData[TChair][12];
              ObjecY[ChairMainObjec[a]] = DeskZahyou[TOffice][a][1] + ChairImgData[TChair][13];
            }
          else
            {
              if (b == 1)
                {
                  ObjecX[ChairMainObjec[a]] = DeskZahyou[TOffice][a][0] + ChairImgData[TChair][10];
                  ObjecY[ChairMainObjec[a]] = DeskZahyou[TOffice][a][1] + ChairImgData[TChair][11];
                }
              else
                {
                  if (b == 2)
                    {
                      ObjecX[ChairMainObjec[a]] = DeskZahyou[TOffice][a][0] + ChairImgData[TChair][8];
                      ObjecY[ChairMainObjec[a]] = DeskZahyou[TOffice][a][1] + ChairImgData[TChair][9];
                    }
                }
            }
          // Chair frames also sit side by side. Code 0 starts at 0 with width column 1, code 1
          // starts at column 1 with width column 3, and code 2 starts at column 1 + column 3, also
          // with width column 3.
          if (b == 0)
            {
              ObjecCX[ChairMainObjec[a]] = 0;
            }
          else
            {
              if (b == 1)
                {
                  ObjecCX[ChairMainObjec[a]] = ChairImgData[TChair][1];
                }
              else
                {
                  if (b == 2)
                    {
                      ObjecCX[ChairMainObjec[a]] = ChairImgData[TChair][1] + ChairImgData[TChair][3];
                    }
                }
            }
          ObjecCY[ChairMainObjec[a]] = ChairImgData[TChair][0];
          if (b == 0)
            {
              ObjecWX[ChairMainObjec[a]] = ChairImgData[TChair][1];
            }
          else
            {
              if (b == 1 || b == 2)
                {
                  ObjecWX[ChairMainObjec[a]] = ChairImgData[TChair][3];
                }
            }
          ObjecWY[ChairMainObjec[a]] = ChairImgData[TChair][2];
          // Only code-0 chairs position their second sprite, relative to the main chair's final X
          // and Y. It uses the frame after the code-2 one, at column 1 + 2 × column 3, with size
          // from columns 4 and 5. Sub sprites of code 1 and code 2 chairs keep their earlier
          // values.
          if (b == 0)
            {
              ObjecX[ChairSubObjec[a]] = ObjecX[ChairMainObjec[a]] + ChairImgData[TChair][6];
              ObjecY[ChairSubObjec[a]] = ObjecY[ChairMainObjec[a]] + ChairImgData[TChair][7];
              ObjecCX[ChairSubObjec[a]] = ChairImgData[TChair][1] + ChairImgData[TChair][3] * 2;
              ObjecCY[ChairSubObjec[a]] = ChairImgData[TChair][0];
              ObjecWX[ChairSubObjec[a]] = ChairImgData[TChair][4];
              ObjecWY[ChairSubObjec[a]] = ChairImgData[TChair][5];
            }
        }
    }

    /// <summary>
    /// Writes straight to slot TIndex with no counter, so calling it again with the same index
    /// replaces the point.
    /// </summary>
    public void  AddTarget(int TIndex, int TX, int TY)
    {
      TargetX[TIndex] = TX;
      TargetY[TIndex] = TY;
    }

    /// <summary>
    /// Appends at SendenMax and returns the slot just filled, which is the counter's value before
    /// the increment. TEnabled is stored into SendenOffice.
    /// </summary>
    public int  AddSenden(int TPoint, int TEnabled, string TName, int THiyou, int TBonusUpPer, int TKikakuTimeiUp, int TKikakuTimeiMax)
    {
      SendenPoint[SendenMax] = TPoint;
      SendenOffice[SendenMax] = TEnabled;
      SendenName[SendenMax] = TName;
      SendenHiyou[SendenMax] = THiyou;
      SendenBonusUpPer[SendenMax] = TBonusUpPer;
      SendenKikakuTimeiUp[SendenMax] = TKikakuTimeiUp;
      SendenKikakuTimeiMax[SendenMax] = TKikakuTimeiMax;
      SendenMax = SendenMax + 1;
      return (SendenMax - 1);
    }

    /// <summary>
    /// Fills a 5 × 2 grid of plus and max values for entry TIndex. TPlusXY and TMaxXY go to [X][Y],
    /// for example TPlus31 goes to SendenZinkoPlus[TIndex][3][1]. No counter changes, so the entry
    /// is addressed only by the index the caller passes.
    /// </summary>
    public void  AddSdKouka(int TIndex, int TPlus00, int TMax00, int TPlus01, int TMax01, int TPlus10, int TMax10, int TPlus11, int TMax11, int TPlus20, int TMax20, int TPlus21, int TMax21, int TPlus30, int TMax30, int TPlus31, int TMax31, int TPlus40, int TMax40, int TPlus41, int TMax41)
    {
      SendenZinkoPlus[TIndex][0][0] = TPlus00;
      SendenZinkoMax[TIndex][0][0] = TMax00;
      SendenZinkoPlus[TIndex][0][1] = TPlus01;
      SendenZinkoMax[TIndex][0][1] = TMax01;
      SendenZinkoPlus[TIndex][1][0] = TPlus10;
      SendenZinkoMax[TIndex][1][0] = TMax10;
      SendenZinkoPlus[TIndex][1][1] = TPlus11;
      SendenZinkoMax[TIndex][1][1] = TMax11;
      SendenZinkoPlus[TIndex][2][0] = TPlus20;
      SendenZinkoMax[TIndex][2][0] = TMax20;
      SendenZinkoPlus[TIndex][2][1] = TPlus21;
      SendenZinkoMax[TIndex][2][1] = TMax21;
      SendenZinkoPlus[TIndex][3][0] = TPlus30;
      SendenZinkoMax[TIndex][3][0] = TMax30;
      SendenZinkoPlus[TIndex][3][1] = TPlus31;
      SendenZinkoMax[TIndex][3][1] = TMax31;
      SendenZinkoPlus[TIndex][4][0] = TPlus40;
      SendenZinkoMax[TIndex][4][0] = TMax40;
      SendenZinkoPlus[TIndex][4][1] = TPlus41;
      SendenZinkoMax[TIndex][4][1] = TMax41;
    }

    /// <summary>
    /// Appends at EduMax and returns that slot. TEnabled is stored into EduOffice, and the five
    /// Plus/PMax pairs fill columns 0 to 4.
    /// </summary>
    public int  AddEdu(int TPoint, int TEnabled, string TName, int TGraph, int THiyou, int TSuperRnd, int TPlus0, int TPMax0, int TPlus1, int TPMax1, int TPlus2, int TPMax2, int TPlus3, int TPMax3, int TPlus4, int TPMax4)
    {
      EduPoint[EduMax] = TPoint;
      EduOffice[EduMax] = TEnabled;
      EduName[EduMax] = TName;
      EduGraph[EduMax] = TGraph;
      EduHiyou[EduMax] = THiyou;
      EduSuperRnd[EduMax] = TSuperRnd;
      EduPlus[EduMax][0] = TPlus0;
      EduPMax[EduMax][0] = TPMax0;
      EduPlus[EduMax][1] = TPlus1;
      EduPMax[EduMax][1] = TPMax1;
      EduPlus[EduMax][2] = TPlus2;
      EduPMax[EduMax][2] = TPMax2;
      EduPlus[EduMax][3] = TPlus3;
      EduPMax[EduMax][3] = TPMax3;
      EduPlus[EduMax][4] = TPlus4;
      EduPMax[EduMax][4] = TPMax4;
      EduMax = EduMax + 1;
      return (EduMax - 1);
    }

    /// <summary>
    /// Appends at ItemMax and maps TPoint to the new slot in ItemPointIndex. A repeated point makes
    /// the lookup point to the latest row.
    /// </summary>
    public int  AddItem(int TPoint, int TDevMode, int THeruka, int THiyou, int TData, string TName, string TMemo)
    {
      ItemPointIndex[TPoint] = ItemMax;
      ItemPoint[ItemMax] = TPoint;
      ItemDevMode[ItemMax] = TDevMode;
      ItemHeruka[ItemMax] = THeruka;
      ItemHiyou[ItemMax] = THiyou;
      ItemData[ItemMax] = TData;
      ItemName[ItemMax] = TName;
      ItemMemo[ItemMax] = TMemo;
      ItemMax = ItemMax + 1;
      return (ItemMax - 1);
    }

    /// <summary>
    /// Appends at HousinMax. The name goes into HousinNameOLD, and the method returns the new slot.
    /// </summary>
    public int  AddHousin(string TName, int THiyou, string TMemo)
    {
      HousinNameOLD[HousinMax] = TName;
      HousinHiyou[HousinMax] = THiyou;
      HousinMemo[HousinMax] = TMemo;
      HousinMax = HousinMax + 1;
      return (HousinMax - 1);
    }

    /// <summary>
    /// Appends at BosyuMax and returns the slot just written.
    /// </summary>
    public int  AddBosyu(int TEnabled, string TName, int THiyou, int TDay, string TMemo)
    {
      BosyuName[BosyuMax] = TName;
      BosyuEnabled[BosyuMax] = TEnabled;
      BosyuHiyou[BosyuMax] = THiyou;
      BosyuDay[BosyuMax] = TDay;
      BosyuMemo[BosyuMax] = TMemo;
      BosyuMax = BosyuMax + 1;
      return (BosyuMax - 1);
    }

    /// <summary>
    /// Appends six level values and four percentages at JobTypeMax and returns the slot.
    /// </summary>
    public int  AddJobType(int TPoint, int TEnabled, string TName, int TLevel0, int TLevel1, int TLevel2, int TLevel3, int TLevel4, int TLevel5, int TPer0, int TPer1, int TPer2, int TPer3)
    {
      JobTypePoint[JobTypeMax] = TPoint;
      JobTypeName[JobTypeMax] = TName;
      JobTypeLevel[JobTypeMax][0] = TLevel0;
      JobTypeLevel[JobTypeMax][1] = TLevel1;
      JobTypeLevel[JobTypeMax][2] = TLevel2;
      JobTypeLevel[JobTypeMax][3] = TLevel3;
      JobTypeLevel[JobTypeMax][4] = TLevel4;
      JobTypeLevel[JobTypeMax][5] = TLevel5;
      JobTypeParaPer[JobTypeMax][0] = TPer0;
      JobTypeParaPer[JobTypeMax][1] = TPer1;
      JobTypeParaPer[JobTypeMax][2] = TPer2;
      JobTypeParaPer[JobTypeMax][3] = TPer3;
      JobTypeMax = JobTypeMax + 1;
      return (JobTypeMax - 1);
    }

    /// <summary>
    /// Leaves the NaiyoIndex field set to the new slot after it returns, so later code that reads
    /// the field sees the last row added.
    /// </summary>
    public int  AddNaiyo(int TPoint, int TEnabled, string TName, int THiyou, int TNinki, int TSigoto, int TPara0, int TPara1, int TPara2, int THoukou0, int THoukou1, int THoukou2)
    {
      NaiyoIndex = NaiyoMax;
      NaiyoPointIndex[TPoint] = NaiyoIndex;
      NaiyoPoint[NaiyoIndex] = TPoint;
      NaiyoName[NaiyoIndex] = TName;
      NaiyoEnabled[NaiyoIndex] = TEnabled;
      NaiyoHiyou[NaiyoIndex] = THiyou;
      // NaiyoNinkiMoto and NaiyoNinkiNow both start at TNinki. Only the Now copy is named as the
      // one that may change later.
      NaiyoNinkiMoto[NaiyoIndex] = TNinki;
      NaiyoNinkiNow[NaiyoIndex] = TNinki;
      NaiyoSigoto[NaiyoIndex] = TSigoto;
      NaiyoPara[NaiyoIndex][0] = TPara0;
      NaiyoPara[NaiyoIndex][1] = TPara1;
      NaiyoPara[NaiyoIndex][2] = TPara2;
      NaiyoNeedHoukou[NaiyoIndex][0] = THoukou0;
      NaiyoNeedHoukou[NaiyoIndex][1] = THoukou1;
      NaiyoNeedHoukou[NaiyoIndex][2] = THoukou2;
      NaiyoMax = NaiyoMax + 1;
      return (NaiyoIndex);
    }

    /// <summary>
    /// Follows the same pattern as AddNaiyo. ZyanruIndex is left at the new slot, and TPoint is
    /// mapped through ZyanruPointIndex.
    /// </summary>
    public int  AddZyanru(int TPoint, int TEnabled, string TName, int THiyou, int TNinki, int TSigoto, int TJobIndex, int TJobLevel, int THoukou0, int THoukou1, int THoukou2)
    {
      ZyanruIndex = ZyanruMax;
      ZyanruPointIndex[TPoint] = ZyanruIndex;
      ZyanruPoint[ZyanruIndex] = TPoint;
      ZyanruName[ZyanruIndex] = TName;
      ZyanruEnabled[ZyanruIndex] = TEnabled;
      ZyanruHiyou[ZyanruIndex] = THiyou;
      ZyanruNinkiMoto[ZyanruIndex] = TNinki;
      ZyanruNinkiNow[ZyanruIndex] = TNinki;
      ZyanruSigoto[ZyanruIndex] = TSigoto;
      // TJobIndex is stored into ZyanruJobPoint, and TJobLevel into ZyanruJobLevel.
      ZyanruJobPoint[ZyanruIndex] = TJobIndex;
      ZyanruJobLevel[ZyanruIndex] = TJobLevel;
      ZyanruNeedHoukou[ZyanruIndex][0] = THoukou0;
      ZyanruNeedHoukou[ZyanruIndex][1] = THoukou1;
      ZyanruNeedHoukou[ZyanruIndex][2] = THoukou2;
      ZyanruMax = ZyanruMax + 1;
      return (ZyanruIndex);
    }

    /// <summary>
    /// Only the name is written, at MakerMax; the row index is the maker's only identity here.
    /// </summary>
    public void  AddMaker(int TPoint, int TEnabled, string TName)
    {
      MakerName_[MakerMax] = TName;
      MakerMax = MakerMax + 1;
    }

    /// <summary>
    /// Appends one row of fourteen values to BodyFace in argument order.
    /// </summary>
    public void  AddBodyFace(int P0, int P1, int P2, int P3, int P4, int P5, int P6, int P7, int P8, int P9, int P10, int P11, int P12, int P13)
    {
      BodyFace[BodyFaceMax][0] = P0;
      BodyFace[BodyFaceMax][1] = P1;
      BodyFace[BodyFaceMax][2] = P2;
      BodyFace[BodyFaceMax][3] = P3;
      BodyFace[BodyFaceMax][4] = P4;
      BodyFace[BodyFaceMax][5] = P5;
      BodyFace[BodyFaceMax][6] = P6;
      BodyFace[BodyFaceMax][7] = P7;
      BodyFace[BodyFaceMax][8] = P8;
      BodyFace[BodyFaceMax][9] = P9;
      BodyFace[BodyFaceMax][10] = P10;
      BodyFace[BodyFaceMax][11] = P11;
      BodyFace[BodyFaceMax][12] = P12;
      BodyFace[BodyFaceMax][13] = P13;
      BodyFaceMax = BodyFaceMax + 1;
    }

    public int  AddHard(int TPoint, int TEnabled, string TName, int TMaker, int TGraph, int TYear, int TMonth, int TEndYear, int TEndMonth, int TNinki, int TSigoto, int TSyukka, int TLicenseNedan, int TKaihatuhi, int THiyouKeisu, int TLSaiko, int TLHatubai, int TLShikin)
    {
      // Scans the whole HardEnabled array, not just up to HardMax, for the first slot equal to 0.
      // A slot whose flag was set back to 0 is reused.
      HardIndex = -1;

      for (int a = 0; a < HardEnabled.Length; a++)
        {
          if (HardEnabled[a] == 0)
            {
              HardIndex = a;
              break;
            }
        }


      // When every slot is taken, nothing is written and -1 is returned.
      if (HardIndex >= 0)
        {
          HardPointIndex[TPoint] = HardIndex;
          HardPoint[HardIndex] = TPoint;
          HardName[HardIndex] = TName;
          HardMaker[HardIndex] = TMaker;
          // If TEnabled is 0, the slot still reads as free, so the next AddHard call overwrites
          // this row.
          HardEnabled[HardIndex] = TEnabled;
          // Converts the year and month to one day count, adding 48 per year and 4 per
          // month. For example, year 2, month 3 gives 48 + 8.
          HardYoteiDay[HardIndex] = (TYear - 1) * 48 + (TMonth - 1) * 4;

          // An end year of -1 stores -1 as the end day, and TEndMonth is ignored in that case.
          if (TEndYear == -1)
            {
              HardEndDay[HardIndex] = -1;
            }
          else
            {
              HardEndDay[HardIndex] = (TEndYear - 1) * 48 + (TEndMonth - 1) * 4;
            }
          HardNinki[HardIndex] = TNinki;
          HardSigoto[HardIndex] = TSigoto;
          HardLicenseNedan[HardIndex] = TLicenseNedan;
          HardGraph[HardIndex] = TGraph;
          HardSyukka[HardIndex] = TSyukka;
          HardKaihatuhi[HardIndex] = TKaihatuhi;
          HardHiyouKeisu[HardIndex] = THiyouKeisu;
          HardLiceSaiko[HardIndex] = TLSaiko;
          HardLiceHatubai[HardIndex] = TLHatubai;
          HardLiceShikin[HardIndex] = TLShikin;

          // HardMax only grows. Reusing a lower slot leaves it unchanged.
          if ((HardIndex + 1) > HardMax)
            {
              HardMax = HardIndex + 1;
            }
        }
      return (HardIndex);
    }

    public void  AddGaichu(int TPoint, int TNinki, string TName, int THiyou, int TKitai, int TTimeido, string TMemo)
    {
      GaichuNinki[GaichuMax] = TNinki;
      GaichuName[GaichuMax] = TName;
      GaichuHiyou[GaichuMax] = THiyou;
      GaichuKitai[GaichuMax] = TKitai;
      GaichuTimeido[GaichuMax] = TTimeido;
      GaichuMemo[GaichuMax] = TMemo;
      GaichuMax = GaichuMax + 1;
    }

    public int  AddSyain(int TPoint, int TSyurui, string TName, string TMiniName, int TFaceG, int TBodyG, int TBosyuP, int TKyuryo, int TKeiyaku, int TSpeed, int TTaikyu, int TPara0, int TPara1, int TPara2, int TPara3, int TSuperMax, int TJobType, int TJobMuchP, int TJobLebel0, int TJobLebel1, int TJobLebel2, int TJobLebel3, int TJobLebel4, int TJobLebel5, int TJobLebel6, int TJobLebel7, string TMemo)
    {
      // The free marker for staff slots is -1, unlike the 0 used by HardEnabled and ObjecEnabled.
      // A new staff member is marked 1.
      SyainIndex = -1;

      for (int a = 0; a < SyainEnabled.Length; a++)
        {
          if (SyainEnabled[a] == -1)
            {
              SyainIndex = a;
              break;
            }
        }

      if (SyainIndex >= 0)
        {
          SyainPointIndex[TPoint] = SyainIndex;
          SyainPoint[SyainIndex] = TPoint;
          SyainSyurui[SyainIndex] = TSyurui;
          SyainName[SyainIndex] = TName;
          SyainMiniName[SyainIndex] = TMiniName;
          SyainEnabled[SyainIndex] = 1;
          // The face and body values are narrowed to sbyte, so values outside -128 to 127 wrap
          // around in the default unchecked context.
          SyainFaceG[SyainIndex] = (sbyte)TFaceG;
          SyainBodyG[SyainIndex] = (sbyte)TBodyG;
          SyainBosyuPoint[SyainIndex] = TBosyuP;
          SyainSuperMax[SyainIndex] = TSuperMax;
          SyainKyuryo[SyainIndex] = TKyuryo;
          SyainKeiyaku[SyainIndex] = TKeiyaku;
          SyainSpeed[SyainIndex] = TSpeed;
          // The stored stamina is ten times TTaikyu. CallSyain later copies this scaled value into
          // HumanTairyoku.
          SyainTaikyu[SyainIndex] = TTaikyu * 10;
          SyainPara[SyainIndex][0] = TPara0;
          SyainPara[SyainIndex][1] = TPara1;
          SyainPara[SyainIndex][2] = TPara2;
          SyainPara[SyainIndex][3] = TPara3;
          // The fifth parameter always starts at 50, whatever the caller passes.
          SyainPara[SyainIndex][4] = 50;
          SyainJobType[SyainIndex] = TJobType;
          SyainJobMuchP[SyainIndex] = TJobMuchP;
          SyainJobLevel[SyainIndex][0] = TJobLebel0;
          SyainJobLevel[SyainIndex][1] = TJobLebel1;
          SyainJobLevel[SyainIndex][2] = TJobLebel2;
          SyainJobLevel[SyainIndex][3] = TJobLebel3;
          SyainJobLevel[SyainIndex][4] = TJobLebel4;
          SyainJobLevel[SyainIndex][5] = TJobLebel5;
          SyainJobLevel[SyainIndex][6] = TJobLebel6;
          SyainJobLevel[SyainIndex][7] = TJobLebel7;
          SyainMemo[SyainIndex] = TMemo;
          // Makes sure the staff member's own job type has a level of at least 1. TJobType must be
          // 0 to 7 to index SyainJobLevel.
          if (SyainJobLevel[SyainIndex][SyainJobType[SyainIndex]] == 0)
            {
              SyainJobLevel[SyainIndex][SyainJobType[SyainIndex]] = 1;
            }

          if ((SyainIndex + 1) > SyainMax)
            {
              SyainMax = SyainIndex + 1;
            }
        }
      return (SyainIndex);
    }

    /// <summary>
    /// Claims the first slot whose enabled flag is 0 and returns its index, or -1 when the array is
    /// full.
    /// </summary>
    public int  AddObjec(int TSyurui, int TX, int TY, int TCX, int TCY, int TWX, int TWY, int TSY)
    {
      int a;
      int b = -1;
      ObjecIndex = -1;
      for (a = 0; a < ObjecEnabled.Length; a++)
        {
          if (ObjecEnabled[a] == 0)
            {
              ObjecIndex = a;
              break;
            }
        }
      b = ObjecIndex;
      // A negative TSyurui finds a free slot but does not claim or fill it. CallSyain relies on
      // this to check for a free slot before committing.
      if (ObjecIndex >= 0 && TSyurui >= 0)
        {
          ObjecSyurui[ObjecIndex] = TSyurui;
          ObjecEnabled[ObjecIndex] = 1;
          ObjecVisible[ObjecIndex] = 1;
          ObjecX[ObjecIndex] = TX;
          ObjecY[ObjecIndex] = TY;
          ObjecCX[ObjecIndex] = TCX;
          ObjecCY[ObjecIndex] = TCY;
          ObjecWX[ObjecIndex] = TWX;
          ObjecWY[ObjecIndex] = TWY;
          ObjecZX[ObjecIndex] = 0;
          ObjecZY[ObjecIndex] = 0;
          ObjecSY[ObjecIndex] = TSY;
          if ((ObjecIndex + 1) > ObjecMax)
            {
              ObjecMax = ObjecIndex + 1;
            }
        }
      // ObjecRefresh is set on every call, even when no slot was claimed.
      ObjecRefresh = 1;
      return (b);
    }

    /// <summary>
    /// TMode 0 places the staff member at index TIndex as a walking Human with a sprite, and
    /// returns 0 on success or -1 on failure. Any other mode removes them and returns 0.
    /// </summary>
    public int CallSyain(int TMode, int TIndex, int TSyurui)
    {
      int a = -1;
      // Overwrites the shared SyainIndex field. Later lines index staff data through it, not
      // through TIndex.
      SyainIndex = TIndex;
      if (TMode == 0)
        {
          HumanIndex = -1;
          int b;
          for (b = 0; b < HumanEnabled.Length; b++)
            {
              if (HumanEnabled[b] == 0)
                {
                  HumanIndex = b;
                  break;
                }
            }
          // Checks for a free sprite slot without claiming it, so a failed placement uses up no
          // object slot.
          ObjecIndex = AddObjec(-1, 0, 0, 0, 0, 0, 0, 0);
          if (HumanIndex >= 0 && ObjecIndex >= 0)
            {
              // Type 0 also needs a free Zisya seat among the first KaishaZisyaMax, meaning one
              // whose ZisyaSyain is -1. Types 1 and 2 skip this check, and any other type fails
              // with -1.
              if (TSyurui == 0)
                {
                  ZisyaIndex = -1;
                  for (b = 0; b < KaishaZisyaMax; b++)
                    {
                      if (ZisyaSyain[b] == -1)
                        {
                          ZisyaIndex = b;
                          break;
                        }
                    }
                }
              if ((TSyurui == 0 && ZisyaIndex >= 0) || (TSyurui == 1 || TSyurui == 2))
                {
                  // Enabled state 2 marks the staff member as placed; removal sets it back to 1.
                  SyainEnabled[SyainIndex] = 2;
                  SyainHuman[SyainIndex] = HumanIndex;
                  // Only type 0 links the staff member, the Zisya seat and the Human to each
                  // other.
                  if (TSyurui == 0)
                    {
                      SyainZisya[SyainIndex] = ZisyaIndex;
                      ZisyaSyain[ZisyaIndex] = SyainIndex;
                      ZisyaYoyakuHonou[ZisyaIndex] = 0;
                      HumanZisya[HumanIndex] = ZisyaIndex;
                    }
                  HumanSyain[HumanIndex] = SyainIndex;
                  HumanSyurui[HumanIndex] = TSyurui;
                  // This call lands on the slot found earlier. No object was enabled in between,
                  // so it is still the first free one. The call overwrites ObjecIndex with that
                  // same index before ObjecPoint links the sprite to the Human.
                  AddObjec(1, -999, 0, 0, 64, 16, 32, 30);
                  ObjecPoint[ObjecIndex] = HumanIndex;
                  HumanObjec[HumanIndex] = ObjecIndex;
                  HumanEnabled[HumanIndex] = 1;
                  HumanFaceG[HumanIndex] = SyainFaceG[SyainIndex];
                  HumanBodyG[HumanIndex] = SyainBodyG[SyainIndex];
                  HumanStop[HumanIndex] = 1;
                  HumanMode[HumanIndex] = 0;
                  HumanWalkLong[HumanIndex] = 0;
                  HumanTime[HumanIndex] = 0;
                  HumanAnime[HumanIndex] = 0;
                  HumanState[HumanIndex] = 0;
                  // The Human starts with the staff member's full stored stamina, which is TTaikyu
                  // × 10.
                  HumanTairyoku[HumanIndex] = SyainTaikyu[SyainIndex];
                  HumanGoHome[HumanIndex] = 0;
                  HumanDevProcess[HumanIndex] = 0;
                  HumanSitChair[HumanIndex] = 0;
                  HumanReaction[HumanIndex] = 0;
                  HumanWait[HumanIndex] = 0;
                  HumanMeetMode[HumanIndex] = 0;
                  HumanRequestMax[HumanIndex] = 0;
                  HumanMeetSyain[HumanIndex] = 0;
                  // Clears the whole history buffer of averaged positions so values from a
                  // previous occupant of this slot do not carry over.
                  for (b = 0; b < (HumanAverageX[HumanIndex].Length); b++)
                    {
                      HumanAverageX[HumanIndex][b] = 0;
                      HumanAverageY[HumanIndex][b] = 0;
                    }
                  // The current and goal points both start at 100. NextTarget is then
                  // asked to choose the route from there.
                  HumanNowPoint[HumanIndex] = 100;
                  HumanGoalPoint[HumanIndex] = 100;
                  NextTarget(HumanNowPoint[HumanIndex], HumanIndex, 0);
                  // HumanMax only grows, so loops such as the one in CallFuki still check
                  // HumanEnabled for each slot.
                  if ((HumanIndex + 1) > HumanMax)
                    {
                      HumanMax = HumanIndex + 1;
                    }
                  if ((ObjecIndex + 1) > ObjecMax)
                    {
                      ObjecMax = ObjecIndex + 1;
                    }
                  a = 0;
                }
            }
        }
      else
        {
          // Removal expects the staff member to be placed already, so that SyainHuman and
          // SyainMyDesk hold valid indexes.
          HumanIndex = SyainHuman[SyainIndex];
          // Frees the desk, the sprite and the Human slot. It then clears the bubble and ball
          // timers so no leftover timer shows when the slot is reused. Only type 0 has a desk.
          if (HumanSyurui[HumanIndex] == 0)
            {
              DeskSyain[SyainMyDesk[SyainIndex]] = -1;
            }
          ObjecEnabled[HumanObjec[HumanIndex]] = 0;
          HumanEnabled[HumanIndex] = 0;
          HumanFukiTime[HumanIndex] = 0;
          HumanBallTime[HumanIndex] = 0;
          SyainGoalHome[SyainIndex] = 0;
          SyainZisya[SyainIndex] = -1;
          // Frees the seat recorded on the Human so a later type-0 placement can find it again;
          // only type 0 was given a seat.
          if (HumanSyurui[HumanIndex] == 0)
            {
              ZisyaSyain[HumanZisya[HumanIndex]] = -1;
            }
          SyainEnabled[SyainIndex] = 1;
          a = 0;
          ObjecRefresh = 1;
        }
      return (a);
    }
  }
}
