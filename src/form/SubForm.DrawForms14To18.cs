/*
 * Draws one frame of the sub-screen picked by GameForm.ModeForm. Mode 14 is a dialogue window
 * whose text appears a few characters per call, 15 a caption with either one acknowledge button or
 * a yes/no pair, 16 a paged list of six rows, 17 a panel for the game being made, and 18 a
 * four-item submenu. Nearly everything is read from static GameForm fields; the only field written
 * here is GameForm.KaiwaTime, the dialogue reveal counter. Each branch registers its tap regions
 * with GameView.AddTouch during the same call that draws the matching buttons, so regions and
 * pictures always agree for that frame.
 */
using kairo.unity.surface;
using kairo.unity.ui;
using surface;
using kairo.unity.util;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// ModeForm is never changed inside the method, so at most one of the five branches runs
		/// per call; any other mode draws nothing. In mode 14 every call advances the dialogue
		/// reveal, so the text speed depends on how often this is called.
		/// </summary>
		public void DrawForms14To18(Graphics g)
		{
			// Scratch integers shared by all branches: a and b serve as loop counters, c as an x
			// position or a language offset, and d as a list entry or a base y.
			int a, b, c, d;
			string e = string.Empty;
			if (GameForm.ModeForm == 14)
			{
				// The current page is the four strings KaiwaLine[page*4] to KaiwaLine[page*4+3],
				// and KaiwaTime counts revealed characters across their concatenation. While it is
				// below the total it grows by 3 per call. For example, a page of 40 characters
				// reaches 42 after 14 calls and is clamped back to 40 below.
				if (GameForm.KaiwaTime < java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]))
				{
					GameForm.KaiwaTime += 3;
				}
				// The clamp keeps KaiwaTime at or below the page total, whether it overshot from
				// the step of 3 or was left large by a longer earlier page. The per-line split
				// below therefore never asks for more characters than the lines hold.
				if (GameForm.KaiwaTime > java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]))
				{
					GameForm.KaiwaTime = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
				}
				DrawWindow(g, 204, 132, 0, LT("会話ウィンドウ"));
				DrawBox(g, 25, 81, 214, 158);
				// One tap region spans the full 240-pixel width from y -30 to the game height, so
				// a tap anywhere reports id 2 while dialogue is shown. The single-button message
				// screen uses the same id.
				GameView.AddTouch(g, 2, 0, -30, 240, view_.GetGameHeight());
				// A face or body index of 0 or more draws a character, and -2 draws a fixed sprite
				// instead. Any other negative pair leaves the portrait area empty. The last
				// DrawHuman argument alternates between 8 and 9 every 6 KeyAnimeT ticks.
				if (GameForm.KaiwaFaceG >= 0 || GameForm.KaiwaBodyG >= 0)
				{
					apdat_.frmGame_.DrawHuman(g, 182, 150, GameForm.KaiwaFaceG, GameForm.KaiwaBodyG, 8 + GameForm.KeyAnimeT / 6 % 2);
				}
				else if (GameForm.KaiwaFaceG == -2)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 161, 189, 0, 27, 21);
				}
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 170, 155, 115, 0, 7, 6);
				// f gets the number of characters to show from each of the four lines. KaiwaTime
				// fills the lines in order, and only the line it currently falls in is partial.
				// For example, lengths 10, 12, 8 and 5 with KaiwaTime 25 give f = {10, 12, 3, 0}.
				int[] f = new int[4];
				if (GameForm.KaiwaTime <= java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]))
				{
					f[0] = GameForm.KaiwaTime;
				}
				else if (GameForm.KaiwaTime <= java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]))
				{
					f[0] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					f[1] = GameForm.KaiwaTime - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
				}
				else if (GameForm.KaiwaTime <= java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]))
				{
					f[0] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					f[1] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					f[2] = GameForm.KaiwaTime - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
				}
				else
				{
					f[0] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					f[1] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					f[2] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
					f[3] = GameForm.KaiwaTime - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
				// Japanese text is drawn with DrawString and other languages with DrawStringS.
				// Both loops place line a at y 102 + 16a, so the four lines fall at 102, 118, 134
				// and 150.
				if (Language.Japanese())
				{
					for (a = 0; a <= 3; a++)
					{
						apdat_.frmGame_.DrawString(g, java.lang.StringEx.SubstringJ(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + a], 0, f[a]), 36, 102 + 16 * a);
					}
				}
				else
				{
					for (a = 0; a <= 3; a++)
					{
						apdat_.frmGame_.DrawStringS(g, java.lang.StringEx.SubstringJ(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + a], 0, f[a]), 36, 102 + 16 * a);
					}
				}
				// The page-end marker appears only once the whole page is revealed. Its source
				// height toggles between 0 and 3 every 8 ticks, so it blinks.
				if (java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) <= GameForm.KaiwaTime)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 149, 60, 0, 6, 3 * (GameForm.KeyAnimeT / 8 % 2));
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaName, 104, 178, -1);
			}
			// Each ModeCaption code picks one fixed text of one or two lines. Two-line texts sit
			// at y 117 and 133 or 135, single lines near 125. A code with no branch here still
			// draws the box and the buttons, only with no text.
			if (GameForm.ModeForm == 15)
			{
				DrawWindow(g, 200, 110, 0, LT("メッセージ"));
				DrawBox(g, 26, 90, 213, 148);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if (GameForm.ModeCaption == 1)
				{
					apdat_.frmGame_.DrawString(g, LT("このデータは既に"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("登録されています"), 120, 133, -1);
				}
				if (GameForm.ModeCaption == 2)
				{
					apdat_.frmGame_.DrawString(g, LT("ランキングに登録を"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("先に行って下さい"), 120, 133, -1);
				}
				if (GameForm.ModeCaption == 3)
				{
					apdat_.frmGame_.DrawString(g, LT("通信を許可し電波状況"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("を確認して下さい"), 120, 133, -1);
				}
				if (GameForm.ModeCaption == 4)
				{
					apdat_.frmGame_.DrawString(g, LT("ロードできるデータ"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("がありません"), 120, 133, -1);
				}
				if (GameForm.ModeCaption == 6)
				{
					apdat_.frmGame_.DrawString(g, LT("ファンレター"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("が届きました"), 120, 133, -1);
				}
				if (GameForm.ModeCaption == 7)
				{
					apdat_.frmGame_.DrawString(g, LT("最後の一人は"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("解雇できません"), 120, 133, -1);
				}
				if (GameForm.ModeCaption == 8)
				{
					apdat_.frmGame_.DrawString(g, LT("ピコゲーマガジン最新号"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("が発行されました"), 120, 133, -1);
				}
				if (GameForm.ModeCaption == 50)
				{
					apdat_.frmGame_.DrawString(g, LT("ゲームセーブ中"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 51)
				{
					apdat_.frmGame_.DrawString(g, LT("ゲームセーブ完了"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 52)
				{
					apdat_.frmGame_.DrawString(g, LT("資金が足りません"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 53)
				{
					apdat_.frmGame_.DrawString(g, LT("雇用できる人がいません"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 54)
				{
					apdat_.frmGame_.DrawString(g, LT("これ以上雇えません"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 55)
				{
					apdat_.frmGame_.DrawString(g, LT("開発が開始されました"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 56)
				{
					apdat_.frmGame_.DrawString(g, LT("完成しました"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 57)
				{
					apdat_.frmGame_.DrawString(g, LT("バグはありません"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 58)
				{
					apdat_.frmGame_.DrawString(g, LT("0本は登録できません"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 59)
				{
					apdat_.frmGame_.DrawString(g, LT("0万円は登録できません"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 60)
				{
					apdat_.frmGame_.DrawString(g, LT("自社ハードを開発中です"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 61)
				{
					apdat_.frmGame_.DrawString(g, LT("ファンレターが届きました"), 120, 125, -1);
				}
				if (GameForm.ModeCaption == 150)
				{
					apdat_.frmGame_.DrawString(g, LT("ゲームを終了します"), 120, 126, -1);
				}
				if (GameForm.ModeCaption == 151)
				{
					apdat_.frmGame_.DrawString(g, LT("ゲームを終了して"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("カイロパークへ接続します"), 120, 135, -1);
				}
				if (GameForm.ModeCaption == 152)
				{
					apdat_.frmGame_.DrawString(g, LT("雇用を終了します"), 120, 126, -1);
				}
				if (GameForm.ModeCaption == 153)
				{
					apdat_.frmGame_.DrawString(g, LT("本当にこのゲームの"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("開発を中止しますか"), 120, 135, -1);
				}
				if (GameForm.ModeCaption == 154)
				{
					apdat_.frmGame_.DrawString(g, LT("まだバグがありますが"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("出荷しますか？"), 120, 135, -1);
				}
				if (GameForm.ModeCaption == 155)
				{
					apdat_.frmGame_.DrawString(g, LT("新ハードの開発を"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("開始しますか？"), 120, 135, -1);
				}
				if (GameForm.ModeCaption == 156)
				{
					apdat_.frmGame_.DrawString(g, LT("ゲームを終了して"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("アプリ紹介画面へ接続します"), 120, 135, -1);
				}
				// Codes 200 and 201 fill the <0> placeholder from SyainName[SyainIndex] or
				// HardName[HardIndex]. The matching index must therefore be valid before either
				// caption is shown.
				if (GameForm.ModeCaption == 200)
				{
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>さんを"), GameForm.SyainName[GameForm.SyainIndex]), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("解雇しますか"), 120, 135, -1);
				}
				if (GameForm.ModeCaption == 201)
				{
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>の"), GameForm.HardName[GameForm.HardIndex]), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("ライセンス交渉に向かいます"), 120, 133, -1);
				}
				// The code range alone picks the buttons. Below 150 there is one acknowledge
				// button and a full-screen tap region with id 2. At 150 and above there are yes/no
				// buttons, so a new question caption needs a code of at least 150 to offer a
				// choice.
				if (GameForm.ModeCaption < 150)
				{
					g.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
					apdat_.frmGame_.FillRect(g, 101, 155, 38, 14);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					apdat_.frmGame_.DrawString(g, LT("了解"), 120, 168, -1);
					GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
					// The 50-pixel highlight is centred on the label picked by YesNoX. Value 0
					// puts its left edge at 63 under the label at x 88, and value 1 puts it at 127
					// under the label at 152.
					apdat_.frmGame_.FillRect(g, 88 + GameForm.YesNoX * 64 - 25, 155, 50, 14);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					apdat_.frmGame_.DrawString(g, LT("はい"), 88, 168, -1);
					apdat_.frmGame_.DrawString(g, LT("いいえ"), 152, 168, -1);
					// Both tap regions are 64x32 starting at x 56 and x 120, so each is centred on
					// its label. Their values differ by one, and the lower one belongs to the left
					// label.
					GameView.AddTouch(g, 3, 56, 147, 64, 32, 786432);
					GameView.AddTouch(g, 3, 120, 147, 64, 32, 786433);
				}
			}
			// FormPageNow picks the list kind, FormX is the current page of six rows, and StatusY
			// is the highlighted row, so the highlighted entry is List[FormX*6 + StatusY]. The
			// page count shown is (ListMax-1)/6+1: 12 entries give 2 pages and 13 give 3. An empty
			// list still shows 1, because -1/6 truncates to 0.
			if (GameForm.ModeForm == 16)
			{
				if (GameForm.FormPageNow == 0)
				{
					DrawWindow(g, 218, 170, 11, LT("商品選択"));
				}
				else if (GameForm.FormPageNow == 1)
				{
					DrawWindow(g, 218, 170, 11, LT("対象ﾊｰﾄﾞ"));
				}
				else if (GameForm.FormPageNow == 2)
				{
					DrawWindow(g, 218, 170, 11, LT("ジャンル選択 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}
				else if (GameForm.FormPageNow == 3)
				{
					DrawWindow(g, 218, 170, 11, LT("ゲーム内容選択 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}
				else if (GameForm.FormPageNow == 4)
				{
					DrawWindow(g, 218, 170, 11, LT("企画一覧 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}
				else if (GameForm.FormPageNow == 5)
				{
					DrawWindow(g, 218, 170, 11, LT("過去製品 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}
				else if (GameForm.FormPageNow == 6)
				{
					DrawWindow(g, 218, 170, 11, LT("何で探しますか"));
				}
				else if (GameForm.FormPageNow == 7)
				{
					DrawWindow(g, 218, 170, 11, LT("宣伝方法 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}
				else if (GameForm.FormPageNow == 8)
				{
					DrawWindow(g, 218, 170, 11, LT("自社ハードのCPU"));
				}
				else if (GameForm.FormPageNow == 9)
				{
					DrawWindow(g, 218, 170, 11, LT("自社ハードのメディア"));
				}
				else if (GameForm.FormPageNow == 10)
				{
					DrawWindow(g, 218, 170, 11, LT("自社ハードの形態"));
				}
				DrawBox(g, 18, 85, 220, 195);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (GameForm.FormPageNow == 2)
				{
					apdat_.frmGame_.DrawString(g, LT("ﾉｳﾊｳ"), 106, 82);
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("人気"), 142, 82);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, LT("人気"), 139, 82);
					}
					apdat_.frmGame_.DrawString(g, LT("費用"), 178, 82);
					// Paging arrows for the left and right side. KeyAnimeT/2%3 moves each arrow 0
					// to 2 pixels outward so they wobble, and the TouchOption margins make the tap
					// area much larger than the 4x8 sprite.
					GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
					// Rating names for a genre and content pair. The stored rating from
					// KumiZyanruNaiyo is cast to int and used directly as the index, so it must
					// stay within 0 to 5.
					string[] h = new string[] { "何もなし", "まあ良い", "傑作です", "微妙だな", "悪いです", "独創的だ" };
					// With DebugMode[0] at 1 or more, the rating of the highlighted genre paired
					// with the chosen content is printed in the top-left corner. This includes
					// pairs never made before, which the normal footer hides.
					if (GameForm.DebugMode[0] >= 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.FillRect(g, 8, 0, 60, 14);
						g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
						// The range check is needed because the highlight can rest past the last
						// entry on the final page. For example, ListMax 8, FormX 1 and StatusY 3
						// give index 9, which has no entry.
						if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
						{
							apdat_.frmGame_.DrawString(g, LT(h[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]]), 8, 14);
						}
					}
					if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
					{
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>と組合せ ="), GameForm.NaiyoName[GameForm.KikakuNaiyo]), 24, 210);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// A zero in KumiKakoZyanruNaiyo marks a pair never made before, shown as a
						// first attempt; any other value shows the stored rating name. Both tables
						// are indexed through ZyanruPoint and NaiyoPoint, not by raw genre or
						// content numbers. On this page the list supplies the genre and
						// KikakuNaiyo is the fixed side.
						if (GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] == 0)
						{
							apdat_.frmGame_.DrawString(g, LT("初挑戦"), 210, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawString(g, LT(h[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]]), 210, 210, 1);
						}
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 29, 70, 84, 69, 14, 14);
					apdat_.frmGame_.DrawString(g, LT("ﾉｳﾊｳ"), 106, 82);
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("人気"), 142, 82);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, LT("人気"), 139, 82);
					}
					apdat_.frmGame_.DrawString(g, LT("費用"), 178, 82);
					GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					GameView.AddTouch(g, 1, 210 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
					string[] i = new string[] { "何もなし", "まあ良い", "傑作です", "微妙だな", "悪いです", "独創的だ" };
					if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
					{
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>と組合せ ="), GameForm.ZyanruName[GameForm.KikakuZyanru]), 24, 210);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// This mirrors the genre page with the roles swapped: the chosen genre
						// KikakuZyanru is fixed and the highlighted list entry supplies the
						// content.
						if (GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]] == 0)
						{
							apdat_.frmGame_.DrawString(g, LT("初挑戦"), 210, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawString(g, LT(i[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]]]), 210, 210, 1);
						}
					}
				}
				else if (GameForm.FormPageNow == 4)
				{
					apdat_.frmGame_.DrawString(g, LT("完成度"), 164, 82);
				}
				else if (GameForm.FormPageNow == 5)
				{
					GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("タイトル"), 32, 82);
					apdat_.frmGame_.DrawString(g, LT("出荷本数"), 208, 82, 1);
					// The stated history size is the length of GameEnabled, so it tracks that
					// array's size and not a separate constant.
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("過去 <0>作品まで記録されます"), java.lang.JString.ValueOf(GameForm.GameEnabled.Length)), 120, 210, -1);
				}
				else if (GameForm.FormPageNow == 6)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 27, 65, 196 + 17 * (GameForm.KeyAnimeT / 8 % 2), 0, 17, 19);
					apdat_.frmGame_.DrawString(g, LT("募集方法"), 56, 82);
					apdat_.frmGame_.DrawString(g, LT("費用"), 184, 82);
					// Only the upper bound is checked here before the highlighted hiring method's
					// memo is looked up through List.
					if (GameForm.ListMax > GameForm.FormX * 6 + GameForm.StatusY)
					{
						apdat_.frmGame_.DrawString(g, GameForm.BosyuMemo[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]], 120, 210, -1);
					}
				}
				else if (GameForm.FormPageNow == 7)
				{
					GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
					if (Language.Japanese())
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 85, 68, 0, 84, 30, 14);
					}
					else
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 101, 68, 0, 84, 30, 14);
					}
					apdat_.frmGame_.DrawString(g, LT("宣伝方法"), 32, 82);
					apdat_.frmGame_.DrawString(g, LT("費用"), 184, 82);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("知名度と自社ファンが変化します"), 120, 210, -1);
				}
				else if (GameForm.FormPageNow == 8 || GameForm.FormPageNow == 9 || GameForm.FormPageNow == 10)
				{
					apdat_.frmGame_.DrawString(g, LT("費用"), 184, 82);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("自社ハードの設計"), 120, 210, -1);
				}
				// The highlight bar starts 13 pixels above the text baseline of row StatusY, which
				// is at 106 + 16*StatusY. Row 0's bar therefore spans y 93 to 107.
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);
				// c is a column offset used only by the advertising page. That cost column ends up
				// at x 203 for Japanese and 209 for other languages.
				if (Language.Japanese())
				{
					c = 0;
				}
				else
				{
					c = 6;
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				for (a = 0; a < 6; a++)
				{
					// All six rows get a tap region, even past the end of the list. Rows without
					// an entry get a null option, and filled rows get TouchOption.Create(16). The
					// row number 0 to 5 is ORed into the reported value.
					GameView.AddTouch(g, 10, 27, 106 + 16 * a - 13, 184, 14, 917504 | a, GameForm.FormX * 6 + a >= GameForm.ListMax ? null : TouchOption.Create(16));
					// d is reset so rows with no entry never carry over the previous row's list
					// value. It is read only inside the check below.
					d = 0;
					if (GameForm.FormX * 6 + a < GameForm.ListMax)
					{
						d = GameForm.List[GameForm.FormX * 6 + a];
						g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
						if (GameForm.FormPageNow == 2)
						{
							// A level below 10 shows a first-time mark instead of the badge.
							// Otherwise the digit sprite comes from level/10: source x is
							// (level/10)*10 and source y rises 11 for every five tens. For
							// example, level 37 gives x 30, y 139, and level 62 gives x 60, y 128.
							if (GameForm.ZyanruLevel[d] < 10)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
								if (Language.Japanese())
								{
									apdat_.frmGame_.DrawString(g, LT("初"), 112, 106 + 16 * a);
								}
								else
								{
									apdat_.frmGame_.DrawStringS(g, LT("初"), 119, 106 + 16 * a, -1);
								}
							}
							else
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104, 106 + 16 * a - 12 + 2, 73, 84, 16, 10);
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 122, 106 + 16 * a - 12 + 1, 0 + GameForm.ZyanruLevel[d] / 10 * 10, 139 - GameForm.ZyanruLevel[d] / 10 / 5 * 11, 10, 11);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[d], 31, 106 + 16 * a);
							// Current popularity picks one of three labels: 20 or less, 21 to 35,
							// and above 35. Japanese text is drawn at x 154 and other languages at
							// 149.
							if (GameForm.ZyanruNinkiNow[d] <= 20)
							{
								if (Language.Japanese())
								{
									apdat_.frmGame_.DrawString(g, LT("低"), 154, 106 + 16 * a, -1);
								}
								else
								{
									apdat_.frmGame_.DrawString(g, LT("低"), 149, 106 + 16 * a, -1);
								}
							}
							else if (GameForm.ZyanruNinkiNow[d] <= 35)
							{
								if (Language.Japanese())
								{
									apdat_.frmGame_.DrawString(g, LT("中"), 154, 106 + 16 * a, -1);
								}
								else
								{
									apdat_.frmGame_.DrawString(g, LT("中"), 149, 106 + 16 * a, -1);
								}
							}
							else
							{
								if (Language.Japanese())
								{
									apdat_.frmGame_.DrawString(g, LT("高"), 154, 106 + 16 * a, -1);
								}
								else
								{
									apdat_.frmGame_.DrawString(g, LT("高"), 149, 106 + 16 * a, -1);
								}
							}
							if (Language.Japanese())
							{
								// The genre cost is ZyanruHiyou scaled by the chosen hardware's
								// coefficient over 100, so a coefficient of 200 doubles it. Both
								// language branches compute and place it the same way.
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyanruHiyou[d] * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100), 210, 106 + 16 * a, 1);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyanruHiyou[d] * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100), 210, 106 + 16 * a, 1);
							}
						}
						else if (GameForm.FormPageNow == 3)
						{
							apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[d], 31, 106 + 16 * a);
							if (GameForm.NaiyoLevel[d] < 10)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
								if (Language.Japanese())
								{
									apdat_.frmGame_.DrawString(g, LT("初"), 112, 106 + 16 * a);
								}
								else
								{
									apdat_.frmGame_.DrawStringS(g, LT("初"), 119, 106 + 16 * a, -1);
								}
							}
							else
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104, 106 + 16 * a - 12 + 2, 73, 84, 16, 10);
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 122, 106 + 16 * a - 12 + 1, 0 + GameForm.NaiyoLevel[d] / 10 * 10, 139 - GameForm.NaiyoLevel[d] / 10 / 5 * 11, 10, 11);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							if (GameForm.NaiyoNinkiNow[d] <= 20)
							{
								if (Language.Japanese())
								{
									apdat_.frmGame_.DrawString(g, LT("低"), 154, 106 + 16 * a, -1);
								}
								else
								{
									apdat_.frmGame_.DrawString(g, LT("低"), 149, 106 + 16 * a, -1);
								}
							}
							else if (GameForm.NaiyoNinkiNow[d] <= 35)
							{
								if (Language.Japanese())
								{
									apdat_.frmGame_.DrawString(g, LT("中"), 154, 106 + 16 * a, -1);
								}
								else
								{
									apdat_.frmGame_.DrawString(g, LT("中"), 149, 106 + 16 * a, -1);
								}
							}
							else
							{
								if (Language.Japanese())
								{
									apdat_.frmGame_.DrawString(g, LT("高"), 154, 106 + 16 * a, -1);
								}
								else
								{
									apdat_.frmGame_.DrawString(g, LT("高"), 149, 106 + 16 * a, -1);
								}
							}
							if (Language.Japanese())
							{
								// The content cost also rises with current popularity: (NaiyoHiyou
								// + 5 × NaiyoNinkiNow) × coefficient/100. For example, base 100,
								// popularity 30 and coefficient 100 give 250.
								apdat_.frmGame_.DrawString(g, YEN("万", (GameForm.NaiyoHiyou[d] + GameForm.NaiyoNinkiNow[d] * 5) * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100), 210, 106 + 16 * a, 1);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, YEN("万", (GameForm.NaiyoHiyou[d] + GameForm.NaiyoNinkiNow[d] * 5) * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100), 210, 106 + 16 * a, 1);
							}
						}
						else if (GameForm.FormPageNow == 4)
						{
							// Each plan row shows the same figure, the current plan's
							// KikakuSigotoNow*100/KikakuSigotoMax. For example, 30 of 120 shows
							// 25%.
							apdat_.frmGame_.DrawString(g, GameForm.KikakuSigotoNow * 100 / GameForm.KikakuSigotoMax + "%", 210, 106 + 16 * a, 1);
						}
						else if (GameForm.FormPageNow == 5)
						{
							// Titles are clipped to x below 132 so long names stay out of the
							// shipment column, and the clip is reset to 240x240 before that column
							// is drawn. In Japanese this row uses PushFont(10) and ends with
							// PushFont(12).
							g.SetClip(0f, 0f, 132f, 240f);
							if (Language.Japanese())
							{
								g.PushFont(10);
							}
							if (Language.Japanese())
							{
								apdat_.frmGame_.DrawString(g, GameForm.GameTitle[d], 32, 106 + 16 * a + 1);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, GameForm.GameTitle[d], 32, 106 + 16 * a);
							}
							g.SetClip(0f, 0f, 240f, 240f);
							if (Language.Japanese())
							{
								apdat_.frmGame_.DrawString_(g, GameForm.JG_hon(GameForm.GameSyukka[d]), 208, 106 + 16 * a + 1, 5);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.GameSyukka[d]), 208, 106 + 16 * a, 1);
							}
							if (Language.Japanese())
							{
								g.PushFont(12);
							}
						}
						else if (GameForm.FormPageNow == 6)
						{
							apdat_.frmGame_.DrawString(g, GameForm.BosyuName[d], 32, 106 + 16 * a);
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.BosyuHiyou[d]), 208, 106 + 16 * a, 1);
						}
						else if (GameForm.FormPageNow == 7)
						{
							apdat_.frmGame_.DrawString(g, GameForm.SendenName[d], 32, 106 + 16 * a);
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SendenHiyou[d]), 208 + c - 5, 106 + 16 * a, 1);
						}
						else if (GameForm.FormPageNow == 8)
						{
							apdat_.frmGame_.DrawString(g, GameForm.CPUName[d], 32, 106 + 16 * a);
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.CPUHiyou[d]), 208, 106 + 16 * a, 1);
						}
						else if (GameForm.FormPageNow == 9)
						{
							apdat_.frmGame_.DrawString(g, GameForm.MediaName[d], 32, 106 + 16 * a);
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.MediaHiyou[d]), 208, 106 + 16 * a, 1);
						}
						else if (GameForm.FormPageNow == 10)
						{
							apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[d], 32, 106 + 16 * a);
							apdat_.frmGame_.DrawString(g, YEN("万", GameForm.KeitaiHiyou[d]), 208, 106 + 16 * a, 1);
						}
					}
				}
			}
			// KikakuMode 2 shows a finished game with rename and ship buttons, values below 2 a
			// game in progress with cancel and ship buttons, and 5 a contract job. Modes 3 and 4
			// get only the title, the box and the parameter block below.
			if (GameForm.ModeForm == 17)
			{
				if (GameForm.KikakuMode == 2)
				{
					// KikakuSeries of -1 means the game is not a sequel. Any other value is an
					// index into GameTitle for the earlier game's name.
					if (GameForm.KikakuSeries == -1)
					{
						DrawWindow(g, 220, 170, 11, LT("ゲームソフトが完成"));
					}
					else
					{
						DrawWindow(g, 220, 170, 11, StringUtil.Replace(LT("<0>の続編が完成"), GameForm.GameTitle[GameForm.KikakuSeries]));
					}
				}
				else if (GameForm.KikakuMode == 5)
				{
					DrawWindow(g, 220, 170, 11, LT("受注開発中"));
				}
				else
				{
					DrawWindow(g, 220, 170, 11, LT("開発中のｹﾞｰﾑ情報"));
				}
				DrawBox(g, 17, 85, 223, 195);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (GameForm.KikakuMode == 2)
				{
					// SetImage_Hardware is called for the console's HardGraph entry just before
					// that image is drawn at full size at 26,92. The same pair of calls is
					// repeated in the in-progress branch.
					apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], GameForm.HardGraph[GameForm.KikakuHard]);
					apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], 26, 92, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetHeight());
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					var n = 0;
					// For languages other than Japanese, the left button's highlight is widened to
					// 74 and moved 6 left, and n shifts the cursor 5 right to match that wider
					// button.
					if (Language.Japanese())
					{
						apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
					}
					else
					{
						if (GameForm.StatusX == 0)
						{
							n = 5;
							apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 6 - 6, 197, 74, 14);
						}
						else
						{
							apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("ﾀｲﾄﾙ変更"), 84, 210, -1);
					apdat_.frmGame_.DrawString(g, LT("出荷する"), 156, 210, -1);
					// The two 64x26 tap regions sit over the labels at x 84 and 156. Their values
					// differ by one, and the lower one belongs to the left button.
					GameView.AddTouch(g, 3, 52, 191, 64, 26, 851968);
					GameView.AddTouch(g, 3, 124, 191, 64, 26, 851969);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard] + " " + GameForm.GameTitle[GameForm.GameIndex], 120, 82, -1);
					// The cursor follows StatusX in 72-pixel steps and twitches 1 pixel every 3
					// ticks. In Japanese, StatusX 0 puts it at x 114 and 1 at 186.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 + 72 * GameForm.StatusX - 6 - GameForm.KeyAnimeT / 3 % 2 + n, 200, 66, 0, 16, 10);
				}
				else if (GameForm.KikakuMode < 2)
				{
					apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], GameForm.HardGraph[GameForm.KikakuHard]);
					apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], 26, 92, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetHeight());
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("開発中止"), 84, 210, -1);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("出荷する"), 156, 210, -1);
					GameView.AddTouch(g, 3, 52, 191, 64, 26, 851968);
					GameView.AddTouch(g, 3, 124, 191, 64, 26, 851969);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (GameForm.KikakuSeries == -1)
					{
						apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard] + LT(" 新作ｹﾞｰﾑ"), 120, 82, -1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard] + StringUtil.Replace(LT(" <0>の続編"), GameForm.GameTitle[GameForm.KikakuSeries]), 120, 82, -1);
					}
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 72 * GameForm.StatusX - GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
				}
				// Only parameters with a positive target in ZyuchuPara are listed. o counts listed
				// rows, so they stack 34 pixels apart with no gaps. For example, targets {50, 0,
				// 30, 0} give two rows, for parameters 0 and 2.
				if (GameForm.KikakuMode == 5)
				{
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], 120, 82, -1);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("残り納期 <0>週"), java.lang.JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.KikakuZyuchu])), 120, 188, -1);
					c = 108;
					d = 100;
					var o = 0;
					for (b = 0; b < 4; b++)
					{
						if (GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] > 0)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c, d + 2 + 34 * o + 17, 109, 116, 11, 11);
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							apdat_.frmGame_.DrawString(g, LT("残り工程"), 98, d + 2 + 34 * o + 12 - 1);
							// The current value is drawn one digit sprite at a time, right to
							// left. Ones go at c-10, tens at c-19, hundreds at c-28 and thousands
							// at c-37, and each digit's sprite x is digit*10. The >= checks skip
							// leading zeros, so 205 draws 5, 0 and 2.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 10, d + 2 + 34 * o + 17, GameForm.KikakuPara[b] % 10 * 10, 139, 10, 11);
							if (GameForm.KikakuPara[b] >= 10)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 10 - 9, d + 2 + 34 * o + 17, GameForm.KikakuPara[b] / 10 % 10 * 10, 139, 10, 11);
							}
							if (GameForm.KikakuPara[b] >= 100)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 10 - 18, d + 2 + 34 * o + 17, GameForm.KikakuPara[b] / 100 % 10 * 10, 139, 10, 11);
							}
							if (GameForm.KikakuPara[b] >= 1000)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 10 - 27, d + 2 + 34 * o + 17, GameForm.KikakuPara[b] / 1000 % 10 * 10, 139, 10, 11);
							}
							// p is the digit count of the target, so its ones digit lands at
							// c+2+9p and the number fills leftward from there. For example, a
							// target of 45 gives p 2, ones at c+20 and tens at c+11.
							var p = java.lang.StringEx.Length(GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] + "");
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 29 - 27 + 9 * p, d + 2 + 34 * o + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] % 10 * 10, 139, 10, 11);
							if (GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] >= 10)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 29 - 27 + 9 * p - 9, d + 2 + 34 * o + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] / 10 % 10 * 10, 139, 10, 11);
							}
							if (GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] >= 100)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 29 - 27 + 9 * p - 18, d + 2 + 34 * o + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] / 100 % 10 * 10, 139, 10, 11);
							}
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 26, d - 3 + 34 * o, 132 + 18 * b, 111, 18, 18);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 48, d - 3 + 34 * o + 5, 120, 50 + 11 * b, 48, 11);
							// r is progress in percent, and the bar fill is (52-2)*r/100 pixels
							// inside the 52-pixel frame. For example, 30 of 60 gives r 50 and a
							// 25-pixel fill. The positive-target check above keeps this division
							// away from zero.
							var r = GameForm.KikakuPara[b] * 100 / GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b];
							var s = 52;
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 50, d + 34 * o + 3 + 17, 134, 148, 52, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 50 + 1, d + 34 * o + 3 + 17, 135, 156, (s - 2) * r / 100, 8);
							o++;
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("受注開発は中止できません"), 120, 210, -1);
				}
				else
				{
					// Five parameter rows are drawn 19 pixels apart, with the icons at x 120. The
					// row with a == 4 uses red text and the second sprite row of digits (y 150);
					// the others use y 139.
					c = 120;
					for (a = 0; a < 5; a++)
					{
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c, 95 + 19 * a, 132 + 18 * a, 111, 18, 18);
						// A new Font is sized 10 for the category label and then set back to the
						// size it had when created. This keeps the smaller size from applying to
						// later text drawn through g.
						var t = new kairo.unity.ui.Font();
						var u = t.GetSize();
						t.SetSize(10, true);
						g.SetFont(t);
						g.SetColor(60, 100, 200);
						// dev_category is indexed 0 to 4 here, one entry per parameter row.
						g.DrawString(LT(dev_category[a]), c + 22, 99 + 19 * a + 1);
						t.SetSize(u, true);
						g.SetFont(t);
						var v = 0;
						if (a == 4)
						{
							g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							v = 1;
						}
						else
						{
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						}
						// Same right-to-left digit method as the contract rows: ones at x c+84,
						// then c+75, c+66 and c+57, with leading zeros skipped.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 24 + 108, 100 + 19 * a, GameForm.KikakuPara[a] % 10 * 10, 139 + v * 11, 10, 11);
						if (GameForm.KikakuPara[a] >= 10)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 24 + 108 - 9, 100 + 19 * a, GameForm.KikakuPara[a] / 10 % 10 * 10, 139 + v * 11, 10, 11);
						}
						if (GameForm.KikakuPara[a] >= 100)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 24 + 108 - 18, 100 + 19 * a, GameForm.KikakuPara[a] / 100 % 10 * 10, 139 + v * 11, 10, 11);
						}
						if (GameForm.KikakuPara[a] >= 1000)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 24 + 108 - 27, 100 + 19 * a, GameForm.KikakuPara[a] / 1000 % 10 * 10, 139 + v * 11, 10, 11);
						}
						// On a finished game, each parameter flagged 1 in NewParaBest shows a
						// marker over its label that blinks every 10 ticks.
						if (GameForm.KikakuMode == 2 && GameForm.NewParaBest[a] == 1 && GameForm.KeyAnimeT / 10 % 2 == 0)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 22, 99 + 19 * a, 0, 125, 49, 12);
						}
					}
					// Genre and content icons, with the chosen genre and content names drawn
					// beside them 16 pixels apart.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 26, 158, 70, 69, 14, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 26, 174, 84, 69, 14, 14);
					g.SetColor(Graphics.GetColorOfRGB(114, 51, 15));
					apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.KikakuZyanru], 44, 171);
					apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.KikakuNaiyo], 44, 187);
				}
			}
			// The four submenu items are built on every call. The menu's y moves down 25 pixels
			// for each MenuSubY step, so MenuSubY 2 places it at 75, and StatusY marks the
			// highlighted item.
			if (GameForm.ModeForm == 18)
			{
				string[] w = new string[]{LT("過去製品"),LT("社員一覧"),LT("市場ﾘｻｰﾁ"),LT("受賞ﾄﾛﾌｨｰ")};
				DrawMenu(g, w, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
			}
		}
	}
}
