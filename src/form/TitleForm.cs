using kairo.unity.surface;
using kairo.unity.ui;
using main;
using surface;
using Assets.MonkeyScript;
using java.util;
using Assets.MonkeyScript.CS_Script;

#if IAPActivity_Old
using ThirdPartyAPI;
#elif IAPActivity_New
using ThirdPartyAPI_K;
#elif IAPActivity_KC_3
using ThirdPartyAPI_KC_3;
#else
using ThirdPartyAPI_Gamenext;
#endif

using UnityEngine;
using kairo.unity.util;
#if IAPActivity_KC_3
using AssemblyCSharp;
#endif
using Graphics = kairo.unity.ui.Graphics;
using Font = kairo.unity.ui.Font;
using Canvas = kairo.unity.ui.Canvas;

namespace form
{
    public class TitleForm : MyFormBase
    {
        private const int RESTITLE_SEB_BG = 0;

        private const int RESTITLE_SEB_TITLE = 1;

        private const int RESTITLE_SEB_FRAME = 2;

        private const int RESTITLE_SEB_NOREN = 3;

        private const int RESTITLE_SEB_CURSOR = 4;

        private const int RESTITLE_SEB_KIRAN = 5;

        private const int STATE_TITLE = 0;

        private const int MENU_START = 0;

        private const int MENU_RANKING = 1;

        private const int MENU_END = 2;

        private kairo.unity.ui.ResourceManager resTitle_;

        private int state_;

        private int selMenu_;

        public Vector humans_ = new Vector();

        private SubForm dialog_;

        private string[] title = new string[] { "スタート", kairo.common.cfg.Config.TRIAL_VERSION ? "正式版へ" : "ハイスコア" };

        private int titleY_;

        private int titleFrame_;

        private int sunY_;

        private bool playLoopBgm_;

        private int selectSaveType_;

        private int selectSave_;

        private int currentSave_;

        private int norenType_;

        public string newGameName_ = null;

        public int newGameFrame1_;

        public int newGameFrame2_;

        private string ver_;

        private bool cm_;

        private int cmIndex_;

        private bool cmTouched_;

        private bool cmVisible_;

        private int loopCounter_;

        internal int frame_;

        private int _skip = -1;

        private object SubKeyEvent_lock = new object();

        public TitleForm()
            : base(1)
        {
        }

        private static readonly int[][] softLabels_ = new int[][]{
            new int[] { 9, GameDefines.b_IsMiGuChannel ? 0 : 2 },
        };

        private static string CM_URL_MUJIN_EN = "market://details?id=net.welmelia.android.mujin_en&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dgamedev3en_title%26utm_campaign%3Dbanner";

        private static string CM_URL_APART_JA = "market://details?id=net.welmelia.android.apart_ja&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dschool1_ja_title%26utm_campaign%3Dbanner";

        private static string CM_URL_AMAZON = "amzn://apps/android?s=net.welmelia.android";

        private static string CM_URL_DUNGEON_EN = "market://details?id=net.welmelia.android.bouken_en&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dgamedev3en_title%26utm_campaign%3Dbanner";

        private static string CM_URL_APART_EN = "market://details?id=net.welmelia.android.apart_en&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dgamedev3en_title%26utm_campaign%3Dbanner";

        private static string CM_URL_SOCCER2_EN = "market://details?id=net.welmelia.android.soccer2_en&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dgamedev3en_title%26utm_campaign%3Dbanner";

        private static string CM_URL_BIZ_EN = "market://details?id=net.welmelia.android.townshop_en&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dgamedev3en_title%26utm_campaign%3Dbanner";

        private static string[] CM_JA_GOOGLE = new string[] { CM_URL_APART_JA, CM_URL_APART_JA };

        private static string[] CM_JA_AMAZON = new string[] { CM_URL_AMAZON };

        private static string[] CM_EN_GOOGLE = new string[] { CM_URL_BIZ_EN, CM_URL_SOCCER2_EN, CM_URL_APART_EN, CM_URL_DUNGEON_EN };

