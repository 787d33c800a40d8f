/*
 * Draws characters by stacking body and face sprites from offset tables, draws a vertical scroll
 * bar, and works out coarse angles and distances between points. It also queues events and
 * on-screen messages into fixed slot arrays and wraps dialogue text into pages of lines. It
 * refreshes the list of job offers as well. Most state lives in static GameForm fields: AddKaiwa
 * fills KaiwaLine and the related fields, then sets ModeForm to 14 when a window is asked for, so
 * the dialogue screen reads them afterwards.
 */
using kairo.unity.ui;
using kairo.unity.util;
using System;
using System.Threading;
using cfg;
using java.lang;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Picks a row of BodyFace indexed by TMode. When TBody is 25 and TMode is 16 or more, it
		/// uses BodyFaceUke[TMode - 16] instead. Elements 0–1 offset the body and 2–5 go with the
		/// body image; 6–7 offset the face and 8–11 go with the face image; 12–13 offset the
		/// shadow.
		/// </summary>
		public void DrawHuman(Graphics g, int X, int Y, int TFace, int TBody, int TMode, int TKage)
		{
			int isUke = 0;
			if (TBody == 25)
			{
				isUke = 1;
			}
			// The shadow is drawn only when both DebugVisKage and TKage are 1. It is drawn before
			// the body so the body covers it. A row whose shadow offsets are both zero has no
			// shadow.
			if (DebugVisKage == 1 && TKage == 1)
			{
				if (isUke == 0 || (isUke == 1 && TMode < 16))
				{
					if (BodyFace[TMode][12] != 0 || BodyFace[TMode][13] != 0)
					{
						DrawImage(g, imgMain, X + BodyFace[TMode][12], Y + BodyFace[TMode][13], 101, 0, 14, 4);
					}
				}
				else if (isUke == 1 && TMode >= 16 && BodyFaceUke.Length > TMode - 16 && (BodyFaceUke[TMode - 16][12] != 0 || BodyFaceUke[TMode - 16][13] != 0))
				{
					DrawImage(g, imgMain, X + BodyFaceUke[TMode - 16][12], Y + BodyFaceUke[TMode - 16][13], 101, 0, 14, 4);
				}
			}
			// Face sprites 32, 33 and 40 get small per-pose nudges. The checks run in order and
			// later ones overwrite earlier ones. For example, face 32 with TMode 34 gets faceY 1
			// from the 34–37 range and faceX 2. Face 32 with TMode 19 gets faceX 1 and faceY -5.
			int faceX = 0;
			int faceY = 0;
			if (TFace == 32)
			{
				if (TMode >= 0 && TMode <= 7)
				{
					faceX = -1;
				}
				if (TMode >= 8 && TMode <= 15)
				{
					faceX = 1;
				}
				if (TMode >= 0 && TMode <= 15)
				{
					faceY = 1;
				}
				if (TMode >= 25 && TMode <= 31)
				{
					faceY = 1;
				}
				if (TMode == 16 || TMode == 17)
				{
					faceX = 1;
					faceY = 1;
				}
				if (TMode == 18)
				{
					faceX = 1;
				}
				if (TMode == 19)
				{
					faceX = 1;
					faceY -= 5;
				}
				if (TMode == 22 || TMode == 37)
				{
					faceX = 1;
				}
				if (TMode == 28 || TMode == 36)
				{
					faceX = -1;
				}
				if (TMode == 30 || TMode == 32 || TMode == 33)
				{
					faceY = 2;
				}
				if (TMode >= 34 && TMode <= 37)
				{
					faceY = 1;
				}
				if (TMode == 34)
				{
					faceX = 2;
				}
				if (TMode == 24)
				{
					faceX = -1;
				}
			}
			if (TFace == 33)
			{
				if (TMode >= 0 && TMode <= 15)
				{
					faceY = 4;
				}
				if (TMode >= 16 && TMode <= 17)
				{
					faceY = 4;
				}
				if (TMode >= 20 && TMode <= 24)
				{
					faceY = 1;
				}
				if (TMode == 18)
				{
					faceX = 1;
					faceY = 4;
				}
				if (TMode == 24)
				{
					faceX = -1;
				}
				if (TMode >= 25 && TMode <= 28)
				{
					faceX = -1;
					faceY = 1;
				}
				if (TMode == 29)
				{
					faceX = 0;
					faceY = 1;
				}
				if (TMode == 30 || TMode == 32 || TMode == 33)
				{
					faceY = 1;
				}
				if (TMode == 31)
				{
					faceX = 1;
					faceY = 1;
				}
				if (TMode >= 34 && TMode <= 41)
				{
					faceY = 4;
				}
			}
			if (TFace == 40)
			{
				if (TMode >= 0 && TMode <= 15)
				{
					faceY = 3;
				}
				if (TMode >= 0 && TMode <= 7)
				{
					faceX = 0;
				}
				if (TMode >= 8 && TMode <= 15)
				{
					faceX = 0;
				}
				if (TMode >= 16 && TMode <= 17)
				{
					faceY = 3;
				}
				if (TMode == 18)
				{
					faceY = 2;
				}
				if (TMode == 24)
				{
					faceY = 1;
				}
				if (TMode >= 25 && TMode <= 28)
				{
					faceX = -1;
					faceY = 1;
				}
				if (TMode == 29)
				{
					faceX = 1;
					faceY = 1;
				}
				if (TMode >= 30 && TMode <= 33)
				{
					faceY = 1;
				}
				if (TMode >= 34 && TMode <= 41)
				{
					faceY = 3;
				}
				// Face 40 is drawn with image 34 once its nudges are set. Face 41 is drawn with
				// image 35 and gets no nudge.
				TFace = 34;
			}
			if (TFace == 41)
			{
				TFace = 35;
			}
			// For TMode 1, 5, 9 and 13 the body is drawn in two pieces. The top comes from row
			// TMode. The rest comes from row TMode - 1, shifted down by row TMode's element 5 and
			// shortened by it. So TMode 5 uses rows 5 and 4, and the body and face are drawn one
			// pixel lower.
			if (TMode < 16 && TMode % 4 == 1)
			{
				// In a debug build, debugFlag_[1] hides the body and debugFlag_[2] hides the face.
				if (!MyConfig.DEBUG || !MyConfig.debugFlag_[1])
				{
					DrawImage(g, imgBody[TBody], X + BodyFace[TMode][0], Y + BodyFace[TMode][1] + 1, BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
					DrawImage(g, imgBody[TBody], X + BodyFace[TMode - 1][0], Y + BodyFace[TMode - 1][1] + BodyFace[TMode][5], BodyFace[TMode - 1][2], BodyFace[TMode - 1][3] + BodyFace[TMode][5], BodyFace[TMode - 1][4], BodyFace[TMode - 1][5] - BodyFace[TMode][5]);
				}
				if (!MyConfig.DEBUG || !MyConfig.debugFlag_[2])
				{
					int w = BodyFace[TMode][8];
					int h = BodyFace[TMode][9];
					DrawImage(g, imgFace[TFace], X + BodyFace[TMode][6] + faceX, Y + BodyFace[TMode][7] + 1 + faceY, w, h, BodyFace[TMode][10], BodyFace[TMode][11]);
				}
			}
			else if (TMode >= 16 && isUke == 1)
			{
				// If no uke row exists for this mode, neither the body nor the face is drawn.
				if (TMode - 16 < BodyFaceUke.Length)
				{
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[1])
					{
						DrawImage(g, imgBody[TBody], X + BodyFaceUke[TMode - 16][0], Y + BodyFaceUke[TMode - 16][1], BodyFaceUke[TMode - 16][2], BodyFaceUke[TMode - 16][3], BodyFaceUke[TMode - 16][4], BodyFaceUke[TMode - 16][5]);
					}
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[2])
					{
						int w = BodyFaceUke[TMode - 16][8];
						int h = BodyFaceUke[TMode - 16][9];
						DrawImage(g, imgFace[TFace], X + BodyFaceUke[TMode - 16][6] + faceX, Y + BodyFaceUke[TMode - 16][7] + faceY, w, h, BodyFaceUke[TMode - 16][10], BodyFaceUke[TMode - 16][11]);
					}
				}
			}
			else
			{
				if (!MyConfig.DEBUG || !MyConfig.debugFlag_[1])
				{
					DrawImage(g, imgBody[TBody], X + BodyFace[TMode][0], Y + BodyFace[TMode][1], BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
				}
				if (!MyConfig.DEBUG || !MyConfig.debugFlag_[2])
				{
					int w = BodyFace[TMode][8];
					int h = BodyFace[TMode][9];
					DrawImage(g, imgFace[TFace], X + BodyFace[TMode][6] + faceX, Y + BodyFace[TMode][7] + faceY, w, h, BodyFace[TMode][10], BodyFace[TMode][11]);
				}
			}
			// Draws the mode number in white one pixel left and one pixel right, then in red on
			// top, which gives an outlined label.
			if (DebugVisNumber == 1)
			{
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				DrawString(g, TMode + string.Empty, X - 1, Y + 12);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				DrawString(g, TMode + string.Empty, X + 1, Y + 12);
				g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
				DrawString(g, TMode + string.Empty, X, Y + 12);
			}
		}

		/// <summary>
		/// Returns the thumb's y and height in the shared static DrawScrollBarY_tmp array, which
		/// every call overwrites, so a caller must read it before the next call. Returns null when
		/// the thumb has no height.
		/// </summary>
		public static int[] DrawScrollBarY(Graphics g, int x, int y, int h, int largeChange, int value, int maximum, bool var_lock)
		{
			h--;
			if (h <= 1)
			{
				h = 1;
			}
			g.SetColor(Graphics.GetColorOfRGB(216, 230, 255));
			g.FillRect(x, y, 5f, h);
			// Keeping maximum + 1 at least largeChange keeps the thumb no taller than the track.
			// Example: h 101 becomes 100 and maximum 100 becomes 99; with value 20 and largeChange
			// 10, barY = y + 20 and barH = 10.
			maximum--;
			if (maximum < largeChange - 1)
			{
				maximum = largeChange - 1;
			}
			int barY = y + value * h / (maximum + 1);
			int barH = largeChange * h / (maximum + 1);
			// Clips a thumb that would run past the bottom of the track.
			if (barY + barH > y + h)
			{
				barH = y + h - barY;
			}
			if (barH <= 0)
			{
				return null;
			}
			g.SetColor(Graphics.GetColorOfRGB(161, 210, 255));
			g.FillRect(x, barY, 5f, barH);
			if (var_lock)
			{
				g.SetColor(Graphics.GetColorOfRGB(47, 246, 95));
			}
			else
			{
				g.SetColor(Graphics.GetColorOfRGB(121, 160, 255));
			}
			// The 3-wide full-height fill and the 5-wide fill inset by one pixel top and bottom
			// leave the thumb's four corner pixels in the lighter colour, which rounds it. The
			// fill is green when var_lock is set.
			g.FillRect(x + 1, barY, 3f, barH);
			g.FillRect(x, barY + 1, 5f, barH - 2);
			DrawScrollBarY_tmp[0] = barY;
			DrawScrollBarY_tmp[1] = barH;
			return DrawScrollBarY_tmp;
		}

		public void NowLoadBar(int T_Mode)
		{
			// Only counts calls and records the mode; it draws nothing.
			DDCount++;
			load_TMode = T_Mode;
		}

		/// <summary>
		/// Returns an angle in whole degrees from point 1 to point 2, with y negated so that up on
		/// screen is positive. Coincident points give 0.
		/// </summary>
		public int Atan2(int tx1, int ty1, int tx2, int ty2)
		{
			int dx = -tx1 + tx2;
			int dy = -(-ty1 + ty2);
			int result = 0;
			try
			{
				if (dx != 0 || dy != 0)
				{
					int absX = dx;
					int absY = dy;
					if (absX < 0)
					{
						absX = -absX;
					}
					if (absY < 0)
					{
						absY = -absY;
					}
					// Scales the larger component to ±15 so both fit the atantbl indices 0–15.
					// Example: dx 10, dy 10 both become 15, and dx 30, dy 5 become 15 and 2.
					if (absX >= absY)
					{
						dx = dx * 15 / absX;
						dy = dy * 15 / absX;
					}
					else
					{
						dx = dx * 15 / absY;
						dy = dy * 15 / absY;
					}
					// The table is read with absolute values and the result is mirrored per
					// quadrant as a, 180 − a, 180 + a or 360 − a. The factor 360/4096 turns table
					// units into degrees.
					if (dx >= 0 && dy >= 0)
					{
						result = atantbl[dy, dx] * 360 / 4096;
					}
					else if (dx < 0 && dy >= 0)
					{
						result = -atantbl[dy, -dx] * 360 / 4096 + 180;
					}
					else if (dx < 0 && dy < 0)
					{
						result = atantbl[-dy, -dx] * 360 / 4096 + 180;
					}
					else if (dx >= 0 && dy < 0)
					{
						result = -atantbl[-dy, dx] * 360 / 4096 + 360;
					}
				}
			}
			catch (Exception exception)
			{
				Log.Info(exception);
				Log.Info(string.Concat(new object[]
				{
					"x=",
					dx,
					"y=",
					dy
				}), null);
			}
			return result;
		}

		/// <summary>
		/// Returns the Manhattan distance |dx| + |dy|; the sign flip on dy does not change it.
		/// Example: (1,2) to (4,−2) gives 3 + 4 = 7.
		/// </summary>
		public int Distan(int tx1, int ty1, int tx2, int ty2)
		{
			int result = 0;
			int dx = -tx1 + tx2;
			int dy = -(-ty1 + ty2);
			if (dx != 0 || dy != 0)
			{
				int absX = dx;
				int absY = dy;
				if (absX < 0)
				{
					absX = -absX;
				}
				if (absY < 0)
				{
					absY = -absY;
				}
				result = absX + absY;
			}
			return result;
		}

		public void AddEvent(int T_Mode, int T_Temp, int T_Temp2)
		{
			// Uses the first slot whose EventMode is 0. If all slots are taken, the event is
			// dropped. A T_Mode of 0 would leave the slot looking free.
			for (int i = 0; i < EventMode.Length; i++)
			{
				if (EventMode[i] == 0)
				{
					EventMode[i] = T_Mode;
					EventTemp[i] = T_Temp;
					EventTemp2[i] = T_Temp2;
					break;
				}
			}
		}

		/// <summary>
		/// Raises HanbaiEvent[t][2], capped at 20, and scales HanbaiBonus[t] by the points actually
		/// gained. Example: 18 plus 5 is capped at 20, a gain of 2, so the bonus is multiplied by
		/// 102/100 with integer truncation.
		/// </summary>
		public void AddHanbaiSendenNinki(int t, int TPlus)
		{
			if (MyConfig.PRINT)
			{
				Print("元 " + HanbaiBonus[t]);
			}
			int before = HanbaiEvent[t][2];
			HanbaiEvent[t][2] += TPlus;
			if (HanbaiEvent[t][2] >= 20)
			{
				HanbaiEvent[t][2] = 20;
			}
			int after = HanbaiEvent[t][2];
			HanbaiBonus[t] = HanbaiBonus[t] * (100 + (after - before)) / 100;
			if (MyConfig.PRINT)
			{
				Print("後 " + HanbaiBonus[t]);
			}
		}

		/// <summary>
		/// Same as AddHanbaiSendenNinki, but for HanbaiEvent[t][3], which is capped at 30.
		/// </summary>
		public void AddHanbaiSyokaiNinki(int t, int TPlus)
		{
			if (MyConfig.PRINT)
			{
				Print("元 " + HanbaiBonus[t]);
			}
			int before = HanbaiEvent[t][3];
			HanbaiEvent[t][3] += TPlus;
			if (HanbaiEvent[t][3] >= 30)
			{
				HanbaiEvent[t][3] = 30;
			}
			int after = HanbaiEvent[t][3];
			HanbaiBonus[t] = HanbaiBonus[t] * (100 + (after - before)) / 100;
			if (MyConfig.PRINT)
			{
				Print("後 " + HanbaiBonus[t]);
			}
		}

		public void AddMessage(string TText)
		{
			this.AddMessage(TText, -1);
		}

		/// <summary>
		/// Stores the message in the first slot whose MessageTime is 0 and gives it 96 ticks.
		/// MessageMaxTime keeps that starting value. When no slot is free, the message is dropped.
		/// </summary>
		public void AddMessage(string TText, int TGraph)
		{
			for (int i = 0; i < MessageTime.Length; i++)
			{
				if (MessageTime[i] == 0)
				{
					MessageText[i] = TText;
					MessageTime[i] = 96;
					MessageMaxTime[i] = MessageTime[i];
					MessageGraph[i] = TGraph;
					break;
				}
			}
		}

		/// <summary>
		/// Shows a window 14 wide and 4 high. The name "-2" is replaced by the localized default
		/// speaker name, and face and body are set to -2.
		/// </summary>
		public void AddKaiwa(string TK, int TModori)
		{
			this.AddKaiwa(TK, TModori, 1, 14, 4, "-2", -2, -2);
		}

		/// <summary>
		/// Uses an empty speaker name, with face and body set to -1.
		/// </summary>
		public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight)
		{
			this.AddKaiwa(TK, TModori, TWindow, TWidth, THeight, string.Empty, -1, -1);
		}

		/// <summary>
		/// Splits TK into GameForm.KaiwaLine while holding AddKaiwa_lock. The try/finally releases
		/// the lock even if the split throws. KaiwaLine has 80 entries, so the wrapped text plus
		/// THeight trailing blank lines must fit in 80.
		/// </summary>
		public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight, string TName, int TFaceG, int TBodyG)
		{
			int done = 0;
			object lockObject = this.AddKaiwa_lock;
			Monitor.Enter(lockObject);
			try
			{
				GameForm.KaiwaMax = 0;
				GameForm.KeyPress = 0;
				GameForm.KaiwaNextNews = -1;
				GameForm.KaiwaName = TName;
				if (GameForm.KaiwaName.Equals("-2"))
				{
					GameForm.KaiwaName = LT("秘山ひしょ子");
				}
				GameForm.KaiwaFaceG = TFaceG;
				GameForm.KaiwaBodyG = TBodyG;
				GameForm.KaiwaLine = new string[80];
				int pos = 0;
				int lineStart = 0;
				int lastSpace = 0;
				int wrapAtSpace = 0;
				// Non-Japanese text gets two extra width units, and when it contains a space it
				// also wraps at the last space seen.
				if (!MyFormBase.Jp() && TK.IndexOf(" ") >= 0)
				{
					wrapAtSpace = 1;
				}
				if (!MyFormBase.Jp())
				{
					TWidth += 2;
				}
				while (done == 0)
				{
					if (pos >= StringEx.Length(TK))
					{
						GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, lineStart, pos);
						done = 1;
					}
					else
					{
						if (wrapAtSpace == 1 && StringEx.SubstringJ(TK, pos, pos + 1).Equals(" "))
						{
							lastSpace = pos;
						}
						// "|" ends a line. "/" ends a line and pads with blank lines to the next
						// page of THeight lines. Example: with THeight 4 and KaiwaMax 6 after the
						// break, 2 blanks are added, giving 8.
						if (StringEx.SubstringJ(TK, pos, pos + 1).Equals("|"))
						{
							GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, lineStart, pos);
							lineStart = pos + 1;
							lastSpace = 0;
						}
						else if (StringEx.SubstringJ(TK, pos, pos + 1).Equals("/"))
						{
							GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, lineStart, pos);
							if (GameForm.KaiwaMax % THeight != 0)
							{
								int padCount = THeight - GameForm.KaiwaMax % THeight;
								for (int i = 0; i < padCount; i++)
								{
									GameForm.KaiwaLine[GameForm.KaiwaMax++] = string.Empty;
								}
							}
							lineStart = pos + 1;
							lastSpace = 0;
						}
						else if (GameForm.font.StringWidth(StringEx.SubstringJ(TK, lineStart, pos)) >= TWidth * 12)
						{
							// When the text is over the limit, the line ends before pos − 1 and
							// that character starts the next line. When it is exactly at the
							// limit, the line breaks at pos. A space break skips the space, and it
							// is never used while lineStart is 0.
							if (GameForm.font.StringWidth(StringEx.SubstringJ(TK, lineStart, pos)) > TWidth * 12)
							{
								if (wrapAtSpace == 1 && lastSpace > 0 && lineStart != 0)
								{
									GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, lineStart, lastSpace);
									lineStart = lastSpace + 1;
									lastSpace = 0;
								}
								else
								{
									GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, lineStart, pos - 1);
									lineStart = pos - 1;
									lastSpace = 0;
								}
							}
							else if (wrapAtSpace == 1 && lastSpace > 0 && lineStart != 0)
							{
								GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, lineStart, lastSpace);
								lineStart = lastSpace + 1;
								lastSpace = 0;
							}
							else
							{
								GameForm.KaiwaLine[GameForm.KaiwaMax++] = StringEx.SubstringJ(TK, lineStart, pos);
								lineStart = pos;
								lastSpace = 0;
							}
						}
					}
					pos++;
				}
				// Blank lines after the text give the last page its empty rows.
				for (int i = 0; i < THeight; i++)
				{
					GameForm.KaiwaLine[GameForm.KaiwaMax + i] = string.Empty;
				}
				// Restarts paging at page 0 and stores TModori in KaiwaMoforiForm. When TWindow is
				// 1, it switches ModeForm to 14.
				GameForm.KaiwaPage = 0;
				GameForm.KaiwaMoforiForm = TModori;
				if (TWindow == 1)
				{
					GameForm.ModeForm = 14;
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		public void CallZyuchuList()
		{
			// Counts down the remaining days of each enabled offer and disables an offer when its
			// count reaches 0. An enabled offer whose count is already 0 or less stays enabled.
			GameForm.ZyuchuMax = 0;
			for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
			{
				if (GameForm.ZyuchuEnabled[i] == 1 && GameForm.ZyuchuNokoriDay[i] > 0)
				{
					GameForm.ZyuchuNokoriDay[i]--;
					if (GameForm.ZyuchuNokoriDay[i] == 0)
					{
						GameForm.ZyuchuEnabled[i] = 0;
					}
				}
			}
			GameForm.ZyuchuMax = 0;
			for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
			{
				if (GameForm.ZyuchuEnabled[i] != 0)
				{
					GameForm.ZyuchuMax++;
				}
			}
			int round;
			int addCount = 0;
			// Fewer than 2 active offers adds 3, fewer than 4 adds 1 + Rndm(2), fewer than 6 adds
			// Rndm(2), and 6 or more adds none.
			if (GameForm.ZyuchuMax < 2)
			{
				addCount = 3;
			}
			else if (GameForm.ZyuchuMax < 4)
			{
				addCount = 1 + this.Rndm(2);
			}
			else if (GameForm.ZyuchuMax < 6)
			{
				addCount = this.Rndm(2);
			}
			// Marks each project already offered, and each project whose AnkenOffice exceeds
			// KaishaOffice, so that neither is drawn as a candidate.
			int[] used = new int[GameForm.AnkenMax];
			for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
			{
				if (GameForm.ZyuchuEnabled[i] > 0)
				{
					used[GameForm.ZyuchuAnken[i]]++;
				}
			}
			for (int i = 0; i < GameForm.AnkenMax; i++)
			{
				if (GameForm.AnkenOffice[i] > GameForm.KaishaOffice)
				{
					used[i]++;
				}
			}
			for (round = 0; round < addCount; round++)
			{
				int slot = -1;
				for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
				{
					if (GameForm.ZyuchuEnabled[i] == 0)
					{
						slot = i;
						break;
					}
				}
				int candidateCount = 0;
				int[] candidates = new int[GameForm.AnkenMax];
				for (int i = 0; i < GameForm.AnkenMax; i++)
				{
					if (used[i] == 0)
					{
						candidates[candidateCount++] = i;
					}
				}
				int anken = -1;
				if (candidateCount > 0)
				{
					anken = candidates[this.Rndm(candidateCount)];
				}
				// A round is skipped when there is no free slot or no unmarked project. A chosen
				// project is marked so later rounds cannot pick it again.
				if (slot >= 0 && anken >= 0)
				{
					used[anken]++;
					GameForm.ZyuchuEnabled[slot] = 1;
					GameForm.ZyuchuAnken[slot] = anken;
					GameForm.ZyuchuHousyu[slot] = GameForm.AnkenHousyu[GameForm.ZyuchuAnken[slot]] + this.Rndm(3) * 100;
					// The base fee plus Rndm(3) × 100 can be replaced by 200%, 160% or 130% of the
					// base fee. These chances are checked in that order, each with its own roll,
					// and the first hit wins.
					if (this.Rndm(10) == 0)
					{
						GameForm.ZyuchuHousyu[slot] = GameForm.AnkenHousyu[GameForm.ZyuchuAnken[slot]] * 200 / 100;
					}
					else if (this.Rndm(5) == 0)
					{
						GameForm.ZyuchuHousyu[slot] = GameForm.AnkenHousyu[GameForm.ZyuchuAnken[slot]] * 160 / 100;
					}
					else if (this.Rndm(5) == 0)
					{
						GameForm.ZyuchuHousyu[slot] = GameForm.AnkenHousyu[GameForm.ZyuchuAnken[slot]] * 130 / 100;
					}
					GameForm.ZyuchuSimekiri[slot] = GameForm.AnkenSimekiri[GameForm.ZyuchuAnken[slot]];
					GameForm.ZyuchuNokoriDay[slot] = GameForm.AnkenNokoriDay[GameForm.ZyuchuAnken[slot]];
					GameForm.ZyuchuPara[slot][0] = GameForm.AnkenPara[GameForm.ZyuchuAnken[slot]][0];
					GameForm.ZyuchuPara[slot][1] = GameForm.AnkenPara[GameForm.ZyuchuAnken[slot]][1];
					GameForm.ZyuchuPara[slot][2] = GameForm.AnkenPara[GameForm.ZyuchuAnken[slot]][2];
					GameForm.ZyuchuPara[slot][3] = GameForm.AnkenPara[GameForm.ZyuchuAnken[slot]][3];
				}
			}
		}

		/// <summary>
		/// Forwards to the three-argument overload with zeros for both extra arguments.
		/// </summary>
		public void CommonCode(int TIndex)
		{
			this.CommonCode(TIndex, 0, 0);
		}
	}
}
