using java.lang;
using kairo.unity.ui;
using kairo.unity.util;
using surface;

namespace form
{
public partial class GameForm : MyFormBase
{
	public override string ToString()
	{
		return "GameForm:" + state_ + "," + errFunc_ + "," + errLine_;
	}

	public override bool Init()
	{
		base.Init();

		scale_ = 100;
		pinchScaleValue_ = 120;

		int w = view_.GetGameWidth() * 100 / 60 + 1;
		int h = view_.GetGameHeight() * 100 / 60 + 1;
		ChangeState(0);

		touchPanel_ = GameView.GetInstance();

		offGameScreen_ = kairo.unity.graphics.Offscreen.CreateOffscreen(RenderGameScreen, null, GameScreenLayout, 0);

		DisplayX = view_.GetGameWidth();
		DisplayY = view_.GetGameHeight();

		pushIntro_ = false;

		bool notificationsOff = !kairo.unity.native.KairoPlugin.CheckNotification();
		if (notificationsOff) {
			if(apdat_.sysSave_.ints[2]==0) {
				pushIntro_ = true;
			}
			apdat_.sysSave_.ints[2]++;
			if(apdat_.sysSave_.ints[2]>16||apdat_.sysSave_.ints[2]<0) {
				apdat_.sysSave_.ints[2] = 0;
			}
			apdat_.SaveSystem();
		}
		
		return true;
	}



	public void GameScreenLayout(out int width, out int height, out Image.Format format, out Image.Filter filterMode)
	{
		width = view_.GetGameWidth() * 100 / 60 + 1;
		height = view_.GetGameHeight() * 100 / 60 + 1;
		format = Image.Format.ARGB_8888;
		filterMode = Image.Filter.NEAREST;
	}

	
	public bool RenderGameScreen(Graphics g, kairo.unity.graphics.Offscreen offscreen)
	{
		Font tmpF = g.GetFont(null);

		offscreen.Clear(0, 0, 0, 0);

		int tmpScale = main.AppData.Clamp(scale_, GetScaleMin(), GetScaleMax()+PINCH_SACLE_PADDING);
		if (tmpScale != scale_) {
			SetScale(tmpScale);
		}
		
		if (offscreen.IsEmpty==false && apdat_.IsTopForm(this)==false) {
			return false;
		}
		
		VIEW_W = view_.GetGameWidth();
		VIEW_H = view_.GetGameHeight()-VIEW_Y;

		int VIEW_W_ = VIEW_W;
		int VIEW_H_ = VIEW_H;

		int offY = VIEW_Y - CameraY;
		if (resetOffscreen_) {
			offscreen.RenderStatics();
		}

		kairo.unity.graphics.MeshManager mg = g.GetMeshManager();
		mg.SetDepth(0, true);

		int xlim=0;

		
		int ylim=0;
		
		if (MapDrawFlag == 0) {
			MapDrawFlag = 1;
			resetOffscreen_ = true;
		}

		VIEW_W = GetGameWidth();
		VIEW_H = GetGameHeight();

		g.SetClipEnable(true);
		DrawObj(g);
		return true;
	}

	public void ResetOffscreen()
	{
		qCamX_ = qCamY_ = int.MaxValue;
	}
	public void InitOffscreen()
	{
		if (apdat_.imgOffScreen_ != null) {
			//解放
			apdat_.graOffScreen_.Dispose(false);
			apdat_.imgOffScreen_.Dispose();
		}

		apdat_.imgOffScreen_ = Image.CreateImage(view_.GetGameWidth(), VIEW_Y, Image.Format.RGB_888, Image.Filter.DEFAULT);
		apdat_.graOffScreen_ = apdat_.imgOffScreen_.GetGraphics();
		Graphics g = apdat_.graOffScreen_;
		g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
		g.FillRect(0, 0, apdat_.imgOffScreen_.GetWidth(), apdat_.imgOffScreen_.GetHeight());

		ResetOffscreen();
	}