        private static string[] CM_EN_AMAZON = new string[] { CM_URL_AMAZON };

        private static string[] CM_JA = !cfg.MyConfig.AMAZON ? CM_JA_GOOGLE : CM_JA_AMAZON;

        private static string[] CM_EN = !cfg.MyConfig.AMAZON ? CM_EN_GOOGLE : CM_EN_AMAZON;

        public override string ToString()
        {
            return "TitleForm:" + state_;
        }

        public override bool Init()
        {
            base.Init();
            canvas_.SetBackground(Graphics.GetColorOfRGB(255, 255, 255));
            ChangeState(0);
            GameForm.font = new Font();
            if (!Language.Japanese())
            {
                GameForm.font.SetFace(2);
            }

            // システムセーブ読み込み
            try
            {
                apdat_.frmGame_.GameLoad(GameForm.LOAD_MODE_SYSTEM, -1);
            }
            catch (System.Exception e)
            {
            }
            
            GameForm.GameStart = 1;

            IApplication app = IApplication.GetCurrentApp();
            canvas_.SetLinearFilterEnable(!(app.GetWidth() > 480) || !(app.GetHeight() > 480));

            apdat_.frmGame_.SoftKeyChange();

            if (AppData.APPLI_VERSION != apdat_.sysSave_.ints[16])
            {
                apdat_.sysSave_.ints[16] = AppData.APPLI_VERSION;
                apdat_.sysSave_.ints[15] = 0; // 試行回数リセット。

                apdat_.SaveSystem();
            }

            var cm = Jp() ? CM_JA : CM_EN;
            cmIndex_ = apdat_.sysSave_.ints[15] % cm.Length;

            Log.Info("回数" + apdat_.sysSave_.ints[15], null);
            cmVisible_ = apdat_.sysSave_.ints[15] < cm.Length;

            cfg.MyConfig.UpdataDebugFlag();

            return true;
        }

        public override bool Update()
        {
            base.Update();

            if (dialog_ != null)
            {
                if (dialog_.value1_ == 0 && dialog_.result_ == 0)
                {
                    dialog_ = null;
                    return formMan_.RemoveAllForms();
                }
                else if (dialog_.value1_ == 1 && dialog_.result_ == 0)
                {
                    dialog_ = null;
                    Canvas.OpenBrowser (AppData.SITE_URL);
                }
                else
                {
                    dialog_ = null;
                }
            }

            if (AppData.b_isClickToPurchase && apdat_.sysSave_.ints[18] == 0 && !GameDefines.b_IsMiGuChannel)
            {
                Purchase(GameDefines.GoodsId);
            }
            if (cm_)
            {
                cm_ = false;
                var cm = Jp() ? CM_JA : CM_EN;
                Canvas.OpenBrowser(cm[cmIndex_]);
                if (!cmTouched_)
                {
                    apdat_.sysSave_.ints[15]++;
                    apdat_.SaveSystem();
                    cmTouched_ = true;
                }
            }

            loopCounter_ = (loopCounter_ + 1) % int.MaxValue;
            GameForm.KeyAnimeT++;
            GameForm.KeyAnimeT %= 100000;

            if (GameForm.ModeForm == 0)
            {
                GameForm.TitleTime++;
            }

            UpdateKey();
            MainProcess();
            MainProcess();

            if (apdat_.IsPushSoftLabel(2))
            {
                if (GameDefines.B_NeedCallSDKQuit)
                {
                    TalkingDataGA.DoSDKCallQuit();
                    return true;
                }
                
                dialog_ = SubForm.MakeDialog("ゲームを終了します", SubForm.BUTTONSTR_HAI_IIE);
                dialog_.value1_ = 0;
                dialog_.select_ = 1;
                return formMan_.Push(dialog_);
            }
            else if (apdat_.IsPushSoftLabel(9) && GameDefines.isOpenSite)
            {
                Canvas.OpenBrowser(GameDefines.URL_SITE); // 公式サイトに移動
            }

            if (GameForm.ModeForm == 0 && GameForm.ModeMenu == 0)
            {
                ;
            }
            else
            {
                return Push(new SubForm(SubForm.TYPE_FORMS));
            }

            return true;
        }

