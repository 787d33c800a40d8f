/*
 * Draws one modal sub-screen per call. GameForm.ModeForm picks the screen: 19 staff, 20 records
 * and income table, 21 hardware, 22 animated review, 23 product detail, 25 event dialogue, 26 job
 * change, 27 level-up, 28 contract work, 29 small menu. Inside a screen, FormPageNow picks the
 * variant, StatusX the entry of a paged list, and FormY with StatusY the scroll offset and cursor
 * row of a scrolling list. Everything is read from static GameForm fields, and some are written
 * back (SyainIndex, HardIndex, GameIndex, FormTime, FormTime2, FormUnload), so input handling
 * elsewhere sees what is on screen. The animated screens step their timers once per call, so they
 * expect one call per frame. Each branch registers its touch areas with GameView.AddTouch while it
 * draws.
 */
using kairo.unity.ui;
using kairo.unity.util;
using kairo.unity.surface;

namespace form
{
using surface;

public partial class SubForm : MyFormBase
{


    /// <summary>
    /// Chain of ModeForm branches; at most one screen is drawn, and a ModeForm value with no branch
    /// draws nothing. Coordinates assume a 240 by 240 drawing area, which is why every temporary
    /// clip is reset to (0, 0, 240, 240).
    /// </summary>
    public void DrawForms19To29(Graphics g)
    {

        // Scratch counters and a scratch string shared by all branches. Each branch sets them
        // before it reads them, but a value left by one loop can be reused by a later step within
        // the same branch.
        int i = 0;
        int j = 0;
        int k = 0;
        int l = 0;
        string s = string.Empty;

        // ************************************************ 人材・人事 *******************************
        if (GameForm.ModeForm == 19)
        {
            // Pages 0, 1 and 8 list the company's own staff, so StatusX goes through List into
            // ZisyaSyain. The other pages index KoyoList directly. SyainIndex is written back to
            // GameForm, so the rest of this screen and the input code agree on which person is
            // shown.
            if (GameForm.FormPageNow <= 1 || GameForm.FormPageNow == 8)
            {
                GameForm.SyainIndex = GameForm.ZisyaSyain[GameForm.List[GameForm.StatusX]];

            }
            else
            {
                GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
            }

            // The title shows a one-based position, e.g. StatusX 0 with ListMax 12 gives "1/12".
            // Pages 0, 1 and 8 count against ListMax, the same pages that went through List above;
            // every other page counts against KoyoListMax.
            if (GameForm.FormPageNow == 0)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("社員選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
            }
            else if (GameForm.FormPageNow == 1)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("社員解雇 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
            }
            else if (GameForm.FormPageNow == 2)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("新規雇用 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
            }
            else if (GameForm.FormPageNow == 3)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("誰が使いますか ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
            }
            else if (GameForm.FormPageNow == 4)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("社員選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
            }
            else if (GameForm.FormPageNow == 5)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("企画を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
            }
            else if (GameForm.FormPageNow == 6)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("原画を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
            }
            else if (GameForm.FormPageNow == 7)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("音楽を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
            }
            else if (GameForm.FormPageNow == 8)
            {
                new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("社員情報 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
            }

            // Touch area along the right edge of the detail box (x 219, y 86, 107 high),
            // registered before the box is drawn. The option is built from the pair {2, 1}.
            GameView.AddTouch(g, 12, 219, 86, 3, 107, 1048576, TouchOption.Create(new int[] { 2, 1 }));
            new MyFormBase().DrawBox(g, 17, 85, 219, 195);

            // Left and right paging arrows. KeyAnimeT / 2 % 3 cycles 0, 1, 2, so the left arrow
            // slides 30→29→28 and the right one 206→207→208, each moving outward. Margin enlarges
            // the area that accepts a touch around each small arrow.
            GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
            GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

            // FormY 0 is the profile page (portrait, stats, page-specific action). FormY 1 is the
            // job-history grid further down.
            if (GameForm.FormY == 0)
            {
                //名前
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // Draws the name at x 70 with mode -1, the mode this code uses with centre x
                // positions such as 120.
                apdat_.frmGame_.DrawString(g, GameForm.SyainName[GameForm.SyainIndex], 70, 82, -1);
                //年俸
                if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7)
                {
                    //企画・原画・音楽を外注してなければ
                    if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
                    {
                        // Pages 5–7 choose who handles a task. For an in-house person (SyainSyurui
                        // 0) a prompt is shown. Otherwise SyainKyuryo is not read as a salary but
                        // as an index into GaichuMemo, and the same index selects GaichuName
                        // further down.
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("決定キーで頼む人を決めます"), 120, 210, -1);
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.GaichuMemo[GameForm.SyainKyuryo[GameForm.SyainIndex]], 120, 210, -1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    // English labels use the smaller DrawStringS and sit 8 px higher, so the
                    // longer text fits beside the amount.
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("費用"), 32, 186);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("費用"), 32, 178);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // A cost of 0 shows the free label instead of an amount. English draws both
                    // the free label and the amount 4 px lower than Japanese.
                    if (GameForm.SyainHiyou[GameForm.SyainIndex] == 0)
                    {
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, MyFormBase.LT("無料"), 104, 186, 1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, MyFormBase.LT("無料"), 104, 190, 1);
                        }
                    }
                    else
                    {
                        //手持ち資金不足なら
                        if (GameForm.SyainHiyou[GameForm.SyainIndex] > GameForm.Shikin)
                        {
                            // Only the colour changes when the cost exceeds cash on hand: with
                            // SyainHiyou 300 and Shikin 200 the amount is still drawn, in red.
                            // Choosing is not blocked here.
                            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        }
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.SyainHiyou[GameForm.SyainIndex]), 104, 186, 1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.SyainHiyou[GameForm.SyainIndex]), 104, 190, 1);
                        }
                    }
                }
                else
                {
                    // Every page except 5–7 shows the yearly salary SyainKyuryo. English passes
                    // false to YEN and anchors 8 px further right at 224.
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex]), 216, 82, 1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex], false), 224, 82, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        // Japanese draws the salary label at normal size at x 136. English uses
                        // the small font at x 142, 2 px lower, to keep it inside the screen.
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("年俸"), 136, 82);
                    }
                    else
                    {
                        //テキストが画面に見切れないように
                        apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("年俸"), 142, 84);
                    }
                }
                //ステータス背景
                g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
                // Panel behind the four stat rows. It is 64 px high, room for four rows 16 px
                // apart starting at y 98.
                apdat_.frmGame_.FillRect(g, 122, 98, 88, 64);

                // Stat row i has its baseline at 98 + 16·(i+1), i.e. 114, 130, 146, 162. Its icon
                // is cut from imgMain at source x 54 + 15·i, so the four icons sit side by side in
                // the atlas.
                for (i = 0; i < 4; i++)
                {
                    //項目名
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 124, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);

                    //★フォントサイズ
                    kairo.unity.ui.Font fontML = new kairo.unity.ui.Font();
                    // A fresh Font is set to size 10 for the label and set back to its own
                    // starting size afterwards. This happens on every pass of the loop, so the
                    // stat values drawn after the loop use the restored font.
                    int fontST = fontML.GetSize();
                    fontML.SetSize(10, true);
                    g.SetFont(fontML);

                    // The label is drawn twice: a pale copy one pixel right and one pixel below,
                    // then the blue copy on top, which gives a light outline. category holds the
                    // label keys and is indexed by stat number 0–3.
                    g.SetColor(Graphics.GetColorOfRGB(164, 255, 226));
                    g.DrawString(MyFormBase.LT(category[i]), 141, 98 + 16 * (1 + i) - 11);
                    g.SetColor(Graphics.GetColorOfRGB(82, 125, 236));
                    g.DrawString(MyFormBase.LT(category[i]), 140, 98 + 16 * (1 + i) - 11-1);

                    //★フォントサイズ戻し
                    fontML.SetSize(fontST, true);
                    g.SetFont(fontML);
                }

                // An outsourced entry on pages 5–7 shows its GaichuName in the strip instead of
                // job, level and stamina. SyainKyuryo again serves as the Gaichu index.
                if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7 && GameForm.SyainSyurui[GameForm.SyainIndex] != 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                    apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.GaichuName[GameForm.SyainKyuryo[GameForm.SyainIndex]], 70, 112, -1);
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                    apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    // Otherwise the strip shows the current job name, a level tag and the level
                    // digit.
                    apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]], 28, 112);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 92, 102, 73, 84, 13, 10);
                    // The level digit is cut from imgMain at source x 10·level and source y 139 −
                    // level/5·11. Level 3 → (30, 139). Level 5 → (50, 128), so levels of 5 and
                    // above come from the row 11 px higher.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 106, 101, 10 * GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]], 139 - GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] / 5 * 11, 10, 11);

                    g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                    apdat_.frmGame_.FillRect(g, 26, 156, 92, 6);
                    // Stamina bars: one fixed 24 px piece, then a bar 1 + 2·(value/10) px wide
                    // with a 1 px cap at its end. SyainTaikyu 75 → 15 px bar, cap at x 66.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 27, 157, 0, 109, 24, 5);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 115, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 157, 65, 115, 1, 5);
                    // A second bar from source row 120 is drawn over the first, starting at the
                    // same x. On the hiring page it uses SyainTaikyu again, so both bars are the
                    // same length. Elsewhere its length comes from HumanTairyoku of the entry's
                    // SyainHuman.
                    if (GameForm.FormPageNow == 2)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 120, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 120, 1 + 2 * (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] / 10), 5);
                    }
                }
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                for (i = 0; i < 4; i++)
                {
                    // The four stat values come from ParaData(person, stat). They are drawn with
                    // mode 1, which this code uses for number columns anchored at their right x
                    // (208 here).
                    apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + "", 208, 98 + 16 * (1 + i) - 2, 1);
                }
                g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                // The portrait panel is filled after the stats and before the figure. The figure's
                // pose alternates 8 and 9 every three KeyAnimeT ticks.
                apdat_.frmGame_.FillRect(g, 26, 114, 92, 41);
                apdat_.frmGame_.DrawHuman(g, 74, 122, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 3 % 2, 0);
                // imgJobType is a grid of 42×30 icons, four per row. Job type 5 → column 5 % 4 =
                // 1, row 5 / 4 = 1 → source (42, 30).
                apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 54, 122, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);

                if (GameForm.FormPageNow == 0)
                {
                    // Page 0: levels up to 4 get a level-up button with its touch area; level 5
                    // and above shows the cap message instead. The level-up button and the cap
                    // message use the same level test.
                    if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] <= 4)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                        apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾚﾍﾞﾙｱｯﾌﾟ"), 120, 210, -1);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
                        GameView.AddTouch(g, 2, 94, 197, 52, 14);
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("上限ﾚﾍﾞﾙに達しています"), 120, 186, -1);
                    }
                    if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] <= 4)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        // The research-data cost is JobTypeLevel[job][current level]. It is turned
                        // into a string and put into the <0> slot of the translated sentence.
                        string data = java.lang.JString.ValueOf(GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]]);
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("Lvｱｯﾌﾟに研究ﾃﾞｰﾀを<0>使います").Replace("<0>", data), 120, 186, -1);

                        //研究データ不足なら
                        if (GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]] <= GameForm.KaishaData)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        }
                        else
                        {
                            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        }
                    }
                }
                else if (GameForm.FormPageNow == 1)
                {
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    // Page 1 picks the dismissal plea by SyainIndex % 6. Index 14 → 2 → the third
                    // line. Each person therefore always says the same line.
                    if (GameForm.SyainIndex % 6 == 0)
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("せ、生活がかかってるんです…"), 120, 186, -1);
                    }
                    else if (GameForm.SyainIndex % 6 == 1)
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("そうですか…私は用済みですか…"), 120, 186, -1);
                    }
                    else if (GameForm.SyainIndex % 6 == 2)
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("覚悟はできています…けど…"), 120, 186, -1);
                    }
                    else if (GameForm.SyainIndex % 6 == 3)
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("解雇を再考すると良いと思います"), 120, 186, -1);
                    }
                    else if (GameForm.SyainIndex % 6 == 4)
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("ちょ、ちょっと待って下さい…"), 120, 186, -1);
                    }
                    else if (GameForm.SyainIndex % 6 == 5)
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("まだやりたい仕事があるんです!!"), 120, 186, -1);
                    }
                    // The dismiss button and its touch area are always present on this page; no
                    // condition guards them.
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);

                    g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("解雇する"), 120, 210, -1);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
                    GameView.AddTouch(g, 2, 94, 197, 52, 14);
                }
                else if (GameForm.FormPageNow == 2)
                {
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    // Page 2 (hiring): the highlight row sits at y 90 + 16·(6 + StatusY) − 12,
                    // which is 174 for StatusY 0. The touch area registered below uses the same
                    // rectangle, so the visible bar is exactly what can be tapped.
                    apdat_.frmGame_.DrawString(g, GameForm.SyainMemo[GameForm.SyainIndex], 120, 210, -1);
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("契約金"), 32, 186);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("契約金"), 32, 178);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    if (Language.Japanese())
                    {
                        // The contract fee SyainKeiyaku is placed differently by language:
                        // Japanese at x 98 with mode -1, English at x 116 with mode 1 and 4 px
                        // lower.
                        apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.SyainKeiyaku[GameForm.SyainIndex]), 98, 186, -1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.SyainKeiyaku[GameForm.SyainIndex]), 116, 190, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    if (MyFormBase.Jp())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("雇用する"), 142, 186);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("雇用する"), 166, 186, -1);
                    }
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 176, 66, 0, 16, 10);
                    GameView.AddTouch(g, 2, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
                }
                else if (GameForm.FormPageNow == 3)
                {
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    //テックアップ用
                    if (GameForm.ItemPoint[GameForm.ItemIndex] <= 5)
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾃｸﾉﾛｼﾞｰを使う人を選択"), 120, 186, -1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("転職する人を選びます"), 120, 186, -1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 94, 197, 52, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("使う"), 120, 210, -1);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
                    GameView.AddTouch(g, 2, 94, 197, 52, 14);
                }
                else if (GameForm.FormPageNow == 4)
                {
                    // Page 4: HumanTairyoku of 20 or less shows a red warning. The training button
                    // and its touch area are still drawn in both cases.
                    if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("体力の限界を迎えてます"), 120, 186, -1);
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("教育する人を選びます"), 120, 186, -1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("教育する"), 120, 210, -1);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
                    GameView.AddTouch(g, 2, 94, 197, 52, 14);
                }
                else if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7)
                {
                    // Pages 5–7 reuse the hiring layout: the same StatusY-driven highlight row and
                    // touch rectangle, with the confirm label in place of the hire label.
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    if (MyFormBase.Jp())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("  決定"), 142, 186);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("  決定"), 166, 186, -1);
                    }
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 176, 66, 0, 16, 10);
                    GameView.AddTouch(g, 2, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
                }
                else if (GameForm.FormPageNow == 8)
                {
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    // Page 8 only shows information, so no action button or touch area is added
                    // for it.
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("自社の社員の情報です"), 120, 186, -1);
                }
            }
            else if (GameForm.FormY == 1)
            {
                // Clip to the 18 px strip at y 66 so only the top of the figure shows beside the
                // title, then restore the full area.
                g.SetClip(0f, 66f, 240f, 18f);
                apdat_.frmGame_.DrawHuman(g, 34, 66, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 4, 0);
                g.SetClip(0f, 0f, 240f, 240f);

                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                if (Language.Japanese())
                {
                    // The name fills the <0> slot. English uses the small font, shifted right to x
                    // 54 with mode 0, to clear the clipped figure.
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("<0> 職務履歴").Replace("<0>", GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);
                }
                else
                {
                    apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("<0> 職務履歴").Replace("<0>", GameForm.SyainName[GameForm.SyainIndex]), 54, 82, 0);
                }
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // Job types are laid out in two columns 96 px apart and rows 23 px apart: x = 26 +
                // 96·(i % 2), baseline y = 90 + 23·(1 + i/2). Job 3 → (122, 136). The current job
                // gets a green rectangle 1 px larger on each side behind its normal cell.
                for (i = 0; i < GameForm.JobTypeMax; i++)
                {
                    if (GameForm.SyainJobType[GameForm.SyainIndex] == i)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(168, 255, 168));
                        apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2 - 1, 90 + 23 * (1 + i / 2) - 12 - 2 - 1, 94, 18);
                    }
                    // A job never held (level 0) is drawn greyed only when JobTypePoint is 3 or
                    // less; above that its cell is left blank. Held jobs are drawn in blue, and
                    // get the level tag and digit below.
                    if (GameForm.SyainJobLevel[GameForm.SyainIndex][i] == 0)
                    {
                        if (GameForm.JobTypePoint[i] <= 3)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                            apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2, 90 + 23 * (1 + i / 2) - 12 - 2, 92, 16);
                            g.SetColor(Graphics.GetColorOfRGB(200, 200, 200));
                            apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[i], 26 + 96 * (i % 2), 90 + 23 * (1 + i / 2));
                        }
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                        apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2, 90 + 23 * (1 + i / 2) - 12 - 2, 92, 16);
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[i], 26 + 96 * (i % 2), 90 + 23 * (1 + i / 2));
                    }
                    if (GameForm.SyainJobLevel[GameForm.SyainIndex][i] > 0)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104 + 96 * (i % 2) - 16 + 2, 90 + 23 * (1 + i / 2) - 12 + 2, 73, 84, 13, 10);
                        // Same level-digit lookup as the profile strip: source x 10·level, row
                        // shifted up 11 px for levels of 5 and above.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104 + 96 * (i % 2) + 2 - 2, 90 + 23 * (1 + i / 2) - 12 + 1, 10 * GameForm.SyainJobLevel[GameForm.SyainIndex][i], 139 - GameForm.SyainJobLevel[GameForm.SyainIndex][i] / 5 * 11, 10, 11);
                    }
                }
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("アイテムを使うと転職できます"), 120, 210, -1);
            }
            //★臨時雇いならタイプ表示
            if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7)
            {
                // Pages 5–7 add tags at the title's right. A "previous" tag appears when
                // KikakuDevSyain[1][page − 5] matches this person, e.g. page 6 reads slot 1. A
                // blue in-house tag or a red outsourced tag follows, chosen by SyainSyurui.
                int xx = 190 , yy = 82;
                int X = 0;
                int fontSize = 0;
                if (MyFormBase.En())
                {
                    // In English a fresh Font is set to size 8 and text moves 2 px down (X).
                    // fontSize keeps the fresh Font's starting size, and a second fresh Font is
                    // set back to it after the tags.
                    kairo.unity.ui.Font fontML = new kairo.unity.ui.Font();
                    fontSize = fontML.GetSize();
                    fontML.SetSize(8, true);
                    g.SetFont(fontML);
                    fontML.Dispose();
                    X = 2;
                }
                if (GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5] == GameForm.SyainIndex)
                {
                    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
                    apdat_.frmGame_.FillRect(g, xx - 4 - 36, yy - 12 - 1, 32, 14);
                    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 255));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("前回"), xx - 36 + 12, yy + X, -1);
                }
                if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
                {
                    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
                    apdat_.frmGame_.FillRect(g, xx - 4, yy - 12 - 1, 32, 14);
                    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 255));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("自社"), xx + 12, yy + X, -1);
                }
                else
                {
                    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
                    apdat_.frmGame_.FillRect(g, xx - 4, yy - 12 - 1, 32, 14);
                    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("外注"), xx + 12, yy + X, -1);
                }
                if (MyFormBase.En())
                {
                    kairo.unity.ui.Font fontML = new kairo.unity.ui.Font();
                    fontML.SetSize(fontSize, true);
                    g.SetFont(fontML);
                    fontML.Dispose();
                }
            }
        }

        // ************************************************ 年鑑 *******************************
        else if (GameForm.ModeForm == 20)
        {
            // StatusX selects the page: 0 is the all-time top-10 sales list, 1 is the income
            // table, whose title shows FormY + 1 of 3. English makes the top-10 window 10 px
            // taller to fit a header row.
            if (GameForm.StatusX == 0)
            {
                s = MyFormBase.LT("<0>歴代売上ﾄｯﾌﾟ10");
                s = s.Replace("<0>", GameForm.KaishaName);
                if (Language.Japanese())
                {
                    new MyFormBase().DrawWindow(g, 218, 200, 0, s);
                }
                else
                {
                    new MyFormBase().DrawWindow(g, 218, 210, 5, s);
                }
            }
            else if (GameForm.StatusX == 1)
            {
                new MyFormBase().DrawWindow(g,  218, 180, 11, MyFormBase.LT("収支一覧表 ") + (GameForm.FormY + 1) + "/3");
            }

            // Indices of the best-seller table are insertion-sorted by KaishaBestHonsu, highest
            // first, without moving the table itself. Values [5, 9, 7] give [1, 2, 0]. Equal
            // counts never swap, so ties keep their stored order. sortlist holds ten entries.
            int[] sortlist = new int[10];
            for (i = 0; i < GameForm.BestListMax; i++)
            {
                sortlist[i] = i;
            }
            for (i = 0; i < GameForm.BestListMax; i++)
            {
                // Each new index moves left while it beats its neighbour and stops at the first
                // neighbour that is not smaller, because everything to the left is already in
                // order.
                for (j = i; j > 0; j += -1)
                {
                    if (GameForm.KaishaBestHonsu[sortlist[j]] > GameForm.KaishaBestHonsu[sortlist[j - 1]])
                    {
                        k = sortlist[j - 1];
                        sortlist[j - 1] = sortlist[j];
                        sortlist[j] = k;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            if (GameForm.StatusX == 0)
            {
                // bestSft moves the whole English list 10 px down to make room for the title and
                // shipped-count headers.
                int bestSft = 0;
                if (Language.Japanese())
                {
                    new MyFormBase().DrawBox(g, 18, 46, 222, 211);
                }
                else
                {
                    bestSft = 10;
                    new MyFormBase().DrawBox(g, 18, 46 + bestSft, 222, 211 + bestSft);
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("タイトル"), 56, 54);
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("出荷本数"), 216, 54, 1);
                }
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // With no entries the "none" label is drawn and the loop below draws no rows.
                if (GameForm.BestListMax == 0)
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("なし"), 28, 68 + bestSft);
                }
                // Row i sits at y = 64 + 15·i + 5 in Japanese (+ 4 in English) + bestSft. Row 2 in
                // Japanese → 99. sortlist maps the rank to the table entry.
                for (i = 0; i < 10; i++)
                {
                    if (i < GameForm.BestListMax)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(220, 220, 255));
                        apdat_.frmGame_.FillRect(g, 24, 64 + 15 * i + 4 + bestSft, 192, 1);
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        if (Language.Japanese())
                        {
                            // Japanese ranks use size 10. PushFontSize here is paired with
                            // BackFontSize at the end of the same row, both under the same
                            // language test.
                            MyFormBase.PushFontSize(g, 10);
                        }
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, MyFormBase.LT("<0>位").Replace("<0>", (i + 1) + ""), 45, 64 + 15 * i + 5 + bestSft, 1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, MyFormBase.LT("<0>位").Replace("<0>", (i + 1) + ""), 45, 64 + 15 * i + 4 + bestSft, 1);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        if (Language.Japanese())
                        {
                            // The title is clipped to x < 136 (144 in English) so long names stop
                            // before the shipped-count column.
                            g.SetClip(0f, 0f, 136f, 240f);
                        }
                        else
                        {
                            g.SetClip(0f, 0f, 144f, 240f);
                        }
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.KaishaBestName[sortlist[i]], 48, 64 + 15 * i + 5 + bestSft);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.KaishaBestName[sortlist[i]], 48, 64 + 15 * i + 4 + bestSft);
                        }
                        g.SetClip(0f, 0f, 240f, 240f);

                        // The count is drawn only when positive. Japanese uses DrawString_ with
                        // mode 5, English plain DrawString with mode 1, both anchored at x 216.
                        if (GameForm.KaishaBestHonsu[sortlist[i]] > 0)
                        {
                            if (Language.Japanese())
                            {
                                apdat_.frmGame_.DrawString_(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[sortlist[i]]), 216, 64 + 15 * i + 5 + bestSft, 5);
                            }
                            else
                            {
                                apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[sortlist[i]]), 216, 64 + 15 * i + 4 + bestSft, 1);
                            }
                        }
                        if (Language.Japanese())
                        {
                            MyFormBase.BackFontSize(g);
                        }
                    }
                }
            }
            else if (GameForm.StatusX == 1)
            {
                // Paging arrows for the three income-table periods, 5 px higher than on the staff
                // screen.
                GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

                new MyFormBase().DrawBox(g, 18, 79, 222, 201);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                // The period label moves 6 px per page: x = 28 + 6·(2 + FormY) gives 40, 46, 52
                // for weekly, monthly, yearly.
                if (GameForm.FormY == 0)
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("週間"), 28 + 6 * (2 + GameForm.FormY), 75);
                }
                else if (GameForm.FormY == 1)
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("月間"), 28 + 6 * (2 + GameForm.FormY), 75);
                }
                else if (GameForm.FormY == 2)
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("年間"), 28 + 6 * (2 + GameForm.FormY), 75);
                }
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("収入"), 118, 75);
                // posiShuke pushes the English expense column 5 px right, matching its header
                // moved 5 px left.
                int posiShuke = 0;
                if (Language.Japanese())
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("支出"), 175, 75);
                    posiShuke = 0;
                }
                else
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("支出"), 170, 75);
                    posiShuke = 5;
                }
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("合計"), 52, 215);
                // Seven category rows, 15 px apart from baseline 101. SyusiList[row][0] is drawn
                // in the income column and SyusiList[row][1] in the expense column. The period
                // slot is 2 − FormY, so page 0 reads slot 2 and page 2 reads slot 0.
                string[] categories = { "ｹﾞｰﾑｿﾌﾄ", "受注開発", "備品設備", "ｱｲﾃﾑ関連", "宣伝広告", "人件費", "その他" };
                for (i = 0; i < 7; i++)
                {
                    g.SetColor(Graphics.GetColorOfRGB(240, 240, 255));
                    apdat_.frmGame_.FillRect(g, 26, 90 + 15 * i + 11, 185, 1);
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT(categories[i]), 28, 101 + 15 * i);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 230));
                    apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.SyusiList[i][0][2 - GameForm.FormY], false), 154, 101 + 15 * i, 1);
                    g.SetColor(Graphics.GetColorOfRGB(230, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.SyusiList[i][1][2 - GameForm.FormY], false), 211 + posiShuke, 101 + 15 * i, 1);
                }
                // The totals add every row of SyusiList, not only the seven drawn above, using the
                // same period slot.
                j = 0;
                for (i = 0; i < GameForm.SyusiList.Length; i++)
                {
                    j += GameForm.SyusiList[i][0][2 - GameForm.FormY];
                }
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 230));
                apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", j, false), 154, 215, 1);
                j = 0;
                for (i = 0; i < GameForm.SyusiList.Length; i++)
                {
                    j += GameForm.SyusiList[i][1][2 - GameForm.FormY];
                }
                g.SetColor(Graphics.GetColorOfRGB(230, 30, 30));
                apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", j, false), 211, 215, 1);
            }
        }
        // ************************************************ ハードプロダクト選択 *******************************
        else if (GameForm.ModeForm == 21)
        {
            // HardIndex is written back from HardList[StatusX], so the input code acts on the
            // hardware shown.
            GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];

            if (GameForm.FormPageNow == 0 || GameForm.FormPageNow == 2)
            {
                new MyFormBase().DrawWindow(g, 218, 170, 11, MyFormBase.LT("開発ハード ") + (GameForm.StatusX + 1) + "/" + GameForm.HardListMax);
            }
            else
            {
                new MyFormBase().DrawWindow(g, 218, 170, 11, MyFormBase.LT("ハード情報 ") + (GameForm.StatusX + 1) + "/" + GameForm.HardListMax);
            }
            new MyFormBase().DrawBox(g, 18, 85, 220, 195);
            GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
            GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

            // SetImage_Hardware receives the image slot and its graph number before drawing. The
            // image is then drawn at its own full width and height.
            apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], GameForm.HardGraph[GameForm.HardIndex]);
            apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], 32, 102, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]].GetHeight());

            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.HardIndex], 120, 82, -1);
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾒｰｶｰ"), 128, 106);
            apdat_.frmGame_.DrawString(g, MyFormBase.LT("出荷"), 128, 122);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            // A maker of -1 means the company's own hardware. Any other value goes through
            // MakerName.
            if (GameForm.HardMaker[GameForm.HardIndex] == -1)
            {
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("自社"), 210, 106, 1);
            }
            else
            {
                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.MakerName(GameForm.HardMaker[GameForm.HardIndex]), 210, 106, 1);
            }
            // Shipments of -1 show dashes. Otherwise units are divided by 10000 for the
            // ten-thousand unit, e.g. 2,350,000 → 235.
            if (GameForm.HardSyukka[GameForm.HardIndex] == -1)
            {
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("--万台"), 210, 122, 1);
            }
            else
            {
                apdat_.frmGame_.DrawString(g, MyFormBase.UNI("万台", GameForm.HardSyukka[GameForm.HardIndex] / 10000), 210, 122, 1);
            }
            // l totals the shipments of all hardware whose HardEnabled is 2. It is the denominator
            // of the market share below.
            l = 0;
            for (i = 0; i < GameForm.HardMax; i++)
            {
                if (GameForm.HardEnabled[i] == 2)
                {
                    l += GameForm.HardSyukka[i];
                }
            }
            // Pages 0 and 2 choose a platform and get an action button. The second fill widens the
            // button to 100 px, or 120 px for English when a licence is still needed. The touch
            // area stays the 88 px rectangle.
            if (GameForm.FormPageNow == 0 || GameForm.FormPageNow == 2)
            {
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                apdat_.frmGame_.FillRect(g, 76, 197, 88, 14);
                if (!Language.Japanese() && GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
                {
                    apdat_.frmGame_.FillRect(g, 60, 197, 120, 14);
                }
                else
                {
                    apdat_.frmGame_.FillRect(g, 70, 197, 100, 14);
                }
                // Without a licence the button reads licence negotiation and the price is
                // HardLicenseNedan. With one it reads confirm and shows HardKaihatuhi as the
                // development cost, plus how many times this platform has been used (HardDevelop).
                if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("ライセンス交渉"), 120, 210, -1);
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.HardLicenseNedan[GameForm.HardIndex]), 120, 186, 1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.HardLicenseNedan[GameForm.HardIndex]), 120, 192, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾗｲｾﾝｽ"), 30, 186);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾗｲｾﾝｽ"), 30, 180);
                    }
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("決定"), 120, 210, -1);
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.HardKaihatuhi[GameForm.HardIndex]), 120, 186, 1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.HardKaihatuhi[GameForm.HardIndex]), 120, 192, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("開発費"), 30, 186);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, MyFormBase.LT("開発費"), 30, 180);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("過去開発"), 128, 186);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("<0>回").Replace("<0>", GameForm.HardDevelop[GameForm.HardIndex] + ""), 210, 186, 1);
                }
                GameView.AddTouch(g, 2, 76, 197, 88, 14);
            }
            else
            {
                // Info-only pages show the licence state in red or blue instead of a button, and
                // add no touch area.
                if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾗｲｾﾝｽなし"), 45, 186);
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾗｲｾﾝｽあり"), 45, 186);
                }
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("過去開発"), 128, 186);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("<0>回").Replace("<0>", GameForm.HardDevelop[GameForm.HardIndex] + ""), 210, 186, 1);
            }

            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            apdat_.frmGame_.DrawString(g, MyFormBase.LT("市場ｼｪｱ"), 128, 138);
            apdat_.frmGame_.DrawString(g, MyFormBase.LT("発売日"), 128, 154);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            // Share = shipments·100 / total. The 100L makes the product long, so large unit counts
            // do not overflow int. 3,000,000 of 12,000,000 → 25%.
            apdat_.frmGame_.DrawString(g, (GameForm.HardSyukka[GameForm.HardIndex] * 100L / l) + "%", 210, 138, 1);
            // HardDay counts weeks: 4 per month, 48 per year. Day 101 → year 101/48 + 1 = 3, month
            // 101/4 − 2·12 + 1 = 2, week 101 % 4 + 1 = 2. The three tab-separated parts fill <0>,
            // <1> and <2>.
            string str = (GameForm.HardDay[GameForm.HardIndex] / 48 + 1) + "\t" + ((GameForm.HardDay[GameForm.HardIndex] / 4 - (GameForm.HardDay[GameForm.HardIndex] / 48 * 12)) + 1) + "\t" + (GameForm.HardDay[GameForm.HardIndex] % 4 + 1);
            apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>年 <1>月 <2>週"), str), 210, 170, 1);
        }
        // ************************************************ レビュー要素 *******************************
        else if (GameForm.ModeForm == 22)
        {
            new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("雑誌レビュー"));
            new MyFormBase().DrawBox(g, 12, 65, 227, 196);

            // The review backdrop is drawn first; the title is clipped to x < 160 so it stays
            // inside the banner.
            apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 16, 70, 0, 0, 207, 122);

            g.SetColor(Graphics.GetColorOfRGB(250, 250, 250));
            g.SetClip(0f, 0f, 160f, 240f);
            apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex], 52, 88);
            g.SetClip(0f, 0f, 240f, 240f);
            // FormTime advances only when loopCounter_ is even, so the review plays at half the
            // call rate.
            if (loopCounter_ % 2 == 0) GameForm.FormTime += 1;

            // Reviewer n's comment appears once FormTime passes 16 + 18·n (16, 34, 52, 70). On the
            // first tick after that a sound plays: effect 0 for a score of 8 or more, effect 3
            // otherwise.
            if (GameForm.FormTime > 16 + 0 * 18)
            {
                if (GameForm.FormTime == 16 + 0 * 18 + 1 && loopCounter_ % 2 == 0)
                {
                    if (GameForm.CrossTen[0] >= 8)
                    {
                        apdat_.frmGame_.SoundPlay(1, 0);
                    }
                    else
                    {
                        apdat_.frmGame_.SoundPlay(1, 3);
                    }
                }
                apdat_.frmGame_.DrawString(g, GameForm.CrossText[0], 52, 114 + 24 * 0);
                // Until FormTime passes 80 the score digit flickers: a random 1–10 on even ticks,
                // 0 on odd ticks. After 80 it settles on CrossTen. Reviewer 0 uses loopCounter_
                // for this parity; the other three use FormTime.
                if (GameForm.FormTime > 80) i = GameForm.CrossTen[0];
                else
                {
                    if (loopCounter_ % 2 == 0) i = apdat_.frmGame_.Rndm(10) + 1;
                    else i = 0;
                }
            }
            else
            {
                // During the 10 ticks before a comment appears, a thinking line is shown in its
                // place.
                if (GameForm.FormTime > 16 + 0 * 18 - 10)
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("うーむ"), 52, 114 + 24 * 0);
                }
                if (loopCounter_ % 2 == 0) i = apdat_.frmGame_.Rndm(10) + 1;
                else i = 0;
            }
            // The 16×20 clip keeps only the head of the reviewer figure. The face and body numbers
            // are fixed for each of the four reviewer slots.
            g.SetClip(24f, 113 + 24 * 0 - 12 - 6, 16f, 20f);
            apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * 0 - 12 - 6, 4, 0, 4);
            g.SetClip(0f, 0f, 240f, 240f);
            // Digit d is cut from source x 131 + 10·d. A value of 10 cannot fit one cell, so it is
            // drawn as two cells from 141 and 131 (digit 1, digit 0) at x 197 and 206.
            if (i >= 10)
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 114 + 24 * 0 - 12 + 1, 141, 30, 10, 11);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206, 114 + 24 * 0 - 12 + 1, 131, 30, 10, 11);
            }
            else
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 114 + 24 * 0 - 12 + 1, 131 + i * 10, 30, 10, 11);
            }
            if (GameForm.FormTime > 16 + 1 * 18)
            {
                if (GameForm.FormTime == 16 + 1 * 18 + 1 && loopCounter_ % 2 == 0)
                {
                    if (GameForm.CrossTen[1] >= 8)
                    {
                        apdat_.frmGame_.SoundPlay(1, 0);
                    }
                    else
                    {
                        apdat_.frmGame_.SoundPlay(1, 3);
                    }
                }
                apdat_.frmGame_.DrawString(g, GameForm.CrossText[1], 52, 114 + 24 * 1);
                if (GameForm.FormTime > 80) i = GameForm.CrossTen[1];
                else
                {
                    if (GameForm.FormTime % 2 == 0) i = apdat_.frmGame_.Rndm(10) + 1;
                    else i = 0;
                }
            }
            else
            {
                if (GameForm.FormTime > 16 + 1 * 18 - 10)
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("うーむ"), 52, 114 + 24 * 1);
                }
                if (GameForm.FormTime % 2 == 0) i = apdat_.frmGame_.Rndm(10) + 1;
                else i = 0;
            }
            g.SetClip(24f, 113 + 24 * 1 - 12 - 6, 16f, 20f);
            apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * 1 - 12 - 6, 7, 8, 4);
            g.SetClip(0f, 0f, 240f, 240f);
            if (i >= 10)
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 114 + 24 * 1 - 12 + 1, 141, 30, 10, 11);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206, 114 + 24 * 1 - 12 + 1, 131, 30, 10, 11);
            }
            else
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 114 + 24 * 1 - 12 + 1, 131 + i * 10, 30, 10, 11);
            }
            if (GameForm.FormTime > 16 + 2 * 18)
            {
                if (GameForm.FormTime == 16 + 2 * 18 + 1 && loopCounter_ % 2 == 0)
                {
                    if (GameForm.CrossTen[2] >= 8)
                    {
                        apdat_.frmGame_.SoundPlay(1, 0);
                    }
                    else
                    {
                        apdat_.frmGame_.SoundPlay(1, 3);
                    }
                }
                apdat_.frmGame_.DrawString(g, GameForm.CrossText[2], 52, 114 + 24 * 2);
                if (GameForm.FormTime > 80) i = GameForm.CrossTen[2];
                else
                {
                    if (GameForm.FormTime % 2 == 0) i = apdat_.frmGame_.Rndm(10) + 1;
                    else i = 0;
                }
            }
            else
            {
                if (GameForm.FormTime > 16 + 2 * 18 - 10)
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("うーむ"), 52, 114 + 24 * 2);
                }
                if (GameForm.FormTime % 2 == 0) i = apdat_.frmGame_.Rndm(10) + 1;
                else i = 0;
            }
            g.SetClip(24f, 113 + 24 * 2 - 12 - 6, 16f, 20f);
            apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * 2 - 12 - 6, 29, 2, 4);
            g.SetClip(0f, 0f, 240f, 240f);
            if (i >= 10)
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 114 + 24 * 2 - 12 + 1, 141, 30, 10, 11);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206, 114 + 24 * 2 - 12 + 1, 131, 30, 10, 11);
            }
            else
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 114 + 24 * 2 - 12 + 1, 131 + i * 10, 30, 10, 11);
            }
            if (GameForm.FormTime > 16 + 3 * 18)
            {
                if (GameForm.FormTime == 16 + 3 * 18 + 1 && loopCounter_ % 2 == 0)
                {
                    if (GameForm.CrossTen[3] >= 8)
                    {
                        apdat_.frmGame_.SoundPlay(1, 0);
                    }
                    else
                    {
                        apdat_.frmGame_.SoundPlay(1, 3);
                    }
                }
                apdat_.frmGame_.DrawString(g, GameForm.CrossText[3], 52, 114 + 24 * 3);
                if (GameForm.FormTime > 80) i = GameForm.CrossTen[3];
                else
                {
                    if (GameForm.FormTime % 2 == 0) i = apdat_.frmGame_.Rndm(10) + 1;
                    else i = 0;
                }
            }
            else
            {
                if (GameForm.FormTime > 16 + 3 * 18 - 10) apdat_.frmGame_.DrawString(g, MyFormBase.LT("うーむ"), 52, 114 + 24 * 3);
                if (GameForm.FormTime % 2 == 0) i = apdat_.frmGame_.Rndm(10) + 1;
                else i = 0;
            }
            g.SetClip(24f, 113 + 24 * 3 - 12 - 6, 16f, 20f);
            apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * 3 - 12 - 6, 22, 7, 4);
            g.SetClip(0f, 0f, 240f, 240f);
            if (i >= 10)
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 114 + 24 * 3 - 12 + 1, 141, 30, 10, 11);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206, 114 + 24 * 3 - 12 + 1, 131, 30, 10, 11);
            }
            else
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 114 + 24 * 3 - 12 + 1, 131 + i * 10, 30, 10, 11);
            }
            // After FormTime 80 the total slides in. FormTime2 counts to 6 and stops, Move =
            // 12·FormTime2/6 gives 2, 4 … 12, and the digits start at y 187 + Move inside the clip
            // window at y 199–210. Sound 0 plays once, at tick 81.
            if (GameForm.FormTime > 80)
            {
                if (GameForm.FormTime == 81 && loopCounter_ % 2 == 0)
                {
                    apdat_.frmGame_.SoundPlay(1, 0);
                }
                int Move = 0;
                GameForm.FormTime2 += 1;
                if (GameForm.FormTime2 > 6)
                {
                    GameForm.FormTime2 = 6;
                }
                Move = 12 * GameForm.FormTime2 / 6;
                g.SetClip(97f, 199f, 20f, 11f);
                // The tens digit is drawn only for totals of 10 or more. A total of 34 draws 3
                // from source x 161 and 4 from 171.
                if (GameForm.GameCrossTen[GameForm.GameIndex] / 10 > 0)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 97, 187 + Move, 131 + GameForm.GameCrossTen[GameForm.GameIndex] / 10 * 10, 30, 10, 11);
                }
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 107, 187 + Move, 131 + GameForm.GameCrossTen[GameForm.GameIndex] % 10 * 10, 30, 10, 11);
                g.SetClip(0f, 0f, 240f, 240f);
                if (Language.Japanese())
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("合計　　点でした"), 120, 210, -1);
                }
                else
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("合計　　点でした"), 113, 210, -1);
                }
                // A total of 32 or more adds a banner. 36 or more pairs it with a different emblem
                // than 32 to 35.
                if (GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 162, 75, 67, 161, 54, 14);
                    if (GameForm.GameCrossTen[GameForm.GameIndex] >= 36)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 178, 59, 208, 148, 21, 15);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 178, 59, 187, 148, 21, 15);
                    }
                }
                // Once the total shows, the whole game area becomes one touch area.
                GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
            }
            // After tick 86, FormUnload is set to 1 and a blinking marker is drawn on ticks where
            // FormTime / 2 % 2 is 0. FormUnload is only ever set here, never cleared.
            if (GameForm.FormTime > 80 + 6)
            {
                if (GameForm.FormTime / 2 % 2 == 0)
                {
                    GameForm.FormUnload = 1;
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 196, 205, 82, 0, 8, 4);
                }
            }
        }

        // ************************************************ 製品詳細 *******************************
        else if (GameForm.ModeForm == 23)
        {
            // GameIndex is written back from List[StatusX] for the product shown.
            GameForm.GameIndex = GameForm.List[GameForm.StatusX];

            if (GameForm.FormPageNow == 0)
            {
                new MyFormBase().DrawWindow(g, 218, 170, 11, MyFormBase.LT("製品詳細 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
            }
            else
            {
                new MyFormBase().DrawWindow(g, 218, 170, 11, MyFormBase.LT("どの続編か選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
            }
            new MyFormBase().DrawBox(g, 18, 85, 220, 195);
            GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
            GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
            // Besides the paging arrows, a touch area covers the box band y 85–195 across the full
            // width.
            GameView.AddTouch(g, 4, 0, 85, 240, 110);

            // Content is drawn only for FormY 0, so any other FormY leaves the box empty.
            if (GameForm.FormY == 0)
            {
                apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]], GameForm.GameHardGraph[GameForm.GameIndex]);
                apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]], 28, 106, 0, 0, GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]].GetWidth(), GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]].GetHeight());

                // Same award thresholds as the review screen (32 and 36), drawn over the hardware
                // picture.
                if (GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 41, 96, 67, 161, 54, 14);
                    if (GameForm.GameCrossTen[GameForm.GameIndex] >= 36)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 57, 80, 208, 148, 21, 15);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 57, 80, 187, 148, 21, 15);
                    }
                }
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                if (Language.Japanese())
                {
                    if (Language.Japanese()) { g.PushFont(10); }
                    // The title is clipped so it ends before the shipped-units figure: x < 136 in
                    // Japanese, x < 120 in English, where the title starts further left.
                    g.SetClip(0f, 0f, 136f, 240f);
                    apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex], 30, 82);
                    g.SetClip(0f, 0f, 240f, 240f);
                    apdat_.frmGame_.DrawString_(g, GameForm.JG_hon(GameForm.GameSyukka[GameForm.GameIndex]), 210, 82, 5);
                    if (Language.Japanese()) { g.PushFont(12); }
                }
                else
                {
                    g.SetClip(0f, 0f, 120f, 240f);
                    apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex], 20, 82);
                    g.SetClip(0f, 0f, 240f, 240f);
                    apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.GameSyukka[GameForm.GameIndex]), 222, 82, 1);
                }
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("雑誌ﾚﾋﾞｭｰ"), 120, 145);
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("製作費"), 120, 164);
                // Sales of 1,000,000 or more use the shorter label, leaving room for the longer
                // amount.
                if (GameForm.GameUriage[GameForm.GameIndex] >= 1000000)
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("売上"), 120, 183);
                }
                else
                {
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("売上額"), 120, 183);
                }
                // Same week-count date formula as for hardware, applied to the release week
                // GameDay.
                string str = (GameForm.GameDay[GameForm.GameIndex] / 48 + 1) + "\t" + ((GameForm.GameDay[GameForm.GameIndex] / 4 - (GameForm.GameDay[GameForm.GameIndex] / 48 * 12)) + 1) + "\t" + (GameForm.GameDay[GameForm.GameIndex] % 4 + 1);
                if (Language.Japanese())
                {
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("発売 <0>年 <1>月 <2>週"), str), 30, 210);
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("最高"), 174, 210, 1);
                }
                else
                {
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("発売 <0>年 <1>月 <2>週"), str), 24, 210);
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("最高"), 192, 210, 1);
                }

                // Best chart position: 0 shows dashes, 31 shows the out-of-chart label, and any
                // other value is a rank filled into <0>.
                if (GameForm.GameTopChart[GameForm.GameIndex] == 0)
                {
                    s = MyFormBase.LT("--位");
                }
                else if (GameForm.GameTopChart[GameForm.GameIndex] == 31)
                {
                    s = MyFormBase.LT("圏外");
                }
                else
                {
                    s = MyFormBase.LT("<0>位").Replace("<0>", GameForm.GameTopChart[GameForm.GameIndex] + "");
                }
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // posiS shifts the English rank 6 px right so it lines up under its label, which
                // English also moves right.
                int posiS;
                if (Language.Japanese())
                {
                    posiS = 0;
                }
                else
                {
                    posiS = 6;
                }
                apdat_.frmGame_.DrawString(g, s, 210 + posiS, 210, 1);
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("<0>点").Replace("<0>", GameForm.GameCrossTen[GameForm.GameIndex] + ""), 210, 145, 1);
                // Genre and content icons sit at y 95 and 114. Their names come from ZyanruName
                // and NaiyoName through this game's GameZyanru and GameNaiyo indices.
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120, 95, 70, 69, 14, 14);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120, 114, 84, 69, 14, 14);
                apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.GameZyanru[GameForm.GameIndex]], 140, 107);
                apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.GameNaiyo[GameForm.GameIndex]], 140, 126);
                apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.GameSeisaku[GameForm.GameIndex]), 210, 164, 1);
                apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.GameUriage[GameForm.GameIndex]), 210, 183, 1);

                apdat_.frmGame_.DrawString(g, GameForm.GameHardName[GameForm.GameIndex], 68, 186, -1);
            }
        }

        // ************************************************ イベント画面 *******************************
        else if (GameForm.ModeForm == 25)
        {
            // cicon is the left x of the dialogue block. The blinking page marker further down
            // reads it.
            int cicon = 0;

            new MyFormBase().DrawWindow(g, 218, 170, 11, MyFormBase.LT("イベント"));

            DrawEvent(g, 20, 72, GameForm.EventGraphic);

            //if yes/no mode
            if ((GameForm.KaiwaMax - 1) / 3 <= GameForm.KaiwaPage)
            {
                // On the last page (KaiwaPage ≥ (KaiwaMax − 1)/3, e.g. KaiwaMax 7 → page 2) with a
                // choice pending, the timer jumps 49 per frame, so the whole text shows at once.
                if (GameForm.EventYesNo >= 0) {
                    GameForm.EventTextTime += 49;
                }
            }

            //会話ボックス
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            apdat_.frmGame_.FillRect(g, 20, 158, 200, 49);
            // The text is revealed by growing a clip 2 px per frame and capping it at the 49 px
            // box height: EventTextTime 10 → 20 px, 25 or more → all of it.
            GameForm.EventTextTime += 1;

            i = GameForm.EventTextTime * 2;
            if (i >= 49)
            {
                i = 49;
            }

            g.SetClip(20f, 158f, 200f, i);

            //テキスト
            int fontSize = GameForm.font.GetSize();
            // English switches the shared GameForm.font to size 10 for the three lines. The
            // starting size was captured first so it can be restored.
            if (Language.Japanese())
            { } else
            {
                //★英語版
                GameForm.font.SetSize(10, true);
                g.SetFont(GameForm.font);
            }
            // EventStringCenter 0 left-aligns all three lines at a common x that centres the
            // widest one: x = 120 − width/2, so a width of 150 gives 45. Only English clamps that
            // x to 22; Japanese draws at the unclamped value.
            if (GameForm.EventStringCenter == 0)
            {
                //センタリング
                j = 0;
                for (i = 0; i < 3; i++)
                {
                    if (j < GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i]))
                    {
                        j = GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i]);
                    }
                }
                cicon = (120 - (j / 2));
                if (cicon < 22) cicon = 22;


                for (i = 0; i < 3; i++)
                {
                    // Each line is drawn twice: the pale copy 1 px lower, then the blue one. Lines
                    // are 16 px apart from baseline 172.
                    g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120 - (j / 2), 108 + 16 * (4 + i) + 1);
                        g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                        apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120 - (j / 2), 108 + 16 * (4 + i));
                    }
                    else
                    {
                        apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], cicon, 108 + 16 * (4 + i) + 1);
                        g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                        apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], cicon, 108 + 16 * (4 + i));
                    }
                }
            }
            else
            {
                // Any other EventStringCenter centres each line on x 120 separately; cicon becomes
                // 120.
                cicon = 120;
                for (i = 0; i < 3; i++)
                {
                    g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
                    apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, 108 + 16 * (4 + i) + 1, -1);
                    g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                    apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, 108 + 16 * (4 + i), -1);
                }
            }
            if (Language.Japanese())
            { } else
            {
                //★英語版
                GameForm.font.SetSize(fontSize, true);
                g.SetFont(GameForm.font);
            }
            g.SetClip(0f, 0f, 240f, 240f);
            // The last page with a choice shows yes and no. The highlight x = 88 + 64·EventYesNo −
            // 25 gives 63 or 127. The two touch areas split x 56–184 into halves and carry
            // adjacent values.
            if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3)
            {
                if (GameForm.EventYesNo >= 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 88 + (GameForm.EventYesNo * 64) - 25, 191, 50, 14);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 60 * GameForm.EventYesNo - 1 + GameForm.KeyAnimeT / 6 % 2, 194, 66, 0, 16, 10);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("はい"),88, 204, -1);
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("いいえ"),152, 204, -1);
                    GameView.AddTouch(g, 3, 56, 183, 64, 32, 1114112);
                    GameView.AddTouch(g, 3, 120, 183, 64, 32, 1114113);
                }
            }
            else
            if (GameForm.EventTextTime >= 17)
            {
                if( (GameForm.KeyAnimeT / 3 % 2 == 0))
                {
                    //センター寄り
                    if ((cicon <= 22) && (cicon + GameForm.font.StringWidth(GameForm.KaiwaLine[(GameForm.KaiwaPage * 3) + 2]) >= 208))
                    { //文字列表示幅で変更
                        g.SetClip(208f, 209f, 214f, 212f);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 208, 209, 60, 0, 6, 3);
                    }
                    else
                    {
                         apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 208, 200, 60, 0, 6, 3);
                    }
                }
            }

            if (Language.Japanese())
            { } else
            {
                //★英語版
                GameForm.font.SetSize(fontSize, true);
                g.SetFont(GameForm.font);
            }
            // After the clip is reset, a page with no choice (EventYesNo −1) adds a touch area covering
            // the screen from y −60 for the whole game height.
            g.SetClip(0f, 0f, 240f, 240f);

            //タッチ判定
            if (GameForm.EventYesNo < 0) GameView.AddTouch(g, 4, 0, -60, 240, view_.GetGameHeight());
        }
        // ************************************************ 転職 *******************************
        else if (GameForm.ModeForm == 26)
        {
            new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("<0>さん 転職").Replace("<0>", GameForm.SyainName[GameForm.SyainIndex]));
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            // The current job name and its level fill <0> and <1> of the title.
            string str = GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]] + "\t" + GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]];
            apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0> Lv.<1>から"), str), 120, 82, -1);

            // i and j are reused as the origin (140, 106) of the stat-comparison panel.
            i = 140;
            j = 106;
            new MyFormBase().DrawBox(g, i - 8, j - 5, i - 8 + 90, j - 5 + 77);
            for (k = 0; k < 4; k++)
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, i + 2, j + 16 * (1 + k) - 14, 54 + 15 * k, 95, 14, 14);
            }
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            // Current values are right-anchored at x 183 and values under the job at the cursor at
            // x 212. ParaData's third argument selects that job. The values and the icon appear
            // only while FormY + StatusY is still inside JobList.
            for (k = 0; k < 4; k++)
            {
                // 右寄りで現状
                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, k) + "", i + 2 + 84 - 46 + 3, j + 16 * (1 + k), 1);
                // 左寄りで転職予定
                if (GameForm.FormY + GameForm.StatusY < GameForm.JobListMax)
                {
                    apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, k, GameForm.JobList[GameForm.FormY + GameForm.StatusY]) + "", i + 2 + 84 - 46 + 3 + 5 + 24, j + 16 * (1 + k), 1);
                    // The icon is picked by comparison: source x 147 when the new value is higher,
                    // 156 when lower, 165 when equal.
                    if (apdat_.frmGame_.ParaData(GameForm.SyainIndex, k) < apdat_.frmGame_.ParaData(GameForm.SyainIndex, k, GameForm.JobList[GameForm.FormY + GameForm.StatusY]))
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, i + 2 + 84 - 40, j + 16 * (1 + k) - 11, 147, 0, 9, 11);
                    }
                    else if (apdat_.frmGame_.ParaData(GameForm.SyainIndex, k) > apdat_.frmGame_.ParaData(GameForm.SyainIndex, k, GameForm.JobList[GameForm.FormY + GameForm.StatusY]))
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, i + 2 + 84 - 40, j + 16 * (1 + k) - 11, 156, 0, 9, 11);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, i + 2 + 84 - 40, j + 16 * (1 + k) - 11, 165, 0, 9, 11);
                    }
                }
            }
            //右の能力表
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            // plusT moves the English cursor arrow 3 px right.
            int plusT;
            if (Language.Japanese())
            {
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("能力変化"), 154, 100);
                plusT = 0;
            }
            else
            {
                apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("能力変化"), 178, 100, -1);
                plusT = 3;
            }
            //左の職業リスト
            apdat_.frmGame_.DrawString(g, MyFormBase.LT("転職職業"), 27, 100);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 95, 89, 73, 84, 13, 10);
            // i and j now hold the job list origin (27, 122). The box expressions reduce to (17,
            // 101)–(123, 211).
            i = 27;
            j = 122;
            new MyFormBase().DrawBox(g, i - 27 + 5 + 12, j - 94 + 73, i - 27 + 216 - 12 - 5 + 12 + 8 - 96, j - 122 + 183 + 12 + 16);
            // Scroll touch area for the job list, built from the list length and the six visible
            // rows.
            GameView.AddTouch(g, 12, 123, 102, 3, 107, 1048576, TouchOption.Create(new int[] { GameForm.JobListMax, 6 }));
            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
            // Cursor bar for visible row StatusY at y 122 + 16·StatusY − 13. The arrow beside it
            // nudges 1 px every three KeyAnimeT ticks.
            apdat_.frmGame_.FillRect(g, i, j + 16 * GameForm.StatusY - 13, 90, 14);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, i + 82 + GameForm.KeyAnimeT / 3 % 2 + plusT, j + 16 * GameForm.StatusY - 13 + 2, 66, 0, 16, 10);
            // Six rows are shown from scroll offset FormY. Each shows the job name and either its
            // level digit or a red first-time mark when the person has level 0 in it.
            for (k = 0; k < 6; k++)
            {
                if (GameForm.FormY + k < GameForm.JobListMax)
                {
                    g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                    apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.JobList[GameForm.FormY + k]], i, j + 16 * k);
                    // 職業レベル
                    if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + k]] > 0)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, i + 66 + 3, j + 16 * k - 12 + 1, 10 * GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + k]], 139 - GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + k]] / 5 * 11, 10, 11);
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, MyFormBase.LT("初"), i + 66 + 3 - 1, j + 16 * k);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("初"), i + 66 + 3 - 1 + 8, j + 16 * k - 1, -1);
                        }
                    }
                }
                // Every row slot gets a touch area tagged with its row number k. Slots past the
                // end of JobList get a null option.
                GameView.AddTouch(g, 11, 27, j + 16 * k - 13, 90, 14, 917504 | k, (GameForm.FormY + k >= GameForm.JobListMax) ? null : TouchOption.Create(16).Margin(27, 0, 3, 2));
            }
            //顔アイコン
            apdat_.frmGame_.DrawHuman(g, 202, 180, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 3 % 2, 0);
            i = 26;
            if (i >= 0)
            {
                // Speech bubble 26 is centred near x 168 using its width FukiWX[26].
                GameForm.DrawFukidashi(g, 168 - (GameForm.FukiWX[i] + 24) / 2 + 25, 203, i, 0, 0);
            }
        }
        // ************************************************ レベルアップ *******************************
        else if (GameForm.ModeForm == 27)
        {
            // para stays -1 unless the closing speech bubble is wanted; only a value of 0 or more
            // draws it at the end.
            int para = -1;
            // Both timers advance only once they are above 0, so 0 means not started.
            if (GameForm.FormTime > 0) { GameForm.FormTime += 1; }
            if (GameForm.FormTime2 > 0) { GameForm.FormTime2 += 1; }
            new MyFormBase().DrawWindow(g, 220, 170, 11, MyFormBase.LT("ﾚﾍﾞﾙｱｯﾌﾟ"));
            new MyFormBase().DrawBox(g, 17, 85, 219, 195);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            apdat_.frmGame_.DrawString(g, MyFormBase.LT("<0>さん").Replace("<0>", GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);

            // Once FormUnload is 1, FormTime2 gets an extra step here, even from 0, and the figure
            // alternates poses 17 and 19 every 20 steps.
            if (GameForm.FormUnload == 1)
            {
                GameForm.FormTime2 += 1;
                apdat_.frmGame_.DrawHuman(g, 64, 124, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 17 + GameForm.FormTime2 / 20 % 2 * 2, 0);
            } else
        {
                apdat_.frmGame_.DrawHuman(g, 64, 124, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
            }
            apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 44, 124, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            if (GameForm.FormTime == 0)
            {
            }
            else
            {
                i = 0;
                if (GameForm.FormTime > 0)
                {
                    // The banner opens by (FormTime − 1)·2 px up to 12 and stays centred on y 112
                    // through 112 − i/2. After unloading the banner is skipped and bubble 21 is
                    // requested instead.
                    i = (GameForm.FormTime - 1) * 2;
                    if (i > 12) i = 12;
                    if (GameForm.FormUnload == 1)
                    {
                        para = 21;
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 36, 112 - i / 2, 15, 161, 52, i);
                    }
                    //帯表示
                    g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
                    // Stat panel on this screen: same icons and outlined labels as the staff
                    // profile, shifted 24 px left to x 100.
                    apdat_.frmGame_.FillRect(g, 98, 98, 112, 64);
                    for (j = 0; j < 4; j++)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 100, 98 + 16 * (1 + j) - 14, 54 + 15 * j, 95, 14, 14);

                        //★フォントサイズ
                        kairo.unity.ui.Font fontML = new kairo.unity.ui.Font();
                        int fontST = fontML.GetSize();
                        fontML.SetSize(10, true);
                        g.SetFont(fontML);

                        g.SetColor(Graphics.GetColorOfRGB(164, 255, 226));
                        g.DrawString(MyFormBase.LT(category[j]), 117, 98 + 16 * (1 + j) - 11);
                        g.SetColor(Graphics.GetColorOfRGB(82, 125, 236));
                        g.DrawString(MyFormBase.LT(category[j]), 116, 98 + 16 * (1 + j) - 11 - 1);

                        //★フォントサイズ戻し
                        fontML.SetSize(fontST, true);
                        g.SetFont(fontML);
                    }

                    // The opening sound plays once, at FormTime 2.
                    if (GameForm.FormTime == 2)
                    {
                        apdat_.frmGame_.SoundPlay(1, 0);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // Stat j switches to its new value after tick 30 + 20·j (30, 50, 70, 90). The
                    // new value is ParaData with the current job, LevelUpData[j] and 0; until then
                    // the current ParaData is shown.
                    for (j = 0; j < 4; j++)
                    {
                        if (GameForm.FormTime > j * 20 + 30)
                        {
                            //初期値＋用兵給表の値で書く
                            apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, j, GameForm.SyainJobType[GameForm.SyainIndex], GameForm.LevelUpData[j], 0) + "", 184, 97 + 16 * (1 + j), 1);
                        }
                        else
                        {
                            //変化前を表示
                            apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, j) + "", 184, 97 + 16 * (1 + j), 1);
                        }
                    }
                    // The change k = new − current is shown 10 ticks before the new value. Gains
                    // get a "+", blue text and sound 3. Losses and no change both use sound 4, in
                    // red or black.
                    for (j = 0; j < 4; j++)
                    {
                        k = apdat_.frmGame_.ParaData(GameForm.SyainIndex, j, GameForm.SyainJobType[GameForm.SyainIndex], GameForm.LevelUpData[j], 0) - apdat_.frmGame_.ParaData(GameForm.SyainIndex, j);
                        if (GameForm.FormTime > j * 20 + 20)
                        {
                            s = k + "";
                            if (k < 0)
                            {
                                if (GameForm.FormTime == j * 20 + 20 + 1)
                                {
                                    apdat_.frmGame_.SoundPlay(1, 4);
                                }
                                g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                            }
                            else if (k > 0)
                            {
                                if (GameForm.FormTime == j * 20 + 20 + 1)
                                {
                                    apdat_.frmGame_.SoundPlay(1, 3);
                                }
                                g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                                s = "+" + k;
                            }
                            else
                            {
                                if (GameForm.FormTime == j * 20 + 20 + 1)
                                {
                                    apdat_.frmGame_.SoundPlay(1, 4);
                                }
                                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            }
                            // The delta slides down 2 px per tick, from 12 px above its row into
                            // place, inside a 15 px clip. For stat 1 it starts at tick 41 and
                            // settles by tick 47.
                            i = (GameForm.FormTime - (j * 20 + 20) - 1) * 2;
                            if (i > 12) i = 12;
                            g.SetClip(20f, 97 + 16 * (1 + j) - 12 - 2, 200f, 15f);
                            apdat_.frmGame_.DrawString(g, s, 190, 97 + 16 * (1 + j) - 12 + i);
                            g.SetClip(0f, 0f, 240f, 240f);
                        }
                    }
                    // For the first 47 ticks a four-frame sparkle plays over the figure: frame =
                    // FormTime / 4 % 4, source x 24·frame.
                    if (GameForm.FormTime < 48) apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 60, 123, 0 + 24 * (GameForm.FormTime / 4 % 4), 0, 24, 32);

                }
            }
            // After tick 100 the salary line slides in the same way. After 118 the OK button
            // appears, FormUnload is set to 1 and the whole area accepts a touch.
            if (GameForm.FormTime > 100)
            {
                i = 0;
                i = (GameForm.FormTime - 100 - 1) * 2;
                if (i > 12) i = 12;
                if (GameForm.FormTime > 118)
                {
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, MyFormBase.LT("了解"), 120, 210, -1);
                    GameForm.FormUnload = 1;
                    GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
                }
                g.SetClip(20f, 172f, 200f, 15f);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                if (MyFormBase.En())
                {
                    GameForm.font.SetSize(11, true);
                    g.SetFont(GameForm.font);

                    // The line shows the salary and 120% of it, using integer division: 250 → 300,
                    // 333 → 399. The ·100/100 on the first amount leaves it unchanged.
                    string strYen = MyFormBase.YEN("万", (GameForm.SyainKyuryo[GameForm.SyainIndex] * 100 / 100) ) + "\t" + MyFormBase.YEN("万", (GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100));
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("年俸 20%ｱｯﾌﾟ <0> → <1>"), strYen), 117, 174 + i, -1);
                }
                else
                {
                    string strYen = MyFormBase.YEN("万", (GameForm.SyainKyuryo[GameForm.SyainIndex] * 100 / 100) ) + "\t" + MyFormBase.YEN("万", (GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100));
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("年俸 20%ｱｯﾌﾟ <0> → <1>"), strYen), 120, 174 + i, -1);
                }
                // English set the shared font to 11 for this line and sets it to 12 afterwards.
                if (MyFormBase.En())
                {
                    GameForm.font.SetSize(12, true);
                    g.SetFont(GameForm.font);
                }
                g.SetClip(0f, 0f, 240f, 240f);

            }
            else
            {
                // Before tick 100, from tick 2 on, the target shows as the current job at level +
                // 1.
                if (GameForm.FormTime > 1)
                {
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    string str = GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]] + "\t" + (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] + 1);
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(MyFormBase.LT("<0> Lv.<1>になります"), str), 120, 186, -1);
                }
            }
            if (para >= 0)
            {
                GameForm.DrawFukidashi(g, 60, 119, para, 0, 0);
            }
        }
        // ************************************************ 受注開発] *******************************
        else if (GameForm.ModeForm == 28)
        {
            new MyFormBase().DrawWindow(g, 218, 170, 11, MyFormBase.LT("受注開発"));
            new MyFormBase().DrawBox(g, 18, 85, 220, 179);
            // Scroll touch area for the offer list, built from ListMax and the five visible rows.
            GameView.AddTouch(g, 12, 220, 86, 3, 91, 1048576, TouchOption.Create(new int[] { GameForm.ListMax, 5 }));

            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
            // Cursor bar for visible row StatusY; rows are 16 px apart from baseline 106.
            apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);

            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            apdat_.frmGame_.DrawString(g, MyFormBase.LT("仕事内容"), 31, 82);
            apdat_.frmGame_.DrawString(g, MyFormBase.LT("報酬"), 185, 82);
            // Five rows from offset FormY. Each list entry maps through List to an offer, whose
            // AnkenName comes from ZyuchuAnken, and whose fee ZyuchuHousyu is right-anchored at x
            // 209. Every slot gets a touch area; slots past the end get a null option.
            for (i = 0; i < 5; i++)
            {
                if (GameForm.FormY + i < GameForm.ListMax)
                {
                    g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                    apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.List[GameForm.FormY + i]]], 31, 106 + 16 * i);
                    apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.FormY + i]]), 209, 106 + 16 * i, 1);
                }
                GameView.AddTouch(g, 11, 27, 106 + 16 * i - 13, 186, 14, 917504 | i, (GameForm.FormY + i >= GameForm.ListMax) ? null : TouchOption.Create(16).Margin(27, 0, 3, 2));
            }
            // The details panel for the offer at the cursor appears only when the cursor row holds
            // an offer.
            if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
            {
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("納期"), 29, 194);
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("報酬"), 29, 211);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, MyFormBase.LT("<0>週").Replace("<0>", GameForm.ZyuchuSimekiri[GameForm.List[GameForm.FormY + GameForm.StatusY]] + ""), 101, 194, 1);
                apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.FormY + GameForm.StatusY]]), 101, 211, 1);

                // Only required stats above 0 are listed, stacked 17 px apart by detPosi, so a gap
                // in the requirements leaves no empty row.
                int detPosi = 0;
                for (j = 0; j < 4; j++)
                {
                    if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] > 0)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 179 + 17 * detPosi, 132 + 18 * j, 111, 18, 18);

                        kairo.unity.ui.Font fontML = new kairo.unity.ui.Font();
                        int fontST = fontML.GetSize();
                        fontML.SetSize(10, true);
                        g.SetFont(fontML);

                        // This label has no pale outline copy, unlike the stat panels.
                        g.SetColor(60, 100, 200);
                        g.DrawString(MyFormBase.LT(category[j]), 135, 182 + 17 * detPosi + 1);

                        fontML.SetSize(fontST, true);
                        g.SetFont(fontML);

                        // The requirement is drawn one digit cell at a time, each cut from source
                        // x digit·10 on row 139: units at x 200, tens at 191 from 10, hundreds at
                        // 182 from 100. 125 → cells 10, 20, 50.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 183 + 17 * detPosi, GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] % 10 * 10, 139, 10, 11);
                        if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] >= 10)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 191, 183 + 17 * detPosi, GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] / 10 % 10 * 10, 139, 10, 11);
                        }
                        if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] >= 100)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 183 + 17 * detPosi, GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] / 100 % 10 * 10, 139, 10, 11);
                        }
                        detPosi += 1;
                    }
                }
            }
        }

        // 広告･アイテム･座席
        else if (GameForm.ModeForm == 29)
        {
            // A three-item menu. Its y = 25 + 25·MenuSubY, e.g. MenuSubY 2 → 75, and StatusY is
            // passed as the selected item.
            string[] menu = { MyFormBase.LT("宣伝広告"), MyFormBase.LT("ｱｲﾃﾑ使用"), MyFormBase.LT("席替え") };
            new MyFormBase().DrawMenu(g, menu, 84, 25 + (GameForm.MenuSubY * 25), GameForm.StatusY, 75);
        }
    }
}
}
