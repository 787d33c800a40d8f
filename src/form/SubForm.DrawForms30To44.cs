/*
 * Draws one frame of whichever modal screen GameForm.ModeForm selects, reading and in places
 * advancing shared static state on GameForm. Each screen is a separate if on a distinct mode value
 * (30, 32, 33, 35, 37, 40, 41, 42, 43, 44), and nothing inside changes ModeForm, so at most one
 * block runs per call. Each block paints windows, boxes, text and sprites through apdat_.frmGame_
 * and registers tap regions with surface.GameView.AddTouch. Cursor and page positions come from
 * StatusX, StatusY, FormX, FormY, FormPageNow and similar fields that this method only reads, and
 * KeyAnimeT drives the blinking and bobbing. Several blocks also advance timers, set FormUnload,
 * play sounds or count FormTime2 down, so the method must run exactly once per frame for those
 * sequences to keep their pace.
 */
using kairo.unity.ui;
using kairo.unity.util;
using java.lang;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Takes the frame's graphics context. Coordinates are in a 240 by 240 logical square,
		/// which is why every temporary clip below is reset with SetClip(0, 0, 240, 240) and not
		/// cleared.
		/// </summary>
		public void DrawForms30To44(Graphics g)
		{
			// profit, fanGrowth (in percent) and totalSyukka each hold one screen's computed total.
			// x and y are a reusable anchor that each block sets again before use, so no value
			// carries from one screen to another.
			int profit;
			int fanGrowth;
			int totalSyukka;
			int x;
			int y;
			// Stays empty except on the skill challenge screen, where it holds the item-in-use
			// title so the icon can be centred on that string's width.
			string itemTitle = string.Empty;
			// Sprite debug view. It only reads the Debug* fields and KeyAnimeT, so it changes no
			// game state.
			if (GameForm.ModeForm == 30)
			{
				// Three nested fills leave a one-pixel blue ring: white 220 square at 10, blue 218
				// square at 11, then white 216 square at 12 covering everything but the outer
				// pixel of the blue.
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				this.apdat_.frmGame_.FillRect(g, 10, 10, 220, 220);
				g.SetColor(Graphics.GetColorOfRGB(55, 55, 255));
				this.apdat_.frmGame_.FillRect(g, 11, 11, 218, 218);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				this.apdat_.frmGame_.FillRect(g, 12, 12, 216, 216);
				// Anchor of the settings panel on the right. Its rows are 15 px apart, matching
				// the DebugStatusY highlight below.
				x = 180;
				y = 148;
				// DebugHumanMode 0 shows every pose of one face/body pair. Mode 1 shows
				// pose-0-style frames of every face and body at once. Any other value draws only
				// the frame.
				if (GameForm.DebugHumanMode == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
					// Highlight bar for the selected setting row. Example: DebugStatusY 2 puts its
					// top at 148 + 30 = 178, behind the row whose text baseline is 148 + 30 + 12.
					this.apdat_.frmGame_.FillRect(g, x - 2, y + GameForm.DebugStatusY * 15, 40, 14);
					// Left and right arrows beside the highlighted row. KeyAnimeT / 2 % 3 cycles
					// 0, 1, 2 every two ticks and moves both arrows outward by that amount, so
					// they pulse away from the bar.
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x - 4 - 4 - GameForm.KeyAnimeT / 2 % 3, y + 2 + GameForm.DebugStatusY * 15, 20, 0, 4, 8);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 36 + 4 + GameForm.KeyAnimeT / 2 % 3, y + 2 + GameForm.DebugStatusY * 15, 16, 0, 4, 8);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					// Five value rows at offsets 12, 27, 42, 57 and 72, the same 15 px pitch the
					// highlight uses, so DebugStatusY 0 to 4 lines up with these rows.
					this.apdat_.frmGame_.DrawString(g, "顔 " + GameForm.DebugFaceIndex, x, y + 12);
					this.apdat_.frmGame_.DrawString(g, "体 " + GameForm.DebugBodyIndex, x, y + 15 + 12);
					this.apdat_.frmGame_.DrawString(g, "向き " + GameForm.DebugHumanDirec, x, y + 30 + 12);
					// Each toggle treats 0 as one label and any non-zero value as the other.
					if (GameForm.DebugVisKage == 0)
					{
						this.apdat_.frmGame_.DrawString(g, "影  ｵﾌ", x, y + 45 + 12);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, "影  ON", x, y + 45 + 12);
					}
					if (GameForm.DebugVisNumber == 0)
					{
						this.apdat_.frmGame_.DrawString(g, "数字ｵﾌ", x, y + 60 + 12);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, "数字ON", x, y + 60 + 12);
					}
					if (GameForm.DebugVisSyurui == 0)
					{
						this.apdat_.frmGame_.DrawString(g, " 社員", x, y + 75 + 12);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, " 受付", x, y + 75 + 12);
					}
					
					// Grey 16 by 32 backing cells in a 4 by 4 grid at 18 px and 34 px pitch.
					// Example: i = 5 gives column 1, row 1, so the cell sits at (48, 54).
					for (int i = 0; i < 16; i++)
					{
						x = 30 + i % 4 * 18;
						y = 20 + i / 4 * 34;
						g.SetColor(Graphics.GetColorOfRGB(230, 230, 230));
						this.apdat_.frmGame_.FillRect(g, x, y, 16, 32);
					}
					// Poses 0 to 15 drawn into the grey cells in reading order. Each call assigns
					// x and y inline, so after the last one the anchor is left at (84, 122)
					// until the reset below.
					this.apdat_.frmGame_.DrawHuman(g, x = 30, y = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0);
					this.apdat_.frmGame_.DrawHuman(g, x = 48, y = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 1);
					this.apdat_.frmGame_.DrawHuman(g, x = 66, y = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 2);
					this.apdat_.frmGame_.DrawHuman(g, x = 84, y = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 3);
					this.apdat_.frmGame_.DrawHuman(g, x = 30, y = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 4);
					this.apdat_.frmGame_.DrawHuman(g, x = 48, y = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 5);
					this.apdat_.frmGame_.DrawHuman(g, x = 66, y = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6);
					this.apdat_.frmGame_.DrawHuman(g, x = 84, y = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 7);
					this.apdat_.frmGame_.DrawHuman(g, x = 30, y = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 8);
					this.apdat_.frmGame_.DrawHuman(g, x = 48, y = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 9);
					this.apdat_.frmGame_.DrawHuman(g, x = 66, y = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 10);
					this.apdat_.frmGame_.DrawHuman(g, x = 84, y = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 11);
					this.apdat_.frmGame_.DrawHuman(g, x = 30, y = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 12);
					this.apdat_.frmGame_.DrawHuman(g, x = 48, y = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 13);
					this.apdat_.frmGame_.DrawHuman(g, x = 66, y = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 14);
					this.apdat_.frmGame_.DrawHuman(g, x = 84, y = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 15);
					// The anchor is set back to the grid origin because the extra columns are
					// placed relative to it, starting 76 px to the right at x 106.
					x = 30;
					y = 20;
					// With DebugVisSyurui 0, poses 16 to 41 are laid out in further rows to the
					// right and below. Any other value shows only poses 16 and 17.
					if (GameForm.DebugVisSyurui == 0)
					{
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 17);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 18);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 19);
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 21);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 22);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 23);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 80, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 24);
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 25);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 26);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 27);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 28);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 80, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 29);
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 30);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 31);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 32);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 33);
						// Animated preview alternating two poses every 6 ticks: 20 +
						// (DebugHumanDirec % 2) * 5 + (KeyAnimeT / 6 % 2). Example: direction 3
						// and KeyAnimeT 7 give 20 + 5 + 1 = 26.
						this.apdat_.frmGame_.DrawHuman(g, x + 46, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20 + GameForm.DebugHumanDirec % 2 * 5 + GameForm.KeyAnimeT / 6 % 2);
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y + 124, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 34);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 35);
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 36);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 37);
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 44, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 38);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 44, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 39);
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 66, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 40);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 66, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 41);
					}
					else
					{
						this.apdat_.frmGame_.DrawHuman(g, x + 76, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16);
						this.apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 17);
					}
					// Walking preview for the chosen direction at (30, 170). Each direction owns
					// four consecutive poses starting at DebugHumanDirec * 4, and this one
					// alternates the first two. Example: direction 2 gives poses 8 and 9.
					this.apdat_.frmGame_.DrawHuman(g, x, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + GameForm.KeyAnimeT / 6 % 2);
					// Second preview at x 54 steps through four phases of 2 ticks each: base, base
					// + 2, base, base + 3. The base + 1 pose never appears here.
					if (GameForm.KeyAnimeT / 2 % 4 == 0)
					{
						this.apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 1)
					{
						this.apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + 2);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 2)
					{
						this.apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 3)
					{
						this.apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + 3);
					}
				}
				else if (GameForm.DebugHumanMode == 1)
				{
					// Sheet view scrolled by StatusX columns of 18 px and StatusY steps of 34 px.
					// Columns are body indices 0 to 24 and rows are face indices 0 to 47, drawn 32
					// px apart.
					x = 30 - GameForm.StatusX * 18;
					y = 20 - GameForm.StatusY * 34;
					for (int j = 0; j < 25; j++)
					{
						for (int k = 0; k < 48; k++)
						{
							// Face comes from the row k and body from the column j. Every cell
							// shares one direction pose, animated by the same 6-tick toggle as the
							// previews.
							this.apdat_.frmGame_.DrawHuman(g, x + j * 18, y + k * 32, k, j, GameForm.DebugHumanDirec * 4 + GameForm.KeyAnimeT / 6 % 2);
						}
					}
					// Column numbers get a white outline: the number is drawn four times one pixel
					// left, right, above and below, then in red on top. They stay at y 14 so they
					// remain visible while scrolling vertically.
					for (int l = 0; l < 25; l++)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						this.apdat_.frmGame_.DrawString(g, l.ToString(), x + l * 18 + 4 - 1, 14);
						this.apdat_.frmGame_.DrawString(g, l.ToString(), x + l * 18 + 4 + 1, 14);
						this.apdat_.frmGame_.DrawString(g, l.ToString(), x + l * 18 + 4, 13);
						this.apdat_.frmGame_.DrawString(g, l.ToString(), x + l * 18 + 4, 15);
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						this.apdat_.frmGame_.DrawString(g, l.ToString(), x + l * 18 + 4, 14);
					}
					// Row numbers are outlined the same way at a fixed x of 4, so they stay on
					// screen while scrolling horizontally. The + 20 puts each one near the middle
					// of its 32 px row.
					for (int m = 0; m < 48; m++)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						this.apdat_.frmGame_.DrawString(g, m.ToString(), 3, y + m * 32 + 12 + 8);
						this.apdat_.frmGame_.DrawString(g, m.ToString(), 5, y + m * 32 + 12 + 8);
						this.apdat_.frmGame_.DrawString(g, m.ToString(), 4, y + m * 32 + 12 + 8 - 1);
						this.apdat_.frmGame_.DrawString(g, m.ToString(), 4, y + m * 32 + 12 + 8 + 1);
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						this.apdat_.frmGame_.DrawString(g, m.ToString(), 4, y + m * 32 + 12 + 8);
					}
				}
			}
			// Market research window with three pages chosen by FormX 0 to 2, shown in the title
			// as FormX + 1 of 3.
			if (GameForm.ModeForm == 32)
			{
				this.DrawWindow(g, 218, 170, 11, MyFormBase.LT("市場リサーチ ") + (GameForm.FormX + 1) + "/3");
				this.DrawBox(g, 18, 85, 219, 195);
				// Bobbing page arrows on both sides of the title, registered as tap regions with a
				// 35, 35, 30, 30 margin option.
				surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new kairo.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new kairo.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				// Builds an index list ordered by KaishaBestHonsu from highest to lowest with an
				// insertion sort. The <= test stops on ties, so equal values keep their original
				// order. Example: values 5, 9, 7 give the order 1, 2, 0. Only bestOrder[0], the index
				// of the top value, is read later.
				int[] bestOrder = new int[10];
				for (int n = 0; n < GameForm.BestListMax; n++)
				{
					bestOrder[n] = n;
				}
				for (int next = 0; next < GameForm.BestListMax; next++)
				{
					for (int pos = next; pos > 0; pos--)
					{
						if (GameForm.KaishaBestHonsu[bestOrder[pos]] <= GameForm.KaishaBestHonsu[bestOrder[pos - 1]])
						{
							break;
						}
						int swap = bestOrder[pos - 1];
						bestOrder[pos - 1] = bestOrder[pos];
						bestOrder[pos] = swap;
					}
				}
				// Page 0: company summary.
				if (GameForm.FormX == 0)
				{
					// Counts genre and content entries whose Enabled value is at least 2. Entries
					// at 0 or 1 are left out of the totals drawn at y 127 and 146.
					int genreCount = 0;
					int contentCount = 0;
					for (int genre = 0; genre < GameForm.ZyanruMax; genre++)
					{
						if (GameForm.ZyanruEnabled[genre] >= 2)
						{
							genreCount++;
						}
					}
					for (int content = 0; content < GameForm.NaiyoMax; content++)
					{
						if (GameForm.NaiyoEnabled[content] >= 2)
						{
							contentCount++;
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0> 会社情報"), GameForm.KaishaName), 120, 82, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("会社人気"), 30, 108);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("発売ｹﾞｰﾑ"), 30, 127);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("殿堂入り"), 30, 146);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾌｧﾝの数"), 130, 108);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("ｼﾞｬﾝﾙ"), 148, 127);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("内容"), 148, 146);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("最高売上数"), 30, 165);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("今期の利益"), 30, 184);
					// Small icons beside the genre and content count labels.
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 130, 115, 70, 69, 14, 14);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 130, 134, 84, 69, 14, 14);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					// Japanese text uses DrawString at x 32. Other languages use DrawStringS and
					// start 10 px further left at x 22.
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("ｹﾞｰﾑﾃﾞｯｸｽ記録"), 32, 210);
					}
					else
					{
						this.apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("ｹﾞｰﾑﾃﾞｯｸｽ記録"), 22, 210);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.YEN(GameForm.GameDexSaiko, "人"), 208, 210, 1);
					}
					else
					{
						this.apdat_.frmGame_.DrawStringS(g, StringUtil.Replace(MyFormBase.LT("<0>人"), MyFormBase.UNI("人", GameForm.GameDexSaiko)), 218, 210, 1);
					}
					// Fan count and popularity are printed with the trailing 1, against right-side
					// x positions 208 and 120, matching how the other values in this box are
					// placed.
					this.apdat_.frmGame_.DrawString(g, GameForm.KaishaFanMax.ToString() + string.Empty, 208, 108, 1);
					this.apdat_.frmGame_.DrawString(g, GameForm.KaishaNinki.ToString() + string.Empty, 120, 108, 1);
					// In Japanese the game and hall-of-fame counts get a unit suffix through the
					// LT template. Other languages show the bare number.
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>本"), JString.ValueOf(GameForm.GameMax)), 120, 127, 1);
						this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>本"), JString.ValueOf(GameForm.KaishaDendou)), 120, 146, 1);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.GameMax), 120, 127, 1);
						this.apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.KaishaDendou), 120, 146, 1);
					}
					this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>個"), JString.ValueOf(genreCount)), 208, 127, 1);
					this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>個"), JString.ValueOf(contentCount)), 208, 146, 1);
					profit = 0;
					for (int row = 0; row < GameForm.SyusiList.Length; row++)
					{
						profit += GameForm.SyusiList[row][0][0];
						profit -= GameForm.SyusiList[row][1][0];
					}
					// Cursor bar on one of the two selectable rows. 19 * (3 + StatusY) picks the
					// fourth or fifth 19 px row, so StatusY 0 puts the top at 108 + 57 - 13 = 152
					// (best sales) and StatusY 1 puts it at 171 (profit). The Japanese bar is
					// wider and starts further left.
					g.SetColor(Graphics.GetColorOfRGB(180, 200, 255));
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.FillRect(g, 104, 108 + 19 * (3 + GameForm.StatusY) - 12 - 1, 106, 14);
					}
					else
					{
						this.apdat_.frmGame_.FillRect(g, 119, 108 + 19 * (3 + GameForm.StatusY) - 12 - 1, 91, 14);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// KaishaBestHonsu[bestOrder[0]] is the largest value thanks to the sort above,
					// formatted through JG_hon.
					this.apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[bestOrder[0]]), 208, 165, 1);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (profit < 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
					}
					this.apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", profit), 208, 184, 1);
					// Arrow at the right end of the cursor bar. It shares the bar's 19 px row
					// formula and bobs by KeyAnimeT / 2 % 3.
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 210 - GameForm.KeyAnimeT / 2 % 3, 108 + 19 * (3 + GameForm.StatusY) - 12 + 2, 66, 0, 16, 10);
					// One tap region per selectable row, at y 147 and 166. The two codes differ
					// only in the lowest bit, which tells the best-sales row from the profit row.
					surface.GameView.AddTouch(g, 3, 104, 147, 106, 24, 917504);
					surface.GameView.AddTouch(g, 3, 104, 166, 106, 24, 917505);
				}
				else if (GameForm.FormX == 1)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// The company name and formatted fan total are joined by a tab. Replace fills
					// the template's <0> and <1> from these two parts.
					string sourceStr = GameForm.KaishaName + "\t" + MyFormBase.UNI(string.Empty, GameForm.KaishaFanMax);
					this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>のファン 合計 <1>"), sourceStr), 120, 82, -1);
					this.DrawFan(g);
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("昨年からの全体の伸び率"), 30, 210);
					}
					else
					{
						this.apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("昨年からの全体の伸び率"), 30, 210);
					}
					// Growth in percent against the earlier figure, using integer division: FanMax
					// * 100 / GameKakoZinko - 100. Example: 1500 against 1200 gives 125 - 100 =
					// +25. 1000 against 1200 gives 83 - 100 = -17. A zero earlier figure skips the
					// division and leaves fanGrowth at 0.
					fanGrowth = 0;
					if (GameForm.GameKakoZinko > 0)
					{
						fanGrowth = GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100;
					}
					// Positive growth is blue with a "+ " prefix. The same expression as fanGrowth is
					// recomputed for the text.
					if (fanGrowth > 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
						if (kairo.unity.util.Language.Japanese())
						{
							this.apdat_.frmGame_.DrawString(g, "+ " + (GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100).ToString() + "%", 204, 210, 1);
						}
						else
						{
							this.apdat_.frmGame_.DrawStringS(g, "+ " + (GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (fanGrowth < 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						if (kairo.unity.util.Language.Japanese())
						{
							// Negative growth is negated so the sign is printed separately.
							// Example: -17 is shown as "- 17%".
							this.apdat_.frmGame_.DrawString(g, "- " + (-(GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100)).ToString() + "%", 204, 210, 1);
						}
						else
						{
							this.apdat_.frmGame_.DrawStringS(g, "- " + (-(GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100)) + "%", 204, 210, 1);
						}
					}
					else if (fanGrowth == 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if (GameForm.GameKakoZinko == 0)
						{
							if (kairo.unity.util.Language.Japanese())
							{
								this.apdat_.frmGame_.DrawString(g, "+ " + GameForm.KaishaFanMax, 210, 210, 1);
							}
							else
							{
								this.apdat_.frmGame_.DrawStringS(g, "+ " + GameForm.KaishaFanMax, 210, 210, 1);
							}
						}
						else if (kairo.unity.util.Language.Japanese())
						{
							this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("同じ"), 210, 210, 1);
						}
						else
						{
							this.apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("同じ"), 210, 210, 1);
						}
					}
					// Ten values laid out as two columns of five, read from GameZinko[i % 5][i /
					// 5]. Column 0 is placed at 32 + 66 = 98 and column 1 at 32 + 132 = 164, with
					// rows 17 px apart.
					for (int cell = 0; cell < 10; cell++)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						this.apdat_.frmGame_.DrawString(g, GameForm.GameZinko[cell % 5][cell / 5] + string.Empty, 32 + 6 * (11 + 11 * (cell / 5)), 106 + 17 * (cell % 5) + 6 + 7, 1);
						// Bar length in three linear segments: 0 to 299 maps to 0 to 23 px, 300 to
						// 499 to 24 to 29 px, and 500 and up to 30 px plus 8 px per 499. Examples:
						// 150 gives 12, 400 gives 27, 999 gives 38.
						int barLength = 0;
						if (GameForm.GameZinko[cell % 5][cell / 5] < 300)
						{
							barLength = 24 * GameForm.GameZinko[cell % 5][cell / 5] / 300;
						}
						else if (GameForm.GameZinko[cell % 5][cell / 5] < 500)
						{
							barLength = 24 + 6 * (GameForm.GameZinko[cell % 5][cell / 5] - 300) / 200;
						}
						else
						{
							barLength = 30 + 8 * (GameForm.GameZinko[cell % 5][cell / 5] - 500) / 499;
						}
						// A positive value too small to reach one pixel is forced to 1 px.
						// Example: 10 gives 240 / 300 = 0, raised to 1. Zero stays empty.
						if (barLength == 0 && GameForm.GameZinko[cell % 5][cell / 5] > 0)
						{
							barLength = 1;
						}
						if (barLength > 0)
						{
							// Each bar is two 8 px strips drawn from the same origin plus a 1 px
							// end cap at x + length.
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (cell / 5)), 110 + 17 * (cell % 5), 134, 148, barLength, 8);
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (cell / 5)), 110 + 17 * (cell % 5), 134, 156, barLength, 8);
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (cell / 5)) + barLength, 110 + 17 * (cell % 5), 185, 148, 1, 8);
						}
					}
				}
				else if (GameForm.FormX == 2)
				{
					// Narrow 3 by 108 strip at the box's right edge, registered with the hardware
					// list length and the 6 visible rows as its options.
					surface.GameView.AddTouch(g, 12, 219, 86, 3, 108, 1048576, kairo.unity.surface.TouchOption.Create(new int[]
					{
						GameForm.HardListMax,
						6
					}));
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("発売中のゲーム機 市場シェア"), 120, 82, -1);
					// One pass over the hardware list gives both the total shipments totalSyukka, used
					// for percentages, and the largest single value maxSyukka, used to scale the bars.
					totalSyukka = 0;
					int maxSyukka = 0;
					for (int entry = 0; entry < GameForm.HardListMax; entry++)
					{
						totalSyukka += GameForm.HardSyukka[GameForm.HardList[entry]];
						if (maxSyukka < GameForm.HardSyukka[GameForm.HardList[entry]])
						{
							maxSyukka = GameForm.HardSyukka[GameForm.HardList[entry]];
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(180, 200, 255));
					// Cursor bar on visible row StatusY, 16 px per row, top at 93 + 16 * StatusY.
					this.apdat_.frmGame_.FillRect(g, 25, 106 + 16 * GameForm.StatusY - 13, 187, 14);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// Six visible rows starting at list offset FormY. Rows past HardListMax draw
					// nothing but still register a tap region, with a null option.
					for (int row = 0; row < 6; row++)
					{
						int hard = 0;
						if (GameForm.FormY + row < GameForm.HardListMax)
						{
							hard = GameForm.HardList[GameForm.FormY + row];
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							// Clips to x 1 to 98 so a long hardware name cannot run into the
							// shipment column. The full-square clip is restored right after.
							g.SetClip(1f, 0f, 97f, 240f);
							this.apdat_.frmGame_.DrawString(g, GameForm.HardName[hard], 26, 106 + 16 * row);
							g.SetClip(0f, 0f, 240f, 240f);
							if (MyFormBase.Jp())
							{
								// Shipments divided by 10000 before formatting. Japanese and other
								// languages pass different unit strings to YEN.
								this.apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.HardSyukka[hard] / 10000, false), 143, 106 + 16 * row, 1);
							}
							else
							{
								this.apdat_.frmGame_.DrawString(g, MyFormBase.YEN("K", GameForm.HardSyukka[hard] / 10000, false), 143, 106 + 16 * row, 1);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							// Share of total shipments. The 100L makes the product a long, so
							// counts above about 21 million do not overflow int when multiplied by
							// 100. Example: 3,000,000 of 12,000,000 gives 25%.
							this.apdat_.frmGame_.DrawString(g, (GameForm.HardSyukka[hard] * 100L / totalSyukka) + "%", 211, 106 + 16 * row, 1);
							// Bar scaled so the best-selling machine gets 38 px. Example:
							// 6,000,000 against a maximum of 12,000,000 gives 19 px. Anything
							// shorter is raised to 3 px so small shares stay visible.
							int barLength = (int)(GameForm.HardSyukka[hard] * 38L / maxSyukka);
							if (barLength < 3)
							{
								barLength = 3;
							}
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147, 96 + 16 * row, 134, 148, barLength, 8);
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147, 96 + 16 * row, 134, 156, barLength, 8);
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147 + barLength, 96 + 16 * row, 185, 148, 1, 8);
						}
						// Tap code for each row is the base value OR the row index 0 to 5. The
						// base has those low bits clear, so every row gets a distinct code.
						surface.GameView.AddTouch(g, 11, 25, 106 + 16 * row - 13, 187, 14, 917504 | row, (GameForm.FormY + row >= GameForm.HardListMax) ? null : kairo.unity.surface.TouchOption.Create(16).Margin(25, 0, 3, 2));
					}
					// Past development count of the highlighted machine, the console that list entry FormY +
					// StatusY holds. It is drawn only when that entry exists.
					if (GameForm.FormY + GameForm.StatusY < GameForm.HardListMax)
					{
						this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>回"), JString.ValueOf(GameForm.HardDevelop[GameForm.HardList[GameForm.FormY + GameForm.StatusY]])), 210, 210, 1);
					}
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("過去開発"), 132, 210);
				}
			}
			// Seat rearrangement. FormTime 0 means no desk is picked yet. FormTime 1 means the
			// desk DeskMoto is the source and the player is choosing the desk to swap with.
			if (GameForm.ModeForm == 33)
			{
				// Desk x positions per office layout, indexed [KaishaOffice][seat]. Entry 0 is
				// unused because seats start at 1. Office 0 fills four seats, office 1 six and
				// office 2 eight. Each row has nine entries, so KaishaZisyaMax can be at most 9
				// here.
				int[][] deskX = new int[][]
				{
					new int[]
					{
						0,
						111,
						40,
						133,
						62,
						0,
						0,
						0,
						0
					},
					new int[]
					{
						0,
						97,
						26,
						119,
						48,
						169,
						98,
						0,
						0
					},
					new int[]
					{
						0,
						71,
						0,
						93,
						22,
						147,
						76,
						169,
						98
					}
				};
				// Desk y positions for the same seats. Odd seats form the right column and even
				// seats the left, each step down shifting the column.
				int[][] deskY = new int[][]
				{
					new int[]
					{
						0,
						66,
						79,
						103,
						116,
						0,
						0,
						0,
						0
					},
					new int[]
					{
						0,
						40,
						53,
						77,
						90,
						128,
						141,
						0,
						0
					},
					new int[]
					{
						0,
						26,
						39,
						63,
						76,
						114,
						127,
						151,
						164
					}
				};
				// Seat n on screen corresponds to DeskSyain[n] and to DeskMoto n - 1, hence the -
				// 1 in the comparisons below.
				for (int seat = 1; seat < GameForm.KaishaZisyaMax; seat++)
				{
					int left = deskX[GameForm.KaishaOffice][seat];
					int top = deskY[GameForm.KaishaOffice][seat];
					x = left;
					y = top;
					// The picked source desk is lifted 2 px and gets a frame 2 px taller, drawn
					// three times with growing height so the bottom edge is thick.
					if (GameForm.FormTime == 1 && GameForm.DeskMoto == seat - 1)
					{
						y -= 2;
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						g.DrawRect(left, y, 69f, 35f);
						g.SetColor(Graphics.GetColorOfRGB(64, 64, 255));
						g.DrawRect(left + 1, y + 1, 67f, 31f);
						g.DrawRect(left + 1, y + 1, 67f, 32f);
						g.DrawRect(left + 1, y + 1, 67f, 33f);
						// Tap code packs the column in bit 8 (seat % 2) and the row in the low
						// bits. Example with KaishaZisyaMax 7 (three rows): seat 3 gives 1 << 8
						// and row (2 / 2) % 3 = 1. Seat 4 gives column 0 and the same row 1.
						surface.GameView.AddTouch(g, 3, left, y, 70, 36, 983040 | seat % 2 << 8 | (seat - 1) / 2 % ((GameForm.KaishaZisyaMax - 1) / 2));
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						g.DrawRect(left, y, 69f, 33f);
						g.SetColor(Graphics.GetColorOfRGB(64, 64, 255));
						g.DrawRect(left + 1, y + 1, 67f, 31f);
						surface.GameView.AddTouch(g, 3, left, y, 69, 33, 983040 | seat % 2 << 8 | (seat - 1) / 2 % ((GameForm.KaishaZisyaMax - 1) / 2));
					}
					// Cursor seat is 2 - StatusX + 2 * StatusY. StatusX 0, StatusY 0 gives seat 2,
					// the left desk of the top row. StatusX 1 gives seat 1 on the right.
					if (1 - GameForm.StatusX + GameForm.StatusY * 2 == seat - 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(56, 255, 56));
						g.DrawRect(left + 1, y + 1, 67f, 31f);
					}
					// With ModeNoAlpha 0 the card fill is blended at level 220, and the render
					// mode is set back to 0, 255, 0 at once so later drawing is opaque. Otherwise
					// an opaque white fill is used.
					if (GameForm.ModeNoAlpha == 0)
					{
						int alpha = 220;
						g.SetColor(Graphics.GetColorOfRGB(241, 238, 230));
						g.SetRenderMode(1, alpha, 255 - alpha);
						g.FillRect(left + 2, y + 2, 66f, 30f);
						g.SetRenderMode(0, 255, 0);
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						this.apdat_.frmGame_.FillRect(g, left + 2, y + 2, 66, 30);
					}
					// A negative DeskSyain value marks an empty seat, which shows the empty-seat
					// label and no character.
					if (GameForm.DeskSyain[seat] >= 0)
					{
						// Clipped to 16 by 16 so only the top of pose 8 appears as a portrait on
						// the card.
						g.SetClip(left + 12, y + 1, 16f, 16f);
						this.apdat_.frmGame_.DrawHuman(g, left + 12, y + 1, GameForm.SyainFaceG[GameForm.DeskSyain[seat]], GameForm.SyainBodyG[GameForm.DeskSyain[seat]], 8);
						g.SetClip(0f, 0f, 240f, 240f);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 255));
						this.apdat_.frmGame_.DrawString(g, GameForm.SyainMiniName[GameForm.DeskSyain[seat]], left + 16 + 21 - 5, y + 15);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						this.apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.DeskSyain[seat]]], left + 2 + 33, y + 30, -1);
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(64, 64, 64));
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("空席"), left + 2 + 33, y + 22, -1);
					}
				}
				g.ClearClip();
				// Same cursor seat formula as above, shifted by 1 to index the position tables. It
				// places the bobbing arrow at the desk's right side.
				int cursorSeat = 1 - GameForm.StatusX + GameForm.StatusY * 2 + 1;
				this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, deskX[GameForm.KaishaOffice][cursorSeat] + 64 + GameForm.KeyAnimeT / 3 % 2, deskY[GameForm.KaishaOffice][cursorSeat] + 18, 66, 0, 16, 10);
				// Moves the origin to the bottom centre of the real game view, so the bar image at
				// y 199 sits on the screen's bottom edge. Example: a 400 by 300 view gives origin
				// (80, 60).
				g.SetOrigin((base.view_.GetGameWidth() - 240) / 2, base.view_.GetGameHeight() - 240);
				this.apdat_.frmGame_.DrawImage(g, GameForm.imgInterface, 0, 199, 0, 22, 240, 41);
				if (kairo.unity.util.Language.Japanese())
				{
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 180, 208, 189, 0, 27, 21);
				}
				else
				{
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 190, 208, 189, 0, 27, 21);
				}
				// FormTime2 counts frames left for the "seats changed" message. It is decremented
				// here, so a value of 30 shows the message for 30 frames before the prompt comes
				// back.
				if (GameForm.FormTime2 > 0)
				{
					GameForm.FormTime2--;
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 255));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("席替えをしました"), 108, 226, -1);
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					if (GameForm.FormTime == 0)
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("誰を移動しますか"), 108, 226, -1);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("どの席と交換しますか"), 108, 226, -1);
						// On even KeyAnimeT ticks, draws a marker 12 px above the source desk. The
						// origin first goes back to the vertically centred square the desk tables
						// assume, so the marker blinks every other frame.
						if (GameForm.KeyAnimeT % 2 == 0)
						{
							g.SetOrigin((base.view_.GetGameWidth() - 240) / 2, (base.view_.GetGameHeight() - 240) / 2);
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, deskX[GameForm.KaishaOffice][GameForm.DeskMoto + 1] + 64, deskY[GameForm.KaishaOffice][GameForm.DeskMoto + 1] + 18 - 12, 66, 0, 16, 10);
						}
					}
				}
			}
			// Magazine and fan-letter reader. An EventSuzi below 40 gives the magazine header and
			// art, 40 or more the fan-letter ones. Text comes from KaiwaLine, six lines per page.
			if (GameForm.ModeForm == 35)
			{
				if (GameForm.EventSuzi < 40)
				{
					// Page count is (KaiwaMax - 1) / 6 + 1. Example: 13 lines give 3 pages and 12
					// lines give 2. Zero lines give -1 / 6 = 0 by truncation, so 1 page.
					this.DrawWindow(g, 192, 186, 11, string.Concat(new object[]
					{
						MyFormBase.LT("ピコゲーマガジン "),
						GameForm.KaiwaPage + 1,
						"/",
						(GameForm.KaiwaMax - 1) / 6 + 1
					}));
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 31, 61, 0, 193, 178, 25);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 178, 60, 139, 137, 29, 23);
				}
				else
				{
					this.DrawWindow(g, 192, 186, 11, string.Concat(new object[]
					{
						MyFormBase.LT("ファンレター "),
						GameForm.KaiwaPage + 1,
						"/",
						(GameForm.KaiwaMax - 1) / 6 + 1
					}));
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 31, 61, 0, 193, 178, 25);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 178, 60, 168, 137, 29, 23);
				}
				surface.GameView.AddTouch(g, 23, 34 - GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 16, new kairo.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 202 + GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 18, new kairo.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (kairo.unity.util.Language.Japanese())
				{
					this.apdat_.frmGame_.DrawString(g, GameForm.NewsTitle, 108, 80, -1);
				}
				else
				{
					this.apdat_.frmGame_.DrawStringS(g, GameForm.NewsTitle, 108, 80, -1);
				}
				this.DrawBox(g, 31, 90, 209, 216);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
				if (kairo.unity.util.Language.Japanese())
				{
					for (int line = 0; line < 6; line++)
					{
						if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + line)
						{
							this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + line], 42, 114 + 18 * line);
						}
					}
				}
				else
				{
					for (int line = 0; line < 6; line++)
					{
						if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + line)
						{
							this.apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + line], 42, 114 + 18 * line);
						}
					}
				}
				// Tap region covering the text box, below the page arrows.
				surface.GameView.AddTouch(g, 4, 0, 90, 240, 126, 20);
			}
			// Event screen: a picture with a row of characters, a title, and up to three lines
			// revealed downward over several frames.
			if (GameForm.ModeForm == 37)
			{
				this.DrawWindow(g, 218, 170, 11, MyFormBase.LT("イベント"));
				this.DrawBox(g, 18, 70, 220, 209);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 72, 0, 0, 198, 82);
				g.SetClip(20f, 72f, 198f, 82f);
				// Each character's own timer advances once per drawn frame, and the pose
				// alternates between 8 and 9 every 3 frames. Characters are 18 px apart from x 10,
				// clipped to the 198 by 82 picture.
				for (int human = 0; human < GameForm.HumanDexMax; human++)
				{
					GameForm.HumanDexTime[human]++;
					this.apdat_.frmGame_.DrawHuman(g, 10 + human * 18, 120, GameForm.HumanDexFaceG[human], GameForm.HumanDexBodyG[human], 8 + GameForm.HumanDexTime[human] / 3 % 2);
				}
				// This image is placed just past the last character, so its x follows HumanDexMax.
				this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 16 + GameForm.HumanDexMax * 18 - 28, 105, 198, 0, 35, 47);
				g.SetClip(0f, 0f, 240f, 240f);
				this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 58, 141, 0, 82, 160, 13);
				// Reveal height grows 3 px per frame and stops at 49. Example: EventTextTime 10
				// shows 30 px. From EventTextTime 17 on it is held at 49 and FormUnload is set to
				// 1, which also turns on the blinking marker below.
				GameForm.EventTextTime++;
				int revealHeight = GameForm.EventTextTime * 3;
				if (revealHeight >= 49)
				{
					revealHeight = 49;
					GameForm.FormUnload = 1;
				}
				g.SetColor(Graphics.GetColorOfRGB(231, 248, 255));
				this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 120, 90, -1);
				g.SetClip(28f, 154f, 182f, revealHeight);
				// When the page's third line is empty, the text starts 8 px lower, half the 16 px
				// line pitch, so two lines sit centred in the three-line area.
				int textY = 169;
				if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty)
				{
					textY = 177;
				}
				// Three lines from KaiwaPage * 3. Each is drawn first in light blue 1 px lower as
				// a shadow, then in dark blue on top.
				for (int line = 0; line < 3; line++)
				{
					g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + line], 120, textY + 16 * line + 1, -1);
						g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
						this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + line], 120, textY + 16 * line, -1);
					}
					else
					{
						this.apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + line], 120, textY + 16 * line + 1, -1);
						g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
						this.apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + line], 120, textY + 16 * line, -1);
					}
				}
				g.SetClip(0f, 0f, 240f, 240f);
				if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 3 % 2 == 0)
				{
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 197, 60, 0, 6, 3);
				}
				// Tap region covering the whole screen height.
				surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
			}
			// Item list showing one item at a time. StatusX indexes List, which holds ListMax item
			// numbers.
			if (GameForm.ModeForm == 40)
			{
				this.DrawWindow(g, 208, 138, 11, MyFormBase.LT("アイテム一覧 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				this.apdat_.frmGame_.DrawString(g, GameForm.ItemName[GameForm.List[GameForm.StatusX]], 120, 98, -1);
				this.DrawBox(g, 23, 101, 215, 179);
				surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3 + 5, 66, 4, 8, 16, new kairo.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3 - 5, 66, 4, 8, 18, new kairo.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
				// Item art comes from a 5-column sheet of 46 by 40 cells. Example: item 7 is
				// column 2, row 1, source (92, 136).
				this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 35, 112, 0 + 46 * (GameForm.List[GameForm.StatusX] % 5), 96 + 40 * (GameForm.List[GameForm.StatusX] / 5), 46, 40);
				// FormPageNow 0 is the use view and 1 the purchase view. Page 0 shows the data
				// cost if the item has one, in red when KaishaData is below it, and otherwise a
				// note that using the item lowers the count.
				if (GameForm.FormPageNow == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 63, 171));
					if (this.apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]) > 0)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 96, 155, 132, 129, 18, 18);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("消費データ "), 119, 170);
						if (GameForm.KaishaData < this.apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]))
						{
							g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						}
						else
						{
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						}
						this.apdat_.frmGame_.DrawString(g, this.apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]) + string.Empty, 204, 170, 1);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("使うと数が減ります "), 96, 170);
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("代金"), 96, 170);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万円", this.apdat_.frmGame_.CallItemHiyou(GameForm.List[GameForm.StatusX])), 132, 170);
				}
				bool showHoldings = true;
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Holdings column. A count of 0 shows "none" (Japanese) or 0. An ItemHeruka value
				// of 1 shows the count with a unit. Any other value shows the done label and
				// clears showHoldings.
				if (GameForm.ItemHave[GameForm.List[GameForm.StatusX]] == 0)
				{
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("なし"), 83, 170, 1);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, JString.ValueOf(0), 83, 170, 1);
					}
				}
				else if (GameForm.ItemHeruka[GameForm.List[GameForm.StatusX]] == 1)
				{
					this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>個"), JString.ValueOf(GameForm.ItemHave[GameForm.List[GameForm.StatusX]])), 83, 170, 1);
				}
				else
				{
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("済み"), 83, 170, 1);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("済み"), 59, 170, -1);
					}
					showHoldings = false;
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// With showHoldings cleared, non-Japanese layouts skip the holdings label, because the
				// done label is drawn centred at x 59 where it would otherwise sit.
				if (kairo.unity.util.Language.Japanese())
				{
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("所有"), 35, 170);
				}
				else if (showHoldings)
				{
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("所有"), 33, 170);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// Wraps the item memo into KaiwaLine on every frame, and the first two lines are
				// drawn. This overwrites the shared KaiwaLine buffer that the reader screens also
				// use.
				this.apdat_.frmGame_.AddKaiwa(GameForm.ItemMemo[GameForm.List[GameForm.StatusX]], 0, 0, 15, 2);
				this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 96, 131);
				this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[1], 96, 146);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// Action button. Its 52 by 14 rectangle at (94, 181) is the same one registered as
				// the tap region at the end of the block.
				this.apdat_.frmGame_.FillRect(g, 94, 181, 52, 14);
				this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 144 + GameForm.KeyAnimeT / 3 % 2, 184, 66, 0, 16, 10);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if (GameForm.FormPageNow == 0)
				{
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("使う"), 120, 194, -1);
				}
				else if (GameForm.FormPageNow == 1)
				{
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("購入"), 120, 194, -1);
				}
				surface.GameView.AddTouch(g, 2, 94, 181, 52, 14);
			}
			// Development policy choice: five rows per page, with page FormX and row StatusY
			// selecting List[FormX * 5 + StatusY].
			if (GameForm.ModeForm == 41)
			{
				this.DrawWindow(g, 218, 170, 11, MyFormBase.LT("どの方針にしますか"));
				this.DrawBox(g, 18, 85, 220, 179);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("開発方針"), 31, 82);
				this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("費用"), 198, 82, 1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				this.apdat_.frmGame_.FillRect(g, 27, 93 + 16 * GameForm.StatusY, 184, 14);
				for (int row = 0; row < 5; row++)
				{
					// Every row registers a tap code of the base value OR the row index. Rows past
					// ListMax get a null option and draw no text. Example: FormX 1, row 2 reads
					// List[7].
					surface.GameView.AddTouch(g, 10, 27, 93 + 16 * row, 184, 14, 917504 | row, (GameForm.FormX * 5 + row >= GameForm.ListMax) ? null : kairo.unity.surface.TouchOption.Create(16));
					int policy = 0;
					if (GameForm.FormX * 5 + row < GameForm.ListMax)
					{
						policy = GameForm.List[GameForm.FormX * 5 + row];
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						this.apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[policy], 31, 106 + 16 * row);
						// Cost is shown as a plus percentage from HousinHiyou, with its right edge
						// at x 210.
						this.apdat_.frmGame_.DrawString(g, "+" + GameForm.HousinHiyou[policy] + "％", 210, 106 + 16 * row, 1);
					}
				}
				this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 190, 188, 189, 0, 27, 21);
				// Memo of the highlighted policy, wrapped into KaiwaLine. This indexes List at
				// FormX * 5 + StatusY, so the cursor must sit on an existing row.
				this.apdat_.frmGame_.AddKaiwa(GameForm.HousinMemo[GameForm.List[GameForm.FormX * 5 + GameForm.StatusY]], 0, 0, 15, 2);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 102, 194, -1);
				this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[1], 102, 210, -1);
			}
			// Contract offer detail. StatusX picks the offer from List, and ZyuchuAnken maps that
			// offer to the case whose name, memo, face and body are shown.
			if (GameForm.ModeForm == 42)
			{
				this.DrawWindow(g, 218, 170, 11, MyFormBase.LT("受注開発-詳細 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				this.DrawBox(g, 18, 88, 220, 152);
				surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new kairo.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new kairo.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				this.apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 120, 83, -1);
				// The memo is wrapped into three lines. Japanese passes 15 and other languages 13
				// to AddKaiwa.
				if (kairo.unity.util.Language.Japanese())
				{
					this.apdat_.frmGame_.AddKaiwa(GameForm.AnkenMemo[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 0, 0, 15, 3);
				}
				else
				{
					this.apdat_.frmGame_.AddKaiwa(GameForm.AnkenMemo[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 0, 0, 13, 3);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
				// Draws three lines starting at KaiwaPage * 4.
				for (int line = 0; line < 3; line++)
				{
					this.apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + line], 29, 110 + 16 * line);
				}
				// Clip limited to y 66 to 88, so only the top 22 px of the client character shows
				// above the box.
				g.SetClip(0f, 66f, 240f, 22f);
				this.apdat_.frmGame_.DrawHuman(g, 190, 66, GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 8);
				g.SetClip(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("納期"), 29, 172);
				this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("報酬"), 29, 189);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>週"), JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.List[GameForm.StatusX]])), 101, 172, 1);
				this.apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.StatusX]]), 101, 189, 1);
				int drawnRows = 0;
				// Lists only the required parameters that are greater than zero. drawnRows counts the
				// rows drawn so far, so skipped parameters leave no gap. Rows are 17 px apart.
				for (int para = 0; para < 4; para++)
				{
					if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][para] > 0)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 179 + 17 * drawnRows - 16 - 6, 132 + 18 * para, 111, 18, 18);
						// Switches to a size-10 font for the category label, then restores the
						// saved size before the digit sprites and later text, which expect the
						// normal size.
						Font font = new Font();
						int size = font.GetSize();
						font.SetSize(10, true);
						g.SetFont(font);
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT(MyFormBase.category[para]), 135f, 179 + 17 * drawnRows - 18);
						font.SetSize(size, true);
						g.SetFont(font);
						// Requirement value drawn as sprite digits, each digit d taken from x d *
						// 10 of the strip at y 139. Ones go at x 200, tens at 191, hundreds at
						// 182, and the >= 10 and >= 100 tests drop leading zeros. Example: 125
						// puts 1, 2, 5 at 182, 191, 200. Only the last three digits can appear.
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 183 + 17 * drawnRows - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][para] % 10 * 10, 139, 10, 11);
						if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][para] >= 10)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 191, 183 + 17 * drawnRows - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][para] / 10 % 10 * 10, 139, 10, 11);
						}
						if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][para] >= 100)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 183 + 17 * drawnRows - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][para] / 100 % 10 * 10, 139, 10, 11);
						}
						drawnRows++;
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// Accept button, with the same rectangle registered as the tap region.
				this.apdat_.frmGame_.FillRect(g, 88, 196, 64, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("受注決定"), 120, 209, -1);
				surface.GameView.AddTouch(g, 2, 88, 196, 64, 14);
			}
			// Staff skill challenge. FormPageNow 0 is the confirmation, 1 the data and odds setup,
			// 2 a running job without a result, 3 the progress view, and 4 a single-parameter
			// progress view. FormTime counts frames of the running animation and is 0 before it
			// starts.
			if (GameForm.ModeForm == 43)
			{
				this.DrawWindow(g, 220, 151, 1, StringUtil.Replace(MyFormBase.LT("<0>さん"), GameForm.SyainName[GameForm.SyainIndex]));
				// Speech bubble id shown above the character at the end. -1 means no bubble, and
				// each phase below may set it.
				int bubble = -1;
				this.DrawBox(g, 17, 85, 222, 172);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (GameForm.FormPageNow <= 2 || GameForm.FormPageNow == 4)
				{
					// GaichuSyurui 0 titles the screen with the parameter being raised. Otherwise
					// the title names the item in use. In both cases the parameter icon is placed
					// left of the centred title, at 120 - width / 2 - 16.
					if (GameForm.GaichuSyurui == 0)
					{
						if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 - GameForm.font.StringWidth(GameForm.ParaName[GameForm.ChosenMode] + MyFormBase.LT("アップに挑戦")) / 2 - 22 + 6, 67, 132 + 18 * GameForm.ChosenMode, 111, 18, 18);
							this.apdat_.frmGame_.DrawString(g, GameForm.ParaName[GameForm.ChosenMode] + MyFormBase.LT("アップに挑戦"), 126, 82, -1);
						}
					}
					else
					{
						itemTitle = StringUtil.Replace(MyFormBase.LT("<0>使用中"), GameForm.ItemName[GameForm.ItemIndex]);
						if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 - GameForm.font.StringWidth(itemTitle) / 2 - 22 + 6, 67, 132 + 18 * GameForm.ChosenMode, 111, 18, 18);
						}
						this.apdat_.frmGame_.DrawString(g, itemTitle, 126, 82, -1);
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if (GameForm.FormX == 0)
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("企画をまとめ中"), 120, 82, -1);
					}
					else if (GameForm.FormX == 1)
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("原画デザイン中"), 120, 82, -1);
					}
					else if (GameForm.FormX == 2)
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("サウンド制作中"), 120, 82, -1);
					}
					// The progress page takes a tap anywhere on the screen.
					surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				// Desk scene anchor at (42, 118). The desk is raised 7 px in office 0 and 9 px in
				// offices 1 and 2. Any other office value leaves it at 0.
				x = 42;
				y = 118;
				int deskLift = 0;
				if (GameForm.KaishaOffice == 0)
				{
					deskLift = 7;
				}
				else if (GameForm.KaishaOffice == 1)
				{
					deskLift = 9;
				}
				else if (GameForm.KaishaOffice == 2)
				{
					deskLift = 9;
				}
				// Desk, chair and character are drawn only while the animation runs (FormTime >
				// 0). Before that the portrait panel is shown instead.
				if (GameForm.FormTime > 0)
				{
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[2], x, y - deskLift, GameForm.DeskImgData[GameForm.KaishaDesk][1], GameForm.DeskImgData[GameForm.KaishaDesk][0], GameForm.DeskImgData[GameForm.KaishaDesk][3], GameForm.DeskImgData[GameForm.KaishaDesk][2]);
				}
				// Three-stage sequence started by setting ChosenBomb to 1 on failure. The counter
				// advances every frame, showing the first 50 px image for 1 to 2, the second for 3
				// to 5 and the third for 6 to 8. From 9 on nothing is drawn, but the counter keeps
				// growing.
				if (GameForm.ChosenBomb > 0)
				{
					if (GameForm.ChosenBomb / 3 == 0)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 0, 0, 50, 50);
					}
					if (GameForm.ChosenBomb / 3 == 1)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 50, 0, 50, 50);
					}
					if (GameForm.ChosenBomb / 3 == 2)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 100, 0, 50, 50);
					}
					GameForm.ChosenBomb++;
				}
				// On pages 0 to 2, bubble 22 shows for FormTime 1 to 26. A 4-frame work animation
				// of 33 px cells runs for FormTime 1 to 52, changing every 2 frames, and the sound
				// plays once, when FormTime is 2.
				if (GameForm.FormPageNow <= 2)
				{
					if (GameForm.FormTime > 0 && GameForm.FormTime <= 26)
					{
						bubble = 22;
					}
					if (GameForm.FormTime > 0 && GameForm.FormTime <= 52)
					{
						if (GameForm.FormTime == 2)
						{
							this.apdat_.frmGame_.SoundPlay(1, 7);
						}
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 18, y - 27, 108 + GameForm.FormTime / 2 % 4 * 33, 175, 33, 65);
					}
				}
				// The chair is drawn in two parts with the character between them, so the
				// character appears seated inside it. The character alternates poses 25 and 26
				// only while work is shown (pages 0 to 2 up to FormTime 52, or page 3 while
				// KikakuUpTime > 0), and otherwise holds pose 25.
				if (GameForm.FormTime > 0)
				{
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[1], x + GameForm.ChairImgData[GameForm.KaishaChair][12], y + GameForm.ChairImgData[GameForm.KaishaChair][13], 0, GameForm.ChairImgData[GameForm.KaishaChair][0], GameForm.ChairImgData[GameForm.KaishaChair][1], GameForm.ChairImgData[GameForm.KaishaChair][2]);
					int poseOffset = 0;
					if ((GameForm.FormPageNow <= 2 && GameForm.FormTime <= 52) || (GameForm.FormPageNow == 3 && GameForm.KikakuUpTime > 0))
					{
						poseOffset = GameForm.FormTime / 2 % 2;
					}
					this.apdat_.frmGame_.DrawHuman(g, x + 24, y + 2, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 25 + poseOffset);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[1], x + GameForm.ChairImgData[GameForm.KaishaChair][12] + GameForm.ChairImgData[GameForm.KaishaChair][6], y + GameForm.ChairImgData[GameForm.KaishaChair][13] + GameForm.ChairImgData[GameForm.KaishaChair][7], GameForm.ChairImgData[GameForm.KaishaChair][1] + GameForm.ChairImgData[GameForm.KaishaChair][3] * 2, GameForm.ChairImgData[GameForm.KaishaChair][0], GameForm.ChairImgData[GameForm.KaishaChair][4], GameForm.ChairImgData[GameForm.KaishaChair][5]);
				}
				// Pre-start panel on pages 0 and 1: challenge cost, the staff member in an idle
				// two-pose animation, and a job-type icon from a 4-column sheet of 42 by 30 cells.
				// Example: job type 5 is column 1, row 1, source (42, 30).
				if (GameForm.FormPageNow <= 1 && GameForm.FormTime == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
					this.apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("挑戦費用"), 28, 112);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// Japanese formats the cost through UNI and other languages through YEN, both
					// with the same unit string.
					if (MyFormBase.Jp())
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.UNI("万", GameForm.ChosenHiyou, false), 116, 112, 1);
					}
					else
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.ChosenHiyou), 116, 112, 1);
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
					this.apdat_.frmGame_.FillRect(g, 26, 156, 92, 6);
					g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
					this.apdat_.frmGame_.FillRect(g, 26, 114, 92, 41);
					this.apdat_.frmGame_.DrawHuman(g, 74, 122, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 54, 122, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);
				}
				// Progress page. Floating icons in GaichuUpMode 1 rise at x 56, and those in mode
				// 2 rise over their own parameter's column at 110 + parameter * 26.
				if (GameForm.FormPageNow == 3)
				{
					g.SetClip(0f, 87f, 240f, 83f);
					for (int icon = 0; icon < GameForm.GaichuUpY.Length; icon++)
					{
						if (GameForm.GaichuUpMode[icon] == 1)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 56, 116 + GameForm.GaichuUpY[icon], 132 + 18 * GameForm.GaichuUpPara[icon], 111, 18, 18);
						}
						else if (GameForm.GaichuUpMode[icon] == 2)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110 + GameForm.GaichuUpPara[icon] * 26, 116 + GameForm.GaichuUpY[icon], 132 + 18 * GameForm.GaichuUpPara[icon], 111, 18, 18);
						}
					}
					int hop = 0;
					// Bounce offsets for an 8-frame hop of up to 3 px. Once GaichuParaTime[i] is
					// non-zero, each frame reads offset table[time - 1] and then advances time.
					// The parameter's displayed gain GaichuParaPlus is incremented when time
					// reaches 4, mid-hop. Past 8 the timer returns to 0. Each trigger therefore
					// adds exactly 1, and the gain only moves while this page is being drawn.
					int[] hopTable = new int[]
					{
						0,
						1,
						2,
						3,
						3,
						2,
						1,
						0
					};
					for (int para = 0; para < 4; para++)
					{
						hop = 0;
						if (GameForm.GaichuParaTime[para] > 0)
						{
							hop = hopTable[GameForm.GaichuParaTime[para] - 1];
							GameForm.GaichuParaTime[para]++;
							if (GameForm.GaichuParaTime[para] == 4)
							{
								GameForm.GaichuParaPlus[para]++;
							}
							if (GameForm.GaichuParaTime[para] > hopTable.Length)
							{
								GameForm.GaichuParaTime[para] = 0;
							}
						}
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110 + para * 26, 124 + hop, 132 + 18 * para, 111, 18, 18);
						// The gain is drawn as sprite digits under each icon: ones at 119 + 27 *
						// i, tens 9 px left, hundreds 18 px left, with leading zeros dropped.
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 27 * para, 144, GameForm.GaichuParaPlus[para] % 10 * 10, 139, 10, 11);
						if (GameForm.GaichuParaPlus[para] >= 10)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 27 * para - 9, 144, GameForm.GaichuParaPlus[para] / 10 % 10 * 10, 139, 10, 11);
						}
						if (GameForm.GaichuParaPlus[para] >= 100)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 27 * para - 18, 144, GameForm.GaichuParaPlus[para] / 100 % 10 * 10, 139, 10, 11);
						}
					}
					g.SetClip(0f, 0f, 240f, 240f);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					this.apdat_.frmGame_.DrawString(g, GameForm.GaichuComment, 120, 189, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					// With FormUnload 1 the completion label is shown. Otherwise, from the second
					// repetition on, the KikakuUpKaisu count is shown.
					if (GameForm.FormUnload == 1)
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("完了"), 160, 116, -1);
					}
					else if (GameForm.KikakuUpKaisu >= 2)
					{
						this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>回目"), JString.ValueOf(GameForm.KikakuUpKaisu)), 160, 116, -1);
					}
				}
				// Single-parameter progress. The bubble comes from GaichuFuki, and only parameter
				// KikakuUpPara hops, at x 150, with the same 8-frame table and mid-hop increment
				// as above. KikakuUpPara 4 indexes a fifth timer and gain entry and takes its
				// digits from the strip 11 px lower.
				if (GameForm.FormPageNow == 4)
				{
					bubble = GameForm.GaichuFuki;
					g.SetClip(0f, 87f, 240f, 83f);
					int digitStrip = 0;
					if (GameForm.KikakuUpPara == 4)
					{
						digitStrip = 1;
					}
					for (int icon = 0; icon < GameForm.GaichuUpY.Length; icon++)
					{
						if (GameForm.GaichuUpMode[icon] == 1)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 96, 116 + GameForm.GaichuUpY[icon], 132 + 18 * GameForm.GaichuUpPara[icon], 111, 18, 18);
						}
						else if (GameForm.GaichuUpMode[icon] == 2)
						{
							this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 116 + GameForm.GaichuUpY[icon], 132 + 18 * GameForm.GaichuUpPara[icon], 111, 18, 18);
						}
					}
					int hop = 0;
					int[] hopTable = new int[]
					{
						0,
						1,
						2,
						3,
						3,
						2,
						1,
						0
					};
					hop = 0;
					if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] > 0)
					{
						hop = hopTable[GameForm.GaichuParaTime[GameForm.KikakuUpPara] - 1];
						GameForm.GaichuParaTime[GameForm.KikakuUpPara]++;
						if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] == 4)
						{
							GameForm.GaichuParaPlus[GameForm.KikakuUpPara]++;
						}
						if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] > hopTable.Length)
						{
							GameForm.GaichuParaTime[GameForm.KikakuUpPara] = 0;
						}
					}
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 124 + hop, 132 + 18 * GameForm.KikakuUpPara, 111, 18, 18);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 159, 144, GameForm.GaichuParaPlus[GameForm.KikakuUpPara] % 10 * 10, 139 + digitStrip * 11, 10, 11);
					// This view draws at most two digits, ones at x 159 and tens at x 150.
					if (GameForm.GaichuParaPlus[GameForm.KikakuUpPara] >= 10)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 144, GameForm.GaichuParaPlus[GameForm.KikakuUpPara] / 10 % 10 * 10, 139 + digitStrip * 11, 10, 11);
					}
					g.SetClip(0f, 0f, 240f, 240f);
					// The closing comment is red when GaichuColorRed is 1, and is drawn only once
					// FormUnload is set.
					if (GameForm.GaichuColorRed == 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					}
					if (GameForm.FormUnload == 1)
					{
						this.apdat_.frmGame_.DrawString(g, GameForm.GaichuComment, 120, 189, -1);
					}
				}
				// Confirmation page: the staff member's four current parameter values from
				// ParaData, each with an icon and a label sprite, then a yes/no choice. StatusX 0
				// puts the highlight at x 63 and StatusX 1 at x 127. The two tap regions report
				// codes differing in their lowest bit.
				if (GameForm.FormPageNow == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
					this.apdat_.frmGame_.FillRect(g, 122, 98, 88, 64);
					for (int para = 0; para < 4; para++)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 124, 98 + 16 * (1 + para) - 14, 54 + 15 * para, 95, 14, 14);
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 141, 98 + 16 * (1 + para) - 14 + 3, 168, 50 + 10 * para, 46, 10);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					for (int para = 0; para < 4; para++)
					{
						this.apdat_.frmGame_.DrawString(g, this.apdat_.frmGame_.ParaData(GameForm.SyainIndex, para) + string.Empty, 208, 98 + 16 * (1 + para), 1);
					}
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					this.apdat_.frmGame_.FillRect(g, 88 + GameForm.StatusX * 64 - 25, 177, 50, 14);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 60 * GameForm.StatusX - 1 + GameForm.KeyAnimeT / 6 % 2, 180, 66, 0, 16, 10);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("はい"), 88, 190, -1);
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("いいえ"), 152, 190, -1);
					surface.GameView.AddTouch(g, 3, 56, 163, 64, 32, 851968);
					surface.GameView.AddTouch(g, 3, 120, 163, 64, 32, 851969);
				}
				else if (GameForm.FormPageNow == 1 && GameForm.FormTime == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					if (kairo.unity.util.Language.Japanese())
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("使う研究ﾃﾞｰﾀ"), 130, 160);
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("成功率"), 130, 112);
					}
					else
					{
						this.apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("使う研究ﾃﾞｰﾀ"), 114, 160);
						this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("成功率"), 130, 112);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// Success chance is red at 20% or below, blue at 80% or above, and dark grey
					// in between.
					if (GameForm.ChosenSuccessPer <= 20)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					}
					else if (GameForm.ChosenSuccessPer >= 80)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
					}
					this.apdat_.frmGame_.DrawString(g, GameForm.ChosenSuccessPer + "%", 208, 112, 1);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145, 121, 132, 129, 18, 18);
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					g.DrawRect(138f, 120f, 60f, 20f);
					// The data amount sits between two arrow tap regions, each with a wider margin
					// on its outer side. Moving the anchor here has no effect on the bubble at the
					// end, because bubble stays -1 on this page while FormTime is 0.
					x = 166;
					y = 136;
					surface.GameView.AddTouch(g, 23, x - 38 - GameForm.KeyAnimeT / 6 % 2, y + 2 - 12, 10, 13, 16, new kairo.unity.surface.TouchOption().Margin(50, 15, 50, 25));
					surface.GameView.AddTouch(g, 1, x + 38 + GameForm.KeyAnimeT / 6 % 2, y + 2 - 12, 10, 13, 18, new kairo.unity.surface.TouchOption().Margin(15, 50, 50, 25));
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// Up to three digits at x 166, 174 and 182. The hundreds digit shows when
					// ChosenData / 100 % 100 is non-zero and the tens digit when ChosenData / 10 %
					// 100 is non-zero, so inner zeros survive. Examples: 105 shows 1 0 5, 40 shows
					// 4 0, and 7 shows only 7.
					if (GameForm.ChosenData / 100 % 100 > 0)
					{
						this.apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 100 % 10 + string.Empty, x, y);
					}
					if (GameForm.ChosenData / 10 % 100 > 0)
					{
						this.apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 10 % 10 + string.Empty, x + 8, y);
					}
					this.apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 1 % 10 + string.Empty, x + 16, y);
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					this.apdat_.frmGame_.FillRect(g, 70, 177, 100, 14);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("挑戦スタート"), 120, 190, -1);
					surface.GameView.AddTouch(g, 2, 76, 177, 88, 14);
				}
				else
				{
					// Running phase. The bar fills at 2% per frame from FormTime 1 and is capped
					// at 100%. Its fill is 50 * percent / 100 px, so FormTime 26 gives 50% and 25
					// px, and FormTime 51 fills it.
					int percent = 0;
					int elapsed = 0;
					elapsed = GameForm.FormTime - 1;
					percent = elapsed * 2;
					if (percent < 0)
					{
						percent = 0;
					}
					if (percent > 100)
					{
						percent = 100;
					}
					int barWidth = 52;
					if (GameForm.FormPageNow <= 2)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 138, 114, 134, 148, barWidth, 8);
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 139, 114, 135, 156, (barWidth - 2) * percent / 100, 8);
					}
					// On pages 0 and 1, the "in progress" text shows until FormTime 72 (51 + 21).
					// At exactly 72 the result sound plays once, and a failure sets ChosenBomb to
					// 1 to start the three-image sequence. From 72 on, the result label stays in
					// red or blue.
					if (GameForm.FormPageNow <= 1)
					{
						if (GameForm.FormTime - 51 >= 21)
						{
							if (GameForm.ChosenSuccessOK == 0)
							{
								if (GameForm.FormTime - 51 == 21)
								{
									this.apdat_.frmGame_.SoundPlay(1, 6);
									GameForm.ChosenBomb = 1;
								}
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
								this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("失敗…"), 164, 140, -1);
							}
							else
							{
								if (GameForm.FormTime - 51 == 21)
								{
									this.apdat_.frmGame_.SoundPlay(1, 0);
								}
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("成功!!"), 164, 140, -1);
							}
						}
						else
						{
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("  挑戦中…"), 120, 190, -1);
						}
						// From FormTime 82 the screen is marked for closing with FormUnload 1, and
						// a success also shows bubble 21.
						if (GameForm.FormTime - 51 >= 31)
						{
							if (GameForm.ChosenSuccessOK == 1)
							{
								bubble = 21;
							}
							GameForm.FormUnload = 1;
						}
					}
					else if (GameForm.FormPageNow == 2)
					{
						if (GameForm.FormTime - 51 >= 21)
						{
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
							this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("完了!!"), 164, 144, -1);
						}
						if (GameForm.FormTime - 51 >= 31)
						{
							GameForm.FormUnload = 1;
						}
					}
					// Blinking continue marker, 6 frames on and 6 frames off, once FormUnload is
					// set. The whole screen is then a tap region.
					if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 6 % 2 == 0)
					{
						this.apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 210, 190, 60, 0, 6, 3);
					}
					surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				// The bubble sits above the seated character at (74, 112) from the desk anchor
				// (42, 118), drawn last so it covers the scene.
				if (bubble >= 0)
				{
					GameForm.DrawFukidashi(g, x + 24 + 10 - 2, y - 1 - 21 + 16, bubble, 0, 0);
				}
			}
			// Trade-show booth choice. StatusY selects one of five options, row 0 meaning no
			// booth, and the record visitor count is shown below.
			if (GameForm.ModeForm == 44)
			{
				this.DrawWindow(g, 218, 170, 11, MyFormBase.LT("ゲームデックス"));
				this.DrawBox(g, 18, 85, 220, 179);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("ブースの内容"), 31, 82);
				this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("費用"), 178, 82);
				this.apdat_.frmGame_.DrawString(g, MyFormBase.LT("過去最高の来場者数"), 24, 194);
				this.apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>人"), MyFormBase.UNI(string.Empty, GameForm.GameDexSaiko)), 132, 210, 1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// Cursor bar at 93 + 16 * StatusY, the same row pitch used for the option text and
				// the tap regions.
				this.apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 184, 14);
				string[] boothNames = new string[]
				{
					"出展しない",
					"ゲストなし",
					"ぬいぐるみを配置",
					"コンパニオンを配置",
					"豪華ゲストを呼ぶ"
				};
				// Row 0 draws no cost. Rows 1 to 4 show DexHiyou[row] with its right edge at x
				// 210. Each row registers the base code OR its index, with a null option when
				// FormY * row is at least 5.
				for (int row = 0; row < 5; row++)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					this.apdat_.frmGame_.DrawString(g, MyFormBase.LT(boothNames[row]), 31, 106 + 16 * row);
					if (row > 0)
					{
						this.apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.DexHiyou[row]), 210, 106 + 16 * row, 1);
					}
					surface.GameView.AddTouch(g, 10, 27, 106 + 16 * row - 13, 184, 14, 917504 | row, (GameForm.FormY * row >= 5) ? null : kairo.unity.surface.TouchOption.Create(16));
				}
				// Booth preview for the chosen option. Every option from 1 up adds the base image
				// at x 170. Option 2 adds two characters (face 40, body 23), option 3 two side
				// images, and option 4 one character and three images.
				if (GameForm.StatusY >= 1)
				{
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 170, 181, 148, 196, 16, 31);
				}
				if (GameForm.StatusY == 2)
				{
					this.apdat_.frmGame_.DrawHuman(g, 150, 181, 40, 23, 4);
					this.apdat_.frmGame_.DrawHuman(g, 190, 181, 40, 23, 8);
				}
				if (GameForm.StatusY == 3)
				{
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 150, 182, 132, 196, 16, 31);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 190, 182, 164, 196, 16, 31);
				}
				if (GameForm.StatusY == 4)
				{
					this.apdat_.frmGame_.DrawHuman(g, 138, 181, 40, 23, 4);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 154, 182, 132, 196, 16, 31);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 186, 182, 164, 196, 16, 31);
					this.apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 202, 182, 180, 196, 16, 31);
				}
			}
		}
	}
}
