/*
 * Draws one frame of the game form and chooses its content from MainMode: 3 is an announcement or
 * award event screen, 4 is an expo screen with a crowd, and 0 is the main play screen with a
 * header, message toasts and a scrolling information bar. Drawing also advances state: counters
 * such as FormTime, DexPanelTime, HardHappyouOpen, DexSaikoTime, ParaTime and HumanDexFukiTime
 * move forward once per drawn frame, so animation speed follows the paint rate. Each mode
 * positions a 240x240 logical area by moving the graphics origin. ModeFormZenkai and
 * MainModeZenkai keep the previous frame's modes, which lets the next call detect a mode change
 * and reset the RefreshEvent slots.
 */
using kairo.unity.ui;
using cfg;

namespace form {
	public partial class GameForm : MyFormBase {
		/// <summary>
		/// Nothing is drawn unless GameStart is 1, but the origin is reset to 0,0 on every exit, so
		/// callers can always rely on a clean origin afterwards.
		/// </summary>
		public void _draw(Graphics g) {
			// VIEW_W and VIEW_H are refreshed on every frame so that the scaled blit of the
			// offscreen game screen in mode 0 follows the current game size.
			VIEW_W = GetGameWidth();
			VIEW_H = GetGameHeight();

			// This runs before any drawing on every frame, including frames where GameStart is not
			// 1.
			SmartBeginPaint(g);

			// ********************** 画面描画 **********************

			if(GameStart == 1) {
				// The shared font is selected here so that the font.StringWidth measurements used
				// for centering and box sizes match the text that is drawn.
				g.SetFont(font);
				// ************	ベース画面
				g.SetClip(0f, 0f, this.DisplayX, this.DisplayY);
				g.ClearClip();
				// This centers the 240x240 logical area in the game view. For example, a 320x400
				// view gives an origin of (40, 80).
				g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.view_.GetGameHeight() - 240) / 2);
				// Mode 3 draws a black background, the event image and a title line. DexIndex
				// picks which title is shown.
				if (MainMode == 3) {
					// ********** ハードウェア発表会
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
					FillRect(g, 0, 0, 240, 240);
					DrawImage(g, imgEvent, 0, 35, 0, 0, 240, 170);
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
					// When DexIndex is 0, the maker name of HardMaker[HardIndex] fills the title.
					// Otherwise the ceremony number comes from TimeDay/48+1, so TimeDay 100 gives
					// 100/48 = 2, plus 1, which is the 3rd.
					if (DexIndex == 0) {
						DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("<0> 新ハード発表会"), MakerName(HardMaker[HardIndex])), 120, 24, -1);
					} else {
						DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("第 <0>回 日本ゲーム発展大賞"), java.lang.JString.ValueOf(TimeDay / 48 + 1)), 120, 24, -1);
					}
					// FormTime goes up once per drawn frame. It drives the memo fade at the fade
					// step below and the blinking marker near the end of this block.
					FormTime++;
					int fade = 0;
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
					string[] awardNames;
					int corpIndex;
					// DexPanelMode works in stages. At 1 or more the award name is shown, at 2 a
					// candidate name flickers, and at 3 or more the winner fades in.
					if (DexPanelMode >= 1) {
						awardNames = new string[]{"ﾃﾞｻﾞｲﾝ賞", "音楽賞", "ｸｿｹﾞｰﾑ賞", "準ｸﾞﾗﾝﾌﾟﾘ", "ｸﾞﾗﾝﾌﾟﾘ"};
						// The icon column defaults to 1. DexTaisyoMode 4 uses column 0 and
						// DexTaisyoMode 2 uses column 2, and the source x is 16 times the column.
						int iconIndex = 1;
						if (DexTaisyoMode == 4) {
							iconIndex = 0;
						} else if (DexTaisyoMode == 2) {
							iconIndex = 2;
						}
						// The two icons sit on either side of the centered award name. For a name
						// 60 px wide, the left icon is at 120-30-22 = 68 and the right icon at
						// 120+30+6 = 156.
						DrawImage(g, imgMain2, 120 - font.StringWidth(MyFormBase.LT(awardNames[DexTaisyoMode])) / 2 - 22, 58, 16 * iconIndex + 0, 176, 16, 17);
						DrawImage(g, imgMain2, 120 + font.StringWidth(MyFormBase.LT(awardNames[DexTaisyoMode])) / 2 + 6, 58, 16 * iconIndex + 0, 176, 16, 17);
						DrawString(g, MyFormBase.LT(awardNames[DexTaisyoMode]), 120, 74, -1);
					}
					if (DexPanelMode == 2) {
						// On every 4th frame a new random candidate is picked with
						// Rndm(TaisyoCorpMax), so the shown name keeps changing until DexPanelMode
						// moves past 2.
						if (FormTime % 4 == 0) {
							DexRndIndex = Rndm(TaisyoCorpMax);
						}
						DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("『<0>』"), TaisyoCorpName[DexRndIndex]), 120, 94, -1);
					}
					if (DexPanelMode >= 3) {
						// The winner fade grows by 20 per frame and is capped at 255. The 13th
						// frame gives 260, which is capped, so the text is fully white from then
						// on.
						DexPanelTime++;
						fade = DexPanelTime * 20;
						if (fade > 255) {
							fade = 255;
						}
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(fade, fade, fade));
						// A value of 0 or more in DexZyusyoGame indexes GameTitle and is shown
						// with KaishaName. A negative value encodes a corp index as -v-1, so -1
						// maps to 0 and -3 maps to 2.
						if (DexZyusyoGame[DexTaisyoMode] >= 0) {
							DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("『<0>』"), GameTitle[DexZyusyoGame[DexTaisyoMode]]), 120, 94, -1);
							DrawString(g, KaishaName, 120, 114, -1);
						} else {
							corpIndex = -DexZyusyoGame[DexTaisyoMode] - 1;
							DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("『<0>』"), TaisyoCorpName[corpIndex]), 120, 94, -1);
							DrawString(g, TaisyoCorpMaker[corpIndex], 120, 114, -1);
						}
					}
					// The memo fades in at 26 per FormTime frame and is capped at 255, so it is
					// full white from frame 10 (260).
					fade = FormTime * 26;
					if (fade > 255) {
						fade = 255;
					}
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(fade, fade, fade));
					// HardHappyouMemo is split on "<br>". A single line is drawn at y 228, and
					// several lines start at y 221 and step down by 15 px.
					string[] memoLines = kairo.unity.util.StringUtil.Split(HardHappyouMemo, "<br>");
					int savedFontSize = 0;
					kairo.unity.ui.Font smallFont = new kairo.unity.ui.Font();
					// For non-Japanese text a separate Font object set to size 11 is selected
					// before the memo is drawn.
					if (!Jp()) {
						savedFontSize = font.GetSize();
						smallFont.SetSize(11, true);
						g.SetFont(smallFont);
					}
					if (memoLines.Length == 1) {
						DrawString(g, HardHappyouMemo, 120, 228, -1);
					} else {
						for (int line = 0; line < memoLines.Length; line++) {
							DrawString(g, memoLines[line], 120, 221 + line * 15, -1);
						}
					}
					if (!Jp()) {
						// Afterwards smallFont takes the size read from font and is selected
						// again, so the rest of this mode draws with the smallFont object at that
						// size.
						smallFont.SetSize(savedFontSize, true);
						g.SetFont(smallFont);
					}
					// While HardHappyouOpen is above 0 it counts up each frame, and openStep is
					// capped at 14. The panel color moves from (30,30,30) to (255,246,241); step 7
					// gives (142,138,135).
					if (HardHappyouOpen > 0) {
						HardHappyouOpen++;
						int openStep = HardHappyouOpen;
						if (openStep > 14) {
							openStep = 14;
						}
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30 + 225 * openStep / 14, 30 + 216 * openStep / 14, 30 + 211 * openStep / 14));
						FillRect(g, 53, 44, 133, 86);
						// The hardware image only appears once the counter passes 11, after the
						// panel has mostly brightened. SetImage_Hardware is called before every
						// draw of that image.
						if (HardHappyouOpen > 11) {
							SetImage_Hardware(imgHard[HardGraph[HardIndex]], HardGraph[HardIndex]);
							DrawImage(g, imgHard[HardGraph[HardIndex]], 79, 55, 0, 0, 80, 64);
						}
					}
					// The hand sprite switches when the counter reaches exactly 6. Nothing in this
					// method sets HardHappyouHand back.
					if (HardHappyouOpen == 6) {
						HardHappyouHand = 1;
					}
					if (HardHappyouHand == 1) {
						DrawImage(g, imgEvent, 158, 112, 17, 170, 26, 24);
					} else {
						DrawImage(g, imgEvent, 167, 112, 0, 170, 17, 24);
					}
					// From FormTime 7 the marker blinks with 8 frames on and 8 frames off: it
					// shows on frames 7 to 14, hides on 15 to 22, and so on.
					if (FormTime >= 7 && (FormTime - 7) / 8 % 2 == 0) {
						DrawImage(g, imgMain, 224, 230, 60, 4, 6, 3);
					}
					// The origin is reset before the touch area is registered, so touch region 4
					// covers 240 px across and the full view height in screen coordinates.
					g.SetOrigin(0, 0);
					surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				// Mode 4 uses the same black background and event image as mode 3. The expo number
				// comes from TimeDay/48+1 in the same way as the award count.
				if (MainMode == 4) {
					// ********** ゲームデックス
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
					FillRect(g, 0, 0, 240, 240);
					DrawImage(g, imgEvent, 0, 35, 0, 0, 240, 170);
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
					DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("第<0>回 ゲームデックス"), java.lang.JString.ValueOf(TimeDay / 48 + 1)), 120, 24, -1);
					// DexSaikoTime from 1 to 60 counts up each frame and makes the record message
					// blink with 10 frames on and 10 off. At 0, or after it passes 60, the booth
					// line with KaishaName is shown instead.
					if (DexSaikoTime > 0 && DexSaikoTime <= 60) {
						DexSaikoTime++;
						if (DexSaikoTime / 10 % 2 == 0) {
							DrawString(g, MyFormBase.LT("最高来場者更新!!"), 16, 228);
						}
					} else {
						DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("<0>ブース前"), KaishaName), 16, 228);
					}
					DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("<0>人"), MyFormBase.UNI(string.Empty, GameDexHuman)), 224, 228, 1);
					// The booth decoration grows with DexIndex. DexIndex 1 or more draws the
					// center sprite, and 2, 3 and 4 each add their own pair of figures or sprites.
					if (DexIndex >= 1) {
						DrawImage(g, imgEvent, 112, 136, 148, 196, 16, 31);
					}
					if (DexIndex == 2) {
						// Animated figures alternate between two frames every 6 ticks of
						// KeyAnimeT: 4+(KeyAnimeT/6)%2 gives 4 or 5, and the other figure gives 8
						// or 9.
						DrawHuman(g, 82, 136, 40, 23, 4 + KeyAnimeT / 6 % 2);
						DrawHuman(g, 142, 136, 40, 23, 8 + KeyAnimeT / 6 % 2);
					}
					if (DexIndex == 3) {
						DrawImage(g, imgEvent, 82, 137, 132, 196, 16, 31);
						DrawImage(g, imgEvent, 142, 137, 164, 196, 16, 31);
					}
					if (DexIndex == 4) {
						DrawHuman(g, 76, 136, 40, 23, 4 + KeyAnimeT / 6 % 2);
						DrawImage(g, imgEvent, 94, 137, 132, 196, 16, 31);
						DrawImage(g, imgEvent, 130, 137, 164, 196, 16, 31);
						DrawHuman(g, 148, 136, 32, 20, 8 + KeyAnimeT / 6 % 2);
					}
					// From GameDexTime 20, five sprites at y 143 cycle through three frames, one
					// every 20 ticks, with source x 189, 204 and 219.
					if (GameDexTime >= 20) {
						DrawImage(g, imgEvent, 15, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 45, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 176, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 206, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 236, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
					}
					// drawOrder is sized by HumanDexX.Length, but only the first HumanDexMax
					// entries are filled and used, so HumanDexMax must not exceed that length.
					int[] drawOrder = new int[HumanDexX.Length];
					int human = 0;
					for(; human < HumanDexMax; human++) {
						drawOrder[human] = human;
					}
					human = 0;
					int pos, swap;
					// An insertion sort orders visitors by ascending HumanDexY, so figures higher
					// on screen are drawn first and overlapped by lower ones. The sort is stable.
					// Y values [300,100,200] give the order [1,2,0].
					for(; human < HumanDexMax; human++) {
						pos = human;
						for(; pos > 0; pos--) {
							if (HumanDexY[drawOrder[pos]] < HumanDexY[drawOrder[pos - 1]]) {
								swap = drawOrder[pos - 1];
								drawOrder[pos - 1] = drawOrder[pos];
								drawOrder[pos] = swap;
							} else {
								break;
							}
						}
					}
					human = 0;
					int humanX, humanY, fukiIndex;
					for(; human < HumanDexMax; human++) {
						// Visitor positions are stored times 10. X 1230 becomes 123-8 = 115 and Y
						// 1500 becomes 150-30 = 120 for the sprite's top-left corner.
						humanX = HumanDexX[drawOrder[human]] / 10 - 8;
						humanY = HumanDexY[drawOrder[human]] / 10 - 30;
						DrawHuman(g, humanX, humanY, HumanDexFaceG[drawOrder[human]], HumanDexBodyG[drawOrder[human]], HumanDexAnime[drawOrder[human]]);
						fukiIndex = HumanDexFukiIndex[drawOrder[human]];
						// A speech bubble shows while its index is 0 or more and its timer is
						// positive. The timer drops once per drawn frame, and an odd HumanDexSpot
						// lifts the bubble by 15 px.
						if (fukiIndex >= 0 && HumanDexFukiTime[drawOrder[human]] > 0) {
							HumanDexFukiTime[drawOrder[human]]--;
							DrawFukidashi(g, humanX + 10 - 2, humanY - 1 - 21 + 16 - HumanDexSpot[drawOrder[human]] % 2 * 15, fukiIndex, 0, 0);
						}
					}
					DrawImage(g, imgEvent, 0, 189, 0, 196, 68, 16);
					DrawImage(g, imgEvent, 172, 189, 0, 196, 68, 16);
					// The banner slides left 3 px per GameDexTime from x 210 and stops at 30,
					// which it reaches at GameDexTime 60.
					int bannerX = 210 - GameDexTime * 3;
					if (bannerX < 30) {
						bannerX = 30;
					}
					DrawImage(g, imgEvent, bannerX, 69, 0, 170, 188, 26);
					g.SetOrigin(0, 0);
					surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				} else if (MainMode == 0) {
					// ********** ゲーム画面
					if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && FormManager.GetInstance().GetTopForm() == this) {
						surface.GameView.AddTouch(g, 4, 0, -50, 240, view_.GetGameHeight(), 22);
					}
					// These origin assignments override each other, and the last one that matches
					// wins. For a height of 300 with gamepad mode 0, the -50 case applies first
					// and then the -56+11 case, so y = 30-45 = -15.
					g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.GetGameHeight() - 240) / 2 - VIEW_Y);
					if (surface.GamePad.GetInstance().GetMode() == 0 || GetGameHeight() <= 250) {
						g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.view_.GetGameHeight() - 240) / 2 - 50);
					}
					if (GetGameHeight() <= 250 && surface.GamePad.GetInstance().GetMode() != 0) {
						g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.view_.GetGameHeight() - 240) / 2 - 56);
					}
					if (GetGameHeight() >= 350 && surface.GamePad.GetInstance().GetMode() != 0) {
						g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.GetGameHeight() - 240) / 2 - 36 + VIEW_Y + 11);
					}
					if (GetGameHeight() >= 280 && surface.GamePad.GetInstance().GetMode() == 0) {
						g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, (this.view_.GetGameHeight() - 240) / 2 - 56 + 11);
					}
					// When MainMode changed since the last frame, ModeFormZenkai is set to -1 so
					// that the ModeForm comparison further down also sees a change and clears
					// RefreshEvent.
					if (MainModeZenkai != MainMode) {
						ModeFormZenkai = -1;
					}

					// While EventCall[3] is positive the whole area is filled dark instead of
					// showing the floor image. The floor image is also skipped when debug flag 3
					// is on in a DEBUG build.
					if(EventCall[3] > 0) {
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						FillRect(g, 0, -30, 240, view_.GetGameHeight() + 100);
					} else if (!MyConfig.DEBUG || !MyConfig.debugFlag_[3]) {
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 0, 0));
						DrawImage(g, imgFloorMain, 0, this.view_.GetGameWidth() - 41 - 240, 0, 0, 240, imgFloorMain.GetHeight());
					}

					// The offscreen game screen is scaled into VIEW_W by VIEW_H at y 70 under the
					// current origin, taking the full game size as its source.
					g.DrawScaledImage(offGameScreen_.Image, 0f, 70f, VIEW_W, VIEW_H, 0, 0, GetGameWidth(), GetGameHeight());

					// The origin y is reset to 0 so that the header numbers below sit at the top
					// of the view, still centered horizontally.
					g.SetOrigin((this.view_.GetGameWidth() - 240) / 2, 0);

					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[4]) {
						// The level offset divides the width of the KaishaData text by 6 before
						// multiplying by 9, with integer division first. A width of 12 gives 2*9 =
						// 18.
						int levelOffset = font.StringWidth(KaishaData + string.Empty) / 6 * 9;
						// These animation tables on main.Anim are created lazily and reused across
						// frames. TJump_1 is the 9-step hop height profile.
						if (main.Anim.TJump_1 == null) {
							main.Anim.TJump_1 = new int[]{2, 3, 3, 3, 2, 1, 0, 0, 0};
						}
						if (main.Anim.TTop_1 == null) {
							main.Anim.TTop_1 = new int[7][];
							for (int row = 0; row < 7; row++) {
								main.Anim.TTop_1[row] = new int[2];
								for (int col = 0; col < 2; col++) {
									main.Anim.TTop_1[row][col] = 0;
								}
							}
						} else {
							// Tables that already exist go through main.Anim.Init each frame
							// before new offsets are computed.
							main.Anim.Init(main.Anim.TTop_1);
						}
						if (main.Anim.TPururu_1 == null) {
							main.Anim.TPururu_1 = new int[7];
						} else {
							main.Anim.Init(main.Anim.TPururu_1);
						}
						// Hop and shake offsets are only recomputed when no sub-form or menu is
						// open. Otherwise the tables stay as Init leaves them.
						if (ModeForm == 0 && ModeMenu == 0) {
							int para = 0;
							for(; para < 7; para++) {
								main.Anim.TTop_1[para][0] = 0;
								main.Anim.TTop_1[para][1] = 0;
								// ParaTime[p][0] steps from 1 to 9 and gives the offset
								// -TJump_1[t-1], so t=1 lifts 2 px and t=2 lifts 3 px. When it
								// reaches 3 it starts ParaTime[p][1], so the tens digit hops two
								// frames later. Both reset to 0 after 9.
								if (ParaTime[para][0] > 0) {
									main.Anim.TTop_1[para][0] = -main.Anim.TJump_1[ParaTime[para][0] - 1];
									ParaTime[para][0]++;
									if (ParaTime[para][0] == 3) {
										ParaTime[para][1] = 1;
									}
									if (ParaTime[para][0] > 9) {
										ParaTime[para][0] = 0;
									}
								}
								if (ParaTime[para][1] > 0) {
									main.Anim.TTop_1[para][1] = -main.Anim.TJump_1[ParaTime[para][1] - 1];
									ParaTime[para][1]++;
									if (ParaTime[para][1] > 9) {
										ParaTime[para][1] = 0;
									}
								}
								// When ParaHonou is 1 the icon shakes in a five-tick cycle of
								// KeyAnimeT%5: -1, -2, -2, -1, 0.
								if (ParaHonou[para] == 1) {
									if (KeyAnimeT % 5 == 0) {
										main.Anim.TPururu_1[para] = -1;
									}
									if (KeyAnimeT % 5 == 1) {
										main.Anim.TPururu_1[para] = -2;
									}
									if (KeyAnimeT % 5 == 2) {
										main.Anim.TPururu_1[para] = -2;
									}
									if (KeyAnimeT % 5 == 3) {
										main.Anim.TPururu_1[para] = -1;
									}
									if (KeyAnimeT % 5 == 4) {
										main.Anim.TPururu_1[para] = 0;
									}
								}
							}
						}
						// Slot 6 of the tables animates the KaishaData number. Its units digit
						// uses TTop_1[6][0] and its tens digit uses [6][1], while the hundreds
						// digit never hops. Digits come from the strip at y 139 at x = digit*10,
						// so 47 draws 7 from x 70 and 4 from x 40, 9 px further left.
						DrawImage(g, imgMain, 2, 24 + main.Anim.TPururu_1[6], 132, 129, 18, 18);
						DebugDrawMax++;
						DrawImage(g, imgMain, 15 + levelOffset, 28 + main.Anim.TTop_1[6][0], (KaishaData % 10) * 10, 139, 10, 11);
						DebugDrawMax++;
						if (KaishaData >= 10) {
							DrawImage(g, imgMain, 6 + levelOffset, 28 + main.Anim.TTop_1[6][1], KaishaData / 10 % 10 * 10, 139, 10, 11);
							DebugDrawMax++;
						}
						if (KaishaData >= 100) {
							DrawImage(g, imgMain, -3 + levelOffset, 28, KaishaData / 100 % 10 * 10, 139, 10, 11);
							DebugDrawMax++;
						}
					}
					// Message toasts are clipped to the area below the header, starting at y 26.
					g.SetClip(0f, 26f, 240f, 214f);
					int messageTop = 38;
					int msg = 0;
					int iconWidth;
					// Toasts stack in slot order, and the loop stops at the first slot that is not
					// active. Active messages must therefore be contiguous from slot 0. A slot is
					// active when MessageTime is positive and still below MessageMaxTime.
					for(; msg < MessageTime.Length; msg++) {
						if (MessageTime[msg] > 0 && MessageMaxTime[msg] - MessageTime[msg] > 0) {
							// While the first toast is young, every row shifts up: messageTop =
							// 38-(16-t), so t=1 gives 23 and t=16 gives 38.
							if (msg == 0 && MessageTime[msg] < 16) {
								messageTop = 38 - (16 - MessageTime[msg]);
							}
							// The box's right edge is at 236 and its width is text+icon+8. Text
							// 100 px wide with an 18 px icon gives a box at x 110 that is 126
							// wide, text at x 132, and the icon at x 114.
							iconWidth = 0;
							if (MessageGraph[msg] >= 0) {
								iconWidth = 18;
							}
							// With ModeNoAlpha at 0 the box is blended at alpha 180 and the render
							// mode is restored right after. Otherwise an opaque white box is
							// drawn.
							if (ModeNoAlpha == 0) {
								int alpha = 180;
								g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(241, 238, 230));
								g.SetRenderMode(1, alpha, 255 - alpha);
								g.FillRect(236 - (font.StringWidth(MessageText[msg]) + iconWidth + 8), messageTop + 17 * msg - 14, font.StringWidth(MessageText[msg]) + iconWidth + 8, 16);
								g.SetRenderMode(0, 255, 0);
							} else {
								g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
								FillRect(g, 236 - (font.StringWidth(MessageText[msg]) + iconWidth + 8), messageTop + 17 * msg - 14, font.StringWidth(MessageText[msg]) + iconWidth + 8, 16);
							}
							g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
							DrawString(g, MessageText[msg], 240 + iconWidth - (font.StringWidth(MessageText[msg]) + iconWidth + 8), messageTop + 17 * msg);
							// Only graph values 1 and 2 draw an icon, from source x 70 or 84.
							// Other values of 0 or more reserve the 18 px without drawing
							// anything.
							if (MessageGraph[msg] == 1 || MessageGraph[msg] == 2) {
								DrawImage(g, imgMain, 240 - (font.StringWidth(MessageText[msg]) + iconWidth + 8), messageTop + 17 * msg - 12, 70 + 14 * (MessageGraph[msg] - 1), 69, 14, 14);
							}
						} else {
							break;
						}
					}
					g.SetClip(0f, 0f, this.GetGameWidth(), this.view_.GetGameHeight());
					// When ModeForm differs from the previous frame, all 8 RefreshEvent slots are
					// set to -1.
					if (ModeFormZenkai != ModeForm) {
						for (int ev = 0; ev < 8; ev++) {
							RefreshEvent[ev] = -1;
						}
					}
					// The header date treats TimeDay as 48 steps per year and 4 per month. TimeDay
					// 53 gives year 2, month 53/4-12+1 = 2, and week 53%4+1 = 2. The tab-joined
					// parts fill <0>, <1> and <2>.
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[5]) {
						g.SetOrigin(0, 0);
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(51, 26, 89));
						int headerShift = 0;
						g.ClearClip();

						string dateParts = TimeDay / 48 + 1 + "\t" + (TimeDay / 4 - TimeDay / 48 * 12 + 1) + "\t" + (TimeDay % 4 + 1);
						string text = kairo.unity.util.StringUtil.Replace(MyFormBase.LT("<0>年 <1>月 <2>週"), dateParts);
						DrawImage(g, imgInterface, 0, 0 - headerShift, 0, 0, 120, VIEW_Y);
						DrawString(g, text, 8, 17 - headerShift);
						// The RefreshEvent slots hold the values just drawn: [3] the day, [2] the
						// hour step, [0] the funds, and [4] the info row plus InfoMax.
						RefreshEvent[3] = TimeDay;

						// A 2 px strip is copied just past the date text, and a 2x2 dot marks time
						// of day at y 6+TimeHour/(TimeDayWidth/10). TimeDayWidth 100 with TimeHour
						// 55 gives y 11.
						DrawImage(g, imgInterface, font.StringWidth(text) + 12, 0 - headerShift, font.StringWidth(text) + 12, 0, 2, VIEW_Y);
						FillRect(g, font.StringWidth(text) + 12, 6 + TimeHour / (TimeDayWidth / 10) - headerShift, 2, 2);
						RefreshEvent[2] = TimeHour / (TimeDayWidth / 10);

						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(51, 26, 89));
						RefreshEvent[0] = Shikin;
						text = MyFormBase.YEN("万円", Shikin);
						DrawImage(g, imgInterface, 120, 0 - headerShift, 120, 0, 120, VIEW_Y);
						DrawString(g, text, 240 - 8, 17, 1);
					} else {
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
						g.FillRect(0f, 0f, 240f, 17.5f + 4.5f);
					}

					if(!cfg.MyConfig.DEBUG || !cfg.MyConfig.debugFlag_[6]) {
						// ************　インフォメーションバー
						int barOffset = 0;
						// The info bar origin puts logical y 240 at the bottom edge of the view,
						// so the bar rows from 199 to 240 rest on the bottom.
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
						g.ClearClip();
						// Touch region 14 takes drag input. The CheckFirstTouch(14) calls below
						// read this same region.
						surface.GameView.AddTouch(g, 14, 0, 199, 240, 41, 0, kairo.unity.surface.TouchOption.Drag(0, 10, 4));
						DrawImage(g, imgInterface, 0, 199, 0, VIEW_Y, 240, 42);
						g.SetClip(0f, 202f, 238f, 36f);
						// Rows are only drawn when InfoMax is positive. Otherwise only the bar
						// background shows.
						if (InfoMax > 0) {
							int infoRow = InfoIndex;
							int scrollTime = InfoTime;
							// InfoLock pins row 1 with no scrolling while KikakuSigotoNow is
							// positive, and clears itself here once that work reaches 0.
							if (InfoLock == 1) {
								if (KikakuSigotoNow > 0) {
									infoRow = 1;
									scrollTime = 0;
								} else {
									InfoLock = 0;
								}
							} else {
								scrollTime = InfoTime;
							}
							int scrollOffset = 0;
							// scrollTime indexes a 7-entry easing table, so it must stay within 0
							// to 6. A value of 4 slides the row 18 px.
							if (scrollTime > 0) {
								int[] slideTable = new int[]{0, 1, 3, 8, 18, 24, 32};
								scrollOffset = slideTable[scrollTime];
							}
							if (this.touchPanel_.CheckFirstTouch(14) && !this.bottomBarScrollMode_) {
								DrawImage(g, imgInterface, 0, 199, 0, 63, 240, 41);
							} else {
								DrawImage(g, imgInterface, 233, 199, 233, VIEW_Y, 7, 41);
							}
							DrawScrollBarY(g, 233, 207, 26, 1, infoRow, InfoMax, this.touchPanel_.CheckFirstTouch(14) && this.bottomBarScrollMode_);
							DrawImage(g, imgMain, 233, 203, 54, 0, 6, 3);
							DrawImage(g, imgMain, 233, 234, 60, 0, 6, 3);
							RefreshEvent[4] = infoRow + InfoMax;
							int slot = 0;
							int rowY, item;
							// Slot 0 is always drawn. Slot 1 is only drawn during a scroll, so
							// that the outgoing and incoming rows appear together.
							for(; slot < 2; slot++) {
								if (slot == 0 || slot > 0 && scrollTime > 0) {
									// During a scroll the rows wrap modulo InfoMax. With
									// InfoKeyFlag 3, InfoIndex 0 and InfoMax 3, slot 0 shows row
									// 2. With flag 1, slot 0 shows InfoIndex+1.
									if (scrollTime > 0) {
										if (InfoKeyFlag == 1) {
											infoRow = (InfoIndex + 1 - slot + InfoMax) % InfoMax;
										} else if (InfoKeyFlag == 3) {
											infoRow = (InfoIndex - 1 + slot + InfoMax) % InfoMax;
										}
									}
									// A row index at or past InfoMax resets both InfoIndex and the
									// drawn row to 0.
									if (infoRow >= InfoMax) {
										InfoIndex = 0;
										infoRow = 0;
									}
									// At rest a row sits at y 205. With flag 1, slot 0 starts at
									// 241 and rises by the table offset while slot 1 moves up from
									// 205. With flag 3 the rows move down from 169 and 205.
									rowY = 0;
									if (scrollTime == 0) {
										rowY = 205;
									} else if (InfoKeyFlag == 1) {
										rowY = 241 - slot * 36 - scrollOffset;
									} else if (InfoKeyFlag == 3) {
										rowY = 169 + slot * 36 + scrollOffset;
									}
									// InfoMode picks the row layout: 2 is the yearly totals plus
									// project status, 0 is the current project's parameters, 1 is
									// a sold game's sales chart, and 3 is the player's hardware
									// sales.
									if (InfoMode[infoRow] == 2) {
										// Yearly profit adds SyusiList[i][0][0] and subtracts
										// SyusiList[i][1][0] for every entry. A negative total is
										// drawn in red.
										int yearProfit = 0;
										item = 0;
										for(; item < SyusiList.Length; item++) {
											yearProfit += SyusiList[item][0][0];
											yearProfit -= SyusiList[item][1][0];
										}
										g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
										DrawString(g, MyFormBase.LT("年間販売"), 8, rowY + 12 + barOffset);
										DrawString(g, MyFormBase.LT("年間利益"), 8, rowY + 12 + 17 + barOffset);
										if (yearProfit >= 0) {
											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
										} else {
											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
										}
										DrawString(g, MyFormBase.YEN("万", yearProfit), 134, rowY + 12 + 17 + barOffset, 1);
										g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
										if (kairo.unity.util.Language.Japanese()) {
											DrawString(g, MyFormBase.UNI("本", SyukkaList[0]), 134, rowY + 12 + barOffset, 1);
										} else {
											DrawString(g, MyFormBase.UNI("本", SyukkaList[0]), 134, rowY + 12 + barOffset, 1);
										}
										g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(191, 203, 218));
										FillRect(g, 140, rowY, 1, 31);
										if (KikakuSigotoNow == 0) {
											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
											DrawString(g, MyFormBase.LT("新規開発なし"), 148 + 4, rowY + 12 + 8 + barOffset);
										}
										if (KikakuSigotoNow > 0) {
											if (KikakuMode <= 2) {
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
												if (KikakuSeries == -1) {
													int labelShift = 0;
													if (!kairo.unity.util.Language.Japanese()) {
														labelShift = -5;
													}
													DrawString(g, MyFormBase.LT("新作開発中"), 146 + labelShift, rowY + 12 + barOffset);
												} else {
													int labelShift = 0;
													if (!kairo.unity.util.Language.Japanese()) {
														labelShift = -5;
													}
													DrawString(g, MyFormBase.LT("続編開発中"), 146 + labelShift, rowY + 12 + barOffset);
												}
												if (KikakuMode == 0) {
													// Progress is an integer percentage. Now 37 of Max
													// 120 gives 30%, and the bar fills (52-2)*30/100 =
													// 15 px.
													int progress = KikakuSigotoNow * 100 / KikakuSigotoMax;
													g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
													if (kairo.unity.util.Language.Japanese()) {
														DrawString(g, progress + "%", 230, rowY + 12 + barOffset, 1);
													} else {
														DrawString(g, progress + "%", 234, rowY + 12 + barOffset, 1);
													}
													int barWidth = 52;
													DrawImage(g, imgMain, 149, rowY + 17 + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 150, rowY + 17 + 3, 135, 156, (barWidth - 2) * progress / 100, 8);
												} else {
													g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
													DrawString(g, MyFormBase.LT("残ﾊﾞｸﾞ"), 173, rowY + 12 + 17 + barOffset);
													DrawString(g, string.Empty + KikakuPara[4], 227, rowY + 12 + 17, 1 + barOffset);
												}
											} else if (KikakuMode == 5) {
												int labelShift = 0;
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
												if (!kairo.unity.util.Language.Japanese()) {
													labelShift = -5;
												}
												DrawString(g, MyFormBase.LT("受注"), 146 + labelShift, rowY + 12 + barOffset);
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
												if (kairo.unity.util.Language.Japanese()) {
													labelShift = 0;
												} else {
													labelShift = 3;
												}
												DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("納期 <0>週"), java.lang.JString.ValueOf(ZyuchuSimekiri[KikakuZyuchu])), 230 + labelShift, rowY + 12, 1 + barOffset);
												// Contract progress only counts parameters the
												// contract requires, meaning those above 0. Required
												// 50+30 with current 40+30 gives 70*100/80 = 87%.
												int requiredTotal = 0;
												int currentTotal = 0;
												item = 0;
												for(; item < 4; item++) {
													if (ZyuchuPara[KikakuZyuchu][item] > 0) {
														requiredTotal += ZyuchuPara[KikakuZyuchu][item];
														currentTotal += KikakuPara[item];
													}
												}
												int progress = currentTotal * 100 / requiredTotal;
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
												DrawString(g, progress + "%", 158, rowY + 12 + 17, -1 + barOffset);
												int barWidth = 52;
												DrawImage(g, imgMain, 178, rowY + 17 + 2, 134, 148, 52, 8);
												DrawImage(g, imgMain, 179, rowY + 17 + 2, 135, 156, (barWidth - 2) * progress / 100, 8);
											} else if (KikakuMode == 7 || KikakuMode == 8) {
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
												if (KikakuMode == 7) {
													DrawString(g, MyFormBase.LT("ﾊｰﾄﾞ 前半工程"), 146, rowY + 12 + barOffset);
												} else {
													DrawString(g, MyFormBase.LT("ﾊｰﾄﾞ 後半工程"), 146, rowY + 12 + barOffset);
												}
												// Hardware development progress uses the same sum
												// over the required KikakuNewHardPara entries.
												int requiredTotal = 0;
												int currentTotal = 0;
												item = 0;
												for(; item < 4; item++) {
													if (KikakuNewHardPara[item] > 0) {
														requiredTotal += KikakuNewHardPara[item];
														currentTotal += KikakuPara[item];
													}
												}
												int progress = currentTotal * 100 / requiredTotal;
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
												DrawString(g, progress + "%", 158, rowY + 12 + 17 + barOffset, -1);
												int barWidth = 52;
												DrawImage(g, imgMain, 178, rowY + 17 + 2, 134, 148, 52, 8);
												DrawImage(g, imgMain, 179, rowY + 17 + 2, 135, 156, (barWidth - 2) * progress / 100, 8);
											}
										}
									} else if (InfoMode[infoRow] == 0) {
										if (KikakuMode <= 2) {
											if (KikakuMode == 1) {
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
												// In KikakuMode 1 a fixed sprite replaces the
												// percentage digits.
												DrawImage(g, imgMain, 4, rowY + 12 + 6, 40, 180, 41, 11);
											} else {
												// At 100% or more one 20 px sprite is drawn.
												// Otherwise units go at x 18 and tens at x 8, so 7%
												// draws a single digit.
												int progress = KikakuSigotoNow * 100 / KikakuSigotoMax;
												if (progress >= 100) {
													DrawImage(g, imgMain, 8, rowY + 17 + 1, 112, 139, 20, 11);
												} else {
													DrawImage(g, imgMain, 18, rowY + 17 + 1, 0 + 10 * (progress % 10), 139, 10, 11);
													if (progress >= 10) {
														DrawImage(g, imgMain, 8, rowY + 17 + 1, 0 + 10 * (progress / 10 % 10), 139, 10, 11);
													}
												}
												DrawImage(g, imgMain, 28, rowY + 17 + 1, 101, 139, 11, 11);
											}
											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
											if (KikakuSeries == -1) {
												DrawString(g, MyFormBase.LT("新作"), 11, rowY + 12 + 1 + barOffset);
											} else {
												if (kairo.unity.util.Language.Japanese()) {
													DrawString(g, MyFormBase.LT("続編"), 11, rowY + 12 + 1 + barOffset);
												} else {
													DrawString(g, MyFormBase.LT("続編"), 25, rowY + 12 + 1 + barOffset, -1);
												}
											}
											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
											DrawString(g, MyFormBase.LT("期待度"), 52, rowY + 12 + 17 + barOffset);
											DrawString(g, MyFormBase.LT("知名度"), 118, rowY + 12 + 17 + barOffset);

											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
											DrawString(g, KikakuPara[5] + string.Empty, 106, rowY + 12 + 17 + barOffset, 1);
											DrawString(g, KikakuPara[6] + string.Empty, 172, rowY + 12 + 17 + barOffset, 1);
											// Parameters 0 to 3 use columns with icons 47 px apart
											// and numbers 46 px apart. Digits hop by TTop_1[item]
											// and icons shake by TPururu_1[item].
											item = 0;
											for(; item < 4; item++) {
												DrawImage(g, imgMain, 48 + 47 * item, rowY - 2 + main.Anim.TPururu_1[item], 132 + 18 * item, 111, 18, 18);
												DrawImage(g, imgMain, 52 + 46 * item + 30, rowY + 3 + main.Anim.TTop_1[item][0], (KikakuPara[item] % 10) * 10, 139, 10, 11);
												if (KikakuPara[item] >= 10) {
													DrawImage(g, imgMain, 52 + 46 * item + 30 - 9, rowY + 3 + main.Anim.TTop_1[item][1], KikakuPara[item] / 10 % 10 * 10, 139, 10, 11);
												}
												if (KikakuPara[item] >= 100) {
													DrawImage(g, imgMain, 52 + 46 * item + 30 - 18, rowY + 3, KikakuPara[item] / 100 % 10 * 10, 139, 10, 11);
												}
											}
											// Parameter 4 sits on the second line at the right and
											// takes its digits from the strip at y 150 instead of
											// 139.
											item = 4;
											DrawImage(g, imgMain, 190, rowY - 2 + 17 + main.Anim.TPururu_1[item], 132 + 18 * item, 111, 18, 18);
											DrawImage(g, imgMain, 220, rowY + 3 + 17 - 1 + main.Anim.TTop_1[item][0], (KikakuPara[item] % 10) * 10, 150, 10, 11);
											if (KikakuPara[item] >= 10) {
												DrawImage(g, imgMain, 211, rowY + 3 + 17 - 1 + main.Anim.TTop_1[item][1], KikakuPara[item] / 10 % 10 * 10, 150, 10, 11);
											}
											if (KikakuPara[item] >= 100) {
												DrawImage(g, imgMain, 202, rowY + 3 + 17 - 1, KikakuPara[item] / 100 % 10 * 10, 150, 10, 11);
											}
										} else if (KikakuMode == 5) {
											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
											DrawString(g, MyFormBase.LT("受注開発"), 8, rowY + 12);
											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
											if (kairo.unity.util.Language.Japanese()) {
												DrawString(g, MyFormBase.LT("納期"), 8, rowY + 12 + 17);
												DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("<0>週"), java.lang.JString.ValueOf(ZyuchuSimekiri[KikakuZyuchu])), 56, rowY + 12 + 17 + barOffset, 1);
											} else {
												DrawString(g, MyFormBase.LT("納期"), 4, rowY + 12 + 17);
												DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("<0>週"), java.lang.JString.ValueOf(ZyuchuSimekiri[KikakuZyuchu])), 68, rowY + 12 + 17 + barOffset, 1);
											}
											int line = 0;
											item = 0;
											for(; item < 4; item++) {
												if (ZyuchuPara[KikakuZyuchu][item] > 0) {
													int numberX = 116;
													DrawImage(g, imgMain, numberX, rowY + 2 + 17 * line, 109, 116, 11, 11);
													DrawImage(g, imgMain, numberX - 10, rowY + 2 + 17 * line + main.Anim.TTop_1[item][0], (KikakuPara[item] % 10) * 10, 139, 10, 11);
													if (KikakuPara[item] >= 10) {
														DrawImage(g, imgMain, numberX - 10 - 9, rowY + 2 + 17 * line + main.Anim.TTop_1[item][1], KikakuPara[item] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuPara[item] >= 100) {
														DrawImage(g, imgMain, numberX - 10 - 18, rowY + 2 + 17 * line, KikakuPara[item] / 100 % 10 * 10, 139, 10, 11);
													}
													// The target value's digits are placed from its
													// digit count: a target of 120 has 3 digits, so its
													// units go at 116+2+27 = 145, tens at 136, and
													// hundreds at 127.
													int digits = java.lang.StringEx.Length(ZyuchuPara[KikakuZyuchu][item] + string.Empty);
													DrawImage(g, imgMain, numberX + 29 - 27 + 9 * digits, rowY + 2 + 17 * line, ZyuchuPara[KikakuZyuchu][item] % 10 * 10, 139, 10, 11);
													if (ZyuchuPara[KikakuZyuchu][item] >= 10) {
														DrawImage(g, imgMain, numberX + 29 - 27 + 9 * digits - 9, rowY + 2 + 17 * line, ZyuchuPara[KikakuZyuchu][item] / 10 % 10 * 10, 139, 10, 11);
													}
													if (ZyuchuPara[KikakuZyuchu][item] >= 100) {
														DrawImage(g, imgMain, numberX + 29 - 27 + 9 * digits - 18, rowY + 2 + 17 * line, ZyuchuPara[KikakuZyuchu][item] / 100 % 10 * 10, 139, 10, 11);
													}
													DrawImage(g, imgMain, 66, rowY - 3 + 17 * line + main.Anim.TPururu_1[item], 132 + 18 * item, 111, 18, 18);
													// Each required parameter gets its own bar, sized by
													// its current value over its target.
													int progress = KikakuPara[item] * 100 / ZyuchuPara[KikakuZyuchu][item];
													int barWidth = 52;
													DrawImage(g, imgMain, 166, rowY + 17 * line + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 167, rowY + 17 * line + 3, 135, 156, (barWidth - 2) * progress / 100, 8);
													line++;
												}
											}
										} else if (KikakuMode == 7 || KikakuMode == 8) {
											g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
											DrawString(g, MyFormBase.LT("ﾊｰﾄﾞ開発"), 8, rowY + 12 + barOffset);
											if (KikakuMode == 7) {
												DrawString(g, MyFormBase.LT("前半工程"), 8, rowY + 12 + 17 + barOffset);
											} else {
												DrawString(g, MyFormBase.LT("後半工程"), 8, rowY + 12 + 17 + barOffset);
											}
											int line = 0;
											item = 0;
											for(; item < 4; item++) {
												if (KikakuNewHardPara[item] > 0) {
													int numberX = 116;
													DrawImage(g, imgMain, numberX, rowY + 2 + 17 * line, 109, 116, 11, 11);
													DrawImage(g, imgMain, numberX - 10, rowY + 2 + 17 * line + main.Anim.TTop_1[item][0], (KikakuPara[item] % 10) * 10, 139, 10, 11);
													if (KikakuPara[item] >= 10) {
														DrawImage(g, imgMain, numberX - 10 - 9, rowY + 2 + 17 * line + main.Anim.TTop_1[item][1], KikakuPara[item] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuPara[item] >= 100) {
														DrawImage(g, imgMain, numberX - 10 - 18, rowY + 2 + 17 * line, KikakuPara[item] / 100 % 10 * 10, 139, 10, 11);
													}
													int digits = java.lang.StringEx.Length(KikakuNewHardPara[item] + string.Empty);
													DrawImage(g, imgMain, numberX + 29 - 27 + 9 * digits, rowY + 2 + 17 * line, KikakuNewHardPara[item] % 10 * 10, 139, 10, 11);
													if (KikakuNewHardPara[item] >= 10) {
														DrawImage(g, imgMain, numberX + 29 - 27 + 9 * digits - 9, rowY + 2 + 17 * line, KikakuNewHardPara[item] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuNewHardPara[item] >= 100) {
														DrawImage(g, imgMain, numberX + 29 - 27 + 9 * digits - 18, rowY + 2 + 17 * line, KikakuNewHardPara[item] / 100 % 10 * 10, 139, 10, 11);
													}
													DrawImage(g, imgMain, 66, rowY - 3 + 17 * line + main.Anim.TPururu_1[item], 132 + 18 * item, 111, 18, 18);
													int progress = KikakuPara[item] * 100 / KikakuNewHardPara[item];
													int barWidth = 52;
													DrawImage(g, imgMain, 166, rowY + 17 * line + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 167, rowY + 17 * line + 3, 135, 156, (barWidth - 2) * progress / 100, 8);
													line++;
												}
											}
										}
									} else if (InfoMode[infoRow] == 1) {
										g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
										// The sold-game row finds its game through InfoList[row],
										// then HanbaiGame, and uses that index for sales, title,
										// GameEnabled and GameDay.
										int iconOffset = 18;
										DrawImage(g, imgMain, 6, rowY - 1, 0, 69, 14, 14);
										if (kairo.unity.util.Language.Japanese()) {
											DrawString(g, MyFormBase.UNI("本", GameSyukka[HanbaiGame[InfoList[infoRow]]]), 8 + iconOffset + 84, rowY + 12 + 17, 1);
										} else {
											DrawString(g, JG_hon(GameSyukka[HanbaiGame[InfoList[infoRow]]]), 8 + iconOffset + 84, rowY + 12 + 17, 1);
										}
										// The title is clipped to 114 px so it stays left of the
										// divider at x 116. In Japanese it is drawn at font size
										// 10, and 12 is pushed afterwards.
										g.SetClip(0f, 202f, 114f, 36f);
										if (kairo.unity.util.Language.Japanese()) {
											g.PushFont(10);
										}
										if (kairo.unity.util.Language.Japanese()) {
											DrawString(g, GameTitle[HanbaiGame[InfoList[infoRow]]], 6 + iconOffset, rowY + 13 + barOffset);
										} else {
											DrawString(g, GameTitle[HanbaiGame[InfoList[infoRow]]], 8 + iconOffset, rowY + 12 + barOffset);
										}
										if (kairo.unity.util.Language.Japanese()) {
											g.PushFont(12);
										}
										g.SetClip(1f, 202f, 238f, 36f);
										g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(191, 203, 218));
										FillRect(g, 8 + iconOffset + 84 + 6, rowY, 1, 31);
										// The chart only appears while GameEnabled is at most 3.
										// At 2 or less the rank text is shown, and at 3 the "sales
										// ended" label is shown.
										if (GameEnabled[HanbaiGame[InfoList[infoRow]]] <= 3) {
											int salesIndex = GameHanbai[HanbaiGame[InfoList[infoRow]]];
											int chartMax = 0;
											item = 0;
											for(; item < 12; item++) {
												if (chartMax < HanbaiWeekly[salesIndex][item]) {
													chartMax = HanbaiWeekly[salesIndex][item];
												}
											}
											// The scale rounds the weekly peak up to the next
											// fixed step: a peak of 3200 uses 5000, and a 2500
											// week then stands 2500*31/5000 = 15 px tall. Peaks of
											// 1,000,000 or more keep their own value.
											if (chartMax < 1000) {
												chartMax = 1000;
											} else if (chartMax < 5000) {
												chartMax = 5000;
											} else if (chartMax < 10000) {
												chartMax = 10000;
											} else if (chartMax < 50000) {
												chartMax = 50000;
											} else if (chartMax < 100000) {
												chartMax = 100000;
											} else if (chartMax < 300000) {
												chartMax = 300000;
											} else if (chartMax < 500000) {
												chartMax = 500000;
											} else if (chartMax < 750000) {
												chartMax = 750000;
											} else if (chartMax < 1000000) {
												chartMax = 1000000;
											}
											int barHeight, rankY, prevRankY;
											item = 0;
											for(; item < 12; item++) {
												barHeight = HanbaiWeekly[salesIndex][item] * 31 / chartMax;
												// Twelve weekly bars are drawn from right to left,
												// with index 0 at x 221 and index 11 at x 122.
												DrawImage(g, imgMain, 221 - 9 * item, rowY + 31 - barHeight, 84, 183, 6, barHeight);
												// Rank r is plotted at rowY-1+r, so rank 1 is near
												// the top and rank 30 near the bottom. Lines join
												// neighbouring ranked weeks and are drawn in the
												// first pass, so the markers from the second pass
												// sit on top of them.
												rankY = 31 - HanbaiChart[salesIndex][item];
												if (HanbaiChart[salesIndex][item] > 0 && item - 1 >= 0 && HanbaiChart[salesIndex][item - 1] > 0) {
													prevRankY = 31 - HanbaiChart[salesIndex][item - 1];
													g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(5, 255, 5));
													g.DrawLine(221 - 9 * item + 2 - 1 + 1 + 1, rowY + 30 - rankY - 1 + 1, 221 - 9 * item + 2 - 1 + 1 + 9 + 1, rowY + 30 - prevRankY - 1 + 1, 1f);
												}
											}
											item = 0;
											for(; item < 12; item++) {
												rankY = 31 - HanbaiChart[salesIndex][item];
												if (HanbaiChart[salesIndex][item] > 0) {
													g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(40, 185, 40));
													FillRect(g, 221 - 9 * item + 2 - 1, rowY + 30 - rankY - 1, 4, 3);
													g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
													FillRect(g, 221 - 9 * item + 2 - 1 + 1, rowY + 30 - rankY - 1 + 1, 2, 1);
												}
											}
											if (GameEnabled[HanbaiGame[InfoList[infoRow]]] <= 2) {
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
												// The rank shows "--" when entry 1 is 0, or when
												// EventCall[0] is 0 and the game is at most one step
												// past GameDay. Ranks above 30 show "out of chart".
												if (HanbaiChart[salesIndex][1] == 0 || EventCall[0] == 0 && TimeDay - GameDay[HanbaiGame[InfoList[infoRow]]] <= 1) {
													DrawString(g, MyFormBase.LT("ﾁｬｰﾄ --位"), 122, rowY + 12 + barOffset);
												} else if (HanbaiChart[salesIndex][1] > 30) {
													DrawString(g, MyFormBase.LT("ﾁｬｰﾄ 圏外"), 122, rowY + 12 + barOffset);
												} else {
													DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("ﾁｬｰﾄ <0>位"), java.lang.JString.ValueOf(HanbaiChart[salesIndex][1])), 122, rowY + 12 + barOffset);
												}
											} else {
												g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
												DrawString(g, MyFormBase.LT("販売終了"), 122, rowY + 12 + barOffset);
											}
										}
									} else if (InfoMode[infoRow] == 3) {
										g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
										int iconOffset = 18;
										DrawImage(g, imgMain, 6, rowY - 1, 98, 69, 14, 14);
										DrawString(g, kairo.unity.util.StringUtil.Replace(MyFormBase.LT("<0>台"), MyFormBase.UNI(string.Empty, HardSyukka[HardPointIndex[MyHardPoint]])), 8 + iconOffset + 84, rowY + 12 + 17 + barOffset, 1);
										DrawString(g, HardName[HardPointIndex[MyHardPoint]], 8 + iconOffset, rowY + 12 + barOffset);
										g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(191, 203, 218));
										FillRect(g, 8 + iconOffset + 84 + 6, rowY, 1, 31);
										int chartMax = 0;
										item = 0;
										for(; item < 12; item++) {
											if (chartMax < HanbaiWeekly[MyHardHanbai][item]) {
												chartMax = HanbaiWeekly[MyHardHanbai][item];
											}
										}
										if (chartMax < 1000) {
											chartMax = 1000;
										} else if (chartMax < 5000) {
											chartMax = 5000;
										} else if (chartMax < 10000) {
											chartMax = 10000;
										} else if (chartMax < 50000) {
											chartMax = 50000;
										} else if (chartMax < 100000) {
											chartMax = 100000;
										} else if (chartMax < 300000) {
											chartMax = 300000;
										} else if (chartMax < 500000) {
											chartMax = 500000;
										} else if (chartMax < 750000) {
											chartMax = 750000;
										} else if (chartMax < 1000000) {
											chartMax = 1000000;
										}
										int barHeight;
										item = 0;
										for(; item < 12; item++) {
											barHeight = HanbaiWeekly[MyHardHanbai][item] * 31 / chartMax;
											// Unlike the game chart, any nonzero hardware week
											// gets at least a 1 px bar.
											if (HanbaiWeekly[MyHardHanbai][item] > 0 && barHeight == 0) {
												barHeight = 1;
											}
											DrawImage(g, imgMain, 221 - 9 * item, rowY + 31 - barHeight, 84, 183, 6, barHeight);
										}
									}
								}
							}
						}
					}
					g.SetClip(0f, 0f, this.GetGameWidth(), this.view_.GetGameHeight());
					// インフォメーションバーここまで
				}
				// The modes of this frame are stored for the change checks on the next call.
				ModeFormZenkai = ModeForm;
				MainModeZenkai = MainMode;
				PaintNow = 0;

				// When DM_On[1] is 1, a white box lists the update, draw and cycle times, the
				// FormManager fps and the target fps.
				if (DM_On[1] == 1) {
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(0xff, 0xff, 0xff));
					g.FillRect(7.0F, 39.0f, 18.0f, 62.0f);

					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
					g.DrawString("" + update_time , 22.0f, 40.0f, 4);
					g.DrawString("" + draw_time, 22.0f, 40.0f + 12, 4);
					g.DrawString("" + cycle_time, 22.0f, 40.0f + 24, 4);
					g.DrawString("" + formMan_.GetFps() , 22.0f, 40.0f + 36, 4);
					g.DrawString("" + target_fps, 22.0f, 40.0f + 48, 4);
				}

				// sleepWait_ is set to 20 whenever the game is not at speed 1 in plain mode 0 with
				// no form or menu open. Otherwise this method leaves it unchanged.
				if(GameSpeed != 1 || ModeForm != 0 || MainMode != 0 || ModeMenu != 0) {
					sleepWait_ = 20;
				}
				g.ClearClip();
				this.errLine_ = 0;

				g.SetOrigin(0, 0);
			}
			// This runs on every call, including when GameStart is not 1.
			g.SetOrigin(0, 0);
		}

	}
}