	public override bool Update()
	{
		base.Update();

		if (dialog_ != null) {
			if (dialog_.dialogId_ == DLGID_TESTLIMIT) {
				formMan_.RemoveAllForms();
				string rs = IApplication.GetCurrentApp().GetPackageName();
				rs = rs.SubstringJ(0, StringEx.Length(rs) - 1);
				Canvas.OpenBrowser("market://details?id=" + rs);
				return true;
			} else if (dialog_.dialogId_ == DLGID_PUSHINTRO) {
				if (dialog_.result_ == 0) {
					kairo.unity.native.KairoPlugin.jumpNotificationSettings();
				}
				dialog_ = null;
				return true;
			} else {
				dialog_=null;
			}
		}

		if (pushIntro_) {
			pushIntro_ = false;
			dialog_ = SubForm.MakeDialog(MyFormBase.LT("プッシュ通知をONにしていると<br>カイロ社の新作ゲームやセール情報が届くかも"), SubForm.BUTTONSTR_HAI_IIE, 1);
			dialog_.dialogId_ = DLGID_PUSHINTRO;
			Push(dialog_);
		}

		long cyncleTime =0;
		if(cfg.MyConfig.DEBUG) {
			cyncleTime = JSystem.CurrentTimeMillis();
		}


		int frameCnt = 1;
		errFunc_ = 1;
		errLine_ = 0;
		bool skip = touchSkip_;
		touchSkip_ = false;
		if (skip != false) {
			frameCnt = 20;
		}
		for (int frameCount = 0; frameCount < frameCnt; frameCount++) {
			if (frameCount != 0 && Active() == false) {
				continue;
			}
			_update(frameCount, skip);
		}
		errFunc_ = -1;

		
		if (cfg.MyConfig.DEBUG) {
			update_time = JSystem.CurrentTimeMillis()-cyncleTime;
		}
		return true;
	}

	public void UpdateKey()
	{
		Canvas canvas = Canvas.GetInstance();

		int newKey = 0;
		for (int i = 0; i < 32; i++) {
			if (canvas.CheckKeyState(1 << i)) {
				newKey |= 1 << (i & 31);
			}
		}
		//1周前の入力と、現在の入力を比較
		for (int i = 0; i < 32; i++) {
			int event_value = -1;
			int key = -1;
			if ((newKey & (1 << i)) != (oldKey_ & (1 << i))) {
				if ((newKey & (1 << i)) != 0) {
					event_value = 3;
					key = 1 << i;
				} else {
					event_value = 2;
					key = 1 << i;
				}
			}
			if (event_value != -1) {
				ProcessEvent(event_value, key);
			}
		}
		oldKey_ = newKey;
	}

	private bool _update(int frameCount, bool skip)
	{

		Canvas canvas = Canvas.GetInstance();
		KeyAnimeT++;
		KeyAnimeT %= 100000;

		VIEW_W = GetGameWidth();
		VIEW_H = GetGameHeight()-VIEW_Y;

		UpdateKey();

		try {
			errLine_ = 0;
			JRuntime runtime = JRuntime.GetRuntime();
			canvas.UpdateSoftLabel();
			int repeat=1;
			if (state_ == 0) {
				if (cfg.MyConfig.DEBUG && cfg.MyConfig.debugFlag_[8]) {
					repeat = 2;
				}
				if(cfg.MyConfig.DEBUG && KeyDown[4]==1) {
					repeat = 16;
				}
				for (int __ii_ = 0; __ii_ < repeat; ++__ii_) {
					MainProcess();
				}

				apdat_.captchaFlag = false;
				apdat_.captchaFlag2 = false;
			}
			else if (state_ == 1) {
				if (captured_) {
					return true;
				}
				ChangeState(2);
				return true;
			} else if (state_ == 2) {
				apdat_.Capture();
				return true;
			}
		} catch (System.Threading.ThreadAbortException) {

		} catch (System.Exception e) {
			kairo.unity.util.Log.Info(e);
		}
		
		if(ModeForm!=0||ModeMenu!=0) {
			return Push(new form.SubForm(SubForm.TYPE_FORMS));
		}
		
		return true;
	}

