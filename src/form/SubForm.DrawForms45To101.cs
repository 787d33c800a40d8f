/*
 * Draws the modal screen chosen by `GameForm.ModeForm`, one per call, and registers the touch
 * regions for it. Each mode block is an independent `if` on that single value, so only one block
 * draws. Most blocks only read shared static state on `GameForm`. The animated ones (modes 47, 49
 * and 53) also increment `FormTime` and set `FormUnload`, so calling this method also advances
 * their timelines. Drawing goes through `apdat_.frmGame_` helpers and `g`. Highlighted rectangles
 * use the same coordinates as the `GameView.AddTouch` regions next to them, and any temporary
 * `SetClip` is reset to the full 240x240 area before the block goes on.
 */
using kairo.unity.ui;
using surface;
using kairo.unity.util;
using kairo.unity.surface;
using java.lang;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Draws the current form for one frame, with coordinates in a 240x240 space. Modes 47
		/// (page 1), 49 (`FormX` 0) and 53 add one to `GameForm.FormTime` each time they draw, so
		/// these animations step once per call. Every clipped section restores the clip to
		/// 0,0,240,240 afterwards, because later text such as the button labels lies outside the
		/// narrow clip areas.
		/// </summary>
		public void DrawForms45To101(Graphics g)
		{
			// Shared scratch string that several modes reuse for formatted text before drawing it.
			string text = string.Empty;
			// Mode 45: sequel planning panel with cost, team picture, three option rows and a
			// confirm button.
			if (GameForm.ModeForm == 45)
			{
				DrawWindow(g, 218, 170, 11, LT("続編企画書"));
				// Development cost is built from the chosen hardware, genre, content and policy;
				// integer division truncates at each step.
				int cost = 0;
				cost += GameForm.HardKaihatuhi[GameForm.KikakuHard];
				// Genre cost is scaled by the hardware's percentage coefficient, e.g. genre cost
				// 200 with coefficient 150 adds 200*150/100 = 300.
				cost += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100;
				// Content cost grows by 5 for each point of the content's current popularity, then
				// gets the same hardware scaling: (40 + 10*5) * 150 / 100 = 135.
				cost += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5) * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100;
				// The policy value is a percentage surcharge on the subtotal, e.g. subtotal 535
				// with policy 20 gives 535*120/100 = 642; a negative policy value lowers the cost.
				cost = cost * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin]) / 100;
				g.SetColor(Graphics.GetColorOfRGB(255, 248, 248));
				apdat_.frmGame_.FillRect(g, 20, 86, 200, 50);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
				// Clips to the inside of the event frame so the figures drawn at the bottom edge
				// don't spill over it.
				g.SetClip(20f, 87f, 199f, 107f);
				apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
				apdat_.frmGame_.DrawHuman(g, 52, 172, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
				// `shown` counts only the figures actually drawn, so negative (empty) entries in
				// `ZisyaSyain` leave no gap in the row.
				int shown = 0;
				// The loop starts at 1, so entry 0 of `ZisyaSyain` is never drawn here; figures
				// are placed right to left from x=191 in 16 px steps.
				for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
				{
					if (GameForm.ZisyaSyain[i] >= 0)
					{
						apdat_.frmGame_.DrawHuman(g, 191 - 16 * shown, 172, GameForm.SyainFaceG[GameForm.ZisyaSyain[i]], GameForm.SyainBodyG[GameForm.ZisyaSyain[i]], 8);
						shown++;
					}
				}
				g.SetClip(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The cost turns red when funds are not strictly greater than it, so exactly equal
				// funds also show red.
				if (GameForm.Shikin > cost)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
				}
				// With no previous title selected (`KikakuSeries` is -1) a placeholder replaces
				// the computed cost.
				if (GameForm.KikakuSeries == -1)
				{
					apdat_.frmGame_.DrawString(g, LT("--万"), 208, 82, 1);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, YEN("万", cost), 208, 82, 1);
				}
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 94, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 117, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 140, 0, 109, 165, 18);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				int offsetX;
				// Non-Japanese labels are wider, so the cost caption moves 14 px left; the row
				// captions below move 12 px left.
				if (Language.Japanese())
				{
					offsetX = 0;
				}
				else
				{
					offsetX = -14;
				}
				apdat_.frmGame_.DrawString(g, LT("開発費"), 114 + offsetX, 82);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				if (Language.Japanese())
				{
					offsetX = 0;
				}
				else
				{
					offsetX = -12;
				}
				apdat_.frmGame_.DrawString(g, LT("ﾊｰﾄﾞ"), 56 + offsetX, 108);
				apdat_.frmGame_.DrawString(g, LT("前作"), 56 + offsetX, 131);
				apdat_.frmGame_.DrawString(g, LT("方針"), 56 + offsetX, 154);
				// Touch tags: the three option rows use consecutive tags starting at 917504, and
				// the confirm button uses the next one. The button region matches the highlight
				// drawn when `StatusY` is 3.
				GameView.AddTouch(g, 2, 88, 197, 64, 14, 917507);
				GameView.AddTouch(g, 3, 30, 86, 185, 38, 917504);
				GameView.AddTouch(g, 3, 30, 105, 185, 38, 917505);
				GameView.AddTouch(g, 3, 30, 124, 185, 38, 917506);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// Rows are 23 px apart: `StatusY` 0..2 highlights y = 96, 119, 142, and 3
				// highlights the confirm button.
				if (GameForm.StatusY < 3)
				{
					apdat_.frmGame_.FillRect(g, 106, 108 + 23 * GameForm.StatusY - 12, 88, 14);
				}
				else if (GameForm.StatusY == 3)
				{
					apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Clips the hardware name at x=192 so a long name cannot run under the cursor
				// arrow that starts there.
				g.SetClip(0f, 0f, 192f, 240f);
				apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard], 114, 108);
				g.SetClip(0f, 0f, 240f, 240f);
				if (GameForm.KikakuSeries >= 0)
				{
					apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.KikakuSeries], 114, 131);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, LT("なし"), 114, 131);
				}
				apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[GameForm.KikakuHousin], 114, 154);
				if (GameForm.StatusY < 3)
				{
					// `KeyAnimeT/3%2` switches between 0 and 1 every 3 ticks, which nudges the
					// cursor arrow 1 px to make it bob.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 108 + 23 * GameForm.StatusY - 12 + 2, 66, 0, 16, 10);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 120, 210, -1);
			}
			// Mode 47: choosing a training for one employee on page 0, then playing the training
			// animation on page 1.
			if (GameForm.ModeForm == 47)
			{
				if (GameForm.FormPageNow == 0)
				{
					// The title shows page `FormX+1` of `(ListMax-1)/6+1` pages with six entries
					// each, e.g. `ListMax` 13 gives 12/6+1 = 3 pages.
					DrawWindow(g, 220, 170, 11, LT("教育方法 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
					// Left and right page arrows. `KeyAnimeT/2%3` cycles 0..2 so the arrows drift
					// outward, and the wide margins make them easy to hit.
					GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				}
				else if (GameForm.FormPageNow == 1)
				{
					DrawWindow(g, 220, 170, 11, LT("教育中"));
					// `FormTime` is only incremented later in the page-1 drawing, so this sees the
					// value left by the previous call and the sound plays once, on the second
					// frame.
					if (GameForm.FormTime == 1)
					{
						apdat_.frmGame_.SoundPlay(1, 8);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>さん"), GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);
				if (GameForm.FormPageNow == 0)
				{
					DrawBox(g, 17, 85, 140, 195);
					// Origin of the stats box on the right; the four stat icons, values and change
					// markers are placed relative to it.
					int baseX = 153;
					int baseY = 90;
					DrawBox(g, baseX - 8, baseY - 5, baseX - 8 + 80 - 2, baseY - 5 + 77);
					for (int i = 0; i < 4; i++)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 2, baseY + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// The selected training's index is `FormX*6+StatusY` within `List`; this check
					// skips the preview when the cursor is on an empty slot of the last page.
					if (GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
					{
						for (int para = 0; para < 4; para++)
						{
							// Shows the employee's current value for each of the four stats.
							apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, para) + "", baseX + 2 + 84 - 46 + 3, baseY + 16 * (1 + para), 1);
							// Positive changes show 1 to 3 up-markers at thresholds 1, 6 and 9,
							// e.g. +7 draws two markers.
							if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][para] >= 1)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 45, baseY + 16 * (1 + para) - 9, 89, 87, 7, 7);
								if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][para] >= 6)
								{
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 45 + 6, baseY + 16 * (1 + para) - 9, 89, 87, 7, 7);
									if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][para] >= 9)
									{
										apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 45 + 12, baseY + 16 * (1 + para) - 9, 89, 87, 7, 7);
									}
								}
							}
							// Negative changes use another marker sprite with thresholds -1, -3
							// and -8, e.g. -4 draws two markers.
							if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][para] <= -1)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 45, baseY + 16 * (1 + para) - 9, 110, 87, 7, 7);
								if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][para] <= -3)
								{
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 45 + 6, baseY + 16 * (1 + para) - 9, 110, 87, 7, 7);
									if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][para] <= -8)
									{
										apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 45 + 12, baseY + 16 * (1 + para) - 9, 110, 87, 7, 7);
									}
								}
							}
						}
						// Entry 4 of the `EduPlus` row is read separately from the four stats and
						// drawn as digits from the sprite sheet under a fixed marker.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 45, baseY + 96 - 12, 110, 87, 7, 7);
						int eduTime = GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][4];
						// The number drawn is `eduTime/10`. `digitOffset` scales the font width of
						// that number by 7/6 so the sprite digits line up with where text of that
						// length would end.
						int digitOffset = GameForm.font.StringWidth(eduTime / 10 + "") / 6 * 7;
						// Digit sprites are 7 px apart from x=168. For `eduTime` 125 the value is
						// 12: the ones digit 2 comes from x=182, and the tens digit 1 is drawn 7
						// px to the left. Only these two digits are drawn.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 46 + digitOffset, baseY + 96 - 13, 168 + (eduTime / 10 % 10) * 7, 101, 7, 10);
						if (eduTime / 10 >= 10)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX + 46 - 7 + digitOffset, baseY + 96 - 13, 168 + (eduTime / 10 / 10 % 10) * 7, 101, 7, 10);
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					// List rows are 16 px apart; the highlight follows `StatusY` within the
					// current page.
					apdat_.frmGame_.FillRect(g, 22, 106 + 16 * GameForm.StatusY - 13, 113, 14);
					// Every page draws six rows, but empty rows (past `ListMax`) get no text. The
					// touch tag ORs in the row number so input code can tell rows apart.
					for (int row = 0; row < 6; row++)
					{
						if (GameForm.FormX * 6 + row < GameForm.ListMax)
						{
							int edu = GameForm.List[GameForm.FormX * 6 + row];
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							// Name and price columns sit slightly further out for non-Japanese
							// text.
							if (Language.Japanese())
							{
								apdat_.frmGame_.DrawString(g, GameForm.EduName[edu], 27, 106 + 16 * row);
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.EduHiyou[edu]), 128, 106 + 16 * row, 1);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, GameForm.EduName[edu], 23, 106 + 16 * row);
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.EduHiyou[edu]), 133, 106 + 16 * row, 1);
							}
						}
						GameView.AddTouch(g, 10, 22, 106 + 16 * row - 13, 113, 14, 917504 | row, (GameForm.FormY + row >= GameForm.ListMax) ? null : TouchOption.Create(16));
					}
					apdat_.frmGame_.DrawHuman(g, baseX + 1, 164, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 4 + GameForm.KeyAnimeT / 3 % 2, 0);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 175, 0, 109, 24, 5);
					// Gauge width is 1 + 2*(value/10), e.g. 75 gives 15 px. The 1 px cap after it
					// sits at 171 + 2*(value/10).
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 182, 0, 115, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 182, 65, 115, 1, 5);
					// The second gauge is drawn at the same y and overlaps the first, using a
					// different sprite row.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 182, 0, 120, 1 + 2 * (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] / 10), 5);
					// At 20 or below the prompt turns into a red warning.
					if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.DrawString(g, LT("体力の限界を迎えてます"), 120, 210, -1);
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("どの教育をさせましょう"), 120, 210, -1);
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					DrawBox(g, 17, 85, 219, 195);
					int fukidashi = -1;
					// Page 1 timeline, counted in `FormTime` calls. The progress bar runs until
					// 55, the sound plays at 64 and changes slide in after 64, new values appear
					// after 76, the super banner shows between 56 and 85, the result text appears
					// after 86, the speech bubble after 98, and the close button after 108.
					GameForm.FormTime++;
					GameForm.FormTime2++;
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 28, 98, 64 * GameForm.EduGraph[GameForm.EduIndex], 32, 64, 64);
					// The progress bar is only drawn before 55 and while `FormUnload` is 0.
					if (GameForm.FormUnload == 0 && GameForm.FormTime < 55)
					{
						// Progress runs on `FormTime2` and fills over 40 ticks; it is capped at
						// 100, e.g. 20 ticks gives 50% and a fill of 50*50/100 = 25 px.
						int progress = GameForm.FormTime2 * 100 / 40;
						if (progress > 100)
						{
							progress = 100;
						}
						int barWidth = 52;
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 34, 104, 134, 148, 52, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35, 104, 135, 156, (barWidth - 2) * progress / 100, 8);
					}
					g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
					apdat_.frmGame_.FillRect(g, 98, 98, 112, 64);
					for (int i = 0; i < 4; i++)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 100, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
						Font font = new Font();
						font.SetSize(10, true);
						// Keeps the current size so it can be restored after the 10-point category
						// labels are drawn.
						int size = font.GetSize();
						g.SetFont(font);
						g.SetColor(164, 255, 226);
						// The label is drawn twice, 1 px apart and in two colours, to give it a
						// shadow.
						g.DrawString(LT(category[i]), 117 + 0, 98 + 16 * (1 + i) - 14 + 3 + 0);
						g.SetColor(82, 125, 236);
						g.DrawString(LT(category[i]), 116 + 0, 98 + 16 * (1 + i) - 14 + 3 - 1 + 0);
						font.SetSize(size, true);
						g.SetFont(font);
					}
					if (GameForm.FormTime == 64)
					{
						apdat_.frmGame_.SoundPlay(1, 9);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					for (int para = 0; para < 4; para++)
					{
						// After tick 76 the stat values come from the `ParaData` overload that
						// also takes job type and `LevelUpData`.
						if (GameForm.FormTime > 76)
						{
							g.DrawString(apdat_.frmGame_.ParaData(GameForm.SyainIndex, para, GameForm.SyainJobType[GameForm.SyainIndex], 0, GameForm.LevelUpData[para]) + "", 184, 97 + 16 * (1 + para) - 12, 4);
						}
						else
						{
							g.DrawString(apdat_.frmGame_.ParaData(GameForm.SyainIndex, para) + "", 184, 97 + 16 * (1 + para) - 12, 4);
						}
					}
					for (int para = 0; para < 4; para++)
					{
						if (GameForm.FormTime > 64)
						{
							// Changes are red when negative and blue with a leading '+' when
							// positive; zero stays dark with no sign.
							text = GameForm.LevelUpData[para] + "";
							if (GameForm.LevelUpData[para] < 0)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							}
							else if (GameForm.LevelUpData[para] > 0)
							{
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								text = "+" + GameForm.LevelUpData[para];
							}
							else
							{
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							}
							// The offset grows 2 px per tick from 0 at tick 65 to a cap of 12 at
							// tick 71. The 15 px clip limits how much of the moving text shows.
							int slide = (GameForm.FormTime - 64 - 1) * 2;
							if (slide > 12)
							{
								slide = 12;
							}
							g.SetClip(20f, 97 + 16 * (1 + para) - 12 - 2, 200f, 15f);
							apdat_.frmGame_.DrawString(g, text, 190, 97 + 16 * (1 + para) - 12 + slide);
							g.SetClip(0f, 0f, 240f, 240f);
						}
					}
					// The super banner appears only while `LevelSuperUp` is 1, between ticks 56
					// and 85.
					if (GameForm.FormTime > 55 && GameForm.FormTime < 86 && GameForm.LevelSuperUp == 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
						apdat_.frmGame_.DrawString(g, LT("スーパー能力アップ!!"), 120, 186, -1);
					}
					if (GameForm.FormTime > 86)
					{
						if (GameForm.FormTime == 87)
						{
							apdat_.frmGame_.SoundPlay(1, 10);
						}
						// The result text slides the same way as the changes: 2 px per tick after
						// tick 87, capped at 12.
						int resultSlide = (GameForm.FormTime - 86 - 1) * 2;
						if (resultSlide > 12)
						{
							resultSlide = 12;
						}
						// `changed` is set when any of the four changes is non-zero.
						int changed = 0;
						for (int i = 0; i < 4; i++)
						{
							if (GameForm.LevelUpData[i] != 0)
							{
								changed = 1;
							}
						}
						// After tick 108, setting `FormUnload` to 1 marks the form as ready to
						// close, and a full-screen touch region lets any tap dismiss it.
						if (GameForm.FormTime > 108)
						{
							g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
							apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, LT("了解"), 120, 210, -1);
							GameForm.FormUnload = 1;
							GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
						}
						// Bubble choice after tick 98: 9 when a new content item was learned,
						// otherwise 34 for a super increase, 21 for a normal increase, and 23 when
						// nothing changed.
						if (GameForm.FormTime > 98)
						{
							if (GameForm.EduNewNaiyo.Equals(""))
							{
								if (changed == 1)
								{
									if (GameForm.LevelSuperUp == 1)
									{
										fukidashi = 34;
									}
									else
									{
										fukidashi = 21;
									}
								}
								else
								{
									fukidashi = 23;
								}
							}
							else
							{
								fukidashi = 9;
							}
						}
						g.SetClip(20f, 172f, 200f, 18f);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// An empty `EduNewNaiyo` means no new content item. In that case the
						// message reflects `changed` and `LevelSuperUp`; otherwise the item name
						// is shown.
						if (GameForm.EduNewNaiyo.Equals(""))
						{
							if (changed == 0)
							{
								apdat_.frmGame_.DrawString(g, LT("特に変化がありませんでした…"), 120, 174 + resultSlide, -1);
							}
							else if (GameForm.LevelSuperUp == 1)
							{
								apdat_.frmGame_.DrawString(g, LT("能力がスーパーアップしました!!"), 120, 174 + resultSlide, -1);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, LT("能力がアップしました!!"), 120, 174 + resultSlide, -1);
							}
						}
						else
						{
							// The icon goes 20 px left of the start of the item name, which is
							// centred at x=132 (half its width to the left).
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 132 - GameForm.font.StringWidth(GameForm.EduNewNaiyo) / 2 - 20, 174 + resultSlide - 13, 84, 69, 14, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
							apdat_.frmGame_.DrawString(g, GameForm.EduNewNaiyo, 132, 174 + resultSlide, -1);
						}
						g.SetClip(0f, 0f, 240f, 240f);
					}
					// Pose follows the bubble id: 17 for ids 9 and 34, 18 for 23, and otherwise an
					// animated pose. The animated pose is also used while the id is still -1 and
					// for id 21.
					if (fukidashi == 9 || fukidashi == 34)
					{
						apdat_.frmGame_.DrawHuman(g, 52, 128, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 17, 0);
					}
					else if (fukidashi == 23)
					{
						apdat_.frmGame_.DrawHuman(g, 52, 128, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 18, 0);
					}
					else
					{
						apdat_.frmGame_.DrawHuman(g, 52, 128, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
					}
					if (GameForm.FormTime < 48)
					{
						// Before tick 48 the overlay cycles through four 24 px frames, changing
						// every 4 ticks.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 48, 128, 24 * (GameForm.FormTime / 4 % 4), 0, 24, 32);
					}
					if (GameForm.FormTime < 55 && GameForm.FormTime != 0 && GameForm.FormTime > 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> 教育中"), GameForm.EduName[GameForm.EduIndex]), 120, 186, -1);
					}
					// The bubble is drawn only after tick 108 and only when a bubble id was
					// chosen.
					if (GameForm.FormTime > 108 && fukidashi >= 0)
					{
						GameForm.DrawFukidashi(g, 60, 123, fukidashi, 0, 0);
					}
				}
			}
			// Mode 49: fan count changes per group, with animated deltas, bars and the overall
			// growth rate.
			if (GameForm.ModeForm == 49)
			{
				// Only `FormX` 0 advances `FormTime` here; for `FormX` 1 this method leaves the
				// timer unchanged.
				if (GameForm.FormX == 0)
				{
					DrawWindow(g, 218, 170, 11, LT("自社ファンの変化"));
					GameForm.FormTime++;
				}
				else if (GameForm.FormX == 1)
				{
					DrawWindow(g, 218, 170, 11, LT("ファン層の世代交代"));
				}
				// On tick 1 each change is clamped so that count + change stays between 0 and 999,
				// e.g. 950 with +80 becomes +49, and 30 with -50 becomes -30.
				if (GameForm.FormTime == 1)
				{
					apdat_.frmGame_.SoundPlay(1, 0);
					// The ten cells are read as five rows by two columns: `i%5` is the row and
					// `i/5` is the column.
					for (int i = 0; i < 10; i++)
					{
						if (GameForm.ZinkoHenka[i % 5][i / 5] + GameForm.GameZinko[i % 5][i / 5] > 999)
						{
							GameForm.ZinkoHenka[i % 5][i / 5] = 999 - GameForm.GameZinko[i % 5][i / 5];
						}
						if (GameForm.ZinkoHenka[i % 5][i / 5] + GameForm.GameZinko[i % 5][i / 5] < 0)
						{
							GameForm.ZinkoHenka[i % 5][i / 5] = -GameForm.GameZinko[i % 5][i / 5];
						}
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				int total = 0;
				// The total uses the old counts until `FormUnload` is set, then the counts with
				// the changes applied.
				for (int i = 0; i < 10; i++)
				{
					if (GameForm.FormUnload == 0)
					{
						total += GameForm.GameZinko[i % 5][i / 5];
					}
					else
					{
						total += GameForm.GameZinko[i % 5][i / 5] + GameForm.ZinkoHenka[i % 5][i / 5];
					}
				}
				// Company name and total are joined with a tab to fill the two placeholders, the
				// same way the save dates are passed.
				string label = GameForm.KaishaName + "\t" + UNI("", total);
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>のファン 合計 <1>"), label), 120, 82, -1);
				DrawFan(g);
				if (Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT("昨年からの全体の伸び率"), 30, 210);
				}
				else
				{
					apdat_.frmGame_.DrawStringS(g, LT("昨年からの全体の伸び率"), 30, 210);
				}
				// Growth rate is `total*100/GameKakoZinko - 100`, e.g. 1200 against 1000 gives "+
				// 20%". A previous total of 0 leaves the rate at 0 and shows the new total as a
				// headcount instead.
				int rate = 0;
				if (GameForm.GameKakoZinko > 0)
				{
					rate = total * 100 / GameForm.GameKakoZinko - 100;
				}
				if (rate > 0 && GameForm.GameKakoZinko > 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, "+ " + (total * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, "+ " + (total * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					}
				}
				else if (rate < 0 && GameForm.GameKakoZinko > 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					if (Language.Japanese())
					{
						// The minus sign is written out, so the negative rate is negated to print
						// its magnitude.
						apdat_.frmGame_.DrawString(g, "- " + -(total * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, "- " + -(total * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					}
				}
				else if (rate == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (GameForm.GameKakoZinko == 0)
					{
						text = StringUtil.Replace(LT("<0>人"), JString.ValueOf(total));
						if (Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "+ " + text, 210, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "+ " + text, 210, 210, 1);
						}
					}
					else if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("同じ"), 204, 210, 1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, LT("同じ"), 204, 210, 1);
					}
				}
				// `changed` records whether any row showed a change. `rate` is reused as the
				// column index (0 or 1) inside this loop.
				int changed = 0;
				for (int row = 0; row < 5; row++)
				{
					rate = 0;
					for (; rate < 2; rate++)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// Up to tick 43 only non-zero changes are shown, and they blink: visible
						// on ticks 6–15 and 23–43.
						if (GameForm.FormTime <= 43)
						{
							if (GameForm.ZinkoHenka[row][rate] != 0)
							{
								changed = 1;
								if ((GameForm.FormTime >= 6 && GameForm.FormTime <= 15) || (GameForm.FormTime >= 23 && GameForm.FormTime <= 43))
								{
									if (GameForm.ZinkoHenka[row][rate] > 0)
									{
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
										apdat_.frmGame_.DrawString(g, "+" + GameForm.ZinkoHenka[row][rate], 32 + 6 * (11 + 11 * rate), 106 + 17 * row + 6 + 7, 1);
									}
									else if (GameForm.ZinkoHenka[row][rate] < 0)
									{
										g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
										apdat_.frmGame_.DrawString(g, GameForm.ZinkoHenka[row][rate] + "", 32 + 6 * (11 + 11 * rate), 106 + 17 * row + 6 + 7, 1);
									}
								}
							}
						}
						else
						{
							// After tick 43 each new total slides into place 1 px per tick: from
							// 18 px below if it rose, from 18 px above if it fell. All reach 0 at
							// tick 61.
							changed = 1;
							int slide = 0;
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							if (GameForm.ZinkoHenka[row][rate] > 0)
							{
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								slide = 18 - (GameForm.FormTime - 43);
								if (slide < 0)
								{
									slide = 0;
								}
							}
							else if (GameForm.ZinkoHenka[row][rate] < 0)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
								slide = -18 + (GameForm.FormTime - 43);
								if (slide > 0)
								{
									slide = 0;
								}
							}
							g.SetClip(0f, 106 + 17 * row + 6 + 7 - 12 - 2, 240f, 16f);
							apdat_.frmGame_.DrawString(g, GameForm.GameZinko[row][rate] + GameForm.ZinkoHenka[row][rate] + "", 32 + 6 * (11 + 11 * rate), 106 + 17 * row + 6 + 7 + slide, 1);
							g.SetClip(0f, 0f, 240f, 240f);
						}
						int count;
						// Bars use the pre-change count until `FormUnload` is set.
						if (GameForm.FormUnload == 0)
						{
							count = GameForm.GameZinko[row][rate];
						}
						else
						{
							count = GameForm.GameZinko[row][rate] + GameForm.ZinkoHenka[row][rate];
						}
						// Bar width is piecewise so large counts stay compact: under 300 maps to
						// 0..23, 300..499 to 24..29, and 500 and up grows from 30 (999 gives 38).
						// For example, 150 gives 12 px and 400 gives 27 px.
						int barWidth;
						if (count < 300)
						{
							barWidth = 24 * count / 300;
						}
						else if (count < 500)
						{
							barWidth = 24 + 6 * (count - 300) / 200;
						}
						else
						{
							barWidth = 30 + 8 * (count - 500) / 499;
						}
						// Any non-zero count gets at least 1 px, e.g. 10 fans gives 24*10/300 = 0,
						// which is raised to 1.
						if (barWidth == 0 && count > 0)
						{
							barWidth = 1;
						}
						if (barWidth > 0)
						{
							// Two overlapping sprite rows form the bar, and a 1 px end cap goes
							// right after it.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * rate), 110 + 17 * row, 134, 148, barWidth, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * rate), 110 + 17 * row, 134, 156, barWidth, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * rate) + barWidth, 110 + 17 * row, 185, 148, 1, 8);
						}
					}
				}
				// After tick 43 `changed` is always set, so the no-change message can only show in
				// the first phase when every change is zero.
				if (changed == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("特に変化は"), 146, 143, -1);
					apdat_.frmGame_.DrawString(g, LT("ありませんでした"), 146, 160, -1);
				}
				// This is true from tick 62, once the slide-in has finished; from then on totals
				// and bars switch to the new counts.
				if (18 - (GameForm.FormTime - 43) < 0)
				{
					GameForm.FormUnload = 1;
				}
				// From tick 67 a marker of height 0 or 3 alternates every 8 ticks to show the form
				// can be dismissed.
				if (18 - (GameForm.FormTime - 43) < -5)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 212, 206, 60, 0, 6, 3 * (GameForm.FormTime / 8 % 2));
				}
				// The whole screen is one touch region, so the input code can accept a tap
				// anywhere.
				GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
			}
			// Mode 50: award list for one of five categories, paged by `StatusX` (0..4), which
			// indexes `awardNames`.
			if (GameForm.ModeForm == 50)
			{
				DrawWindow(g, 218, 170, 11, LT("受賞トロフィー ") + (GameForm.StatusX + 1) + "/5");
				GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if (Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT("日本ゲーム発展大賞"), 38, 82);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, LT("日本ゲーム発展大賞"), 22, 82);
				}
				string[] awardNames = new string[]
				{
					"ﾃﾞｻﾞｲﾝ賞",
					"音楽賞",
					"ｸｿｹﾞｰﾑ賞",
					"準ｸﾞﾗﾝﾌﾟﾘ",
					"ｸﾞﾗﾝﾌﾟﾘ"
				};
				apdat_.frmGame_.DrawString(g, LT(awardNames[GameForm.StatusX]), 152, 82);
				DrawBox(g, 18, 85, 220, 195);
				for (int i = 0; i < 5; i++)
				{
					// Shows up to five wins for the category; `TaisyoZyusyoMax` holds how many
					// there are.
					if (GameForm.TaisyoZyusyoMax[GameForm.StatusX] > i)
					{
						// Categories 0, 1 and 3 share one trophy sprite; 2 and 4 each have their
						// own.
						if (GameForm.StatusX == 0 || GameForm.StatusX == 1 || GameForm.StatusX == 3)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 16, 176, 16, 17);
						}
						else if (GameForm.StatusX == 2)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 32, 176, 16, 17);
						}
						else if (GameForm.StatusX == 4)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 0, 176, 16, 17);
						}
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>年目"), JString.ValueOf(GameForm.TaisyoZyusyoYear[GameForm.StatusX][i])), 90, 112 + 18 * i, 1);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// Clips the winning title at x=212 so long names stay inside the box.
						g.SetClip(0f, 0f, 212f, 240f);
						apdat_.frmGame_.DrawString(g, GameForm.TaisyoZyusyoName[GameForm.StatusX][i], 96, 112 + 18 * i);
						g.SetClip(0f, 0f, 240f, 240f);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// With no wins, the category's two-line description is shown in place of the list.
				if (GameForm.TaisyoZyusyoMax[GameForm.StatusX] == 0)
				{
					apdat_.frmGame_.DrawString(g, LT("まだ受賞していません"), 120, 210, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					if (GameForm.StatusX == 0)
					{
						apdat_.frmGame_.DrawString(g, LT("すばらしい絵の"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑに贈られる賞"), 120, 154, -1);
					}
					else if (GameForm.StatusX == 1)
					{
						apdat_.frmGame_.DrawString(g, LT("すばらしい音楽の"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑに贈られる賞"), 120, 154, -1);
					}
					else if (GameForm.StatusX == 2)
					{
						apdat_.frmGame_.DrawString(g, LT("非常に面白くなかった"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑに授与される不名誉"), 120, 154, -1);
					}
					else if (GameForm.StatusX == 3)
					{
						apdat_.frmGame_.DrawString(g, LT("年間で優秀なｹﾞｰﾑに"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("授与される賞"), 120, 154, -1);
					}
					else if (GameForm.StatusX == 4)
					{
						apdat_.frmGame_.DrawString(g, LT("年間で最も優れたｹﾞｰﾑ"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("に授与される難しい賞"), 120, 154, -1);
					}
				}
				else
				{
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("過去 <0>回 受賞しました"), JString.ValueOf(GameForm.TaisyoZyusyoMax[GameForm.StatusX])), 120, 210, -1);
				}
			}
			// Mode 51: spending direction points over eight items, with arrows for the selected
			// item and a confirm button.
			if (GameForm.ModeForm == 51)
			{
				DrawWindow(g, 220, 214, 11, LT("今回のゲームの方向性"));
				DrawBox(g, 16, 64, 224, 198);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				for (int i = 0; i < 8; i++)
				{
					// Items form two columns of four: `i/4` picks the column (x offset 112) and
					// `i%4` the row (32 px apart).
					apdat_.frmGame_.DrawString(g, GameForm.HoukouName[i], 24 + 112 * (i / 4), 82 + 32 * (i % 4));
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 60, 11, 114, 234, 60, 15);
					// The fill is 6 px per point over a 60 px background, so 10 points fill the
					// bar.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 6 * GameForm.HoukouPoint[i], 11, 114, 219, 6 * GameForm.HoukouPoint[i], 15);
					// While touch 31 (the drag) is active, only the item whose tag matches is
					// registered again, so a drag stays on the item it started on.
					if (!view_.CheckFirstTouch(31) || view_.CheckFirstTouch(31, 917504 | i))
					{
						GameView.AddTouch(g, 31, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 60, 11, 917504 | i, TouchOption.Drag(8, 0));
					}
				}
				// `StatusY` 0..7 selects an item and gets arrows; any higher value selects the
				// confirm button.
				if (GameForm.StatusY <= 7)
				{
					int[][] margins;
					// Margin sets per column. The left column gets the larger first value on its
					// left arrow, and the right column the larger second value on its right arrow.
					if (GameForm.StatusY / 4 == 0)
					{
						margins = new int[][]
						{
							new int[]
							{
								30,
								8,
								12,
								12
							},
							new int[]
							{
								10,
								16,
								12,
								12
							}
						};
					}
					else
					{
						margins = new int[][]
						{
							new int[]
							{
								12,
								10,
								12,
								12
							},
							new int[]
							{
								10,
								30,
								12,
								12
							}
						};
					}
					// When drag 31 is not active, the arrows fall back to a default `TouchOption`;
					// either way the column's margins are applied.
					TouchOption leftOption = TouchOption.Create(1);
					if (!apdat_.frmGame_.touchPanel_.CheckFirstTouch(31))
					{
						leftOption = TouchOption.Create();
					}
					leftOption.margin = new int[]
					{
						margins[0][0],
						margins[0][1],
						margins[0][2],
						margins[0][3]
					};
					TouchOption rightOption = TouchOption.Create(1);
					if (!apdat_.frmGame_.touchPanel_.CheckFirstTouch(31))
					{
						rightOption = TouchOption.Create();
					}
					rightOption.margin = new int[]
					{
						margins[1][0],
						margins[1][1],
						margins[1][2],
						margins[1][3]
					};
					// Arrows sit on either side of the selected item's bar, and `KeyAnimeT/2%2`
					// moves them 1 px outward to pulse.
					GameView.AddTouch(g, 23, 35 + 112 * (GameForm.StatusY / 4) - 9 - GameForm.KeyAnimeT / 2 % 2, 86 + 32 * (GameForm.StatusY % 4), 10, 13, 16, leftOption);
					GameView.AddTouch(g, 1, 35 + 112 * (GameForm.StatusY / 4) + 68 + GameForm.KeyAnimeT / 2 % 2, 86 + 32 * (GameForm.StatusY % 4), 10, 13, 18, rightOption);
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 158, 214, 52, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206 + GameForm.KeyAnimeT / 3 % 2, 217, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 22, 205, 70, 69, 14, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 22, 221, 84, 69, 14, 14);
				apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.KikakuZyanru], 40, 217);
				apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.KikakuNaiyo], 40, 233);
				// Below level 10 a label is drawn; otherwise a sprite with the tens digit is
				// shown. For example, level 37 uses source x 30, the fourth 10 px cell.
				if (GameForm.ZyanruLevel[GameForm.KikakuZyanru] < 10)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
					apdat_.frmGame_.DrawString(g, LT("初"), 122, 217);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 115, 208, 73, 84, 16, 10);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 133, 207, GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10 * 10, 139, 10, 11);
				}
				if (GameForm.NaiyoLevel[GameForm.KikakuNaiyo] < 10)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
					apdat_.frmGame_.DrawString(g, LT("初"), 122, 233);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 115, 224, 73, 84, 16, 10);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 133, 223, GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10 * 10, 139, 10, 11);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT("残りの方向性ポイント"), 48, 58);
				}
				else
				{
					apdat_.frmGame_.DrawStringS(g, LT("残りの方向性ポイント"), 38, 58);
				}
				// Remaining points are drawn with sprite digits. Zero uses a different sprite row
				// (y 150) from non-zero values (y 139).
				if (GameForm.HoukouPointNow == 0)
				{
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 180, 47, GameForm.HoukouPointNow % 10 * 10, 150, 10, 11);
					}
					else
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192, 47, GameForm.HoukouPointNow % 10 * 10, 150, 10, 11);
					}
				}
				else
				{
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 180, 47, GameForm.HoukouPointNow % 10 * 10, 139, 10, 11);
					}
					else
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192, 47, GameForm.HoukouPointNow % 10 * 10, 139, 10, 11);
					}
					// A tens digit is added for 10 or more, e.g. 14 draws 4 at the ones position
					// and 1 to its left. Only two digits are drawn.
					if (GameForm.HoukouPointNow >= 10)
					{
						if (Language.Japanese())
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 163, 47, GameForm.HoukouPointNow / 10 % 10 * 10, 139, 10, 11);
						}
						else
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 183, 47, GameForm.HoukouPointNow / 10 % 10 * 10, 139, 10, 11);
						}
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 184, 227, -1);
				// The confirm button is only touchable when no drag is in progress.
				if (!view_.CheckFirstTouch(31))
				{
					GameView.AddTouch(g, 2, 158, 214, 52, 14, 917512);
				}
			}
			// Mode 52: completed contract with reward and research gain. Here `FormTime` carries
			// the research amount shown, not a timer.
			if (GameForm.ModeForm == 52)
			{
				DrawWindow(g, 218, 150, 11, StringUtil.Replace(LT("<0> 納品完了"), GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]));
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 82, 0, 30, 201, 79);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 82, 0, 0, 201, 1);
				g.SetClip(20f, 83f, 199f, 77f);
				apdat_.frmGame_.DrawHuman(g, 58, 138, 10, 15, 4 + GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 82, 138, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 5 - GameForm.KeyAnimeT / 3 % 2);
				// The client figure and the reward are both looked up through
				// `ZyuchuAnken`/`ZyuchuHousyu` at index `KikakuZyuchu`.
				apdat_.frmGame_.DrawHuman(g, 143, 138, GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], 8 + GameForm.KeyAnimeT / 3 % 2);
				g.SetClip(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 128));
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("研究データが <0>ふえました"), JString.ValueOf(GameForm.FormTime)), 120, 178, -1);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 92, 0, 109, 165, 18);
				apdat_.frmGame_.DrawString(g, "+" + YEN("万円", GameForm.ZyuchuHousyu[GameForm.KikakuZyuchu]), 192, 107, 1);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				apdat_.frmGame_.DrawString(g, LT("報酬"), 69, 107, -1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 88, 186, 64, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("受け取る"), 120, 199, -1);
				GameView.AddTouch(g, 2, 88, 186, 64, 14);
			}
			// Mode 53: fan rows slide in while a notice blinks, then the total and growth rate
			// appear.
			if (GameForm.ModeForm == 53)
			{
				GameForm.FormTime++;
				DrawWindow(g, 218, 170, 11, LT("ファンの世代交代"));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				int total = 0;
				// This mode reads six rows by two columns (`i%6`, `i/6`), unlike the five rows
				// read in mode 49, so `GameZinko` needs at least six rows.
				for (int i = 0; i < 10; i++)
				{
					total += GameForm.GameZinko[i % 5][i / 5];
				}
				DrawFan(g);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if (GameForm.FormTime < 32)
				{
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>のファン 流入中"), GameForm.KaishaName), 120, 82, -1);
				}
				else
				{
					string label = GameForm.KaishaName + "\t" + UNI("", total);
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>のファン 合計 <1>"), label), 120, 82, -1);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// The notice blinks in 4-tick windows: shown on ticks 0–3, 8–11, 16–19 and 24–27.
				if ((GameForm.FormTime >= 0 && GameForm.FormTime < 4) || (GameForm.FormTime >= 8 && GameForm.FormTime < 12) || (GameForm.FormTime >= 16 && GameForm.FormTime < 20) || (GameForm.FormTime >= 24 && GameForm.FormTime < 28))
				{
					apdat_.frmGame_.DrawString(g, LT("世代交代がおきています"), 120, 210, -1);
				}
				else if (GameForm.FormTime >= 32)
				{
					GameForm.FormUnload = 1;
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("昨年からの全体の伸び率"), 30, 210);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, LT("昨年からの全体の伸び率"), 30, 210);
					}
					int rate = 0;
					if (GameForm.GameKakoZinko > 0)
					{
						rate = total * 100 / GameForm.GameKakoZinko - 100;
					}
					if (rate > 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
						if (Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "+ " + (total * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "+ " + (total * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (rate < 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						if (Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "- " + -(total * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "- " + -(total * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (rate == 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// With no previous total, the new total is shown after a '+' without a
						// unit.
						if (GameForm.GameKakoZinko == 0)
						{
							if (Language.Japanese())
							{
								apdat_.frmGame_.DrawString(g, "+ " + total, 210, 210, 1);
							}
							else
							{
								apdat_.frmGame_.DrawStringS(g, "+ " + total, 210, 210, 1);
							}
						}
						else if (Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, LT("同じ"), 210, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, LT("同じ"), 210, 210, 1);
						}
					}
				}
				int slide;
				// Rows sit 17 px higher until tick 10, then drop 1 px per tick and settle at tick
				// 27.
				if (GameForm.FormTime < 10)
				{
					slide = -17;
				}
				else
				{
					slide = -17 + (GameForm.FormTime - 10);
					if (slide > 0)
					{
						slide = 0;
					}
				}
				// The clip starts at y=106, so rows sliding down from above appear from under its
				// top edge.
				g.SetClip(0f, 106f, 240f, 84f);
				for (int i = 0; i < 12; i++)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, GameForm.GameZinko[i % 6][i / 6] + "", 32 + 6 * (11 + 11 * (i / 6)), 106 + 17 * (i % 6) + 6 + 7 + slide, 1);
					int barWidth;
					// Same piecewise bar scale as mode 49: under 300, 300..499, and 500 and up.
					if (GameForm.GameZinko[i % 6][i / 6] < 300)
					{
						barWidth = 24 * GameForm.GameZinko[i % 6][i / 6] / 300;
					}
					else if (GameForm.GameZinko[i % 6][i / 6] < 500)
					{
						barWidth = 24 + 6 * (GameForm.GameZinko[i % 6][i / 6] - 300) / 200;
					}
					else
					{
						barWidth = 30 + 8 * (GameForm.GameZinko[i % 6][i / 6] - 500) / 499;
					}
					if (barWidth == 0 && GameForm.GameZinko[i % 6][i / 6] > 0)
					{
						barWidth = 1;
					}
					if (barWidth > 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 6)), 110 + 17 * (i % 6) + slide, 134, 148, barWidth, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 6)), 110 + 17 * (i % 6) + slide, 134, 156, barWidth, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 6)) + barWidth, 110 + 17 * (i % 6) + slide, 185, 148, 1, 8);
					}
				}
				g.SetClip(0f, 0f, 240f, 240f);
				GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
			}
			// Mode 55: own-hardware design, with CPU, media and form rows plus a confirm button.
			if (GameForm.ModeForm == 55)
			{
				DrawWindow(g, 218, 170, 11, LT("自社ハード開発"));
				// `KikakuHiyou` is recomputed on every draw as the sum of three part costs, e.g.
				// 300 + 50 + 120 = 470. The result is stored on `GameForm`.
				GameForm.KikakuHiyou = 0;
				GameForm.KikakuHiyou += GameForm.CPUHiyou[GameForm.KikakuCPU];
				GameForm.KikakuHiyou += GameForm.MediaHiyou[GameForm.KikakuMedia];
				GameForm.KikakuHiyou += GameForm.KeitaiHiyou[GameForm.KikakuKeitai];
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
				g.SetClip(20f, 87f, 199f, 107f);
				apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
				apdat_.frmGame_.DrawHuman(g, 52, 172, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
				int shown = 0;
				for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
				{
					if (GameForm.ZisyaSyain[i] >= 0)
					{
						apdat_.frmGame_.DrawHuman(g, 191 - 16 * shown, 172, GameForm.SyainFaceG[GameForm.ZisyaSyain[i]], GameForm.SyainBodyG[GameForm.ZisyaSyain[i]], 8);
						shown++;
					}
				}
				g.SetClip(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// As in mode 45, cost equal to funds is still shown red.
				if (GameForm.Shikin > GameForm.KikakuHiyou)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
				}
				apdat_.frmGame_.DrawString(g, YEN("万", GameForm.KikakuHiyou), 214, 82, 1);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 94, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 117, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 140, 0, 109, 165, 18);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				int offsetX;
				if (Language.Japanese())
				{
					offsetX = 0;
				}
				else
				{
					offsetX = -14;
				}
				apdat_.frmGame_.DrawString(g, LT("開発費"), 108 + offsetX, 82);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				apdat_.frmGame_.DrawString(g, LT("CPU"), 56, 108);
				apdat_.frmGame_.DrawString(g, LT("ﾒﾃﾞｨｱ"), 56, 131);
				apdat_.frmGame_.DrawString(g, LT("形態"), 56, 154);
				// Row touch regions are 28 px tall here, with the same tags as mode 45 and the
				// button on the following tag.
				GameView.AddTouch(g, 3, 30, 88, 185, 28, 917504);
				GameView.AddTouch(g, 3, 30, 111, 185, 28, 917505);
				GameView.AddTouch(g, 3, 30, 134, 185, 28, 917506);
				GameView.AddTouch(g, 2, 88, 197, 64, 14, 917507);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// The highlight is sized to the selected part's name plus 4 px, so it follows the
				// text width.
				if (GameForm.StatusY == 0)
				{
					apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.CPUName[GameForm.KikakuCPU]) + 4, 14);
				}
				else if (GameForm.StatusY == 1)
				{
					apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.MediaName[GameForm.KikakuMedia]) + 4, 14);
				}
				else if (GameForm.StatusY == 2)
				{
					apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.KeitaiName[GameForm.KikakuKeitai]) + 4, 14);
				}
				else if (GameForm.StatusY == 3)
				{
					apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.CPUName[GameForm.KikakuCPU], 114, 108);
				apdat_.frmGame_.DrawString(g, GameForm.MediaName[GameForm.KikakuMedia], 114, 131);
				apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[GameForm.KikakuKeitai], 114, 154);
				if (GameForm.StatusY == 0)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 98, 66, 0, 16, 10);
				}
				else if (GameForm.StatusY == 1)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 121, 66, 0, 16, 10);
				}
				else if (GameForm.StatusY == 2)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 144, 66, 0, 16, 10);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 120, 210, -1);
			}
			// Mode 56: ending screen with five fixed figures and a fixed speech bubble, dismissed
			// by a tap anywhere.
			if (GameForm.ModeForm == 56)
			{
				DrawWindow(g, 220, 170, 11, LT("エンディング"));
				DrawBox(g, 17, 85, 222, 193);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("ゲーム発展国++"), 120, 82, -1);
				apdat_.frmGame_.DrawHuman(g, 47, 140, 40, 23, 4 + GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 79, 140, 33, 24, 5 - GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 111, 140, 32, 20, 4 + GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 143, 140, 33, 24, 9 - GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 175, 140, 40, 23, 8 + GameForm.KeyAnimeT / 3 % 2);
				int fukidashi = 44;
				if (fukidashi >= 0)
				{
					int bubbleX = 120;
					int bubbleY = 130;
					GameForm.DrawFukidashi(g, bubbleX - 2, bubbleY - 1 - 21 + 16, fukidashi, 0, 0);
				}
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 94, 197, 52, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("了解"), 120, 210, -1);
				GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
			}
			// Mode 57: completed hardware, with its picture, parts, count, and rename/ship
			// buttons.
			if (GameForm.ModeForm == 57)
			{
				DrawWindow(g, 220, 170, 11, LT("自社ハードが完成"));
				DrawBox(g, 17, 85, 223, 195);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.HardIndex], 120, 82, -1);
				// `SetImage_Hardware` is called with the same image and graphic index just before
				// that image is drawn.
				apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], GameForm.HardGraph[GameForm.HardIndex]);
				apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], 32, 102, 0, 0, 80, 64);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// Non-Japanese text for the first button is wider: the highlight starts 16 px
				// earlier and is 82 px wide, and the cursor moves 15 px right.
				int cursorOffset = 0;
				if (Language.Japanese())
				{
					apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2, 197, 52, 14);
				}
				else if (GameForm.StatusX == 0)
				{
					cursorOffset = 15;
					apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 16, 197, 82, 14);
				}
				else
				{
					apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2, 197, 52, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("名前変更"), 84, 210, -1);
				apdat_.frmGame_.DrawString(g, LT("出荷する"), 156, 210, -1);
				// The two button tags differ only in the low bit: rename is the base tag, ship is
				// base|1.
				GameView.AddTouch(g, 2, 58, 197, 52, 14, 851968);
				GameView.AddTouch(g, 2, 130, 197, 52, 14, 851969);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, LT("CPU"), 128, 106);
				apdat_.frmGame_.DrawString(g, LT("ﾒﾃﾞｨｱ"), 128, 138);
				apdat_.frmGame_.DrawString(g, LT("形態"), 128, 170);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.CPUName[GameForm.KikakuCPU], 174, 122, -1);
				apdat_.frmGame_.DrawString(g, GameForm.MediaName[GameForm.KikakuMedia], 174, 154, -1);
				apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[GameForm.KikakuKeitai], 174, 186, -1);
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>台目のｹﾞｰﾑ機"), JString.ValueOf(GameForm.KaishaHardMax)), 72, 186, -1);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 72 * GameForm.StatusX - GameForm.KeyAnimeT / 3 % 2 + cursorOffset, 200, 66, 0, 16, 10);
			}
			// Mode 100 (net page 0): two high-score pages chosen by `StatusX` (0 or 1), which
			// indexes `recordTitles`, `KirokuSuzi` and `KirokuName`.
			if (GameForm.ModeForm == 100 && GameForm.NetPage == 0)
			{
				DrawWindow(g, 180, 140, 0, LT("ハイスコア ") + (GameForm.StatusX + 1) + "/2");
				GameView.AddTouch(g, 23, 42 - GameForm.KeyAnimeT / 2 % 3, 55, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				GameView.AddTouch(g, 1, 192 + GameForm.KeyAnimeT / 2 % 3, 55, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				apdat_.frmGame_.DrawHuman(g, 45, 72, 32, 20, 4);
				apdat_.frmGame_.DrawHuman(g, 179, 69, 33, 24, 8);
				DrawBox(g, 39, 93, 201, 182);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 102, 208, 148, 21, 15);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				string[] recordTitles = new string[]
				{
					"最高売上本数",
					"20年までの最高資産"
				};
				g.DrawString(LT(recordTitles[GameForm.StatusX]), 120, 77, 2);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
				// A stored value of 0 means no record, and the holder name is replaced by a
				// message.
				if (GameForm.KirokuSuzi[GameForm.StatusX] == 0)
				{
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("記録がありません"), 120, 138, -1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, LT("記録がありません"), 120, 134, -1);
					}
				}
				else if (Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT(GameForm.KirokuName[GameForm.StatusX]), 120, 138, -1);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, LT(GameForm.KirokuName[GameForm.StatusX]), 120, 134, -1);
				}
				g.SetColor(Graphics.GetColorOfRGB(200, 100, 60));
				// Page 0 is formatted through `JG_hon`; page 1 is formatted as money.
				if (GameForm.StatusX == 0)
				{
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KirokuSuzi[GameForm.StatusX]), 180, 164, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KirokuSuzi[GameForm.StatusX]), 180, 170, 1);
					}
				}
				else if (Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, YEN("万円", GameForm.KirokuSuzi[GameForm.StatusX]), 180, 164, 1);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, YEN("万円", GameForm.KirokuSuzi[GameForm.StatusX]), 180, 170, 1);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT("ﾊｲｽｺｱ"), 60, 164);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, LT("ﾊｲｽｺｱ"), 60, 152);
				}
			}
			// Mode 101: choose between two load slots. Slot 0 reads the `KirokuLoadAuto*` fields
			// and slot 1 reads the `KirokuLoadGame*` fields.
			if (GameForm.ModeForm == 101)
			{
				DrawWindow(g, 200, 145, 11, LT("セーブデータを選んで下さい"));
				apdat_.frmGame_.DrawHuman(g, 34, 83, 2, 0, 4);
				apdat_.frmGame_.DrawHuman(g, 190, 83, 10, 15, 8);
				DrawBox(g, 27, 102, 213, 146);
				DrawBox(g, 27, 152, 213, 196);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				string[] slotTitles = new string[]
				{
					"中断データから再開",
					"セーブデータを読込"
				};
				apdat_.frmGame_.DrawString(g, LT(slotTitles[GameForm.StatusX]), 120, 99, -1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// Slots are 50 px apart, so `StatusX` 0 or 1 puts the highlight at y=110 or y=160.
				apdat_.frmGame_.FillRect(g, 80, 100 + 50 * GameForm.StatusX + 10, 96, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 174 + GameForm.KeyAnimeT / 3 % 2, 100 + 50 * GameForm.StatusX + 12, 66, 0, 16, 10);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 34, 107, 216, 0, 27, 22);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 38, 159, 132, 129, 18, 18);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				for (int slot = 0; slot < 2; slot++)
				{
					int lineY = 100 + 50 * slot + 23;
					string saveName = (slot != 0) ? GameForm.KirokuLoadGameName : GameForm.KirokuLoadAutoName;
					long saveDay = (slot != 0) ? GameForm.KirokuLoadGameDay : GameForm.KirokuLoadAutoDay;
					long saveMoney = (slot != 0) ? GameForm.KirokuLoadGameMoney : GameForm.KirokuLoadAutoMoney;
					// Each slot's tag ORs in the slot number; the large left and right margins
					// make the whole row width touchable.
					GameView.AddTouch(g, 10, 80, 100 + 50 * slot + 10, 96, 14, 851968 | slot, TouchOption.Create(16).Margin(240, 240, 10, 35));
					text = saveName;
					apdat_.frmGame_.DrawString(g, text, 128, lineY, -1);
					// The stored `long` day count is cast to `int` for the date arithmetic; slot 0
					// shows the day after the stored one.
					int day = (int)saveDay;
					if (slot == 0)
					{
						day++;
					}
					// The day count is read as 48 weeks per year, 4 per month and 12 months. For
					// example, day 101 gives year 101/48+1 = 3, month 25-24+1 = 2 and week 101%4+1
					// = 2.
					string dateArgs = string.Concat(new object[]
					{
						day / 48 + 1,
						"\t",
						day / 4 - day / 48 * 12 + 1,
						"\t",
						day % 4 + 1
					});
					text = StringUtil.Replace(LT("<0>年 <1>月 <2>週"), dateArgs);
					apdat_.frmGame_.DrawString(g, text, 34, lineY + 16 + 2, 0);
					text = YEN("万円", saveMoney);
					apdat_.frmGame_.DrawString(g, text, 206, lineY + 16 + 2, 1);
				}
			}
			// Mode 99: debug screen. `DebugFormY` selects the page, and the drawing origin is
			// moved so the 216 px panel is centred on the canvas.
			if (GameForm.ModeForm == 99)
			{
				apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 108, Canvas.GetInstance().GetHeight() / 2 - 108);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.FillRect(g, 0, 0, 216, 216);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				apdat_.frmGame_.DrawString(g, "示例工作室 " + (GameForm.DebugFormY + 1), 69, 24);
				// Page 99 draws its own grid, so the row highlight is skipped there; elsewhere
				// rows are 15 px apart from y=35.
				if (GameForm.DebugFormY != 99)
				{
					g.SetColor(Graphics.GetColorOfRGB(65, 65, 145));
					apdat_.frmGame_.FillRect(g, 10, 35 + 15 * GameForm.DebugStatusY, 196, 15);
				}
				if (GameForm.DebugFormY == 0)
				{
					for (int i = 0; i < 2; i++)
					{
						g.SetColor(Graphics.GetColorOfRGB(145, 65, 65));
						// For each of the first two toggles, the marker sits under ON when `DM_On`
						// is 1 and is shifted 36 px to OFF when it is 0.
						apdat_.frmGame_.FillRect(g, 139 + 36 * (1 - GameForm.DM_On[i]), 50 + 15 * i, 24, 15);
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.DrawString(g, "ON    OFF", 142, 65 + 15 * i);
					}
					// A value of 0 shows the off label; otherwise the number shown is the value
					// minus 1.
					if (GameForm.DM_On[3] == 0)
					{
						apdat_.frmGame_.DrawString(g, "< 关掉 >", 70, 95);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, "< 音乐" + (GameForm.DM_On[3] - 1) + " >", 70, 95);
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					if (GameForm.DM_On[4] == 0)
					{
						apdat_.frmGame_.DrawString(g, "< 音效 >", 70, 110);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, "< 音效" + (GameForm.DM_On[4] - 1) + " >", 70, 110);
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					apdat_.frmGame_.DrawString(g, "▼画像更新(勿点)", 20, 50);
					apdat_.frmGame_.DrawString(g, "各种处理", 20, 65);
					apdat_.frmGame_.DrawString(g, "描画系测定", 20, 80);
					apdat_.frmGame_.DrawString(g, "BGM", 20, 95);
					apdat_.frmGame_.DrawString(g, "効果音", 20, 110);
					apdat_.frmGame_.DrawString(g, "编辑组合结果", 20, 125);
					apdat_.frmGame_.DrawString(g, "标准脸和身体确认", 20, 140);
					apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 155);
					// `DebugZougakuX` (0..6) picks which action label appears between the arrows;
					// any other value leaves the space blank.
					if (GameForm.DebugZougakuX == 0)
					{
						apdat_.frmGame_.DrawString(g, "资金增加", 38, 155);
					}
					else if (GameForm.DebugZougakuX == 1)
					{
						apdat_.frmGame_.DrawString(g, "研究数据最大", 38, 155);
					}
					else if (GameForm.DebugZougakuX == 2)
					{
						apdat_.frmGame_.DrawString(g, "拥有全部物品", 38, 155);
					}
					else if (GameForm.DebugZougakuX == 3)
					{
						apdat_.frmGame_.DrawString(g, "下一局游戏进入殿堂", 38, 155);
					}
					else if (GameForm.DebugZougakuX == 4)
					{
						apdat_.frmGame_.DrawString(g, "资金负数", 38, 155);
					}
					else if (GameForm.DebugZougakuX == 5)
					{
						apdat_.frmGame_.DrawString(g, "全部显示信息", 38, 155);
					}
					else if (GameForm.DebugZougakuX == 6)
					{
						apdat_.frmGame_.DrawString(g, "硬件全部发售", 38, 155);
					}
					apdat_.frmGame_.DrawString(g, "募集人员全部出现", 20, 170);
					apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 185);
					// `DebugEventX` (0..16) picks which event label appears between the arrows;
					// any other value leaves the space blank.
					if (GameForm.DebugEventX == 0)
					{
						apdat_.frmGame_.DrawString(g, "喜悦事件表示", 38, 185);
					}
					else if (GameForm.DebugEventX == 1)
					{
						apdat_.frmGame_.DrawString(g, "悲伤事件表示", 38, 185);
					}
					else if (GameForm.DebugEventX == 2)
					{
						apdat_.frmGame_.DrawString(g, "硬件发布会", 38, 185);
					}
					else if (GameForm.DebugEventX == 3)
					{
						apdat_.frmGame_.DrawString(g, "有意思的挑战", 38, 185);
					}
					else if (GameForm.DebugEventX == 4)
					{
						apdat_.frmGame_.DrawString(g, "显示移动坐标", 38, 185);
					}
					else if (GameForm.DebugEventX == 5)
					{
						apdat_.frmGame_.DrawString(g, "购买物品", 38, 185);
					}
					else if (GameForm.DebugEventX == 6)
					{
						apdat_.frmGame_.DrawString(g, "游戏索引", 38, 185);
					}
					else if (GameForm.DebugEventX == 7)
					{
						apdat_.frmGame_.DrawString(g, "搬家活动", 38, 185);
					}
					else if (GameForm.DebugEventX == 8)
					{
						apdat_.frmGame_.DrawString(g, "停电发生", 38, 185);
					}
					else if (GameForm.DebugEventX == 9)
					{
						apdat_.frmGame_.DrawString(g, "制作的游戏出现漏洞", 38, 185);
					}
					else if (GameForm.DebugEventX == 10)
					{
						apdat_.frmGame_.DrawString(g, "制作的游戏出现漏洞", 38, 185);
					}
					else if (GameForm.DebugEventX == 11)
					{
						apdat_.frmGame_.DrawString(g, "杂志介绍", 38, 185);
					}
					else if (GameForm.DebugEventX == 12)
					{
						apdat_.frmGame_.DrawString(g, "日本游戏发展大奖", 38, 185);
					}
					else if (GameForm.DebugEventX == 13)
					{
						apdat_.frmGame_.DrawString(g, "被扣去年薪", 38, 185);
					}
					else if (GameForm.DebugEventX == 14)
					{
						apdat_.frmGame_.DrawString(g, "粉丝的世代交替", 38, 185);
					}
					else if (GameForm.DebugEventX == 15)
					{
						apdat_.frmGame_.DrawString(g, "粉丝排队购买游戏", 38, 185);
					}
					else if (GameForm.DebugEventX == 16)
					{
						apdat_.frmGame_.DrawString(g, "进入结局(勿点)", 38, 185);
					}
					apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 200);
					if (GameForm.DebugHikkosiX == 0)
					{
						apdat_.frmGame_.DrawString(g, "搬家小办公室", 38, 200);
					}
					else if (GameForm.DebugHikkosiX == 1)
					{
						apdat_.frmGame_.DrawString(g, "搬家中办公室", 38, 200);
					}
					else if (GameForm.DebugHikkosiX == 2)
					{
						apdat_.frmGame_.DrawString(g, "搬家大办公室", 38, 200);
					}
				}
				else if (GameForm.DebugFormY == 1)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					apdat_.frmGame_.DrawString(g, "谎言游戏商品情报追加？", 20, 50);
					apdat_.frmGame_.DrawString(g, "让全体职员回去？", 20, 65);
					apdat_.frmGame_.DrawString(g, "全体职员返回写字台？", 20, 80);
					apdat_.frmGame_.DrawString(g, "日志输出游戏产品？", 20, 95);
					// Shows `fukiDebugId` as a 1-based position next to a preview of that bubble.
					apdat_.frmGame_.DrawString(g, "对话确认" + (fukiDebugId + 1) + "/45", 20, 110);
					GameForm.DrawFukidashi(g, 180, 113, fukiDebugId, 0, 0);
				}
				else if (GameForm.DebugFormY == 99)
				{
					// The grid page re-centres on a full 240 px square, replacing the 216 px
					// origin set above.
					apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 120, Canvas.GetInstance().GetHeight() / 2 - 120);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.FillRect(g, 0, 0, 240, 240);
					// The grid has 48 visible rows of 5 px cells, one column per genre, scrolled
					// by `DebugKumiFormY`. Rows past `NaiyoMax` are not drawn.
					for (int row = 0; row < 48; row++)
					{
						for (int col = 0; col < GameForm.ZyanruMax; col++)
						{
							if (col < GameForm.ZyanruMax && row + GameForm.DebugKumiFormY < GameForm.NaiyoMax)
							{
								// Cell colour follows the value 0..5; any other value keeps the
								// colour of the previous cell.
								if (GameForm.KumiZyanruNaiyo[col][row + GameForm.DebugKumiFormY] == 0)
								{
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
								}
								else if (GameForm.KumiZyanruNaiyo[col][row + GameForm.DebugKumiFormY] == 1)
								{
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 160));
								}
								else if (GameForm.KumiZyanruNaiyo[col][row + GameForm.DebugKumiFormY] == 2)
								{
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
								}
								else if (GameForm.KumiZyanruNaiyo[col][row + GameForm.DebugKumiFormY] == 3)
								{
									g.SetColor(Graphics.GetColorOfRGB(160, 30, 30));
								}
								else if (GameForm.KumiZyanruNaiyo[col][row + GameForm.DebugKumiFormY] == 4)
								{
									g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
								}
								else if (GameForm.KumiZyanruNaiyo[col][row + GameForm.DebugKumiFormY] == 5)
								{
									g.SetColor(Graphics.GetColorOfRGB(0, 255, 0));
								}
								apdat_.frmGame_.FillRect(g, col * 5, row * 5, 5, 5);
							}
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					// The white 5 px square marks the cell at (`DebugKumiX`, `DebugKumiY`) on the
					// visible grid.
					g.DrawRect(GameForm.DebugKumiX * 5, GameForm.DebugKumiY * 5, 5f, 5f);
					apdat_.frmGame_.DrawString(g, GameForm.DebugKumiX + " " + GameForm.ZyanruName[GameForm.ZyanruPointIndex[GameForm.DebugKumiX]], 120, 14);
					apdat_.frmGame_.DrawString(g, GameForm.DebugKumiY + GameForm.DebugKumiFormY + " " + GameForm.NaiyoName[GameForm.NaiyoPointIndex[GameForm.DebugKumiY + GameForm.DebugKumiFormY]], 120, 29);
					string[] kumiNames = new string[]
					{
						"何もなし",
						"まあ良い",
						"傑作です",
						"微妙だな",
						"悪いです",
						"独創的だ"
					};
					// The value under the cursor indexes `kumiNames`, so it must be between 0 and
					// 5.
					apdat_.frmGame_.DrawString(g, string.Concat(new object[]
					{
						GameForm.KumiZyanruNaiyo[GameForm.DebugKumiX][GameForm.DebugKumiY + GameForm.DebugKumiFormY],
						" ",
						kumiNames[GameForm.KumiZyanruNaiyo[GameForm.DebugKumiX][GameForm.DebugKumiY + GameForm.DebugKumiFormY]]
					}), 120, 44);
				}
				// Every debug page ends with the origin centred on a 240 px square.
				apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 120, Canvas.GetInstance().GetHeight() / 2 - 120);
			}
		}
	}
}
