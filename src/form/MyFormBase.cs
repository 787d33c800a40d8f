// The base of every form: the shared objects, soft labels, form stack calls, the text helpers (LT, YEN, UNI) and the window parts.
using System.Collections.Generic;
using System.Globalization;
using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;
using surface;

namespace form
{
	/// <summary>ウィンドウを持つフォーム類の基底クラス</summary>
	public class MyFormBase : FormBase
	{
		// Indices into a window's returned box edges.
		public const int WNDRET_BOX_TOP = 1;
		public const int WNDRET_BOX_RIGHT = 2;
		public const int WNDRET_BOX_BOTTOM = 3;
		// Label keys of the four development parameters.
		public static string[] category = new string[] {"ﾌﾟﾛｸﾞﾗﾑ", "ｼﾅﾘｵ", "ｸﾞﾗﾌｨｯｸ", "ｻｳﾝﾄﾞ"};
		private static readonly Stack<Font> fonts_ = new Stack<Font>();
		private readonly int id_;
		// Frames this form has drawn (stops at int.MaxValue).
		public int draw_;
		private string[] labels_ = new string[4];

		public MyFormBase()
		{
		}

		public MyFormBase(int id)
		{
			id_ = id;
		}

		public main.AppData apdat_ { get { return main.AppData.GetInstance(); } }
		public FormManager formMan_ { get { return FormManager.GetInstance(); } }
		public GameView view_ { get { return GameView.GetInstance(); } }
		public Canvas canvas_ { get { return Canvas.GetInstance(); } }
		public IApplication app_ { get { return IApplication.GetCurrentApp(); } }
		public GamePad pad_ { get { return GamePad.GetInstance(); } }

		public override int GetId()
		{
			return id_;
		}

		public override void Draw(Graphics g)
		{
			if (draw_ < int.MaxValue)
				draw_++;
		}

		// True while this form is the top of the form stack.
		public bool Active()
		{
			return formMan_.GetTopForm() == this;
		}

		public bool Push(FormBase form)
		{
			return formMan_.Push(form);
		}

		// Shows text in a message dialog.
		public bool Push(string text)
		{
			return Push(SubForm.MakeDialog(text));
		}

		// Takes this form off the form stack.
		public bool Pop()
		{
			return formMan_.Pop(this);
		}

		// The form's soft-key labels; the canvas shows the top form's.
		public void SetSoftLabel(string label1, string label2, string label3, string label4)
		{
			labels_ = new string[] { label1, label2, label3, label4 };
			if (Active())
				ShowSoftLabels();
		}

		public void ShowSoftLabels()
		{
			for (int i = 0; i < labels_.Length; i++)
				canvas_.SetSoftLabel(i, labels_[i]);
		}

		public static string LT(string text)
		{
			return Language.LT(text, string.Empty);
		}

		public static bool Jp()
		{
			return Language.Japanese();
		}

		public static bool En()
		{
			string code = Language.GetLanguageCode();
			return code != null && code.StartsWith("en");
		}

		// value followed by its unit; grouped in thousands unless grouping is false.
		public static string UNI(string unit, long value, bool grouping)
		{
			return value.ToString(grouping ? "#,0" : "0", CultureInfo.InvariantCulture) + LT(unit);
		}

		public static string UNI(string unit, long value)
		{
			return UNI(unit, value, true);
		}

		public static string YEN(string unit, long value, bool grouping)
		{
			return UNI(unit, value, grouping);
		}

		public static string YEN(string unit, long value)
		{
			return UNI(unit, value, true);
		}

		public static string YEN(long value, string unit)
		{
			return UNI(unit, value, true);
		}

		// Draws with the font at size until BackFontSize.
		public static void PushFontSize(Graphics g, int size)
		{
			fonts_.Push(g.GetFont(null));
			g.PushFont(size);
		}

		public static void BackFontSize(Graphics g)
		{
			if (fonts_.Count > 0)
				g.SetFont(fonts_.Pop());
		}