	public override void Draw(Graphics g)
	{
		//スーパークラスの描画を呼ぶ
		base.Draw(g);

		long cycleTime=0;
		if(cfg.MyConfig.DEBUG) {
			cycleTime = JSystem.CurrentTimeMillis();
		}

		VIEW_W = view_.GetGameWidth();
		VIEW_H = view_.GetGameHeight()-VIEW_Y;

		errFunc_ = 2;
		errLine_ = 0;


		try {
			_draw(g);
			
			if(cfg.MyConfig.SHARE) {
				if(apdat_.capCount==0&&(ModeForm==50||ModeForm==32||(ModeForm==16&&FormPageNow==5)||(ModeForm==20||ModeForm==23))||(ModeForm==21&&FormPageNow==1)) {
					apdat_.captchaSheen = true;
				} else {
					apdat_.captchaSheen = false;
				}
				if(apdat_.captchaSheen==false) {
					apdat_.capStrCount = 0;
				}
				
				if(apdat_.captchaSheen==true) {
					int cposx=0;
					int cposy=0;
					
					if(MainMode==4||MainMode==3) {
						cposx=+90;
						cposy=0+10;
					}
					if(FormManager.GetInstance().loopCounter_%20==0) {
						apdat_.resGame_.seb[1].Frame();
					}
					apdat_.resGame_.DrawSeb(g, ((view_.GetGameWidth())/2)-17+cposx, -6+cposy, 1);
					apdat_.frmGame_.DrawImage(g, imgMain, (((view_.GetGameWidth())/2)-8+cposx), (4+cposy), 98, 69, 14, 14);
					if(apdat_.capFukiCount<=2&&apdat_.capStrCount<=40) {
						if(apdat_.capStrCount==0) {
							apdat_.capFukiCount++;
						}
						if(apdat_.capFukiCount<=2) {
							DrawImage(g, imgMain, (((view_.GetGameWidth())/2)-26+cposx), 24+cposy, 0, 195, 26, 18);
							DrawImage(g, imgMain, (((view_.GetGameWidth())/2)-26+cposx)+26, 24+cposy, 46, 195, 26, 18);
							g.SetColor(30, 30, 30);
							if(Language.Japanese()) {
								g.DrawString("撮影", (((view_.GetGameWidth())/2)-35+cposx)+23, 27+cposy);
							} else {
								g.DrawString("截图", (((view_.GetGameWidth())/2)-44+cposx)+22, 26+cposy);
							}
							g.SetFlipMode(3);
							DrawImage(g, imgMain, ((((view_.GetGameWidth())/2)-26+cposx))+23, (21+cposy), 95, 0, 5, 4);
							g.SetFlipMode(0);
						}
						apdat_.capStrCount++;
					}
					
					if(!apdat_.captchaFlag) {
						GameView.AddTouch(g, 4, ((view_.GetGameWidth())/2)-16+cposx, (-4+cposy), 32, 32, 0x1B0001);
					}
				} else if(apdat_.capCount!=0) {
					apdat_.capCount++;
				}

				if (twitted_ == 1) {
					string cap_ = apdat_.capText;
					dialog_ = SubForm.MakeDialog(cap_, SubForm.BUTTONSTR_HAI_IIE, 1);
					twitted_ = 0;
					apdat_.captchaFlag2 = true;
					apdat_.captchaFlag = true;
					Push(new form.SubForm(SubForm.TYPE_TWITTED));
					apdat_.capStrCount = 0;
				}

				if(apdat_.capCount >= 30) {
					apdat_.capCount=0;
				}
				
			}

		} catch(System.Exception e) {
			if(cfg.MyConfig.DEBUG) {
				kairo.unity.util.Log.Info("errLine=" + errLine_, null);
			}
			throw e;
		}

		int oVIEW_W = VIEW_W;
		int oVIEW_H = VIEW_H;


		if(cfg.MyConfig.DEBUG) {
			long nowTime = JSystem.CurrentTimeMillis();
			draw_time = nowTime-cycleTime;
			cycle_time = nowTime-old_time;
			old_time = nowTime;
		}

		errFunc_ = -1;
	}

	public void SmartBeginPaint(Graphics g) {
		g.SetColor(0, 0, 0);
		g.SetOrigin(0, -VIEW_Y);
		g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
		g.SetOrigin(0, 0);
		apdat_.resCom_.DrawSeb(g, 0, view_.GetGameHeight()+1, 1);
		g.SetOrigin(0, -VIEW_Y);
		g.ClearClip();
	}

	
}
}
