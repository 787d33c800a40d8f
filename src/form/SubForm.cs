/*
 * Runs one pop-up layer of the game's form stack, chosen by type_: a message dialog with
 * tab-separated buttons, a countdown wait, a host that drives the game's menu screens through
 * MainProcess, and a yes/no prompt that leads to a screenshot capture and share. Each frame,
 * Update reads keys and advances the state. Draw centres a 240×240 area and calls _draw, which
 * draws the form only when nothing but menu sub-forms covers it. Touch areas carry a category in
 * the high 16 bits and an index in the low bits. GetTouchValue and SetTouchValue map each category
 * onto shared GameForm statics, sound volume, smoothing and orientation.
 */
using java.lang;
using java.util;
using kairo.unity.form;
using kairo.unity.util;
using kairo.unity.ui;
using kairo.unity.surface;
using cfg;
using main;
using surface;
using snd;
using Config = kairo.common.cfg.Config;
using Graphics = kairo.unity.ui.Graphics;
using JSystem = java.lang.JSystem;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		public const int TYPE_DIALOG = 0;
		public const int TYPE_WAIT = 1;
		public const int TYPE_NO_MYMENU = 2;
		public const int TYPE_FORMS = 3;
		public const int TYPE_TWITTED = 4;
		public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";
		public int type_;
		/// <summary>
		/// Indexed by type_, so there must be one row per TYPE_ constant (five rows). Init reads
		/// the first two entries of the row as indices into AppData.softLabels_.
		/// </summary>
		private static readonly int[][] configData_;
		private int scrollMaximum_;
		private int scrollValue_;
		/// <summary>
		/// True from construction until the first Update, which keeps _draw from drawing a form
		/// that has not been updated yet.
		/// </summary>
		public bool untilActiveHide_;
		/// <summary>
		/// Highlighted button index in a dialog. Left and right keys wrap it around, and a touch
		/// sets it through category 131072.
		/// </summary>
		public int select_;
		/// <summary>
		/// Highlighted button in the share prompt, kept as YesNoX_ minus 1, so 0 is yes and 1 is
		/// no.
		/// </summary>
		public int chaSelect_;
		private int[] selectPosition_;
		private int x_;
		private int y_;
		private int loopCounter_;
		private int frame_;
		private int frame2_;
		private string name_;
		private TextLayout textLay_;
		private int[][] menus_;
		private string[] selectButtons_;
		/// <summary>
		/// For TYPE_TWITTED, the capture type passed to CaptureMode. TYPE_WAIT counts it down.
		/// </summary>
		public int value1_;
		/// <summary>
		/// Set to 1 after a capture starts and cleared on the next TYPE_TWITTED Update.
		/// </summary>
		public int value2_;
		public int value3_;
		private string text_;
		private string[] textAry_;
		private int textIdx_;
		private int pagesNum_;
		public int page_;
		public int humanCharaIndex_;
		private SubForm dialog_;
		private string talkArg_;
		private int nextIndex_;
		public int[] list1_;
		public int[] list2_;
		public int[] list3_;
		public int[][] qlist1_;
		public Vector ary1_;
		public Vector ary2_;
		public bool[] selectList_;
		public int arg1_;
		public int arg2_;
		/// <summary>
		/// Frames still to wait. While it is above zero, Update only redraws the stack and _draw
		/// draws nothing.
		/// </summary>
		public int wait_;
		private int saveState_;
		private int jingle_;
		/// <summary>
		/// If set, touch components added during a Draw within 500 ms of this time are cleared, so
		/// taps are ignored.
		/// </summary>
		public long touchInvalidTime_;
		public static int fukiDebugId;
		public static string[] dev_category;
		public int oldKey_;
		public bool skipUpdateKey_;
		public static bool touchFlag;

		public int dialogId_ = -1;
		/// <summary>
		/// Stays -1 unless the dialog is confirmed with the fire key. Closing it with soft label 3
		/// leaves it at -1.
		/// </summary>
		public int result_ = -1;
		public string[] category = new string[] {"ﾌﾟﾛｸﾞﾗﾑ", "ｼﾅﾘｵ", "ｸﾞﾗﾌｨｯｸ", "ｻｳﾝﾄﾞ"};
		private int _patCheckCounter = -1;

		//	コンストラクタ(フォーム)
		public SubForm()
			: base(4)
		{
			untilActiveHide_ = true;
		}

		public SubForm(int type)
			: base(4)
		{
			type_ = type;
			select_ = 0;
			untilActiveHide_ = true;
		}

		public SubForm(int type, int x, int y)
			: base(4)
		{
			type_ = type;
			x_ = x;
			y_ = y;
			select_ = 0;
			untilActiveHide_ = true;
		}

		//	クラスイニシャライザ
		static SubForm()
		{
			// Each row is {left soft label, right soft label, third value} for types 0 to 4.
			configData_ = (new int[][] {new int[] {0, 3, 13}, new int[] {0, 0, 13}, new int[] {0, 0, 13}, new int[] {0, 3, 0}, new int[] {0, 3, 0}});
			string[] categoryNames = new string[5];
			categoryNames[4] = "ﾊﾞｸﾞ";
			categoryNames[3] = "ｻｳﾝﾄﾞ";
			categoryNames[2] = "ｸﾞﾗﾌｨｯｸ";
			categoryNames[1] = "独創性";
			categoryNames[0] = "おもしろさ";
			dev_category = categoryNames;
			fukiDebugId = 0;
			touchFlag = true;
		}

		public override string ToString()
		{
			// Used for debug output. A dialog prints as "SubForm:0".
			return "SubForm:" + type_;
		}

		//	ダイアログ設定
		public void InitDialog(string text, string buttons)
		{
			// Resets position and selection so that a reused form starts on the first button.
			x_ = 0;
			y_ = 0;
			select_ = 0;
			text_ = text;
			// An empty button string becomes a single acknowledge button, so selectButtons_ always
			// has at least one entry and the modulo in Update never divides by zero.
			if (StringEx.Length(buttons) == 0) {
				buttons = "了解";
			}
			// A tab separates buttons, so BUTTONSTR_HAI_IIE gives two buttons with yes at index 0.
			selectButtons_ = StringUtil.Split(buttons, "\t");
		}

		//	ダイアログフォーム作成
		public static SubForm MakeDialog(string text, string buttons)
		{
			SubForm form = new SubForm();
			// Sets the type directly because the parameterless constructor leaves type_ at its
			// default.
			form.type_ = 0;
			form.InitDialog(text, buttons);
			return form;
		}

		//	ダイアログフォーム作成
		public static SubForm MakeDialog(string text)
		{
			SubForm form = MakeDialog(text, string.Empty);
			return form;
		}

		//	ダイアログフォーム作成
		public static SubForm MakeDialog(string text, string buttons, int defaultSelect)
		{
			SubForm form = MakeDialog(text, buttons);
			// The caller must pass an index below the number of buttons, because it is not
			// range-checked here.
			form.select_ = defaultSelect;
			return form;
		}

		public static SubForm MakeNoMymenu(string text)
		{
			SubForm form = MakeDialog(text, BUTTONSTR_HAI_IIE);
			// Only this type opens the licence help page when yes (index 0) is confirmed.
			form.type_ = TYPE_NO_MYMENU;
			return form;
		}

		public static SubForm MakeWait(int wait)
		{
			SubForm form = new SubForm(TYPE_WAIT);
			// value1_ stays 0, so after wait_ runs out the TYPE_WAIT branch takes it to -1 and
			// pops the form on that same Update.
			form.wait_ = wait;
			return form;
		}

		public static SubForm MakeShareWindow(int type)
		{
			// The yes/no question itself is pushed as a separate dialog in Init.
			return new SubForm(TYPE_TWITTED) {value1_ = type};
		}

		//	初期化
		public override bool Init()
		{
			base.Init();
			jingle_ = -1;
			
			frame_ = 0;
			Vector buttonVec = new Vector();
			
			
			int softLabel1 = configData_[type_][0];
			int softLabel2 = configData_[type_][1];

			// In the trial build every menu gets soft label 9 on the left.
			if (Config.TRIAL_VERSION && IsMenu())
				softLabel1 = 9;

			if (type_ != TYPE_FORMS)
				SetSoftLabel(AppData.softLabels_[softLabel1], AppData.softLabels_[softLabel2], null, null);
			else
				SetSoftLabel(GameForm.SoftLabel1, GameForm.SoftLabel2, null, null);
			
			if (type_ == TYPE_FORMS){
			}else 
			if (type_ == TYPE_TWITTED) {
					// Defaults to no (index 1). Update later reads this dialog's result_ to decide
					// between capture and close.
					dialog_ = MakeDialog(apdat_.capText, BUTTONSTR_HAI_IIE, 1);
					base.Push(dialog_);
				}

			return true;
		}

		//	描画
		public override void Draw(Graphics g)
		{
			base.Draw(g);
			int y = y_;
			// Centres the 240-pixel panel vertically when no y was given.
			if (y == 0)
				y = view_.GetGameHeight() / 2 - 240 / 2;

			// Every coordinate in _draw is relative to a 240×240 square centred in the game view.
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
		
			try {
				_draw(g);

				if (MyConfig.SHARE) {

					if (apdat_.capCount == 0) {
						// A share button is offered only when capCount is 0 and the game is on one
						// of these mode/page pairs.
						if ((GameForm.ModeForm == 50)
						    || (GameForm.ModeForm == 32)
						    || ((GameForm.ModeForm == 16) && (GameForm.FormPageNow == 5))
						    || (GameForm.ModeForm == 20)
						    || (GameForm.ModeForm == 23)
						    || ((GameForm.ModeForm == 21) && (GameForm.FormPageNow == 1))) {
							apdat_.captchaSheen = true;
						} else {
							apdat_.captchaSheen = false;
						}
					} else {
						apdat_.captchaSheen = false;
					}
					
					if (apdat_.captchaSheen && !apdat_.captchaFlag2 
						&& twitted == 0 && !apdat_.captchaFlag && GameForm.ModeForm != 101) {
						// The share button is placed in screen coordinates, so the origin is reset
						// and then put back.
						g.SetOrigin(0, 0);
						if ((GameForm.MainMode == 4) || (GameForm.MainMode == 3)) {
							// In main modes 3 and 4 it sits 100 px right of centre and 5 px lower.
							GameView.AddTouch(g, 4, view_.GetGameWidth() / 2 - 16 + 100, 5, 32, 32, 1769473);
						} else {
							GameView.AddTouch(g, 4, view_.GetGameWidth() / 2 - 16, 0, 32, 30, 1769473);
						}
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
					}
					
					// capCount is wrapped back to 0 at 30, which enables the share button again.
					if (apdat_.capCount >= 30) {
						apdat_.capCount = 0;
					}
				}
			} finally {
				// The finally block restores the origin even if drawing throws, so later forms
				// draw from (0,0).
				g.SetOrigin(0, 0);
				if (touchInvalidTime_ != 0 && JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500) {
					GameView.GetInstance().ClearTouchComponent();
				}
			}
		}

		private void _draw(Graphics g)
		{
			if (untilActiveHide_)
				return;
			
			if (wait_ > 0)
				return;
			
			// A non-menu form that is not on top draws only when the top form is a SubForm that is
			// a menu or has the same type, and every form between it and this one is a menu
			// SubForm. Anything else hides it.
			if (!IsMenu() && (!apdat_.IsTopForm(this))) {
				FormBase form = formMan_.GetTopForm();
				if (form.GetId() != 4) {
					return;
				} else {
					SubForm tmp = (SubForm) form;
					if (!tmp.IsMenu() && (tmp.type_ != type_)) {
						return;
					}
					// Walks the stack downward from the entry just below the top until it reaches
					// this form.
					for (int i = formMan_.GetFormsNum() - 2; i >= 0; i--) {
						FormBase tmpForm = formMan_.GetForm(i);
						if (tmpForm == this)
							break;
						if ((tmpForm.GetId() != 4) || !((SubForm) tmpForm).IsMenu()) {
							return;
						}
					}
				}
			}
			
			// IsMenu reads a shared GameForm flag, so all SubForms agree on it. A menu is drawn
			// only while this form is active.
			if (IsMenu() && !Active())
				return;
			
			Font orgFont = g.GetFont(null);
			string[] buttons;

			int shaBoxMargin = 0;
			if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU) {
				// The share prompt text gets a taller window, an animated sprite and buttons drawn
				// 8 px lower (shaBoxMargin).
				if(text_ == apdat_.capText){
					DrawWindow(g, 200, 125, 0, "メッセージ");
					DrawBox(g, 26, 83, 213, 156);
					if(kairo.unity.util.Language.Japanese()){
						TextLayout.Draw(g, text_, 26, 90, 187, 58, Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
					}else{
						TextLayout.Draw(g, text_, 20, 90, 187, 58, Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
					}
					// The sprite advances one frame every fifth loop of the form manager.
					if(FormManager.GetInstance().loopCounter_%5 == 0){
						apdat_.resGame_.seb[0].Frame();
					}
					apdat_.resGame_.DrawSeb(g, 180, 123, 0);
					shaBoxMargin = 8;
				}else{
					DrawWindow(g, 210, 110, 0, "メッセージ");
					DrawBox(g, 26, 90, 213, 148);
					TextLayout.Draw(g, text_, 26, 105, 187, 32, Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
				}
				buttons = selectButtons_;

				// Every button highlight gets the width of the widest label plus 2, so all
				// highlights are the same size.
				float maxButtonsWidth = 0;
				for (int i = 0; i < buttons.Length; i++) {
					float w = orgFont.StringWidthF(buttons[i]);
					if (maxButtonsWidth < w) {
						maxButtonsWidth = w;
					}
				}
				maxButtonsWidth += 2;
				for (int i = 0; i < buttons.Length; i++) {
					
					// Buttons are 65 px apart and centred on x = 120. With two buttons, biasX is
					// 88 and 153. With one button, it is 120.
					int biasX = (120 - (((buttons.Length - 1) * 65) / 2)) + ((i) * 65);
					if (i == select_) {
						g.SetColor(159, 189, 255);
						g.FillRect(biasX - maxButtonsWidth / 2 - 5 - 4, 153+shaBoxMargin, maxButtonsWidth + 10 + 8, 16);
					}
					g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
					g.DrawString(buttons[i], biasX, 155+shaBoxMargin, 2);
					if (buttons.Length == 1) {
						// A lone button registers touch category 2 with no rectangle, and each of
						// several buttons gets its own rect coded 131072 | i.
						GameView.AddTouch(2);
					} else {
						GameView.AddTouch(g, 2, (int) (biasX - maxButtonsWidth / 2 - 5), 154, (int) (maxButtonsWidth + 10), 14, 131072 | i);
					}
				}
			} else if (type_ == TYPE_WAIT) {
			} else if (type_ == TYPE_FORMS) {
				DrawForms0To13(g);
			}
		
			// twitted equal to 1 overlays a fixed yes/no share prompt. captchaFlag stays true
			// while it shows, which pauses TYPE_FORMS updates. Soft label 3 clears it.
			if (twitted == 1) {
				if(apdat_.IsPushSoftLabel(3)){
					twitted = 0;
				}
				SubForm.touchFlag = true;
				apdat_.captchaFlag = true;

				DrawWindow(g, 200, 125, 0, "メッセージ");
				DrawBox(g, 26, 83, 213, 156);
				if (Language.Japanese()) {
					TextLayout.Draw(g, apdat_.capText, 26, 90, 187, 58, Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
				} else {
					TextLayout.Draw(g, apdat_.capText, 20, 90, 187, 58, Graphics.GetColorOfRGB(37, 35, 54), 6, 34);
				}
				
				buttons = new string[] {"はい", "いいえ"};

				float maxButtonsWidth = 0;
				for (int i = 0; i < buttons.Length; i++) {
					float w = orgFont.StringWidthF(buttons[i]);
					if (maxButtonsWidth < w) {
						maxButtonsWidth = w;
					}
				}
				maxButtonsWidth += 2;
				for (int i = 0; i < buttons.Length; i++) {
					
					int biasX = (120 - (((buttons.Length - 1) * 65) / 2)) + ((i) * 65);
					if (i == chaSelect_) {
						g.SetColor(159, 189, 255);
						g.FillRect(biasX - maxButtonsWidth / 2 - 5 - 4, 161, maxButtonsWidth + 10 + 8, 16);
					}
					g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
					g.DrawString(LT(buttons[i]), biasX, 163, 2);
					if (buttons.Length == 1) {
						GameView.AddTouch(2);
					}
				}
			
				if(FormManager.GetInstance().loopCounter_%5 == 0){
					apdat_.resGame_.seb[0].Frame();
				}
				apdat_.resGame_.DrawSeb(g, 180, 123, 0);
				// The two 64×32 touch areas carry codes 1835009 and 1835010. Both mask to category
				// 1835008, which SetTouchValue writes to YesNoX_.
				GameView.AddTouch(g, 3 , 56, 154, 64, 32, 1835009);
				GameView.AddTouch(g, 3 , 120, 154, 64, 32, 1835010);
				SubForm.touchFlag = false;
			} else {
				apdat_.captchaFlag = false;
			}
			
			// Fire confirms the prompt. YesNoX_ 1 saves and captures, YesNoX_ 2 just closes. Both
			// reset YesNoX_ to 0.
			if(canvas_.CheckKeyState(Canvas.KEY_FIRE)){
				if(GameForm.YesNoX_ == 1){
						apdat_.SaveGame(true);
						value2_ = 1;
				   		twitted = 0;
				   		GameForm.YesNoX_ = 0;
						
				   apdat_.Capture();
				}else if(GameForm.YesNoX_ == 2){
					twitted = 0;
					GameForm.YesNoX_ = 0;
				}
			}
		}
		

		//	終了処理
		public override bool Finish()
		{
			base.Finish();
			return true;
		}

		public override bool Resume()
		{
			base.Resume();
			return true;
		}

		//	更新
		public override bool Update()
		{
			base.Update();

			FormManager fm = FormManager.GetInstance();
			untilActiveHide_ = false;
			if (wait_ > 0) {
				// During a wait, the whole stack is redrawn each frame and nothing below runs
				// until wait_ reaches 0.
				formMan_.DrawAllForms();
				wait_--;
				if (wait_ > 0)
					return true;
			}
			
			// When two or more arrow keys are held at once, the key buffer is cleared so that no
			// diagonal or conflicting input gets through.
			int shot = 0;
			if (canvas_.CheckKeyState(Canvas.KEY_LEFT))
				shot++;
			if (canvas_.CheckKeyState(Canvas.KEY_RIGHT))
				shot++;
			if (canvas_.CheckKeyState(Canvas.KEY_UP))
				shot++;
			if (canvas_.CheckKeyState(Canvas.KEY_DOWN))
				shot++;
			if (shot > 1)
				canvas_.ClearKeyBuffer();
			
			
			// Wraps to 0 at int.MaxValue instead of overflowing: MaxValue-1 plus 1 gives MaxValue
			// % MaxValue = 0.
			loopCounter_ = (loopCounter_ + 1) % int.MaxValue;
			if (jingle_ != -1)
				apdat_.PlayJingle(jingle_);
			
			jingle_ = -1;
			
			int kcnt = 0;
			
			//--- 0:点滅の早いカーソル  1:点滅の遅い選択中
			if(GameForm.ModeMenu == 1){
				GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
			}else if(GameForm.ModeForm == 14 || GameForm.ModeForm == 25 || GameForm.ModeForm == 27 || GameForm.ModeForm == 43 || (GameForm.ModeForm == 47 && GameForm.FormPageNow == 1) || GameForm.ModeForm == 49){
				GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
			}else if(GameForm.ModeForm > 0){
				if(loopCounter_%2 == 0){
					GameForm.KeyAnimeT++;
					GameForm.KeyAnimeT %= 100000;
				}
			}else{
				GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
			}
			
			if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU) {
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT)) {
					select_ = (select_ + 1) % selectButtons_.Length;
				} else if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT)) {
					// Adding the length before the modulo keeps the index positive. With three
					// buttons, left from 0 gives 2.
					select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
				} else if (canvas_.CheckKeyPulse(Canvas.KEY_FIRE) || Config.DEBUG_CMD
				           && canvas_.CheckKeyState(64)) {
					result_ = select_;
					// The dialog pops itself before the licence page opens. result_ is already set
					// for whoever reads it after the pop.
					fm.Pop();
					if ((type_ == TYPE_NO_MYMENU) && (result_ == 0)){//0:HAI
						if(MyFormBase.Jp())	Canvas.OpenBrowser("http://support.example/android/faq.html#licence");
						else	Canvas.OpenBrowser("http://support.example/android/en/faq.html#licence");
					}
				} else if (apdat_.IsPushSoftLabel(3)) {
					fm.Pop();
				}
			} else if (type_ == TYPE_WAIT) {
				value1_--;
				if (value1_ <= 0)
					return base.Pop();
			} else if (type_ == TYPE_FORMS) {
				// While the share prompt is showing, the hosted menus are frozen.
				if (apdat_.captchaFlag)
					return true;
				
				UpdateKey();
				int cnt = 1;
				// In debug builds, holding key 16 runs eight game steps per frame.
				if (Config.DEBUG && canvas_.CheckKeyState(16))
					cnt = 8;
				for (int i = 0; i < cnt; i++) {
					MainProcess();
				}
				apdat_.frmGame_.SoftKeyChange();
				formMan_.DrawAllForms();
				
				// Once both the form mode and the menu mode return to 0, the host pops itself; the key it took
				// stays with it, so the screen under it does not act on that key again.
				if (GameForm.ModeForm == 0 && GameForm.ModeMenu == 0) {
					GameForm.KeyFlag = 0;
					return base.Pop();
				}
			} else if (type_ == TYPE_TWITTED) {
				if (dialog_ != null) {
					// The dialog reference is dropped before acting, so its result is handled
					// once. Any value other than 0, including -1 from a soft-key close, closes
					// this form.
					int dialogResult = dialog_.result_;
					dialog_ = null;
					if (dialogResult == 0) {
						// Clears every sub-form and saves before capture mode starts, so the
						// capture does not show the pop-ups.
						apdat_.PopAllSubForms();
						apdat_.SaveGame(true);
						
						apdat_.frmGame_.CaptureMode(this.value1_);
						value2_ = 1;
						return true;
					} else {
						base.Pop();
					}
				}
				if (value2_ > 0) {
					value2_ = 0;
					return true;
				}
			}
			
			return true;
		}

		//	スクロール制御
		private void ScrollControl(int num, int showMax)
		{
			// Does nothing with no items, which also avoids a modulo by zero.
			if (num <= 0)
				return;
			if (canvas_.CheckKeyRepeat(Canvas.KEY_UP)) {
				select_ = (select_ - 1 + num) % num;
			} else if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN)) {
				select_ = (select_ + 1) % num;
			}
			ScrollUpdate(num, showMax);
		}

		public void ScrollUpdate(int num, int showMax)
		{
			ScrollUpdate(num, showMax, select_);
		}

		public void ScrollUpdate(int num, int showMax, int value)
		{
			if (num <= 0)
				return;
			// Keeps value inside the window [scrollValue_, scrollValue_ + showMax). With num 10,
			// showMax 4 and scrollValue_ 0, a value of 5 moves scrollValue_ to 2.
			if (value >= scrollValue_ + showMax) {
				scrollValue_ = value - (showMax - 1);
			}
			if (value < scrollValue_) {
				scrollValue_ = value;
			}
			// Pulls the window back so that it does not run past the end. With num 3 and showMax
			// 4, a scrollValue_ of 2 drops to 0.
			while (scrollValue_ > 0 && num < (scrollValue_ + showMax)) {
				scrollValue_--;
			}
		}

		//	スクロール表示
		private void DrawScroll(Graphics g, int[] wnd, int num, int showMax, int expand, int selectValueType)
		{
			// Registers a 3-pixel-wide strip to the right of the window box as touch category
			// 262144, passing num, showMax and selectValueType as options. The box edges come from
			// wnd by the WNDRET_ indices.
			GameView.AddTouch(g, 12, wnd[MyFormBase.WNDRET_BOX_RIGHT]+2, wnd[MyFormBase.WNDRET_BOX_TOP]+1, 3, wnd[MyFormBase.WNDRET_BOX_BOTTOM]-wnd[MyFormBase.WNDRET_BOX_TOP]-2+expand, 262144, TouchOption.Create(new int[]{num, showMax, selectValueType}));
		}

		public bool IsMenu()
		{
			return (GameForm.ModeMenu != 0);
		}

		//	コマンド表示
		public int[] DrawCommand(Graphics g, string str, int x, int y, bool active, bool cursor)
		{
			return DrawCommand(g, str, x, y, 0, active, 1, cursor);
		}

		//	コマンド表示
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, bool cursor)
		{
			return DrawCommand(g, str, x, y, anchor, active, 1, cursor);
		}

		//	コマンド追加表示
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor)
		{
			// All overloads end here. They default anchor to 0 and margin to 1, and pass this form
			// and loopCounter_ to AppData.DrawCommand.
			return apdat_.DrawCommand(g, str, x, y, anchor, active, margin, cursor, this, loopCounter_);
		}

		
		// 画像を切り抜いて表示するメソッド
		// g		グラフィックス
		// x 		表示するＸ座標
		// y		表示するＹ座標
		// value	表示したい値
		// max		最大値
		private void DrawMeter(Graphics g, int x, int y, int value, int max)
		{
			DrawMeter(g, x, y, value, max, 40, false);
		}

		private void DrawMeter(Graphics g, int x, int y, int value, int max, int scaleNum)
		{
			DrawMeter(g, x, y, value, max, scaleNum, false);
		}

		private void DrawMeter(Graphics g, int x, int y, int value, int max, int scaleNum, bool rev)
		{
			// value is clamped to [0, max], so the gauge never draws past its frame.
			value = AppData.Clamp(value, 0, max);
			// 座標とサイズの調整(細いゲージ用)
			x -= 28;
			y -= 2;
			
			// 枠を書く
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(x + 28, y + 2, scaleNum * 2 + 3, 8);
			g.SetColor(Graphics.GetColorOfRGB(64, 64, 64));
			g.FillRect(x + 29, y + 3, scaleNum * 2 + 1, 6);
			
			// 目盛とゲージを描く
			int scale = max / scaleNum;
			int meterValue = value;
			// With rev set, drawing starts at the right end and moves left, so the gauge fills
			// from the right.
			int offset = (x + 30) + (rev ? (scaleNum - 1) * 2 : 0);
			for (int i = 0; i < scaleNum; i++) {
				
				// 目盛を描く
				g.SetColor(Graphics.GetColorOfRGB(32, 32, 32));
				g.FillRect(offset, y + 4, 1, 4);
				
				// ゲージを描く
				int height = AppData.ClampMax(meterValue * 4 / scale, 4);
				if (height > 0) {
					g.SetColor(Graphics.GetColorOfRGB(64, 255, 128));
					g.FillRect(offset, (y + 4 + 4) - height, 1, height);
				}
				
				// ゲージと目盛の位置を調整
				meterValue -= scale;
				offset += (rev ? -(2) : 2);
			}
		}

		public override int GetTouchValue(int type, int index){
			// Only the category in the high 16 bits selects the case. Per-item indices in the low
			// bits, such as a button number, are dropped.
			type &= unchecked((int)0xFFFF0000);
			switch (type) {
				case 1638400:
					return GameForm.MenuSubY;
				case 131072:
					return select_;
				case 786432:
					return GameForm.YesNoX;
				case 1835008:
					return GameForm.YesNoX_;
				case 917504:
					return GameForm.StatusY;
				case 851968:
					return GameForm.StatusX;
				case 983040:
					return (index == 0)? GameForm.StatusX:GameForm.StatusY;
				case 1048576:
					return GameForm.FormY;
				case 1114112:
					return GameForm.EventYesNo;
				case 1179648:
					return GameForm.ModeForm;
				case 1245184:
					return GameForm.MenuSubY;
				case 1310720:
					return apdat_.frmGame_.bottomBarScrollMode_?1:0;
				case 458752:
					return GameForm.GameSpeed;
				case 1376256:
					return GameForm.SoundVolume[0];
				case 1441792:
					return GameForm.SoundVolume[1];
				case 1507328:
					return apdat_.sysSave_.ints[14];
			}
			return base.GetTouchValue(type, index);
		}
		public override void SetTouchValue(int type, int value){
			type &= unchecked((int)0xFFFF0000);
			switch (type) {
				case 1638400:
					GameForm.MenuSubY = value;
					GameForm.MenuSubTime = 0;
					break;
				case 131072:
					select_ = value;
					break;
				case 786432:
					GameForm.YesNoX = value;
					break;
				case 1835008:
					GameForm.YesNoX_ = value;
					chaSelect_ = value-1;
					break;
				case 1769472:
					twitted = value;
					break;
				case 917504:
					GameForm.StatusY = value;
					break;
				case 851968:
					GameForm.StatusX = value;
					break;
				case 983040:
					// Category 983040 packs StatusX into bits 8 to 15 and StatusY into bits 0 to
					// 7. A value of 0x0203 sets StatusX to 2 and StatusY to 3.
					GameForm.StatusX = (value&0xff00)>>8;
					GameForm.StatusY = (value&0xff);
					break;
				case 1048576:
					GameForm.FormY = value;
					break;
				case 1114112:
					GameForm.EventYesNo = value;
					break;
				case 1179648:
					GameForm.ModeForm = value;
					break;
				case 1245184:
					GameForm.MenuSubY = value;
					break;
				case 1310720:
					apdat_.frmGame_.bottomBarScrollMode_ = (value==1);
					break;
				case 458752:
					GameForm.GameSpeed = value;
					break;
				case 1376256:
					// Acts only on a change, so repeated touch reports do not reapply the volume.
					// The level used is the SoundVolume entry chosen by StatusY, times 51 (level 5
					// gives 255), and level 0 mutes.
					if(GameForm.SoundVolume[0] != value){
						GameForm.SoundVolume[0] = value;
						SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[GameForm.StatusY-1]*51);
						SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[GameForm.StatusY-1]==0);
						SoundPlayer.GetInstance().ReflectVolumeAndMute();
					}
					break;
				case 1441792:
					if(GameForm.SoundVolume[1] != value){
						GameForm.SoundVolume[1] = value;
						SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[GameForm.StatusY-1]*51);
						SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[GameForm.StatusY-1]==0);
						SoundPlayer.GetInstance().ReflectVolumeAndMute();
						// After the volume change, plays a sound with SoundPlay(1, 3).
						apdat_.frmGame_.SoundPlay(1, 3);
					}
					break;
				case 1900544:
					main.Main.QRCode = true;
					GameDefines.canclickbutton = true;
					// Forces orientation 0 and stores the previous orientation in
					// GameDefines.nowScreen.
					if (app_.GetOrientation() != 0) {
						GameDefines.nowScreen = app_.GetOrientation();
						app_.SetOrientation(0);
					}
					break;
				case 1966080:
					TalkingDataGA.IsTapTapInstalled();
					break;
				case 1507328:
					apdat_.sysSave_.ints[14] = value;
					// Stores the smoothing choice in the system save and turns linear filtering on
					// only for a value of 1.
					canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[14] == 1);
					break;
				default:
					base.SetTouchValue(type, value);
					break;
			}
			
		}

		public override bool OnTouchEvent(TouchEvent e){
			TouchComponent component = e.component;

			return true;
		}

		public void DrawFan(Graphics g)
		{
			DrawBox(g, 18, 85, 220, 195);
			// The clip keeps the two figures inside a 17-pixel strip at the top of the box. The
			// full 240×240 clip is restored after.
			g.SetClip(0, 88, 240, 17);
			apdat_.frmGame_.DrawHuman(g, 82, 88, 23, 8, 4);
			apdat_.frmGame_.DrawHuman(g, 148, 88, 10, 2, 4);
			g.SetClip(0, 0, 240, 240);
			g.SetColor(60, 100, 200);
			apdat_.frmGame_.DrawString(g, LT("男"), 109, 103);
			apdat_.frmGame_.DrawString(g, LT("女"), 175, 103);

			g.SetColor(60, 100, 200);
			apdat_.frmGame_.DrawString(g, LT("小学生"), 32, 119);
			apdat_.frmGame_.DrawString(g, LT("中高生"), 32, 136);
			apdat_.frmGame_.DrawString(g, LT("大学生"), 32, 153);
			apdat_.frmGame_.DrawString(g, LT("社会人"), 32, 170);
			apdat_.frmGame_.DrawString(g, LT("熟年層"), 32, 187);
		}
	}

}