		/// <summary>ウィンドウを描画する処理を、まとめました</summary>
		public void DrawWindow( Graphics g , int GWidth , int GHeight , int GTop , string T_S )
		{
			// Halving these centres the window; for example, GWidth 100 puts the left edge at
			// 120-50=70.
			int X = 240;
			int Y = 240;
			
			g.SetColor( 70 , 84 , 79 );
			// Three nested fills form the border: the outer one starts 2 pixels out, the middle
			// one 1 pixel out, then the body; each height is one less than the matching width
			// growth.
			g.FillRect( X / 2 - GWidth / 2 - 2 , Y / 2 - GHeight / 2 - 2 + GTop , GWidth + 5 , GHeight + 5 - 1 );
			g.SetColor( 160 , 177 , 240 );
			g.FillRect( X / 2 - GWidth / 2 - 1 , Y / 2 - GHeight / 2 - 1 + GTop , GWidth + 2 , GHeight + 2 - 1 );
			g.SetColor( 240 , 242 , 250 );
			g.FillRect( X / 2 - GWidth / 2 , Y / 2 - GHeight / 2 + GTop , GWidth , GHeight - 1 );
			g.SetColor( 146 , 173 , 213 );
			// A one-pixel separator 16 pixels below the top closes off the title bar.
			g.FillRect( X / 2 - GWidth / 2 , Y / 2 - GHeight / 2 + GTop + 16 , GWidth + 1 , 1 );
			
			apdat_.frmGame_.DrawImage( g , GameForm.imgMain , X / 2 - GWidth / 2 , Y / 2 - GHeight / 2 + GTop , 0 , 52 , GWidth - 2 , 16 );
			// For widths of 121 or more, a second copy of the title strip starts 120 pixels in and
			// covers the remaining width.
			if( GWidth - 1 >= 120 ){
				apdat_.frmGame_.DrawImage( g , GameForm.imgMain , X / 2 - GWidth / 2 + 120 , Y / 2 - GHeight / 2 + GTop , 0 , 52 , GWidth - 120 , 16 );
			}
			g.SetColor( 0 , 0 , 100 );
			// The title sits at the horizontal centre, 4 pixels below the window top (-1+15-10).
			g.DrawString( T_S , X / 2 , Y / 2 - GHeight / 2 - 1 + GTop + 15 - 10 , 2 );
			// Resetting to black keeps the title colour out of later drawing.
			g.SetColor( 0 , 0 , 0 );
		}

		public bool CheckHitPointRect(int x, int y, int rcx, int  rcy, int rcw, int rch){
			// The bounds are exclusive, so a point exactly on an edge (x == rcx) is a miss.
			if((rcx < x) &&  (x < rcx + rcw) && (rcy < y) && ( y <  rcy+rch)){
				return true;
			}
			return false;
		}
		
		
		
		//	メニューフォームを表示
		public void DrawMenu(Graphics g, string[] T_Menu, int tx, int ty, int TStatusY, int width)
		{
			int mx=5;
			int my=25;
			 
			// カーソルをあっちこっち移動させた際に開く/閉じるモーションに入ることを防止
			if (GameForm.ModeForm == 5 
				|| GameForm.ModeForm == 18
				|| GameForm.ModeForm == 6 
				|| GameForm.ModeForm == 8 
				|| GameForm.ModeForm == 29) {
				for (var k = 0; k < 5; k++) {
					// Row hit boxes are 25 px apart and scale with the MenuTime[0]/3 open state.
					// Left repeating over one of the first five rows skips the whole draw this
					// frame.
					if (CheckHitPointRect(view_.lastTouchX, view_.lastTouchY, mx + 1, my + 1 + 25 * k, 76 * GameForm.MenuTime[0] / 3, 26 * GameForm.MenuTime[0] / 3)) {
						if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT)) {
							return;
						}
						break;
					}
				}
			}

			// MenuSubTime climbs to 3 and then holds there. Heights below scale by 1/3, 2/3 and
			// then full over three frames.
			GameForm.MenuSubTime++;
			if (GameForm.MenuSubTime > 3)
				GameForm.MenuSubTime = 3;
			