        public void SmartBeginPaint(Graphics g)
        {
            g.SetColor(0, 0, 0);
            g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
            apdat_.resCom_.DrawSeb(g, 0, view_.GetGameHeight(), 1);
            g.SetOrigin(0, 0);
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);

            SmartBeginPaint(g);

            if (GameForm.MainModeZenkai != GameForm.MainMode)
            {
                GameForm.ModeFormZenkai = -1;
            }

            apdat_.frmGame_.DrawImage(g, GameForm.imgFloorMain, 0, 0, 0, 0, 240, view_.GetGameHeight());

            g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);

            apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 68, 148, 0, 0, 104, 22);
            apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 68, 176, 0, 0, 104, 22);
            apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 68, 204, 0, 0, 104, 22);
            if (GameDefines.IsUseAdOff)
                if (AppData.m_IsPaySuccess_removeAD == 0 && !GameDefines.b_IsMiGuChannel)
                    apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 68, 232, 0, 0, 104, 22);

            {
                for (var i = 0; i < (GameDefines.b_IsMiGuChannel ? 3 : 4); i++)
                {
                    if (i == 3 && AppData.m_IsPaySuccess_removeAD == 1)
                        continue;
                    surface.GameView.AddTouch(g, 0, 68, 148 + 28 * i, 104, 22, i);
                }
            }

            int[] imgTable = new int[]{0,  0,  0,  1,  1,  2,  2,  2,  2,  1,  1};

            g.SetOrigin(0, (view_.GetGameHeight() - 240) / 6);

            if (Language.Japanese())
            {
                int imgY = 16 + imgTable[(GameForm.TitleTime / 8) % 11];

                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 0, imgY, 0, 22, 240, 120);
                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 185, imgY + 28, 0, 142, 13, 26);
                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 210, imgY + 27, 13, 142, 17, 26);
                int[] imgTable2 = new int[]{0,  0,  1,  2,  3,  4,  5,  4,  3,  2,  1};

                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 10, imgY + 89, 51 + 30 * imgTable2[(GameForm.TitleTime / 4) % imgTable2.Length], 142, 30, 23);
            }
            else
            {
                var offsetY = 12;
                int imgY = 4 + imgTable[(GameForm.TitleTime / 8) % 11];

                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 3, imgY, 3, 26, 234, 149);
                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 178, imgY + 28 - 8, 0, 222, 13, 26);
                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 195, imgY + 27 - 7, 13, 222, 17, 26);
                int[] imgTable2 = new int[]{0,  0,  1,  2,  3,  4,  5,  4,  3,  2,  1};

                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 9, imgY + 89 - offsetY, 51 + 30 * imgTable2[(GameForm.TitleTime / 4) % 11], 222, 30, 23);

                if (!Jp() && ((Language.GetLanguageCode() != null) &&                         
                    (Language.GetLanguageCode() != "en-US") && (!Language.GetLanguageCode().StartsWith("*"))))
                {
                    var s = LT("ゲーム発展国++");
                }
            }

            g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
            if (GameForm.ModeForm == 0)
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgFloorParts, 68, 148 + 28 * GameForm.StatusY, 104, 0, 104, 22);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 162 + (GameForm.TitleTime / 6) % 2, 153 + (GameForm.StatusY * 28), 66, 0, 16, 10);
            }

            for (int i = 0; i < 4; i++)
            {
                g.SetColor(Graphics.GetColorOfRGB(190, 247, 243));

                if (GameForm.ModeForm == 0
                    && GameForm.StatusY == i)
                {
                    g.SetColor(Graphics.GetColorOfRGB(114, 51, 15)); 
                }

                var TitleString = new string[]
                {
                    "最初から",
                    "ゲームロード",
                    "ハイスコア",
                    "付费去广告"
                };

                if (kairo.common.cfg.Config.TRIAL_VERSION)
                {
                    if (i == 2)
                        apdat_.frmGame_.DrawString(g, LT("正式版へ"), 120, 148 + 28 * i + 17, -1); // タイトル
                    else
                        apdat_.frmGame_.DrawString(g, LT(TitleString[i]), 120, 148 + 28 * i + 17, -1); // タイトル
                }
                else
                {
                    if (i < 3)
                    {
                        g.DrawString(LT(TitleString[i]), 120, 28 * i + 154, 2);
                    }
                    if ( i == 3 )
                    {
                        if ( GameDefines.IsUseAdOff == true )
                        {
                            if ( AppData.m_IsPaySuccess_removeAD == 0 && !GameDefines.b_IsMiGuChannel)
                                g.DrawString( LT( TitleString[ i ] ), 120, 28 * i + 154, 2 ); 
                        }
                    }
                }
            }

            if (kairo.common.cfg.Config.TRIAL_VERSION)
            {
                g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                g.DrawStringBold(LT("Lite Version"), 234, 18, unchecked((int)0xff000000), 4);
            }

            if ((Language.GetLanguageCode() == "ja-JP") || (Language.GetLanguageCode() == "en-US"))
            {
                if (cfg.MyConfig.GOOGLE_PLAY && !cfg.MyConfig.TRIAL_VERSION && (draw_ >= 32) && !cfg.MyConfig.IsiOS() &&
                    this.cmVisible_)
                {
                    // クロスプロモーション
                    var ox = g.GetOriginX();
                    var oy = g.GetOriginY();
                    g.SetOrigin(0, 0);
                    apdat_.resCom_.seb[RESTITLE_SEB_FRAME].DrawFrame(g, view_.GetGameWidth() / 2, 0,
                        apdat_.resCom_.img, cmIndex_ % apdat_.resCom_.seb[RESTITLE_SEB_FRAME].GetMaxFrame(), -1);
                    GameView.AddTouch(g, 4, (view_.GetGameWidth() - 240) / 2, 0, 240, 63, 0x180001);
                    g.SetOrigin(ox, oy);
                }
                else if (cfg.MyConfig.AMAZON && (draw_ >= 32))
                {
                    // クロスプロモーション
                    var ox = g.GetOriginX();
                    var oy = g.GetOriginY();
                    g.SetOrigin(0, 0);
                    int frame = 0;
                    apdat_.resCom_.seb[RESTITLE_SEB_NOREN].DrawFrame(g, view_.GetGameWidth() / 2, 0, apdat_.resCom_.img, frame, -1);
                    GameView.AddTouch(g, 2, (view_.GetGameWidth() - 240) / 2, 0, 240, 63, 0x180001);

                    g.SetOrigin(ox, oy);
                }
            }

            if (GameForm.DebugMode[0] >= 1)
                g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));

            if (GameDefines.NoLanguageFrom)
            {
                LanguageForm.DrawButton(g, () =>
                {
                    formMan_.ChangeCurrentForm(apdat_.frmBoot_, false);
                }, 20);
            }

            g.SetOrigin(0, 0);

            if (ThirdPartyPlatform.iBuyGameNextPlayer > 0)
            {
                ConnectForm.DrawConnect(g);
            }
        }

        public bool exitGame()
        {
            if (GameDefines.B_NeedCallSDKQuit)
            {
                TalkingDataGA.DoSDKCallQuit();
                return true;
            }

            // ゲームを終了
            dialog_ = SubForm.MakeDialog(LT("ゲームを終了します"));

            return formMan_.Push(dialog_);
        }

        public override bool Resume()
        {
            base.Resume();

            return true;
        }

        public bool Purchase( string productID )
        {
            if ( AppData.b_isClickToPurchase && ThirdPartyPlatform.iBuyGameNextPlayer == 0 )
            {
                Debug.LogWarning("iBuyGameNextPlayer  : 0");
                ThirdPartyPlatform.iBuyGameNextPlayer = 1;
                GameDefines.loginFinish = false;
                CYReceiver.PayFailed = false;
                if ( GameDefines.sdkHasTellUseMScript )
                {
                    Debug.LogWarning("TalkingDataGA.Login");
                    TalkingDataGA.Login( );
                }
                else if ( !ThirdPartyPlatform.useSDKLogin )
                {
                    Debug.LogWarning( "ThirdPartyPlatform.AtlanticLogin" );
                    ThirdPartyPlatform.AtlanticLogin();
                }
                return true;
            }
            else if ( ThirdPartyPlatform.iBuyGameNextPlayer == 1 )
            {
                Debug.LogWarning("=================> : GameDefines.loginFinish" );
                if ( GameDefines.loginFinish )
                {
                    Debug.LogWarning("**********************登录完成************");

                    
                    if ( !"0.00".Equals( MonkeyGameLog.OfflineGamePrice ) )
                    {
                        Dialog askDialog = new Dialog( 3, "去广告" );
                        askDialog.SetText("原价12元 ,现价" + MonkeyGameLog.OfflineGamePrice + "元 ,去广告" );
                        askDialog.SetButtons( new string[] { "购买", "取消" } );
                        int ctrl = askDialog.Show();
                        if ( ctrl == 4 || ctrl == 1 )
                        {
                            ThirdPartyPlatform.iBuyGameNextPlayer = 2;
                            return true;
                        }
                        else if ( ctrl == 8 || ctrl == 2 )
                        {
                            ThirdPartyPlatform.iBuyGameNextPlayer = 0;
                            AppData.b_isClickToPurchase = false;
                            MonkeyGameLog.SetofflineDiscountPrice("0.00");
                            return false;
                        }
                    }
                }
                return true;
            }
            else if ( ThirdPartyPlatform.iBuyGameNextPlayer == 2 )
            {
                Debug.LogWarning("=======2============>" + productID);
                    Debug.LogWarning("NetSender.Instance.RequestPayAddOrder");
                    NetSender.Instance.RequestPayAddOrder( productID, ThirdPartyPlatform.PayChannelID, ThirdPartyPlatform.ChannelId );
                ThirdPartyPlatform.iBuyGameNextPlayer = 3;
                return true;
            }
            else if ( ThirdPartyPlatform.iBuyGameNextPlayer == 3 )
            {
                Debug.LogWarning("=======3============>" + productID);

                if ( Singleton<Globals>.Instance.MCYReceiver.IfGetOrderFinish(productID,out AppData.BuyGameorderID) )
                {
                    Debug.LogWarning("iBuyGameNextPlayer 3= 4");
                    ThirdPartyPlatform.iBuyGameNextPlayer = 4;
                }
                else if ( CYReceiver.PayFailed )
                {
                    Debug.LogWarning("购买失败!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                    CYReceiver.PayFailed = false;
                    Dialog askDialog = new Dialog(3, "购买失败" );
                    askDialog.SetText("购买失败,请重新购买");
                    askDialog.SetButtons( new string[] { "购买", "取消" } );
                    int ctrl = askDialog.Show();
                    if (ctrl == 1 || ctrl == 4 )
                    {
                        Debug.LogWarning("RequestPayAddOrder = 3" );
                        NetSender.Instance.RequestPayAddOrder( productID, ThirdPartyPlatform.PayChannelID, ThirdPartyPlatform.ChannelId );
                        return true;
                    }
                    else if (ctrl == 8 || ctrl == 2 )
                    {
                        ThirdPartyPlatform.iBuyGameNextPlayer = 0;
                        AppData.b_isClickToPurchase = false;
                        MonkeyGameLog.SetofflineDiscountPrice("0.00");
                        return false;
                    }
                }
                return true;
            }
            else if ( ThirdPartyPlatform.iBuyGameNextPlayer == 4 )
            {
                Debug.LogWarning("=======4============>" + AppData.BuyGameorderID);
                if (Singleton<Globals>.Instance.MCYReceiver.IfPayOrderFinish(AppData.BuyGameorderID))
                {
                    Debug.LogWarning("iBuyGameNextPlayer 4 => 5");
                    NetSender.Instance.SendGetPayIsBuy();
                }
                else if ( CYReceiver.PayFailed )
                {
                    CYReceiver.PayFailed = false;
                    Dialog askDialog = new Dialog(3, "购买失败");
                    askDialog.SetText("购买失败,请重新购买");
                    askDialog.SetButtons( new string[] { "购买", "取消" } );
                    int ctrl = askDialog.Show();
                    if (ctrl == 1 || ctrl == 4)
                    {
                        Debug.LogWarning("RequestPayAddOrder 4 => 3");
                        NetSender.Instance.RequestPayAddOrder( productID, ThirdPartyPlatform.PayChannelID, ThirdPartyPlatform.ChannelId );
                        ThirdPartyPlatform.iBuyGameNextPlayer = 3;
                        return true;
                    }
                    else if (ctrl == 8 || ctrl == 2)
                    {
                        ThirdPartyPlatform.iBuyGameNextPlayer = 0;
                        AppData.b_isClickToPurchase = false;
                        MonkeyGameLog.SetofflineDiscountPrice("0.00");
                        return false;
                    }
                }
                return true;
            }
            else if ( ThirdPartyPlatform.iBuyGameNextPlayer == 5 )
            {
                Debug.LogWarning("=================> :iBuyGameNextPlayer 5");
                CloseAD_Success();
                ThirdPartyPlatform.iBuyGameNextPlayer = 0;
                Debug.LogWarning("=================> :RequestPayAddOrder 5= 0");
                Dialog dialog = new Dialog(0, "去广告成功");
                dialog.SetText("恭喜广告去除成功!");
                dialog.Show();

                return true;
            }
            return true;
        }

        public void CloseAD_Success( )
        {
            TalkingDataGA.AndroidADClose();
            AppData.m_IsPaySuccess_removeAD = 1;
            GameDefines.ADMOB_ENABLE = false;
            apdat_.sysSave_.ints[18] = 1;
            apdat_.SaveSystem();
        }

        public override bool Finish()
        {
            base.Finish();

            if (resTitle_ != null)
                resTitle_.Dispose();

            resTitle_ = null;
            GamePad.versionVisible_ = false;
            return true;
        }

        private void ChangeState(int state)
        {
            {
                int[] labels = softLabels_[state];

                if (labels != null)
                {
                    SetSoftLabel(AppData.softLabels_[labels[0]], AppData.softLabels_[labels[1]], null, null);
                }
            }

            state_ = state;
        }

        public override int GetTouchValue(int type, int index)
        {
            type &= unchecked((int)0xffff0000);

            switch (type)
            {
                case 0xE0000:
                    return GameForm.StatusY;
                case 0x30000:
                    return GameForm.StatusY;
                case 0x20000:
                    return selectSaveType_;
                case 0x180000:
                    return cm_ ? 1 : 0;
                default:
                    return base.GetTouchValue(type, index);
            }
        }

        public override void SetTouchValue(int type, int value)
        {
            type &= unchecked((int)0xffff0000);

            switch (type)
            {
                case 0xE0000:
                    GameForm.StatusY = value;
                    break;
                case 0x30000:
                    GameForm.StatusY = value;
                    break;
                case 0x20000:
                    selectSaveType_ = value;
                    break;
                case 0x180000:
                    cm_ = value != 0;
                    break;
                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }

        int oldKey_;

        public void UpdateKey()
        {
            Canvas canvas_ = Canvas.GetInstance();

            int key = 0;

            for (int i = ((0)); i < (((32))); i++)
            {
                bool press = canvas_.CheckKeyState(1 << i);
                if (press)
                {
                    key |= (1 << (i & 31));
                }
            }

            for (int i = ((0)); i < (((32))); i++)
            {
                int type = -1;
                int param = -1;

                if ((((key & (1 << i))) != ((oldKey_ & (1 << i)))))
                {
                    if ((((key & (1 << i))) != ((0))))
                    {
                        type = 3;
                        param = (1 << i);
                    }
                    else
                    {
                        type = 2;
                        param = (1 << i);
                    }
                }

                if (type != -1)
                {
                    ProcessEvent(type, param);
                }
            }

            oldKey_ = key;
        }

        public void ProcessEvent(int type, int param)
        {
            GameView.ClearMarker();

            if (type == 1)
            {

                GameForm.KeyPress = 0;

            }

            if (type == 2)
            {

                GameForm.KeyPress = 0;

                if (param == 0x2)
                {
                    GameForm.KeyDown[1] = 0;
                }
                if (param == 0x8)
                {
                    GameForm.KeyDown[3] = 0;
                }

                if (param == 0x10)
                {
                    GameForm.KeyDown[4] = 0;
                }

                if (param == 0x200)
                {
                    GameForm.ScratchpadKeyDown = 0;
                }

                if (param == 0x100000 || param == 0x20)
                {
                    if (GameForm.KeyNext107 == 0) // 1つ前の確定入力が無い
                        if (GameForm.PanelMode == 0)
                        {
                            GameForm.KeyFlag = 107;
                            try
                            {
                                SubKeyEvent();
                            }
                            catch (System.Exception ex)
                            {
                                Log.Info(ex);
                            }
                        }
                    GameForm.KeyNext107 = 0;
                }
            }

            if (type == 3)
            {

                GameForm.KeyFlag = 0;
                GameForm.KeyTime = 0;
                GameForm.KeyPress = 1;
                GameForm.KeyRunOK = 0;

                if (param == 0x20000)
                {
                    GameForm.KeyFlag = 1;
                }

                if (param == 0x40000)
                {
                    GameForm.KeyFlag = 2;
                }

                if (param == 0x80000)
                {
                    GameForm.KeyFlag = 3;
                }

                if (param == 0x10000)
                {
                    GameForm.KeyFlag = 4;
                }

                if (GameForm.DebugMode[0] == 0)
                {
                    if (param == 0x4)
                    {
                        GameForm.KeyFlag = 1;
                    }

                    if (param == 0x40)
                    {
                        GameForm.KeyFlag = 2;
                    }

                    if (param == 0x100)
                    {
                        GameForm.KeyFlag = 3;
                    }

                    if (param == 0x10)
                    {
                        GameForm.KeyFlag = 4;
                    }

                    if (param == 0x20)
                    {
                        GameForm.KeyFlag = 7;
                    }

                }

                if (param == 0x200000)
                {
                    GameForm.KeyFlag = 5;
                }

                if (param == 0x400000)
                {
                    GameForm.KeyFlag = 6;
                }
                if (param == 0x100000)
                {

                    GameForm.KeyFlag = 7;
                }

                if (param == 0x2)
                {

                    GameForm.KeyDown[1] = 1;
                }

                if (param == 0x8)
                {
                    GameForm.KeyDown[3] = 1;
                }
            }
        }

        public void SubKeyEvent()
        {
            if ((((GameForm.KeyFlag)) == (((1)))))
            {
                GameForm.StatusY--;
            }

            if ((((GameForm.KeyFlag)) == (((3)))))
            {
                GameForm.StatusY++;
            }

            if (GameForm.KeyFlag == 7)
            {
                if (GameForm.StatusY == 1)
                { // ゲームをロード

                    if ((GameForm.KirokuLoadGame == 0)
                    && (GameForm.KirokuLoadAuto == 0))
                    { // データ無し
                        GameForm.ModeFormBack = 0;
                        GameForm.ModeForm = 15;
                        GameForm.ModeCaption = 4;
                    }
                    else if ((GameForm.KirokuLoadGame != 0)
                    && (GameForm.KirokuLoadAuto != 0))
                    { // 違うデータあり
                        GameForm.StatusX = 0;
                        GameForm.ModeForm = 101;
                    }
                    else if (GameForm.KirokuLoadAuto != 0)
                    { // オートのみ
                        apdat_.frmGame_.GameLoad(GameForm.LOAD_MODE_GAME, 2);
                    }
                    else
                    { // ゲームのみ
                        apdat_.frmGame_.GameLoad(GameForm.LOAD_MODE_GAME, 1);
                    }

                    GameForm.KeyTime = -999;
                }
                else if (GameForm.StatusY == 2)
                {
                    if (kairo.common.cfg.Config.TRIAL_VERSION)
                    {
                        GameForm.YesNoX = 0;
                        GameForm.Isyoku_Go_Store();
                    }
                    else
                    {
                        GameForm.ModeForm = 100;
                        GameForm.StatusX = 0;
                        GameForm.StatusY = 0;
                    }
                }
                else if (GameForm.StatusY == 3)
                {
                    if (AppData.m_IsPaySuccess_removeAD == 0 && !GameDefines.b_IsMiGuChannel)
                    {
                        Debug.LogWarning("去广告按钮点击");
                        AppData.b_isClickToPurchase = true;
                        if (AppData.Success_removeAD() == false)
                        {
                            AppData.b_isClickToPurchase = true;
                            Debug.LogWarning("b_clickToPurchase --->true");
                        }
                    }
                }
            }

            if ( GameForm.KeyFlag == 107 )
            {
                if ( GameForm.StatusY == 0 )
                {
                    GameForm.PanelMode = 1;
                    apdat_.frmGame_.SetPanel( );
                    return;
                }
                apdat_.frmGame_.SoftKeyChange( );
            }

            if ( GameForm.KeyFlag == 5 )
            {
                GameForm.YesNoX = 0;
                Canvas.OpenBrowser( AppData.SITE_URL );
            }

            if ((GameForm.StatusY) < (0))
            {
                {
                    if (AppData.m_IsPaySuccess_removeAD == 0 && !GameDefines.b_IsMiGuChannel)
                    {
                        GameForm.StatusY = 3;
                    }
                    else
                    {
                        GameForm.StatusY = 2;
                    }
                }
            }


            if ( !GameDefines.b_IsMiGuChannel )
            {
                if ( ( GameForm.StatusY > 3 )
                && ( AppData.m_IsPaySuccess_removeAD == 0 ) )
                {
                    GameForm.StatusY = 0;
                }
                else if ( ( GameForm.StatusY == 3 )
                && ( AppData.m_IsPaySuccess_removeAD == 1 ) )
                {
                    GameForm.StatusY = 0;
                }
            }
            else if ( GameForm.StatusY > 2 )
            {
                GameForm.StatusY = 0;
            }
            GameForm.KeyPress = 0;
        }

        public void MainProcess()
        {
            if (GameForm.KeyFlag > 0
            && GameForm.KeyFlag != 107 // タクってるとキーリピートがずっと続く
            && GameForm.PanelMode == 0)
            { // マップスクロールモードじゃない
                GameForm.KeyTime++;

                int run = 0;

                if (GameForm.KeyTime == 1)
                {
                    run = 1;
                }

                if (GameForm.KeyTime >= 10
                && GameForm.KeyFlag != 5
                && GameForm.KeyFlag != 6
                && GameForm.KeyFlag != 7)
                {
                    run = 1;
                }

                if (run == 1)
                {
                    GameForm.KeyRunOK++;
                    SubKeyEvent();
                }

                if (GameForm.KeyPress <= 0 && GameForm.KeyRunOK > 0)
                {

                    GameForm.KeyFlag = 0;
                    GameForm.KeyTime = 0;

                }
            }


            apdat_.frmGame_.SoftKeyChange();

        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }

        public override bool OnTouchEvent(TouchEvent e)
        {
            if (!LanguageForm.OnTouchEvent(e))
                return false;

            return true;
        }
    }
}
