/*
 * Paints the screens for form modes 0 to 13 in the game view's 240×240 area and registers a touch
 * region for each control it draws, since touch positions are only worked out while painting. One
 * call runs a guard on GameForm.PaintNow and draws the main menu when ModeMenu is set. It then
 * draws the menu and save buttons and whichever block matches GameForm.ModeForm: the employee
 * action, data, help, planning, settings, employee list or new plan form. It then hands the same
 * Graphics to DrawForms14To18, 19To29, 30To44 and 45To101 in that order. Last, it records this
 * frame's ModeForm and MainMode as the previous values and clears PaintNow.
 */
using java.lang;
using kairo.common.cfg;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Reads shared GameForm state (cursor rows, animation tick KeyAnimeT, selections, employee
        /// tables) and draws with it. It writes back only the menu open timer, the help page jump
        /// offsets, the previous-mode fields and PaintNow.
        /// </summary>
        public void DrawForms0To13(Graphics g)
        {
            JRuntime rt = JRuntime.GetRuntime();
            int i;
            int j;
            int l;
            int m;
            int _x;
            int _y;
            string str=string.Empty;
            int num;

            // PaintNow works as a busy flag. If it is already set, this call draws nothing and
            // clears the flag, so the following call paints normally. Otherwise it is set to 1
            // here and cleared again at the end.
            if (GameForm.PaintNow!=0)
            {
                //処理中 '再入禁止
                GameForm.PaintNow=0;
                return;
            }
            GameForm.PaintNow=1;

            /* ◆◇◆ フォーム更新は描画にしか行われない為、コマンドの位置を求めるのはここで行う ◆◇◆
             */
            g.SetClip(0,0,240,240);

            /* --- メインメニュー
             */
            if (GameForm.ModeMenu!=0)
            {
                // MenuTime[0] counts frames since the menu opened and stops at 3. Every size below
                // is multiplied by it and divided by 3, so the menu grows in over three frames.
                // For example the outer width is 78*1/3=26, then 52, then 78.
                GameForm.MenuTime[0]++;
                if (GameForm.MenuTime[0]>3)
                {
                    GameForm.MenuTime[0]=3;
                }
                // Top-left corner of the menu. Every row below is placed 25 pixels apart from
                // here.
                _x=5;
                _y=25;

                // Touch region spanning the full width from y=-47 down past the game height,
                // registered before the menu rows with value 22.
                surface.GameView.AddTouch(g,6,0,-47,240,view_.GetGameHeight()+41,22); // メニュー閉じる
                // The SHARE config adds a sixth row. In the label loop below, row index 5 gets its
                // own icon offset and the "撮影" label.
                if (cfg.MyConfig.SHARE)
                {
                    num=6;
                }
                else
                {
                    num=5;
                }
                j=num;
                g.SetColor(Graphics.GetColorOfRGB(72,76,79));
                // The outer frame height is 25 per row plus 3, scaled by the open timer. With 6
                // rows fully open it is (150+3)*3/3-1 = 152 pixels.
                g.DrawRect(_x,_y,78*GameForm.MenuTime[0]/3,(25*j+3)*GameForm.MenuTime[0]/3-1);
                g.SetColor(Graphics.GetColorOfRGB(135,147,156));
                g.DrawRect(_x+1,_y+1,76*GameForm.MenuTime[0]/3,(25*j+3-2)*GameForm.MenuTime[0]/3-1);
                for (i=0; i<j; i++)
                {
                    // Each row's background and its touch region are scaled by the same timer.
                    // Adding the row index i to the touch value gives each row its own value.
                    apdat_.frmGame_.DrawImage(g,GameForm.imgMain,_x+1,_y+1+25*i,76*GameForm.MenuTime[0]/3,26*GameForm.MenuTime[0]/3,0,10,58*GameForm.MenuTime[0]/3,20*GameForm.MenuTime[0]/3);
                    surface.GameView.AddTouch(g,8,_x+1,_y+1+25*i,76*GameForm.MenuTime[0]/3,26*GameForm.MenuTime[0]/3,1600*1024+i); // メニュー番号指定
                }
                g.SetColor(Graphics.GetColorOfRGB(159,189,255));
                // The highlight for the selected row MenuSubY is drawn at full size, with no
                // scaling by the open timer.
                apdat_.frmGame_.DrawImage(g,GameForm.imgMain,_x+1,_y+1+25*GameForm.MenuSubY,76,26,0,30,58,20);
                for (i=0; i<j; i++)
                {
                    if (i==5)
                    {
                        // For the sixth row the icon's source x is 14*(i+2) = 98. The other rows
                        // take 14*i, so rows 0–4 use 0, 14, 28, 42, 56.
                        apdat_.frmGame_.DrawImage(g,GameForm.imgMain,_x+1+3+3,_y+1+3+3+25*i,0+14*(i+2),69,14,14);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g,GameForm.imgMain,_x+1+3+3,_y+1+3+3+25*i,0+14*i,69,14,14);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(23,40,91));
                    string[] arrMenu=new string[] { "開発","社員","行動","情報","ｼｽﾃﾑ","ｻｲﾄへ" };
                    // Labels sit at the same y in both languages. In the non-Japanese branch the
                    // normal labels move 12 pixels right and pass an extra -1 argument, while the
                    // 撮影 label moves 8 pixels left.
                    if (Language.Japanese())
                    {
                        //japanese
                        if (i==5)
                        {
                            //撮影
                            apdat_.frmGame_.DrawString(g,LT("撮影"),_x+1+23-18+6+13+10,_y-25+42+3+25*i);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g,LT(arrMenu[i]),_x+1+23-18+6+13+10,_y-25+42+3+25*i);
                        }
                    }
                    else
                    {
                        if (i==5)
                        {
                            //撮影
                            apdat_.frmGame_.DrawString(g,LT("撮影"),_x+1+23-18+6+13+10-8,_y-25+42+3+25*i);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g,LT(arrMenu[i]),_x+1+23-18+6+13+22,_y-25+42+3+25*i,-1);
                        }
                    }
                }
                // The bobbing cursor arrow shows only when no form is open (ModeForm 0).
                // KeyAnimeT/6%2 shifts it by 0 or 1 pixel, switching every 6 ticks.
                if (GameForm.ModeForm==0)
                {
                    apdat_.frmGame_.DrawImage(g,GameForm.imgMain,_x+1+71+GameForm.KeyAnimeT/6%2,_y+7+25*GameForm.MenuSubY,66,0,16,10);
                }
            }


            //--- 保存ボタン
            m=view_.GetGameWidth()-50;
            Image img1=apdat_.resGame_.img[122];
            Image img2=apdat_.resGame_.img[124];
            // Draws the 215×215 source image scaled down to 43×43 at a fixed x of 190, while its
            // touch region below uses the computed x m.
            g.DrawScaledImage(img2,190,40,43,43,0,0,215,215);
            surface.GameView.AddTouch(g,4,m,50,43,43,30*64*1024); // ﾒﾆｭｰボタン
            apdat_.frmGame_.DrawImage(g,img1,m,100,0,0,43,43);
            surface.GameView.AddTouch(g,4,m,100,43,43,29*64*1024); // ｾｰﾌﾞﾎﾞﾀﾝ


            /* --- 社員行動
             */
            if (GameForm.ModeForm==5)
            {
                // The employee action submenu is placed at y 25+MenuSubY*25, which is the y of the
                // selected main menu row. StatusY marks the highlighted entry.
                string[] menu=new string[] { LT("教育する"),LT("ﾚﾍﾞﾙｱｯﾌﾟ"),LT("雇用する"),LT("解雇する") };
                DrawMenu(g,menu,84,25+GameForm.MenuSubY*25,GameForm.StatusY,75);
            }

            /* --- データメニュー
             */
            if (GameForm.ModeForm==6)
            {
                // Two lists that differ only in their final "ｹﾞｰﾑ終了" entry.
                string[] withEnd=new string[] { LT("セーブ"),LT("設定変更"),LT("遊び方"),LT("ハイスコア"),LT("ｹﾞｰﾑ終了") };

                string[] withoutEnd=new string[] { LT("セーブ"),LT("設定変更"),LT("遊び方"),LT("ハイスコア") };

                string[] menu;

                // When GameDefines.b_IsMiGuChannel is set, the four-entry list is used.
                if (GameDefines.b_IsMiGuChannel)
                {
                    //この場合ゲーム終了削除
                    menu=withoutEnd;
                }
                else
                {
                    //通常
                    menu=withEnd;
                }
                // This submenu starts 11 pixels higher than the other submenus (14 instead of 25)
                // and is 81 pixels wide.
                DrawMenu(g,menu,84,14+GameForm.MenuSubY*25,GameForm.StatusY,81);
            }

            /* --- 遊び方メニュー
             */
            if (GameForm.ModeForm==7)
            {
                // HelpX is a zero-based page index shown one-based out of 29. Pages 0–27 come from
                // the text table below and page 28 is the closing screen.
                DrawWindow(g,180,180,0,StringUtil.Replace(LT("遊び方 <0>/29"),JString.ValueOf(GameForm.HelpX+1)));
                DrawBox(g,37,55,203,202);
                // The left and right page arrows move outward by KeyAnimeT/2%3, that is 0, 1 or 2
                // pixels. Their margins of 35/35/30/30 make the touch area much larger than the
                // 4×8 arrow image.
                surface.GameView.AddTouch(g,23,40-GameForm.KeyAnimeT/2%3,35,4,8,16,new TouchOption().Margin(35,35,30,30)); // 左ボタン
                surface.GameView.AddTouch(g,1,196+GameForm.KeyAnimeT/2%3,35,4,8,18,new TouchOption().Margin(35,35,30,30)); // 右ボタン
                g.SetColor(Graphics.GetColorOfRGB(0,0,60));
                l=0;
                if (GameForm.HelpX==28)
                {
                    // 最後
                    if (loopCounter_%2==0)
                    {
                        // The jump offset advances only on even loopCounter_ values. Starting from
                        // power -24 the offset runs -24, -44, -60, -72, -80, -84, -84, -80 and so
                        // on back to 0, then it resets to power -24.
                        GameForm.EventJumpY=GameForm.EventJumpY+GameForm.EventJumpPower;
                        GameForm.EventJumpPower=GameForm.EventJumpPower+4;
                        if (GameForm.EventJumpY>=0)
                        {
                            GameForm.EventJumpPower=-24;
                            GameForm.EventJumpY=0;
                        }
                    }
                    apdat_.frmGame_.DrawString(g,LT("このゲームについて"),120,79,-1);
                    // The last argument alternates between two animation frames, 4/5 or 8/9,
                    // switching every 3 ticks of KeyAnimeT.
                    apdat_.frmGame_.DrawHuman(g,60,110,41,4,4+GameForm.KeyAnimeT/3%2);
                    apdat_.frmGame_.DrawHuman(g,80,106,33,24,4+GameForm.KeyAnimeT/3%2);
                    // The jump offset is divided by 10 when drawn, so the lowest value, -84, lifts
                    // the image 8 pixels (integer division truncates toward zero).
                    apdat_.frmGame_.DrawImage(g,GameForm.imgMain,110,90+GameForm.EventJumpY/10,132,111,18,18);
                    apdat_.frmGame_.DrawHuman(g,111,106,32,20,4+GameForm.KeyAnimeT/3%2);
                    apdat_.frmGame_.DrawHuman(g,142,106,40,23,8+GameForm.KeyAnimeT/3%2);
                    apdat_.frmGame_.DrawHuman(g,162,110,10,15,8+GameForm.KeyAnimeT/3%2);
                    // The trial build adds "Lite" after the title line.
                    if (Config.TRIAL_VERSION)
                    {
                        apdat_.frmGame_.DrawString(g,LT("ゲーム発展国++") + " " + LT("Lite"),120,169,-1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g,LT("ゲーム発展国++"),120,169,-1);
                    }
                    apdat_.frmGame_.DrawString(g,LT("(C)callelin"),120,187,-1);
                }
                else
                {
                    // Each row holds exactly 7 lines, and the seven DrawString calls below read
                    // columns 0–6 at 18-pixel steps. A row index outside 0–27 would go past the
                    // table, which is why page 28 goes to the branch above.
                    string[,] pages=new string[,] {
                        { "　このゲームはゲーム会社","経営シミュレーションゲー","ムです。","　ミリオンヒットするゲー","ムを開発して日本ゲーム大","賞グランプリを狙っていき","ましょう。" },
                        { "▼ゲームの流れ","　まず社員を増やします。","　ゲームを開発すれば売上","が出ますが、最初は受注開","発でお金を貯めながら、","社員教育をして会社に力を","つけるのも良いでしょう。" },
                        { "▼研究データ","　画面左上のフロッピーの","数字は研究データです。","　ゲームの開発やバグつぶ","しで蓄積され、社員のレベ","ルアップやテクノロジーに","使えます。" },
                        { "▼受注開発","　用意された仕事をこなし","て報酬と研究データが得ら","れます。","　大きな売上には結びつき","づらいですが、元手をかけ","ずに売上を得られます。" },
                        { "▼ゲームの開発 1","　まずはジャンルと内容を","決定します。この組み合わ","せはゲームの売れ行きに大","きく影響します。","　ﾊｰﾄﾞによっては ﾗｲｾﾝｽが","必要なこともあります。" },
                        { "▼ゲームの開発 2","　開発のｽﾀｰﾄ時に企画を考","えます。ｼﾅﾘｵﾗｲﾀｰの経験者","か外部に頼めます。","　頼む人の能力やｹﾞｰﾑの内","容によって数値が伸びるこ","とがあります。" },
                        { "▼ゲームの開発 3","　開発の途中に原画と音楽","を入れる場面があり、ﾃﾞｻﾞ","ｲﾅｰとｻｳﾝﾄﾞｸﾘｴｲﾀｰ経験者か","外部に頼めます。同じ人に","頼み続けると力を発揮でき","ないことがあります。" },
                        { "▼ジャンルの増え方","　職業のレベルによって新","しく作れるゲームのジャン","ルが増えます。","　開発時に割り振る方向性","によってｼﾞｬﾝﾙも ﾚﾍﾞﾙｱｯﾌﾟ","することがあります。" },
                        { "▼内容の増え方","　教育時に現在の職業によ","って作れるｹﾞｰﾑの内容が増","える場合があります。","　開発時に割り振る方向性","によって内容はﾚﾍﾞﾙｱｯﾌﾟす","ることがあります。" },
                        { "▼ゲームの方向性 1","　開発するｹﾞｰﾑには方向性","をつけられます。同じｼﾞｬﾝ","ﾙ や内容でも売れ行きが変","動することもあります。","　この数値は会社に対する","ｲﾒｰｼﾞとして蓄積され、" },
                        { "▼ゲームの方向性 2","　ファン層の拡大にも影響","します。割り振る方向性と","ジャンルや内容がマッチし","ているとジャンルや内容が","レベルアップすることがあ","ります。" },
                        { "▼ゲームのﾊﾟﾗﾒｰﾀ 1","　開発するｹﾞｰﾑには各種ﾊﾟ","ﾗﾒｰﾀがあります。おもしろ","さが高いと売れやすく独創","性は ﾋｯﾄの秘訣でもありま","す。ｸﾞﾗﾌｨｯｸ､ｻｳﾝﾄﾞも 重要","な要素です。" },
                        { "▼ゲームのﾊﾟﾗﾒｰﾀ 2","　バグはゲーム開発の大き","な敵です。残したまま出荷","すると大きな損害を出して","しまうかもしれません。バ","グはつぶすたびに研究デー","タが手に入ります。" },
                        { "▼社員 レベルアップ","　研究データを使うと社員","がレベルアップします。","　能力が全体的に向上して","新しいジャンルを発見する","こともありますが年俸も上","がってしまいます。" },
                        { "▼社員 パラメータ 1","■ﾌﾟﾛｸﾞﾗﾑ","全てに関わる重要なﾊﾟﾗﾒｰﾀ","です。 開発中のﾎﾟｲﾝﾄや企","画、原画を描くときも、こ","の数値が高いほど能力が発","揮されやすくなります。" },
                        { "▼社員 パラメータ 2","■ｼﾅﾘｵ","高いほど研究データを多く","発見したり、独創的なゲー","ムを作りやすくなります。","","" },
                        { "▼社員 パラメータ 3","■ｸﾞﾗﾌｨｯｸ､ｻｳﾝﾄﾞ","高いほど開発中のｹﾞｰﾑのﾎﾟ","ｲﾝﾄにも反映されます。","■体力(POWER)","開発や教育で減少し、無く","なると一時帰宅します。" },
                        { "▼社員 職業","　ﾌﾟﾛｸﾞﾗﾏやﾃﾞｨﾚｸﾀｰなどの","職業についてます。","　職種によって社員のパラ","メータの傾向が変わったり","教育の時に新しいゲームの","内容を発見します。" },
                        { "▼社員 転職","　アイテムで転職の教科書","を使うと違う職業に転職で","きます。","　いくつかの職業をLv.5ま","でマスターすると就ける上","級の職業もあります。" },
                        { "▼社員 年俸","　雇う時には契約金が必要","になります。その後は毎年"," 3月末に年俸が引かれます","。社員がレベルアップする","と年俸が上がるので資金難","には要注意です。" },
                        { "▼自社のファン","　年齢別にファンが存在し","ていて、ゲームの売上にも","影響します。時間がたつと","ファンも世代交代するので","低年齢層から育てる戦略も","良いと思います。" },
                        { "▼宣伝広告","　お金をかけてファン層を","拡大できます。宣伝によっ","ては途中で効果がなくなる","こともあります。良いゲー","ムを出すことが一番のファ","ン拡大でもあります。" },
                        { "▼アイテムについて","　たまにアイテム屋さんが","訪問すると購入できます。","　各種 ﾃｸﾉﾛｼﾞｰは開発中の","ｹﾞｰﾑに効果を発揮します。","ｱｲﾃﾑによっては使うとなく","なるものもあります。" },
                        { "▼自社ハードの開発","　会社の規模も大きくなり","ﾊｰﾄﾞｴﾝｼﾞﾆｱがいれば自社で","ハードを発売できます。","　今まで開拓したファンも","活用してゲーム業界の覇者","をめざしましょう。" },
                        { "▼ﾋｯﾄｹﾞｰﾑを出すには"," ｼﾞｬﾝﾙと内容の組合わせが","とても大切です。夏休みや","冬休みの時期は販売数があ","がりやすいので、発売のﾀｲ","ﾐﾝｸﾞを狙うのもいいかもし","れません。" },
                        { "▼日本ゲーム発展大賞","　毎年開催され、いくつか","の賞が設定されています。","　グランプリを受賞すれば","あなたの会社も立派に大手","の仲間入りを果たしたとい","えるでしょう。" },
                        { "▼エンディング","　ゲームが20年経過すると","ｴﾝﾃﾞｨﾝｸﾞを迎えます。ここ","までの総資産は ハイスコア","に登録できます。","　その後もずっとｹﾞｰﾑは続","けることができます。" },
                        { "▼その他","　エンディング時のジャン","ルと内容のレベルは次回プ","レイにも引継がれます。","　またｹﾞｰﾑを進めると秘密","の特別ｷｬﾗｸﾀｰが雇えように","なるかもしれません。" } };
                    Font font=new Font();
                    int point=0;
                    // For non-Japanese text the font is set to size 11 while the page is drawn.
                    // The earlier size is saved in point and put back afterwards, so later drawing
                    // keeps the previous size.
                    if (!Jp())
                    {
                        point=font.GetSize();
                        font.SetSize(11,true);
                        g.SetFont(font);
                    }
                    apdat_.frmGame_.DrawString(g,LT(pages[GameForm.HelpX,0]),48,79);
                    apdat_.frmGame_.DrawString(g,LT(pages[GameForm.HelpX,1]),48,97);
                    apdat_.frmGame_.DrawString(g,LT(pages[GameForm.HelpX,2]),48,115);
                    apdat_.frmGame_.DrawString(g,LT(pages[GameForm.HelpX,3]),48,133);
                    apdat_.frmGame_.DrawString(g,LT(pages[GameForm.HelpX,4]),48,151);
                    apdat_.frmGame_.DrawString(g,LT(pages[GameForm.HelpX,5]),48,169);
                    apdat_.frmGame_.DrawString(g,LT(pages[GameForm.HelpX,6]),48,187);
                    if (!Jp())
                    {
                        font.SetSize(point,true);
                        g.SetFont(font);
                    }
                }
                // Touch region with value 4 covering the whole page body.
                surface.GameView.AddTouch(g,4,0,55,240,147); // ﾒﾆｭｰボタン
            }

            /* --- 企画メニュー
             */
            if (GameForm.ModeForm==8)
            {
                // Up to four labels are placed in a buffer sized 6, then copied into an array of
                // exactly cnt entries so DrawMenu gets no empty slots. For example, with
                // KaishaDendou 0 and KaishaOffice 1 the menu is just the first two entries. With
                // KaishaOffice 2 it has all four.
                int cnt=0;
                string[] items = new string[6];
                items[cnt++]=LT("新規企画");
                items[cnt++]=LT("受注開発");
                if (GameForm.KaishaDendou>0 || GameForm.KaishaOffice>=2)
                {
                    items[cnt++]=LT("続編開発");
                }
                if (GameForm.KaishaOffice>=2)
                {
                    items[cnt++]=LT("ﾊｰﾄﾞ開発");
                }
                string[] menu = new string[cnt];
                for (i=0; i<cnt; i++)
                {
                    menu[i]=items[i];
                }
                DrawMenu(g,menu,84,25+GameForm.MenuSubY*25,GameForm.StatusY,75);
            }

            /* --- 環境変更
             */
            if (GameForm.ModeForm==9)
            {
                DrawWindow(g,200,194,2,LT("設定変更"));
                DrawBox(g,28,51,212,181);
                g.SetColor(Graphics.GetColorOfRGB(159,189,255));
                int wx;
                // Highlight behind the selected setting label. Rows are 32 pixels apart, with y =
                // 62+32*StatusY, so StatusY 0..3 gives 62, 94, 126, 158. In Japanese the first
                // row's highlight is 10 pixels wider.
                if (Language.Japanese())
                {
                    if (GameForm.StatusY==0)
                    {
                        wx=10;
                    }
                    else
                    {
                        wx=0;
                    }
                    apdat_.frmGame_.FillRect(g,36,90+32*GameForm.StatusY-13-15,50+wx,14);
                }
                else
                {
                    apdat_.frmGame_.FillRect(g,36,90+32*GameForm.StatusY-13-15,50,14);
                }
                wx=0;
                for (i=0; i<2; i++)
                {
                    l=GameForm.SoundVolume[i]*11;
                    // One drag-slider touch region per volume row. i==0 uses 1376256 and i==1 uses
                    // 1441792, the same bases as the step buttons further down.
                    surface.GameView.AddTouch(g,19,120,113+32*i-6+1+wx-15,60,17,(i==0?1376256:1441792),TouchOption.Drag(g.GetOriginX()+120,g.GetOriginY(),60,0,6,0).Flag(4)); // スライド操作
                }
                g.SetColor(Graphics.GetColorOfRGB(30,30,30));
                apdat_.frmGame_.DrawString(g,LT("ｹﾞｰﾑｽﾋﾟｰﾄﾞ"),38,75);
                apdat_.frmGame_.DrawString(g,LT("BGM"),38,107);
                apdat_.frmGame_.DrawString(g,LT("効果音"),38,139);
                apdat_.frmGame_.DrawString(g,LT("画面"),38,171);
                string leftLabel=LT("普通");
                string rightLabel=LT("高速");
                Font font=new Font();
                // The option label widths are measured with a newly created Font, and these widths
                // position the highlight boxes and arrows for each pair.
                int leftWidth=font.StringWidth(leftLabel);
                int rightWidth=font.StringWidth(rightLabel);
                g.SetColor(Graphics.GetColorOfRGB(159,189,255));
                // GameSpeed 0 highlights the left option. Otherwise the box starts 3 pixels before
                // the right label. With a left width of 24, for example, the right label is at 154
                // and its box at 151, rightWidth+6 wide.
                if (GameForm.GameSpeed==0)
                {
                    apdat_.frmGame_.FillRect(g,117,63,leftWidth+6,14);
                }
                else
                {
                    apdat_.frmGame_.FillRect(g,120+leftWidth+10-3,63,rightWidth+6,14);
                }
                g.SetColor(Graphics.GetColorOfRGB(30,30,30));
                apdat_.frmGame_.DrawString(g,leftLabel,120,75);
                apdat_.frmGame_.DrawString(g,rightLabel,120+leftWidth+10,75);
                leftLabel=LT("描画優先");
                rightLabel=LT("速度優先");
                leftWidth=font.StringWidth(leftLabel);
                rightWidth=font.StringWidth(rightLabel);
                g.SetColor(Graphics.GetColorOfRGB(159,189,255));
                // A nonzero value in sysSave_.ints[14] highlights the left screen option "描画優先".
                // Zero highlights the right one.
                if (apdat_.sysSave_.ints[14]!=0)
                {
                    apdat_.frmGame_.FillRect(g,96,158,leftWidth+6,14);
                }
                else
                {
                    apdat_.frmGame_.FillRect(g,99+leftWidth+10-3,158,rightWidth+6,14);
                }
                g.SetColor(Graphics.GetColorOfRGB(30,30,30));
                apdat_.frmGame_.DrawString(g,leftLabel,99,171);
                apdat_.frmGame_.DrawString(g,rightLabel,99+leftWidth+10,171);
                // Full-width touch rows for the four settings. Their values run from base+0 to
                // base+3 in the same top-to-bottom order as the StatusY rows.
                surface.GameView.AddTouch(g,5,0,53,240,32,64*1024*14,TouchOption.Create(5)); // ｹﾞｰﾑｽﾋﾟｰﾄﾞ
                surface.GameView.AddTouch(g,5,0,85,240,32,64*1024*14+1,TouchOption.Create(5)); // BGM
                surface.GameView.AddTouch(g,5,0,117,240,42,64*1024*14+2,TouchOption.Create(5)); // 効果音
                surface.GameView.AddTouch(g,5,0,149,240,42,64*1024*14+3,TouchOption.Create(5)); // 画面
                for (i=0; i<2; i++)
                {
                    apdat_.frmGame_.DrawString(g,JString.ValueOf(GameForm.SoundVolume[i]),82,122+32*i-15,-1);
                }
                g.SetColor(Graphics.GetColorOfRGB(25,25,120));
                // The left arrow sits just before the first option and moves left by the animation
                // step. The right arrow follows both labels plus 10-pixel gaps and moves right.
                g.DrawImage(GameForm.imgMain,111-GameForm.KeyAnimeT/2%3-2,64f,20,0,4,8); // 左ボタン
                g.DrawImage(GameForm.imgMain,120+leftWidth+10+rightWidth+10+GameForm.KeyAnimeT/2%3,64f,16,0,4,8); // 右ボタン
                surface.GameView.AddTouch(g,3,91,51,80,38,7*64*1024); // 右ﾎﾞﾀﾝ
                surface.GameView.AddTouch(g,3,146,51,80,38,7*64*1024+1); // 左ﾎﾞﾀﾝ
                // 1376256 equals 21*64*1024, so its low 16 bits are free to carry the new volume.
                // The step wraps within 0..5: from 0, decreasing gives (0-1+6)%6 = 5, and from 5,
                // increasing gives (5+1+6)%6 = 0.
                surface.GameView.AddTouch(g,21,104,94,16,16,1376256|(GameForm.SoundVolume[0] - 1 + 6) % 6,new TouchOption().Margin(40,6,9,7)); // 1つ減らす BGM
                surface.GameView.AddTouch(g,20,180,94,16,16,1376256|(GameForm.SoundVolume[0] + 1 + 6) % 6,new TouchOption().Margin(6,50,9,7)); // 1つ増やす BGM
                // Same as the BGM pair but for effect volume, with base 1441792 (22*64*1024),
                // sitting 32 pixels lower.
                surface.GameView.AddTouch(g,21,104,126,16,16,1441792|(GameForm.SoundVolume[1] - 1 + 6) % 6,new TouchOption().Margin(40,6,9,17)); // 1つ減らす 効果音
                surface.GameView.AddTouch(g,20,180,126,16,16,1441792|(GameForm.SoundVolume[1] + 1 + 6) % 6,new TouchOption().Margin(6,50,9,17)); // 1つ増やす 効果音
                g.DrawImage(GameForm.imgMain,94-GameForm.KeyAnimeT/2%3-2,160f,20,0,4,8); // 左ボタン
                g.DrawImage(GameForm.imgMain,99+leftWidth+10+rightWidth+10+GameForm.KeyAnimeT/2%3,160f,16,0,4,8); // 右ボタン
                // The two screen-option touch values differ only in the lowest bit: 1507329 sits
                // over the left label and 1507328 over the right.
                surface.GameView.AddTouch(g,3,81,151,80,38,1507329); // 右ﾎﾞﾀﾝ
                surface.GameView.AddTouch(g,3,136,151,80,38,1507328); // 左ﾎﾞﾀﾝ

                //説明
                if (GameForm.StatusY==0)
                {
                    apdat_.frmGame_.DrawString(g,LT("ゲームの動作速度を変更"),39,198);
                    apdat_.frmGame_.DrawString(g,LT("します"),39,213);
                }
                else if (GameForm.StatusY==1 || GameForm.StatusY==2)
                {
                    apdat_.frmGame_.DrawString(g,LT("ゲーム中のボリュームを"),39,198);
                    apdat_.frmGame_.DrawString(g,LT("設定します"),39,213);
                }
                else
                {
                    apdat_.frmGame_.DrawStringS(g,LT("速度優先にすると一部の演出や"),39,198);
                    apdat_.frmGame_.DrawStringS(g,LT("表示が削除されます"),39,213);
                }
                apdat_.frmGame_.DrawImage(g,GameForm.imgMain,182,191,189,0,27,21);
            }

            /* --- 社員一覧
             */
            if (GameForm.ModeForm==11)
            {
                // The employee list has two pages chosen by FormX (0 or 1), with the page number
                // shown one-based out of 2.
                DrawWindow(g,220,170,11,StringUtil.Replace(LT("社員一覧 <0>/2"),JString.ValueOf(GameForm.FormX+1)));
                surface.GameView.AddTouch(g,23,30-GameForm.KeyAnimeT/2%3,49,4,8,16,new TouchOption().Margin(35,35,30,30)); // 左ボタン
                surface.GameView.AddTouch(g,1,210+GameForm.KeyAnimeT/2%3,49,4,8,18,new TouchOption().Margin(35,35,30,30)); // 右ボタン
                DrawBox(g,17,85,219,195);
                // Scroll strip along the box's right edge. It receives the total employee count
                // ListMax and the 6 visible rows.
                surface.GameView.AddTouch(g,12,219,86,3,107,1024*1024,TouchOption.Create(new int[] { GameForm.ListMax,6 })); // 選択範囲
                g.SetColor(Graphics.GetColorOfRGB(159,189,255));
                if (Language.Japanese())
                {
                    // StatusY is the cursor row within the visible window, so the highlight sits
                    // at 93+16*StatusY.
                    apdat_.frmGame_.FillRect(g,27,106+16*GameForm.StatusY-13,186,14);
                }
                else
                {
                    apdat_.frmGame_.FillRect(g,22,106+16*GameForm.StatusY-13,191,14);
                }
                g.SetColor(Graphics.GetColorOfRGB(60,100,200));
                if (Language.Japanese())
                {
                    apdat_.frmGame_.DrawString(g,LT("名前"),47,82);
                }
                else
                {
                    apdat_.frmGame_.DrawString(g,LT("名前"),37,82);
                }
                // Totals cover all ListMax employees, not just the six on screen. The indexing is
                // List[i] into ZisyaSyain, then the employee id into ParaData and SyainKyuryo.
                // Slots 0–3 hold the four parameters and slot 4 holds salary.
                int[] arrParaTotal=new int[5];
                for (i=0; i<GameForm.ListMax; i++)
                {
                    arrParaTotal[0]+=apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]],0);
                    arrParaTotal[1]+=apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]],1);
                    arrParaTotal[2]+=apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]],2);
                    arrParaTotal[3]+=apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]],3);
                    arrParaTotal[4]+=GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[i]]];
                }
                g.SetColor(Graphics.GetColorOfRGB(60,100,200));
                if (Language.Japanese())
                {
                    apdat_.frmGame_.DrawString(g,LT("合計"),27,210);
                }
                else
                {
                    apdat_.frmGame_.DrawString(g,LT("合計"),21,210);
                }
                // Page 0 shows job, job level icon and salary, with the headcount and total salary
                // at the bottom. Page 1 shows the four parameters and stamina, with a parameter
                // total under each column.
                if (GameForm.FormX==0)
                {
                    apdat_.frmGame_.DrawString(g,LT("職業"),83,82);
                    apdat_.frmGame_.DrawImage(g,GameForm.imgMain,151,72,73,84,13,10);
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g,LT("年俸"),189,82);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g,LT("年俸"),176,82);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60,100,200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g,StringUtil.Replace(LT("<0>人"),JString.ValueOf(GameForm.ListMax)),75,210,1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g,StringUtil.Replace(LT("<0>人"),JString.ValueOf(GameForm.ListMax)),103,210,1);
                    }
                    apdat_.frmGame_.DrawString(g,YEN("万",arrParaTotal[4]),213,210,1); // 合計年俸
                }
                else
                {
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g,LT("体力"),189,82);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g,LT("体力"),184,82);
                    }
                    for (i=0; i<4; i++)
                    {
                        // The four parameter icons are 28 pixels apart, and the source x advances
                        // by 15 per icon. Their totals are drawn under the same columns.
                        apdat_.frmGame_.DrawImage(g,GameForm.imgMain,83+28*i-2,70,54+15*i,95,14,14);
                        g.SetColor(Graphics.GetColorOfRGB(70,50,90));
                        apdat_.frmGame_.DrawString(g,arrParaTotal[i] + "",95+28*i,210,1);
                    }
                }
                int dx1;
                int dx2;
                // Non-Japanese text moves the face 6 pixels left and the name 8 pixels left.
                if (Language.Japanese())
                {
                    dx1=0;
                    dx2=0;
                }
                else
                {
                    dx1=-6;
                    dx2=-8;
                }
                // The six visible rows show entries FormY to FormY+5. A row past ListMax draws
                // nothing, but its touch region is still registered, with a null option.
                for (i=0; i<6; i++)
                {
                    if (GameForm.FormY+i<GameForm.ListMax)
                    {
                        // The clip limits the figure to a 15×16 box, and the full 240×240 clip is
                        // restored right after drawing it.
                        g.SetClip(27+dx1,94+16*i-13+12-2,15,16);
                        apdat_.frmGame_.DrawHuman(g,27+dx1,94+16*i-13+12-2,GameForm.SyainFaceG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]],GameForm.SyainBodyG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]],8);
                        g.SetClip(0,0,240,240);
                        g.SetColor(Graphics.GetColorOfRGB(70,50,90));
                        apdat_.frmGame_.DrawString(g,GameForm.SyainMiniName[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]],47+dx2,106+16*i);
                        if (GameForm.FormX==0)
                        {
                            apdat_.frmGame_.DrawString(g,GameForm.JobTypeName[GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]]],83,106+16*i);
                            // The level icon's source x is 10*level and its y is 139 -
                            // (level/5)*11 with integer division. Level 3 reads (30,139) and level
                            // 7 reads (70,128).
                            apdat_.frmGame_.DrawImage(g,GameForm.imgMain,152,106+16*i-12+1,10*GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]]],(139-GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]]]/5*11),10,11);
                            g.SetColor(Graphics.GetColorOfRGB(70,50,90));
                            if (Jp())
                            {
                                apdat_.frmGame_.DrawString(g,YEN("万",GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]]),213,106+16*i,1);
                            }
                            else
                            {
                                apdat_.frmGame_.DrawString(g,YEN("万",GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]],false),213,106+16*i,1);
                            }
                        }
                        else
                        {
                            // Stamina is shown as a percentage of the maximum, SyainTaikyu, and
                            // values of 20% or less are drawn in red. For example 15 of 80 gives
                            // 18%, which is red.
                            int tpr=GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]]]*100/GameForm.SyainTaikyu[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]]];
                            if (tpr<=20)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255,30,30)); // 体力低下
                            }
                            else
                            {
                                g.SetColor(Graphics.GetColorOfRGB(70,50,90));
                            }
                            apdat_.frmGame_.DrawString(g,tpr + "%",213,106+16*i,1);
                            g.SetColor(Graphics.GetColorOfRGB(70,50,90));
                            apdat_.frmGame_.DrawString(g,apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]],0) + "",95,106+16*i,1);
                            apdat_.frmGame_.DrawString(g,apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]],1) + "",123,106+16*i,1);
                            apdat_.frmGame_.DrawString(g,apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]],2) + "",151,106+16*i,1);
                            apdat_.frmGame_.DrawString(g,apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY+i]],3) + "",179,106+16*i,1);
                        }
                    }
                    // The row index i is ORed into 14*64*1024, so each of the six rows has its own
                    // touch value.
                    surface.GameView.AddTouch(g,11,27,106+16*i-13,186,14,14*64*1024|i,GameForm.FormY+i<GameForm.ListMax ? TouchOption.Create(16).Margin(27,0,3,2) : null); // 社員選択
                }
            }

            /* --- 新規企画書
             */
            if (GameForm.ModeForm==13)
            {
                DrawWindow(g,218,170,11,LT("新規企画書"));
                // The development cost is the hardware fee, plus the genre cost scaled by the
                // hardware percentage, plus (content cost + 5×content popularity) scaled the same
                // way, all raised by the policy percentage. With values 100, 50, 30 and 4, a
                // coefficient of 120 and a policy of 10: 100+60+60 = 220, then 220*110/100 = 242.
                // Each division truncates.
                int t1=0;
                t1=t1+GameForm.HardKaihatuhi[GameForm.KikakuHard];
                t1=t1+GameForm.ZyanruHiyou[GameForm.KikakuZyanru]*GameForm.HardHiyouKeisu[GameForm.KikakuHard]/100;
                t1=t1+(GameForm.NaiyoHiyou[GameForm.KikakuNaiyo]+GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo]*5)*GameForm.HardHiyouKeisu[GameForm.KikakuHard]/100;
                t1=t1*(100+GameForm.HousinHiyou[GameForm.KikakuHousin])/100;
                g.SetColor(Graphics.GetColorOfRGB(255,248,248));
                apdat_.frmGame_.FillRect(g,20,86,200,50);
                apdat_.frmGame_.DrawImage(g,GameForm.imgEvent,19,86,0,0,201,109);
                // While the clip holds the picture area, two fixed figures are drawn on the left.
                // Then each other occupied staff slot (index 1 up to KaishaZisyaMax) is drawn from
                // x=191 leftward, 16 pixels apart, and slots holding a negative id are skipped.
                g.SetClip(20,87,199,107);
                apdat_.frmGame_.DrawHuman(g,34,172,10,15,4); // 自分
                apdat_.frmGame_.DrawHuman(g,52,172,GameForm.SyainFaceG[0],GameForm.SyainBodyG[0],4);
                int z1=0;
                for (i=1; i<GameForm.KaishaZisyaMax; i++)
                {
                    if (GameForm.ZisyaSyain[i]>=0)
                    {
                        apdat_.frmGame_.DrawHuman(g,191-16*z1,172,GameForm.SyainFaceG[GameForm.ZisyaSyain[i]],GameForm.SyainBodyG[GameForm.ZisyaSyain[i]],8);
                        z1++;
                    }
                }
                g.SetClip(0,0,240,240);
                g.SetColor(Graphics.GetColorOfRGB(30,30,30));
                // The cost is drawn in red unless funds are strictly greater than it, so funds
                // equal to the cost also show red.
                if (GameForm.Shikin>t1)
                {
                    g.SetColor(Graphics.GetColorOfRGB(30,30,30));
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(255,30,30));
                }
                int dx;
                if (Language.Japanese())
                {
                    dx=0;
                    apdat_.frmGame_.DrawString(g,YEN("万",t1),208,82,1);
                }
                else
                {
                    dx=-20;
                    apdat_.frmGame_.DrawString(g,YEN("万",t1),214,82,1);
                }
                g.SetColor(Graphics.GetColorOfRGB(60,100,200));
                apdat_.frmGame_.DrawString(g,LT("開発費"),114+dx,82);
                apdat_.frmGame_.DrawImage(g,GameForm.imgEvent,40,91,0,109,165,18);
                apdat_.frmGame_.DrawImage(g,GameForm.imgEvent,40,110,0,109,165,18);
                apdat_.frmGame_.DrawImage(g,GameForm.imgEvent,40,129,0,109,165,18);
                apdat_.frmGame_.DrawImage(g,GameForm.imgEvent,40,148,0,109,165,18);
                // The four field rows use touch values 917504 (14*64*1024) plus 0..3, and the
                // confirm button below uses +4. This matches StatusY 0..4, where 4 highlights the
                // confirm button.
                surface.GameView.AddTouch(g,3,30,81,185,38,917504);
                surface.GameView.AddTouch(g,3,30,100,185,38,917505);
                surface.GameView.AddTouch(g,3,30,119,185,38,917506);
                surface.GameView.AddTouch(g,3,30,138,185,38,917507);
                g.SetColor(Graphics.GetColorOfRGB(228,237,252));
                if (Language.Japanese())
                {
                    dx=0;
                }
                else
                {
                    dx=-12;
                }
                apdat_.frmGame_.DrawString(g,LT("ﾊｰﾄﾞ"),56+dx,105);
                apdat_.frmGame_.DrawString(g,LT("ｼﾞｬﾝﾙ"),56+dx,124);
                apdat_.frmGame_.DrawString(g,LT("内容"),56+dx,143);
                apdat_.frmGame_.DrawString(g,LT("方針"),56+dx,162);
                g.SetColor(Graphics.GetColorOfRGB(159,189,255));
                if (GameForm.StatusY<4)
                {
                    apdat_.frmGame_.FillRect(g,124,105+19*GameForm.StatusY-12,76,14);
                }
                else if (GameForm.StatusY==4)
                {
                    apdat_.frmGame_.FillRect(g,88,197,70,14);
                }
                g.SetColor(Graphics.GetColorOfRGB(30,30,30));
                // The hardware name is cut off at x=197, and the full clip is restored right
                // after.
                g.SetClip(0,0,197,240);
                apdat_.frmGame_.DrawString(g,GameForm.HardName[GameForm.KikakuHard],126,105);
                g.SetClip(0,0,240,240);
                apdat_.frmGame_.DrawString(g,GameForm.ZyanruName[GameForm.KikakuZyanru],126,124);
                apdat_.frmGame_.DrawString(g,GameForm.NaiyoName[GameForm.KikakuNaiyo],126,143);
                apdat_.frmGame_.DrawString(g,GameForm.HousinNameOLD[GameForm.KikakuHousin],126,162);
                // The cursor arrow points at the selected field row, or at the confirm button when
                // StatusY is 4.
                if (GameForm.StatusY<=3)
                {
                    apdat_.frmGame_.DrawImage(g,GameForm.imgMain,192+GameForm.KeyAnimeT/3%2,105+19*GameForm.StatusY-12+2,66,0,16,10);
                }
                else
                {
                    apdat_.frmGame_.DrawImage(g,GameForm.imgMain,152+GameForm.KeyAnimeT/3%2,200,66,0,16,10);
                }
                apdat_.frmGame_.DrawImage(g,GameForm.imgMain,102,112,70,69,14,14);
                apdat_.frmGame_.DrawImage(g,GameForm.imgMain,102,131,84,69,14,14);
                g.SetColor(Graphics.GetColorOfRGB(30,30,30));
                apdat_.frmGame_.DrawString(g,LT("決定"),120,210,-1);
                surface.GameView.AddTouch(g,2,88,197,64,14,917508);
            }
            // The other form ranges are drawn after this one, in this fixed order, on the same
            // Graphics, so their output can cover what was drawn above.
            DrawForms14To18(g);
            DrawForms19To29(g);
            DrawForms30To44(g);
            DrawForms45To101(g);
            // Saves this frame's form and main modes as the previous values. PaintNow is cleared
            // last, once all drawing is finished.
            GameForm.ModeFormZenkai = GameForm.ModeForm;
            GameForm.MainModeZenkai = GameForm.MainMode;

            GameForm.PaintNow = 0;
            return;
        }
    }
}