			// 項目数から見合った枠の高さを求める
			int boxH = 3 + T_Menu.Length * 25;
			// 枠を表示する
			g.ClearClip();
			g.SetColor(72, 76, 79);
			// The frame height is 3 + 25 px per item, so four items give 103 px at full size.
			g.DrawRect(tx, ty, width * GameForm.MenuTime[0] / 3 - 1, boxH * GameForm.MenuSubTime / 3 - 1);
			g.SetColor(135, 147, 156);
			g.DrawRect(tx+1, ty+1, (width-2) * GameForm.MenuTime[0] / 3 - 1, (boxH-2) * GameForm.MenuSubTime / 3 - 1);
			
			int e;
			for (e = 0; e < T_Menu.Length; e++) {
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx+1, ty+1 + e * 25, (width-2) * GameForm.MenuSubTime / 3, 26 * GameForm.MenuSubTime / 3, 58, 10, 73 * GameForm.MenuSubTime / 3, 20 * GameForm.MenuSubTime / 3);
				g.ClearClip();
				// Each row is a touch area of category 917504 | e, which SetTouchValue writes to
				// StatusY, so a tap moves the cursor to that row.
				GameView.AddTouch(g, 9, tx+1, ty+1 + e * 25, (width-2) * GameForm.MenuSubTime / 3, 26 * GameForm.MenuSubTime / 3, 917504 | e, TouchOption.Create(8));
			}
			//	カーソルを書く
			g.SetColor(159, 189, 255); //指示側
			// The highlight is drawn at full size for row TStatusY, whatever the open stage of the
			// menu.
			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx+1, ty+1 + 25*TStatusY, width-2, 26, 58, 30, 73, 20);
			g.SetColor(23, 40, 91); //指示側
			// メニュー項目を書く
			
			//	文字列を書く
			for (e = 0; e < T_Menu.Length; e++) {
				if (Language.Japanese()) {
					apdat_.frmGame_.DrawString(g, T_Menu[e], tx+10, ty+20-19+3 + 25 * e+12+4);
				} else {
					// In non-Japanese text, these three labels are drawn with DrawStringS instead
					// of DrawString.
					if (T_Menu[e] == LT("宣伝広告") || T_Menu[e] == LT("ｱｲﾃﾑ使用") || T_Menu[e] == LT("席替え")) {
						apdat_.frmGame_.DrawStringS(g, T_Menu[e], tx+39-2, ty+20-19+3 + 25 * e+12+4, -1);

					} else {
						apdat_.frmGame_.DrawString(g, T_Menu[e], tx+39-2, ty+20-19+3 + 25 * e+12+4, -1);
					}
				}
			}
			// The arrow shifts 1 px every 9 KeyAnimeT ticks, which makes it bob.
			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx-52+120 + (GameForm.KeyAnimeT / 9 % 2)+width-75, ty+1 + TStatusY * 25+4,66,0,16,10);
		}

		//	要素が四カクイ白枠を描画する
		//	BoxX1, BoxY1	四角形の左上座標
		//	BoxX2, BoxY2	四角形の右下座標
		public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2)
		{
			g.SetColor(255,255,255);
			// Fills white, then draws an inner outline inset 1 px, then covers each corner with a
			// 4×4 square and a 4×4 corner piece from imgMain.
			g.FillRect(BoxX1, BoxY1, BoxX2 - BoxX1, BoxY2 - BoxY1);
			g.SetColor(202,212,244);
			g.DrawRect(BoxX1 + 1, BoxY1 + 1, BoxX2 - BoxX1 - 3, BoxY2 - BoxY1 - 3);
			g.SetColor(240,242,250);
			g.FillRect(BoxX1, BoxY1, 4, 4);
			g.FillRect(BoxX2-4, BoxY1, 4, 4);
			g.FillRect(BoxX2-4, BoxY2-4, 4, 4);
			g.FillRect(BoxX1, BoxY2-4, 4, 4);
			apdat_.frmGame_.DrawImage(g,GameForm.imgMain, BoxX1, BoxY1,		8, 0,	4, 4);
			apdat_.frmGame_.DrawImage(g,GameForm.imgMain, BoxX2-4, BoxY1,		12, 0,	4, 4);
			apdat_.frmGame_.DrawImage(g,GameForm.imgMain, BoxX2-4, BoxY2-4,	12, 4,	4, 4);
			apdat_.frmGame_.DrawImage(g,GameForm.imgMain, BoxX1, BoxY2-4,		8, 4,	4, 4);
		}
	}
}
