/*
 * Applies one key code, GameForm.KeyFlag, to whichever screen GameForm.ModeForm names. It changes
 * only the shared static fields of GameForm and makes calls into apdat_.frmGame_, SoundPlayer,
 * GamePad and the canvas. SubKeyEvent is one long if/else-if chain on ModeForm, so exactly one
 * screen branch runs per call; inside a screen, FormPageNow or StatusY picks the page or row.
 * Screens hand over by writing ModeForm together with cursor fields and ModeFormBack, and
 * whichever branch switches to a screen first rebuilds the shared List/ListMax, KoyoList, HardList
 * and JobList buffers that screen reads. Work that must wait until text is dismissed is parked in
 * KaiwaNextAction, which form 14 runs, or in EventActionMode, which form 25 runs.
 */
using java.lang;
using kairo.common.cfg;
using kairo.unity.ui;
using kairo.unity.util;
using snd;
using surface;
using System;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Key codes as used below: 1 and 3 move a row index back and forward, 2 and 4 move a
		/// column or value forward and back, 7 confirms, 6 backs out, 5 is an extra key, and 107 is
		/// a further code read only by forms 17 and 57. Several menus also take 2 as confirm and 4
		/// as back. Nothing is returned; every effect is a write to shared state.
		/// </summary>
		public void SubKeyEvent()
		{
			// Back-key filter: key 6 on any form whose number isn't in the list below, or on the
			// open main menu's non-listed case, closes the screen to the base form with the menu
			// shut. The method then returns before that screen's own branch can run.
			if (GameForm.KeyFlag == 6)
			{
				if (GameForm.ModeForm == 0 && GameForm.ModeMenu == 1 || GameForm.ModeForm > 0)
				{
					// Form 0 is listed only for the open-menu case; with ModeMenu 0 the outer test
					// already fails and the base screen keeps key 6. A form number missing from
					// this list never sees key 6 in its own branch below, so a new screen that
					// handles back itself has to be added here.
					if (GameForm.ModeForm == 0 || GameForm.ModeForm == 2 || GameForm.ModeForm == 4 || GameForm.ModeForm == 5 || GameForm.ModeForm == 6 || GameForm.ModeForm == 256 || GameForm.ModeForm == 8 || GameForm.ModeForm == 14 || GameForm.ModeForm == 15 || GameForm.ModeForm == 16 || GameForm.ModeForm == 17 || GameForm.ModeForm == 18 || GameForm.ModeForm == 19 || GameForm.ModeForm == 20 || GameForm.ModeForm == 21 || GameForm.ModeForm == 22 || GameForm.ModeForm == 23 || GameForm.ModeForm == 24 || GameForm.ModeForm == 25 || GameForm.ModeForm == 26 || GameForm.ModeForm == 27 || GameForm.ModeForm == 29 || GameForm.ModeForm == 31 || GameForm.ModeForm == 33 || GameForm.ModeForm == 34 || GameForm.ModeForm == 35 || GameForm.ModeForm == 37 || GameForm.ModeForm == 39 || GameForm.ModeForm == 40 || GameForm.ModeForm == 41 || GameForm.ModeForm == 42 || GameForm.ModeForm == 43 || GameForm.ModeForm == 44 || GameForm.ModeForm == 47 || GameForm.ModeForm == 49 || GameForm.ModeForm == 51 || GameForm.ModeForm == 52 || GameForm.ModeForm == 53 || GameForm.ModeForm == 56 || GameForm.ModeForm == 57 || GameForm.ModeForm == 99 || GameForm.ModeForm == 100)
						;
					else
					{
						GameForm.ModeForm = 0;
						GameForm.ModeMenu = 0;
						GameForm.KeyTime = -999;
						return;
					}
				}
			}
			
			// Main menu over the base screen. Confirm opens a sub-menu by setting ModeForm while
			// ModeMenu stays 1. The sub-menus' back key clears only ModeForm, so backing out of a
			// sub-menu returns to this menu rather than to the bare base screen.
			if (GameForm.ModeMenu == 1 && GameForm.ModeForm == 0)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.MenuSubY--;
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.MenuSubY++;
				}
				// Back (6 or 4) shuts the menu and also clears KeyPress.
				if (GameForm.KeyFlag == 4 || GameForm.KeyFlag == 6)
				{
					GameForm.ModeMenu = 0;
					GameForm.KeyPress = 0;
				}
				// MenuSubY picks the sub-menu: 0 opens form 8, 1 form 5, 2 form 29, 3 form 18 and
				// 4 form 6. Value 5 opens nothing; it closes the menu and sets twitted_ on
				// frmGame_.
				if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2)
				{
					// MenuSubTime and StatusY are zeroed before the form is chosen, so every
					// sub-menu opens on its first row.
					GameForm.MenuSubTime = 0;
					GameForm.StatusY = 0;
					if (GameForm.MenuSubY == 0)
					{
						GameForm.ModeForm = 8;
					}
					if (GameForm.MenuSubY == 1)
					{
						GameForm.ModeForm = 5;
					}
					if (GameForm.MenuSubY == 2)
					{
						GameForm.ModeForm = 29;
					}
					if (GameForm.MenuSubY == 3)
					{
						GameForm.ModeForm = 18;
					}
					if (GameForm.MenuSubY == 4)
					{
						GameForm.ModeForm = 6;
					}
					if (GameForm.MenuSubY == 5)
					{
						GameForm.ModeMenu = 0;
						apdat_.frmGame_.twitted_ = 1;
					}
				}
				// The wrap runs after the confirm test and keeps MenuSubY in 0–4: stepping back
				// from 0 gives 4, and stepping forward from 4 gives 0.
				if (GameForm.MenuSubY < 0)
				{
					GameForm.MenuSubY = 4;
				}
				if (GameForm.MenuSubY > 4)
				{
					GameForm.MenuSubY = 0;
				}
				// Key 5 opens GameDefines.URL_SITE only when isOpenSite is true; the menu stays
				// open.
				if (GameForm.KeyFlag == 5 && GameDefines.isOpenSite)
				{
					Canvas.OpenBrowser(GameDefines.URL_SITE);
				}
			}
			else if (GameForm.ModeForm == 5)
			{
				// Form 5 has four rows, 0–3, that wrap both ways. Each confirm rebuilds the list
				// the target screen reads and chooses the page through FormPageNow. Three rows
				// land on form 19 (pages 4, 0 and 1) and one lands on form 16 page 6.
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 3;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 3)
					{
						GameForm.StatusY = 0;
					}
				}
				// Back clears only ModeForm; ModeMenu is still 1, so the main menu reappears.
				if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4)
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2)
				{
					// ModeMenu is cleared on confirm, so backing out of the chosen screen later
					// lands on the bare base form, not the main menu.
					GameForm.ModeMenu = 0;
					if (GameForm.StatusY == 0)
					{
						// KoyoList gets the Syain indexes stored in the ZisyaSyain slots, not the
						// slot numbers. Slot 0 is skipped and negative (empty) slots are dropped.
						// Example: slots 1–4 holding 7, -1, 3, 12 give KoyoList 7, 3, 12 and
						// KoyoListMax 3. Form 19 page 4 then walks this list with StatusX.
						// With no staff yet the card shows the president, as in a new game (a stale entry may be no member).
						GameForm.KoyoList[0] = GameForm.ZisyaSyain[0];
						GameForm.KoyoListMax = 0;
						int slot = 1;
						while (slot < GameForm.KaishaZisyaMax)
						{
							if (GameForm.ZisyaSyain[slot] >= 0)
							{
								GameForm.KoyoList[GameForm.KoyoListMax++] = GameForm.ZisyaSyain[slot];
							}
							slot++;
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 4;
						GameForm.ModeForm = 19;
					}
					else if (GameForm.StatusY == 1)
					{
						// Unlike row 0, List here gets the slot numbers of filled slots, counted
						// from 1, and form 19 page 0 reads them that way.
						GameForm.List[0] = 0;
						GameForm.ListMax = 0;
						int slot = 1;
						while (slot < GameForm.KaishaZisyaMax)
						{
							if (GameForm.ZisyaSyain[slot] >= 0)
							{
								GameForm.List[GameForm.ListMax++] = slot;
							}
							slot++;
						}
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 19;
					}
					else if (GameForm.StatusY == 2)
					{
						// A positive BosyuKetteiDay means a Bosyu already paid for is still
						// counting down, so only a dialogue is queued. Otherwise List collects the
						// Bosyu indexes whose BosyuEnabled is 1, and form 16 opens as page 6,
						// where confirm pays BosyuHiyou and loads the countdown.
						if (GameForm.BosyuKetteiDay > 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("現在、募集期間中です。|結果が出るまで少々お待ち下さい。"), 0);
						}
						else
						{
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.ListMax = 0;
							// Bosyu indexes are walked from 0, unlike the slot loops above that
							// skip slot 0.
							int bosyu = 0;
							while (bosyu < GameForm.BosyuMax)
							{
								if (GameForm.BosyuEnabled[bosyu] == 1)
								{
									GameForm.List[GameForm.ListMax++] = bosyu;
								}
								bosyu++;
							}
							GameForm.FormPageNow = 6;
							GameForm.ModeForm = 16;
						}
					}
					else if (GameForm.StatusY == 3)
					{
						// KaikoMode 0 marks form 19 page 1 as opened from this menu. Form 19 page
						// 2 sets it to 1 when every slot is filled. In that case page 1's back key
						// returns to page 2, and caption 200 chains KaiwaNextAction 5.
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 1;
						GameForm.KaikoMode = 0;
						GameForm.List[0] = 0;
						GameForm.ListMax = 0;
						int slot = 1;
						while (slot < GameForm.KaishaZisyaMax)
						{
							if (GameForm.ZisyaSyain[slot] >= 0)
							{
								GameForm.List[GameForm.ListMax++] = slot;
							}
							slot++;
						}
						GameForm.ModeForm = 19;
					}
				}
			}
			else if (GameForm.ModeForm == 6)
			{
				// The row count of form 6 depends on GameDefines.b_IsLormeRoChannel: rows 0–3 when
				// it is true, 0–4 when false. Row 4, caption 150, is reachable only when it is
				// false.
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = (GameDefines.b_IsLormeRoChannel ? 3 : 4);
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > (GameDefines.b_IsLormeRoChannel ? 3 : 4))
					{
						GameForm.StatusY = 0;
					}
				}
				// Key 5 sets ModeMenu back to 1 and opens the site URL if isOpenSite allows it;
				// ModeForm stays 6.
				if (GameForm.KeyFlag == 5)
				{
					GameForm.ModeMenu = 1;
					if (GameDefines.isOpenSite)
					{
						Canvas.OpenBrowser(GameDefines.URL_SITE);
					}
				}
				if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4)
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2)
				{
					if (GameForm.StatusY == 0)
					{
						// Row 0 copies KaishaName, Shikin and TimeDay into the KirokuLoadGame
						// fields before HiScoreSave and GameSave run, so the summary is current
						// when they run. It then writes both save slots 0 and 1 and stays on form
						// 6.
						GameForm.KirokuLoadGame = 1;
						GameForm.KirokuLoadGameName = GameForm.KaishaName;
						GameForm.KirokuLoadGameMoney = GameForm.Shikin;
						GameForm.KirokuLoadGameDay = GameForm.TimeDay;
						apdat_.frmGame_.HiScoreSave();
						apdat_.frmGame_.GameSave(0);
						apdat_.frmGame_.GameSave(1);
					}
					else if (GameForm.StatusY == 1)
					{
						// Row 1 opens settings form 9 on its first row; row 2 opens form 7 at
						// HelpX 0.
						GameForm.StatusY = 0;
						GameForm.ModeForm = 9;
					}
					else if (GameForm.StatusY == 2)
					{
						GameForm.HelpX = 0;
						GameForm.ModeForm = 7;
					}
					else if (GameForm.StatusY == 3)
					{
						// Under Config.TRIAL_VERSION, row 3 only queues a dialogue. Otherwise
						// HiScoreSave runs first and form 100 opens with both cursors at 0 on
						// whatever NetPage was last left.
						if (Config.TRIAL_VERSION)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("ハイスコア機能は正式版でご利用いただけます!!"), 0);
						}
						else
						{
							apdat_.frmGame_.HiScoreSave();
							GameForm.ModeForm = 100;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
						}
					}
					else if (GameForm.StatusY == 4)
					{
						// Caption 150 is the one form 15 answers by terminating the app. YesNoX 1
						// starts the cursor on the choice that doesn't act, because form 15 acts
						// only on YesNoX 0. ModeFormBack 0 sends a decline to the base form.
						GameForm.YesNoX = 1;
						GameForm.ModeFormBack = 0;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 150;
					}
					// This runs for every confirm, including row 0 which stays on form 6, so the
					// main menu is closed in all cases.
					GameForm.ModeMenu = 0;
				}
			}
			else if (GameForm.ModeForm == 7)
			{
				// Form 7 pages HelpX through 0–28 with wrap at both ends: 7 or 2 forward, 4 back.
				// Key 6 never reaches this branch; form 7 isn't in the back-key list at the top,
				// so back closes it there.
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 7)
				{
					GameForm.HelpX++;
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.HelpX--;
				}
				if (GameForm.HelpX > 28)
				{
					GameForm.HelpX = 0;
				}
				if (GameForm.HelpX < 0)
				{
					GameForm.HelpX = 28;
				}
			}
			else if (GameForm.ModeForm == 8)
			{
				// Form 8 row count: 2 by default, 3 once KaishaDendou > 0 (form 22 raises it for
				// GameCrossTen 32 or more), and 4 whenever KaishaOffice >= 2, whatever
				// KaishaDendou is. Example: KaishaOffice 2 with KaishaDendou 0 still gives rows
				// 0–3.
				int rows = 2;
				if (GameForm.KaishaDendou > 0)
				{
					rows = 3;
				}
				if (GameForm.KaishaOffice >= 2)
				{
					rows = 4;
				}
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = rows - 1;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > rows - 1)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4)
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2)
				{
					GameForm.ModeMenu = 0;
					// Row 0 refuses while KikakuSigotoNow > 0. Otherwise stale plan choices are
					// repaired before the sheet opens. A KikakuZyanru whose ZyanruEnabled is 1 or
					// less is replaced by the first index with 2 or more, and a KikakuNaiyo whose
					// NaiyoEnabled is 0 or less is replaced the same way. A KikakuHard whose
					// HardEnabled isn't exactly 2 falls back to 0. When no index qualifies, the
					// old value stays.
					if (GameForm.StatusY == 0)
					{
						if (GameForm.KikakuSigotoNow > 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("現在他のプロジェクトが進行しています。"), 0);
						}
						else
						{
							if (GameForm.ZyanruEnabled[GameForm.KikakuZyanru] <= 1)
							{
								int i = 0;
								while (i < GameForm.ZyanruMax)
								{
									if (GameForm.ZyanruEnabled[i] >= 2)
									{
										GameForm.KikakuZyanru = i;
										break;
									}
									i++;
								}
							}
							if (GameForm.NaiyoEnabled[GameForm.KikakuNaiyo] <= 0)
							{
								int i = 0;
								while (i < GameForm.NaiyoMax)
								{
									if (GameForm.NaiyoEnabled[i] >= 2)
									{
										GameForm.KikakuNaiyo = i;
										break;
									}
									i++;
								}
							}
							if (GameForm.HardEnabled[GameForm.KikakuHard] != 2)
							{
								GameForm.KikakuHard = 0;
							}
							// KikakuSeries -1 marks a plan not tied to an earlier title; form 51's
							// back key and form 19 page 5 test it to choose form 13 over form 45.
							apdat_.frmGame_.EventGChange(4, 7);
							GameForm.KikakuSeries = -1;
							GameForm.StatusY = 0;
							// HelpTalk[12] makes the explanation show once. The first time, the
							// dialogue is queued with 13 as its second argument, the same form the
							// else branch opens directly; later the sheet opens straight away.
							if (GameForm.HelpTalk[12] == 0)
							{
								GameForm.HelpTalk[12] = 1;
								apdat_.frmGame_.AddKaiwa(MyFormBase.LT("新規に開発するゲームの企画書をまとめます。ジャンルと内容は決定キーを押すと変更できます。"), 13);
							}
							else
							{
								GameForm.ModeForm = 13;
							}
						}
					}
					else if (GameForm.StatusY == 1)
					{
						// Row 1 lists offers with ZyuchuEnabled 1. Form 42 sets the taken offer to
						// 2, and completion or a missed deadline sets it to 0. With nothing
						// listed, a dialogue is queued instead of opening form 28.
						GameForm.ListMax = 0;
						int i = 0;
						while (i < GameForm.ZyuchuEnabled.Length)
						{
							if (GameForm.ZyuchuEnabled[i] == 1)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
							i++;
						}
						if (GameForm.ListMax == 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("ただいま受注できる仕事の候補が無いようです…"), 0);
						}
						else
						{
							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 28;
						}
					}
					else if (GameForm.StatusY == 2)
					{
						// Row 2 repeats row 0's busy check and choice repair but opens form 45 and
						// never shows the first-time dialogue.
						if (GameForm.KikakuSigotoNow > 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("現在他のプロジェクトが進行しています。"), 0);
						}
						else
						{
							if (GameForm.ZyanruEnabled[GameForm.KikakuZyanru] <= 1)
							{
								int i = 0;
								while (i < GameForm.ZyanruMax)
								{
									if (GameForm.ZyanruEnabled[i] >= 2)
									{
										GameForm.KikakuZyanru = i;
										break;
									}
									i++;
								}
							}
							if (GameForm.NaiyoEnabled[GameForm.KikakuNaiyo] <= 0)
							{
								int i = 0;
								while (i < GameForm.NaiyoMax)
								{
									if (GameForm.NaiyoEnabled[i] >= 2)
									{
										GameForm.KikakuNaiyo = i;
										break;
									}
									i++;
								}
							}
							if (GameForm.HardEnabled[GameForm.KikakuHard] != 2)
							{
								GameForm.KikakuHard = 0;
							}
							apdat_.frmGame_.EventGChange(4, 7);
							GameForm.KikakuSeries = -1;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 45;
						}
					}
					else if (GameForm.StatusY == 3)
					{
						// Row 3: hasEngineer becomes 1 if any filled slot from 1 up holds a Syain whose
						// SyainJobType is 6. The busy check is tested first, so a running project
						// is reported even when no such Syain exists.
						int hasEngineer = 0;
						int i = 1;
						while (i < GameForm.KaishaZisyaMax)
						{
							if (GameForm.ZisyaSyain[i] >= 0 && GameForm.SyainJobType[GameForm.ZisyaSyain[i]] == 6)
							{
								hasEngineer = 1;
							}
							i++;
						}
						if (GameForm.KikakuSigotoNow > 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("現在他のプロジェクトが進行しています。"), 0);
						}
						else if (hasEngineer == 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("自社ハードを開発するには、|現役ハードエンジニアが最低一人必要です。"), 0);
						}
						else
						{
							apdat_.frmGame_.EventGChange(4, 7);
							GameForm.StatusY = 0;
							GameForm.ModeForm = 55;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 9)
			{
				// Form 9 rows 0–3 wrap. Keys 2 and 4 change the value on the current row, and key
				// 5 switches the GamePad mode from any row.
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 3;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 3)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.StatusY <= 0)
				{
					// Both keys add one and take modulo 2, so either key toggles GameSpeed between
					// 0 and 1.
					if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
					{
						GameForm.GameSpeed++;
						GameForm.GameSpeed %= 2;
					}
				}
				if (GameForm.StatusY == 1 || GameForm.StatusY == 2)
				{
					// StatusY - 1 maps row 1 to SoundVolume[0] (channel 0, which SoundBGM plays
					// on) and row 2 to SoundVolume[1]. Each level runs 0–5 and wraps.
					if (GameForm.KeyFlag == 2)
					{
						if (++GameForm.SoundVolume[GameForm.StatusY - 1] > 5)
						{
							GameForm.SoundVolume[GameForm.StatusY - 1] = 0;
						}
						// Channel 0 music restarts when key 2 has just made the level 1, which
						// happens only when stepping up from 0.
						if (GameForm.StatusY - 1 == 0 && GameForm.SoundVolume[GameForm.StatusY - 1] == 1)
						{
							apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						if (--GameForm.SoundVolume[GameForm.StatusY - 1] < 0)
						{
							GameForm.SoundVolume[GameForm.StatusY - 1] = 5;
						}
						// Going down, reaching 5 means the level wrapped from 0, so the music
						// restarts here as well.
						if (GameForm.StatusY - 1 == 0 && GameForm.SoundVolume[GameForm.StatusY - 1] == 5)
						{
							apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
						}
					}
					if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
					{
						if (GameForm.StatusY - 1 == 0)
						{
							// The player receives level × 51, so levels 0–5 become 0–255 (level 3
							// gives 153), and level 0 also mutes the channel.
							SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[GameForm.StatusY - 1] * 51);
							SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[GameForm.StatusY - 1] == 0);
						}
						else if (GameForm.StatusY - 1 == 1)
						{
							SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[GameForm.StatusY - 1] * 51);
							SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[GameForm.StatusY - 1] == 0);
						}
						// After a change on row 2, a sample sound plays on channel 1 so the new
						// level can be heard.
						if (GameForm.StatusY == 2)
						{
							apdat_.frmGame_.SoundPlay(1, 3);
						}
					}
				}
				if (GameForm.StatusY == 3)
				{
					if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
					{
						// sysSave_.ints[14] flips between 0 and 1, and the canvas linear filter is
						// switched to match.
						apdat_.sysSave_.ints[14] = (apdat_.sysSave_.ints[14] + 1) % 2;
						canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[14] == 1);
					}
				}
				if (GameForm.KeyFlag == 5)
				{
					// GamePad mode 0 becomes 1 and any other mode becomes 0. The choice is saved
					// with the system data before the soft-key labels are refreshed.
					int mode = GamePad.GetInstance().GetMode();
					if (mode == 0)
					{
						GamePad.GetInstance().SetMode(1);
					}
					else
					{
						GamePad.GetInstance().SetMode(0);
					}
					apdat_.frmGame_.SaveSystemData();
					apdat_.frmGame_.SoftKeyChange();
					canvas_.UpdateSoftLabel();
				}
			}
			else if (GameForm.ModeForm == 11)
			{
				// Form 11 shows six rows at once. StatusY is the row on screen (0–5) and FormY is
				// the list offset of the top row, so the entry under the cursor is List[FormY +
				// StatusY]. Keys 2 and 4 both toggle FormX between 0 and 1.
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
				{
					GameForm.FormX++;
					GameForm.FormX %= 2;
				}
				if (GameForm.KeyFlag == 1)
				{
					// Moving above row 0 scrolls the window up. Past the top it wraps to the last
					// screenful, with StatusY 5 and FormY = ListMax - 6 floored at 0. Example:
					// ListMax 10 gives FormY 4, showing entries 4–9 with the cursor on 9.
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					// Moving below row 5 scrolls down, and once FormY would pass ListMax - 6 it
					// wraps to the top. With fewer than six entries the cursor can rest on an
					// empty row, which is why confirm checks FormY + StatusY against ListMax.
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 5 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// The window position is saved in FormStatusY[11] and FormPageY[11]. The chosen
				// list position, not the List value, reaches form 19 in StatusX, and the other
				// cursors are zeroed for form 19 page 0.
				if (GameForm.KeyFlag == 7 && GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
				{
					GameForm.FormStatusY[11] = GameForm.StatusY;
					GameForm.FormPageY[11] = GameForm.FormY;
					GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
					GameForm.StatusY = 0;
					GameForm.FormY = 0;
					GameForm.FormPageNow = 0;
					GameForm.ModeForm = 19;
				}
			}
			else if (GameForm.ModeForm == 13 || GameForm.ModeForm == 45)
			{
				// Forms 13 and 45 share navigation: form 13 has rows 0–4 and form 45 rows 0–3,
				// both wrapping. Row meanings differ (13: Hard, Zyanru, Naiyo, Housin, cost check;
				// 45: Hard, series, Housin, cost check), so the branches below test form and row
				// together.
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.ModeForm == 13)
					{
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 4;
						}
					}
					else if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 3;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.ModeForm == 13)
					{
						if (GameForm.StatusY > 4)
						{
							GameForm.StatusY = 0;
						}
					}
					else if (GameForm.StatusY > 3)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					GameForm.ModeForm = 0;
				}
				if (GameForm.KeyFlag == 7)
				{
					// Row 0 builds HardList from entries whose HardEnabled is 2 and points StatusX
					// at the current KikakuHard, so form 21 opens on it. FormPageNow tells form 21
					// where back goes: page 0 returns to form 13, page 2 to form 45.
					if (GameForm.StatusY == 0)
					{
						GameForm.HardListMax = 0;
						for (int i = 0; i < GameForm.HardMax; i++)
						{
							if (GameForm.HardEnabled[i] == 2)
							{
								if (GameForm.KikakuHard == i)
								{
									GameForm.StatusX = GameForm.HardListMax;
								}
								GameForm.HardList[GameForm.HardListMax++] = i;
							}
						}
						if (GameForm.ModeForm == 13)
						{
							GameForm.FormPageNow = 0;
						}
						else
						{
							GameForm.FormPageNow = 2;
						}
						GameForm.ModeForm = 21;
					}
					else if (GameForm.ModeForm == 13 && GameForm.StatusY == 1)
					{
						// Form 13 row 1 lists Zyanru entries with ZyanruEnabled 2 or more for the
						// six-row grid of form 16. The current KikakuZyanru's list position p sets
						// column FormX = p / 6 and row StatusY = p % 6. Example: p 7 gives column
						// 1, row 1. Page 2 makes form 16's confirm write KikakuZyanru.
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.ZyanruMax; i++)
						{
							if (GameForm.ZyanruEnabled[i] >= 2)
							{
								if (GameForm.KikakuZyanru == i)
								{
									GameForm.FormX = GameForm.ListMax / 6;
									GameForm.StatusY = GameForm.ListMax % 6;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 16;
						GameForm.FormPageNow = 2;
					}
					else if (GameForm.ModeForm == 13 && GameForm.StatusY == 2)
					{
						// This is the same grid setup for Naiyo entries with NaiyoEnabled 2 or
						// more; page 3 makes form 16 write KikakuNaiyo.
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.NaiyoMax; i++)
						{
							if (GameForm.NaiyoEnabled[i] >= 2)
							{
								if (GameForm.KikakuNaiyo == i)
								{
									GameForm.FormX = GameForm.ListMax / 6;
									GameForm.StatusY = GameForm.ListMax % 6;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 16;
						GameForm.FormPageNow = 3;
					}
					else if (GameForm.ModeForm == 45 && GameForm.StatusY == 1)
					{
						// Form 45 row 1 lists titles usable as a series base: GameEnabled at least
						// 1, GameCrossTen 32 or more, and GameSeriesEnd 0. With none, a dialogue
						// that returns to form 45 is queued.
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.GameEnabled.Length; i++)
						{
							if (GameForm.GameEnabled[i] >= 1 && GameForm.GameCrossTen[i] >= GameForm.CrossDendo && GameForm.GameSeriesEnd[i] == 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						if (GameForm.ListMax == 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("続編が作れる殿堂入りしたゲームがありません…"), 45);
						}
						else
						{
							// Insertion sort of List by GameDay, oldest first; the inner loop
							// stops at the first pair already in order. Example: days 30, 10, 20
							// end as 10, 20, 30.
							for (int i = 0; i < GameForm.ListMax; i++)
							{
								for (int j = i; j > 0; j--)
								{
									if (GameForm.GameDay[GameForm.List[j]] < GameForm.GameDay[GameForm.List[j - 1]])
									{
										int swap = GameForm.List[j - 1];
										GameForm.List[j - 1] = GameForm.List[j];
										GameForm.List[j] = swap;
									}
									else
									{
										break;
									}
								}
							}
							// StatusX starts on the last entry, the one with the largest GameDay.
							// Form 23 page 1 then sets KikakuSeries from the chosen entry.
							GameForm.StatusX = GameForm.ListMax - 1;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 1;
							GameForm.ModeFormBack = 0;
							GameForm.ModeForm = 23;
						}
					}
					else if (GameForm.ModeForm == 13 && GameForm.StatusY == 3 || GameForm.ModeForm == 45 && GameForm.StatusY == 2)
					{
						// Housin rows (form 13 row 3, form 45 row 2) list every index
						// 0..HousinMax-1 with the same column/row preselection as the Zyanru grid.
						// ModeFormBack records 13 or 45 so form 41 returns to the right sheet and
						// row.
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.HousinMax; i++)
						{
							if (GameForm.KikakuHousin == i)
							{
								GameForm.FormX = GameForm.ListMax / 6;
								GameForm.StatusY = GameForm.ListMax % 6;
							}
							GameForm.List[GameForm.ListMax++] = i;
						}
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 41;
					}
					else if (GameForm.ModeForm == 13 && GameForm.StatusY == 4 || GameForm.ModeForm == 45 && GameForm.StatusY == 3)
					{
						// Plan cost: HardKaihatuhi, plus ZyanruHiyou times HardHiyouKeisu/100
						// (multiplied first, then divided), plus (NaiyoHiyou + 5 × NaiyoNinkiNow)
						// times the same factor, all scaled by (100 + HousinHiyou)%. Example:
						// Kaihatuhi 100, ZyanruHiyou 50, Keisu 200 (factor 2), NaiyoHiyou 30,
						// NinkiNow 4: 100 + 100 + 100 = 300, and HousinHiyou 20 makes 360.
						int cost = 0;
						cost += GameForm.HardKaihatuhi[GameForm.KikakuHard];
						cost += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100;
						cost += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5) * GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100;
						cost = cost * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin]) / 100;
						// A form 45 plan still on KikakuSeries -1 is refused before Shikin is
						// checked, and the dialogue returns to form 45.
						if (GameForm.ModeForm == 45 && GameForm.KikakuSeries == -1)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("何の続編を作るか決めて下さい。"), GameForm.ModeForm);
						}
						else if (GameForm.Shikin < cost)
						{
							// Caption 52 is a plain form 15 message that closes back to
							// ModeFormBack; every branch here uses it when Shikin is below a cost.
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							// The cost leaves Shikin now and is kept in KikakuHiyou, so the back
							// keys of form 51 and form 19 page 5 can add it back. HoukouPointNow
							// becomes HoukouPointMax minus the points already in HoukouPoint, so
							// an earlier allocation carries over into form 51.
							GameForm.KikakuHiyou = cost;
							GameForm.Shikin -= cost;
							GameForm.HoukouPointNow = GameForm.HoukouPointMax;
							for (int i = 0; i < GameForm.HoukouPoint.Length; i++)
							{
								GameForm.HoukouPointNow -= GameForm.HoukouPoint[i];
							}
							GameForm.StatusY = 0;
							GameForm.ModeForm = 51;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 14)
			{
				// Form 14 shows dialogue four lines per page, KaiwaLine[page × 4] to [page × 4 +
				// 3]. A confirm on a page whose character total still exceeds KaiwaTime only
				// raises KaiwaTime to that total; only a confirm after that moves on.
				if (GameForm.KeyFlag == 7)
				{
					if (StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) > GameForm.KaiwaTime)
					{
						GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
					}
					else
					{
						GameForm.KaiwaTime = 0;
						// The last page index is (KaiwaMax - 1) / 4. Example: KaiwaMax 9 gives
						// pages 0–2.
						if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 4)
						{
							GameForm.KaiwaPage++;
						}
						else
						{
							GameForm.KaiwaPage = 0;
							// At the end, the form in KaiwaMoforiForm comes back, and any pending
							// KaiwaNextShikin is passed to Calcu with its mode and then cleared.
							GameForm.ModeForm = GameForm.KaiwaMoforiForm;
							if (GameForm.KaiwaNextShikin != 0)
							{
								apdat_.frmGame_.Calcu(GameForm.KaiwaNextShikin, GameForm.KaiwaNextShikinMode);
							}
							GameForm.KaiwaNextShikin = 0;
							if (GameForm.KaiwaNextAction > 0)
							{
								// The action is copied out and cleared before it runs. An action
								// that queues further dialogue can therefore set a fresh
								// KaiwaNextAction without it being wiped; action 9 does this with
								// 10. Each code is set by another branch right after it queues its
								// dialogue.
								int kaiwaNextAction = GameForm.KaiwaNextAction;
								GameForm.KaiwaNextAction = 0;
								if (kaiwaNextAction == 1)
								{
									// Action 1, chained by caption 201 when HardLiceShikin is
									// covered, marks the license held for HardIndex and passes
									// -HardLicenseNedan to Calcu. It then shows form 25 with
									// EventActionMode 5, which later opens form 21.
									GameForm.HardLicenseHave[GameForm.HardIndex] = 1;
									apdat_.frmGame_.Calcu(-GameForm.HardLicenseNedan[GameForm.HardIndex], 2);
									apdat_.frmGame_.SoundPlay(1, 1);
									apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("おめでとうございます!!|<0>でゲーム開発ができるようになりました!!"), GameForm.HardName[GameForm.HardIndex]), 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 21;
									GameForm.EventActionMode = 5;
									GameForm.ModeForm = 25;
								}
								if (kaiwaNextAction == 2)
								{
									// Action 2, chained by form 51 when a plan starts, hands over
									// to CommonCode(6).
									apdat_.frmGame_.CommonCode(6);
								}
								if (kaiwaNextAction == 3)
								{
									// Action 3 picks one of three dialogue texts by Rndm(3) and
									// sets FormTime to the offer's AnkenGetData plus Rndm(5). The
									// dialogue ends on form 52, which adds that FormTime to
									// KaishaData, so the value must survive until then.
									int pick = apdat_.frmGame_.Rndm(3);
									GameForm.FormTime = 0;
									string text = string.Empty;
									if (pick == 0)
									{
										text = MyFormBase.LT("ごくろうであった。|次からも頑張ってくれ。");
									}
									else if (pick == 1)
									{
										text = MyFormBase.LT("ありがとうございました。|またよろしくお願いします!!");
									}
									else if (pick == 2)
									{
										text = StringUtil.Replace(MyFormBase.LT("おお、さすが<0>ですね。出来栄えに満足しています。今後もよろしく。"), GameForm.KaishaName);
									}
									GameForm.FormTime = GameForm.AnkenGetData[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]] + apdat_.frmGame_.Rndm(5);
									apdat_.frmGame_.EventGChange(4, 7);
									apdat_.frmGame_.AddKaiwa(text, 52, 1, 14, 4, MyFormBase.LT("クライアント"), GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]);
								}
								if (kaiwaNextAction == 4)
								{
									// Action 4, chained by caption 201 when HardLiceShikin exceeds
									// Shikin, is the counterpart of action 1: EventGraphic 1 and
									// no license. EventActionMode 5 still returns to form 21.
									apdat_.frmGame_.SoundPlay(1, 2);
									apdat_.frmGame_.AddKaiwa(MyFormBase.LT("ライセンス交渉に失敗しました…実績を積んで将来また交渉に行きましょう。"), 0, 0, 14, 3);
									GameForm.EventGraphic = 1;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 21;
									GameForm.EventActionMode = 5;
									GameForm.ModeForm = 25;
								}
								if (kaiwaNextAction == 5)
								{
									// Action 5 finishes the form 19 page 2 choice that was blocked
									// by full slots. It runs the same Calcu(-SyainKeiyaku) and
									// CommonCode(1, KoyoSyainIndex, 0) that page 2 runs when a
									// slot is free.
									apdat_.frmGame_.Calcu(-GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex], 5);
									apdat_.frmGame_.CommonCode(1, GameForm.KoyoSyainIndex, 0);
								}
								if (kaiwaNextAction == 6)
								{
									// Actions 6 and 7 switch MainMode to 3 with BGM 4, or back to
									// 0 with BGM -1.
									apdat_.frmGame_.SoundPlay(0, 4);
									apdat_.frmGame_.EventGChange(4, 5);
									GameForm.MainMode = 3;
								}
								if (kaiwaNextAction == 7)
								{
									apdat_.frmGame_.SoundPlay(0, -1);
									GameForm.MainMode = 0;
								}
								if (kaiwaNextAction == 9)
								{
									// Action 9 drops KaishaNinki by 12, floored at 0, queues a
									// dialogue and chains action 10 after it. CallBallEnd runs for
									// every enabled Human, the offer and project are cleared, and
									// InfoIndex returns to 0 if its InfoMode is 0.
									string text = MyFormBase.LT("間に合ってないじゃないか!!|もうお宅の会社には頼まないからね!!");
									GameForm.KaishaNinki -= 12;
									if (GameForm.KaishaNinki < 0)
									{
										GameForm.KaishaNinki = 0;
									}
									apdat_.frmGame_.AddKaiwa(text, 0, 1, 14, 4, MyFormBase.LT("クライアント"), GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]);
									GameForm.KaiwaNextAction = 10;
									for (int i = 0; i < GameForm.HumanMax; i++)
									{
										if (GameForm.HumanEnabled[i] > 0)
										{
											apdat_.frmGame_.CallBallEnd(i, 2);
										}
									}
									GameForm.ZyuchuEnabled[GameForm.KikakuZyuchu] = 0;
									GameForm.KikakuSigotoNow = 0;
									GameForm.KikakuMode = 0;
									if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
									{
										GameForm.InfoIndex = 0;
									}
								}
								if (kaiwaNextAction == 10)
								{
									// Action 10 shows the follow-up event and returns to the base
									// form through EventModoriForm 0.
									apdat_.frmGame_.SoundPlay(1, 2);
									apdat_.frmGame_.AddKaiwa(MyFormBase.LT("受注開発に失敗しました…|会社の信用が下がりました…"), 0, 0, 14, 3);
									GameForm.EventGraphic = 1;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								if (kaiwaNextAction == 11)
								{
									// Action 11 sets InfoLock 1 and opens form 43 page 0 with
									// GaichuSyurui 0, the path whose page 4 applies the
									// ChosenSuccessOK result.
									GameForm.InfoLock = 1;
									GameForm.StatusX = 0;
									apdat_.frmGame_.EventGChange(4, 6);
									GameForm.FormTime = 0;
									GameForm.FormPageNow = 0;
									GameForm.GaichuSyurui = 0;
									GameForm.ModeForm = 43;
								}
								if (kaiwaNextAction == 13)
								{
									// Action 13 follows a purchase on form 40 page 1. List is
									// rebuilt with ItemHeruka 0 items not yet owned plus every
									// ItemHeruka 1 item. With ItemKounyuMax at 0, closing dialogue
									// is queued and CommonCode(3) runs; otherwise the dialogue
									// returns to form 40 page 1 with StatusX reset.
									GameForm.ListMax = 0;
									for (int i = 0; i < GameForm.ItemMax; i++)
									{
										if ((GameForm.ItemHeruka[i] == 0 && GameForm.ItemHave[i] == 0) || GameForm.ItemHeruka[i] == 1)
										{
											GameForm.List[GameForm.ListMax++] = i;
										}
									}
									if (GameForm.ItemKounyuMax == 0)
									{
										apdat_.frmGame_.AddKaiwa(MyFormBase.LT("おっと、次の営業に行く時間になってしまいました。/またのご利用を|お待ちしております。"), 0, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
										apdat_.frmGame_.CommonCode(3);
									}
									else
									{
										GameForm.StatusX = 0;
										GameForm.FormPageNow = 1;
										apdat_.frmGame_.AddKaiwa(MyFormBase.LT("他にも何か購入しますか？"), 40, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
									}
								}
								if (kaiwaNextAction == 14)
								{
									// Action 14 follows the ItemPoint 6 item. EventCall[25] ends
									// at 5, since any non-negative value plus 5 is capped there,
									// and a form 25 event returns to base.
									apdat_.frmGame_.SoundPlay(1, 1);
									GameForm.EventCall[25] += 5;
									if (GameForm.EventCall[25] >= 5)
									{
										GameForm.EventCall[25] = 5;
									}
									apdat_.frmGame_.AddKaiwa(MyFormBase.LT("全社員の体力が回復しました|更にしばらく研究データが|多く入るようになります!!"), 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								if (kaiwaNextAction == 15)
								{
									// Action 15 starts MainMode 4. BestListMax counts
									// KaishaBestProject entries up to the first -1, at most 10.
									GameForm.BestListMax = 0;
									for (int i = 0; i < 10; i++)
									{
										if (GameForm.KaishaBestProject[i] == -1)
										{
											break;
										}
										GameForm.BestListMax++;
									}
									// bestOrder holds positions into the KaishaBest arrays,
									// insertion-sorted by KaishaBestHonsu from highest down.
									// bestOrder[0] is therefore the best entry, or position 0 when
									// nothing is recorded.
									int[] bestOrder = new int[10];
									for (int i = 0; i < GameForm.BestListMax; i++)
									{
										bestOrder[i] = i;
									}
									for (int i = 0; i < GameForm.BestListMax; i++)
									{
										for (int j = i; j > 0; j--)
										{
											if (GameForm.KaishaBestHonsu[bestOrder[j]] > GameForm.KaishaBestHonsu[bestOrder[j - 1]])
											{
												int swap = bestOrder[j - 1];
												bestOrder[j - 1] = bestOrder[j];
												bestOrder[j] = swap;
											}
											else
											{
												break;
											}
										}
									}
									// Each HumanDex entry gets a random start. X is (-50 + Rndm(2)
									// × 340 + Rndm(40)) × 10, so the 340 term sets the base at
									// -500 or 2900; Y is (176 + Rndm(23)) × 10. Face and body come
									// from a random SyainPointIndex entry at 1 + Rndm(50).
									for (int i = 0; i < GameForm.HumanDexX.Length; i++)
									{
										GameForm.HumanDexX[i] = (-50 + apdat_.frmGame_.Rndm(2) * 340 + apdat_.frmGame_.Rndm(40)) * 10;
										GameForm.HumanDexY[i] = (176 + apdat_.frmGame_.Rndm(23)) * 10;
										GameForm.HumanDexSpot[i] = -1;
										int pick = 1 + apdat_.frmGame_.Rndm(50);
										GameForm.HumanDexFaceG[i] = GameForm.SyainFaceG[GameForm.SyainPointIndex[pick]];
										GameForm.HumanDexBodyG[i] = GameForm.SyainBodyG[GameForm.SyainPointIndex[pick]];
									}
									GameForm.MainMode = 4;
									// GameDexNinki = 2 × KaishaNinki + 10 × DexIndex, plus
									// KaishaDendou below 20 or KaishaDendou / 5 from 20 on, plus a
									// KaishaBestHonsu tier, plus 25 per KaishaHardMax up to 3 (100
									// beyond). Example: Ninki 40, DexIndex 2, Dendou 5, 2,000,000
									// sold, 1 console: 80 + 20 + 5 + 40 + 25 = 170.
									GameForm.GameDexNinki = GameForm.KaishaNinki * 2 + GameForm.DexIndex * 10;
									if (GameForm.KaishaDendou < 20)
									{
										GameForm.GameDexNinki += GameForm.KaishaDendou;
									}
									else
									{
										GameForm.GameDexNinki += GameForm.KaishaDendou / 5;
									}
									// Tier bounds on bestOrder[0]'s KaishaBestHonsu are inclusive. Up
									// to 500000 adds nothing, up to 1000000 adds 30, up to 3000000
									// adds 40, up to 8000000 adds 100, up to 15000000 adds 150,
									// and above that adds 200.
									if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 500000)
									{
									}
									else if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 1000000)
									{
										GameForm.GameDexNinki += 30;
									}
									else if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 3000000)
									{
										GameForm.GameDexNinki += 40;
									}
									else if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 8000000)
									{
										GameForm.GameDexNinki += 100;
									}
									else if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 15000000)
									{
										GameForm.GameDexNinki += 150;
									}
									else
									{
										GameForm.GameDexNinki += 200;
									}
									if (GameForm.KaishaHardMax <= 3)
									{
										GameForm.GameDexNinki += GameForm.KaishaHardMax * 25;
									}
									else
									{
										GameForm.GameDexNinki += 100;
									}
									// fanTimeido is piecewise linear in KaishaFanMax: 10→30 over 0–300,
									// 30→50 over 300–1000, 50→70 to 2000, 70→100 to 3000, 100→130
									// to 5000, then +50 per further 5000. Example: 1500 fans give
									// 50 + 500 × 20 / 1000 = 60.
									int fanTimeido = 20;
									if (GameForm.KaishaFanMax < 300)
									{
										fanTimeido = 10 + GameForm.KaishaFanMax * 20 / 300;
									}
									else if (GameForm.KaishaFanMax < 1000)
									{
										fanTimeido = 30 + (GameForm.KaishaFanMax - 300) * 20 / 700;
									}
									else if (GameForm.KaishaFanMax < 2000)
									{
										fanTimeido = 50 + (GameForm.KaishaFanMax - 1000) * 20 / 1000;
									}
									else if (GameForm.KaishaFanMax < 3000)
									{
										fanTimeido = 70 + (GameForm.KaishaFanMax - 2000) * 30 / 1000;
									}
									else if (GameForm.KaishaFanMax < 5000)
									{
										fanTimeido = 100 + (GameForm.KaishaFanMax - 3000) * 30 / 2000;
									}
									else
									{
										fanTimeido = 130 + (GameForm.KaishaFanMax - 5000) * 50 / 5000;
									}
									// GameDexTimeido adds 10 × DexIndex and per-slot
									// TaisyoZyusyoMax bonuses. Slots 0 and 1 give 10 each up to 5
									// (60 beyond), slot 3 gives 15 each up to 5 (80 beyond), and
									// slot 4 gives 15 each up to 3 (80 beyond). Slot 2 isn't read.
									GameForm.GameDexTimeido = fanTimeido + GameForm.DexIndex * 10;
									if (GameForm.TaisyoZyusyoMax[0] <= 5)
									{
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[0] * 10;
									}
									else
									{
										GameForm.GameDexTimeido += 60;
									}
									if (GameForm.TaisyoZyusyoMax[1] <= 5)
									{
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[1] * 10;
									}
									else
									{
										GameForm.GameDexTimeido += 60;
									}
									if (GameForm.TaisyoZyusyoMax[3] <= 5)
									{
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[3] * 15;
									}
									else
									{
										GameForm.GameDexTimeido += 80;
									}
									if (GameForm.TaisyoZyusyoMax[4] <= 3)
									{
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[4] * 15;
									}
									else
									{
										GameForm.GameDexTimeido += 80;
									}
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print(string.Concat(new object[]
										{
											"ゲームデックス GameDexNinki:",
											GameForm.GameDexNinki,
											" GameDexTimeido:",
											GameForm.GameDexTimeido
										}));
									}
									// The event runs from GameDexEndTime 300 with four cleared
									// GameDexSpot entries and both timers at 0, over the base
									// form.
									GameForm.GameDexEndTime = 300;
									for (int i = 0; i < 4; i++)
									{
										GameForm.GameDexSpot[i] = 0;
									}
									// SoundBGM is set before SoundPlay, so anything that later
									// restarts SoundBGM, such as form 9's volume rows, plays this
									// track.
									GameForm.SoundBGM = 5;
									apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
									GameForm.DexSaikoTime = 0;
									GameForm.GameDexTime = 0;
									GameForm.ModeForm = 0;
								}
								if (kaiwaNextAction == 16)
								{
									// Action 16 stops the BGM and returns MainMode and ModeForm to
									// 0.
									apdat_.frmGame_.SoundPlay(0, -1);
									GameForm.MainMode = 0;
									GameForm.ModeForm = 0;
								}
								if (kaiwaNextAction == 17)
								{
									// Action 17 asks through form 25 with EventYesNo 0, so a
									// choice is shown, and EventActionMode 2. On a yes, form 25
									// passes -OfficeHikkosiHiyou[KaishaOffice] to Calcu and steps
									// the office.
									apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("<0>かけて|オフィスを移転しますか？"), MyFormBase.YEN("万円", GameForm.OfficeHikkosiHiyou[GameForm.KaishaOffice])), 0, 0, 14, 3);
									GameForm.EventYesNo = 0;
									GameForm.EventGraphic = 2;
									GameForm.EventActionMode = 2;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.ModeForm = 25;
								}
								if (kaiwaNextAction == 18)
								{
									// Action 18 only raises EventCall[0].
									GameForm.EventCall[0] = 1;
								}
								if (kaiwaNextAction == 19)
								{
									// Action 19 follows form 16 page 7. The ten ZinkoHenka cells
									// are walked as [i % 5][i / 5] (i 7 gives [2][1]). Each change
									// is trimmed so GameZinko plus the change stays at most 999,
									// and the changes are summed.
									int zinkoTotal = 0;
									for (int i = 0; i < 10; i++)
									{
										if (GameForm.GameZinko[i % 5][i / 5] + GameForm.ZinkoHenka[i % 5][i / 5] > 999)
										{
											GameForm.ZinkoHenka[i % 5][i / 5] = 999 - GameForm.GameZinko[i % 5][i / 5];
										}
										zinkoTotal += GameForm.ZinkoHenka[i % 5][i / 5];
									}
									// FormX is saved in FormPageX[16] so form 49 can restore the
									// grid column. A zero total returns to form 16, after a
									// one-time HelpTalk[14] dialogue. Otherwise form 49 plays the
									// change and returns to form 16 through ZinkoBackForm.
									GameForm.FormPageX[16] = GameForm.FormX;
									if (zinkoTotal == 0)
									{
										if (GameForm.HelpTalk[14] == 0)
										{
											GameForm.HelpTalk[14] = 1;
											apdat_.frmGame_.AddKaiwa(MyFormBase.LT("しかしファンの数は変化ありませんでした…この宣伝方法ではこれ以上自社ファンが増えないようです。/他の方法で自社ファン拡大を目指しましょう!!"), 16);
										}
										else
										{
											GameForm.ModeForm = 16;
										}
									}
									else
									{
										GameForm.FormTime = 0;
										GameForm.FormX = 0;
										GameForm.ZinkoBackForm = 16;
										GameForm.ModeForm = 49;
									}
								}
								if (kaiwaNextAction == 21)
								{
									// Actions 21 and 22 hand over to CommonCode(7) and
									// CommonCode(8).
									apdat_.frmGame_.CommonCode(7);
								}
								if (kaiwaNextAction == 22)
								{
									apdat_.frmGame_.CommonCode(8);
								}
								if (kaiwaNextAction == 23)
								{
									// Action 23 follows caption 153; it shows the event and raises
									// NewsTalk[46] when KikakuEventTime[0] is positive.
									apdat_.frmGame_.SoundPlay(1, 2);
									if (GameForm.KikakuEventTime[0] > 0)
									{
										GameForm.NewsTalk[46] = 1;
									}
									apdat_.frmGame_.AddKaiwa(MyFormBase.LT("『やる気がさがるなぁ…』|社員全員の気力が急激にダウンしました…"), 0, 0, 14, 3);
									GameForm.EventGraphic = 1;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								if (kaiwaNextAction == 24)
								{
									// Action 24 passes -SyainKyuryo to Calcu for each filled slot
									// from 1 up, queues a message and returns to base.
									for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
									{
										if (GameForm.ZisyaSyain[i] >= 0)
										{
											apdat_.frmGame_.Calcu(-GameForm.SyainKyuryo[GameForm.ZisyaSyain[i]], 5);
										}
									}
									apdat_.frmGame_.AddMessage(MyFormBase.LT("社員の年俸が引かれました"));
									GameForm.ModeForm = 0;
								}
								if (kaiwaNextAction == 25)
								{
									// Action 25 follows an office change (form 25 mode 2 or debug
									// row 10) and shows a form 25 event that returns to base.
									apdat_.frmGame_.SoundPlay(1, 1);
									apdat_.frmGame_.AddKaiwa(MyFormBase.LT("会社の規模が拡大し|雇える社員も増えました!!"), 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								if (kaiwaNextAction == 26)
								{
									// Action 26 opens form 53 and records the form just restored
									// from KaiwaMoforiForm as ZinkoBackForm.
									GameForm.FormTime = 0;
									GameForm.ZinkoBackForm = GameForm.ModeForm;
									GameForm.ModeForm = 53;
								}
								if (kaiwaNextAction == 27)
								{
									// Action 27 registers the new console. HanbaiGame 999 marks
									// the slot the console uses: the old marker is freed to -1,
									// the first -1 slot is taken and marked 999, and its time,
									// weekly, chart and event rows are zeroed.
									for (int i = 0; i < GameForm.HanbaiGame.Length; i++)
									{
										if (GameForm.HanbaiGame[i] == 999)
										{
											GameForm.HanbaiGame[i] = -1;
										}
									}
									int myHardHanbai = -1;
									for (int i = 0; i < GameForm.HanbaiGame.Length; i++)
									{
										if (GameForm.HanbaiGame[i] == -1)
										{
											myHardHanbai = i;
											break;
										}
									}
									GameForm.MyHardHanbai = myHardHanbai;
									GameForm.HanbaiGame[myHardHanbai] = 999;
									GameForm.HanbaiTime[myHardHanbai] = 0;
									for (int i = 0; i < GameForm.HanbaiWeekly[myHardHanbai].Length; i++)
									{
										GameForm.HanbaiWeekly[myHardHanbai][i] = 0;
										GameForm.HanbaiChart[myHardHanbai][i] = 0;
									}
									for (int i = 0; i < GameForm.HanbaiEvent[myHardHanbai].Length; i++)
									{
										GameForm.HanbaiEvent[myHardHanbai][i] = 0;
									}
									// MyHardMaxSyukka starts at 2,000,000 and adds a KikakuCPU
									// amount (0–3 → 0, 1.5M, 4M, 5M), a KikakuMedia amount (0–4 →
									// 0, 1M, 2M, 4M, 5M), 700 per KaishaFanMax, and the level
									// terms below. Example: CPU 2, media 3 and 1000 fans give 2M +
									// 4M + 4M + 0.7M = 10.7M before the level terms.
									int term = 0;
									long total = 2000000L;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("基礎 " + total);
									}
									if (GameForm.KikakuCPU == 0)
									{
										term = 0;
									}
									else if (GameForm.KikakuCPU == 1)
									{
										term = 1500000;
									}
									else if (GameForm.KikakuCPU == 2)
									{
										term = 4000000;
									}
									else if (GameForm.KikakuCPU == 3)
									{
										term = 5000000;
									}
									total += term;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("CPU分 " + term);
									}
									if (GameForm.KikakuMedia == 0)
									{
										term = 0;
									}
									else if (GameForm.KikakuMedia == 1)
									{
										term = 1000000;
									}
									else if (GameForm.KikakuMedia == 2)
									{
										term = 2000000;
									}
									else if (GameForm.KikakuMedia == 3)
									{
										term = 4000000;
									}
									else if (GameForm.KikakuMedia == 4)
									{
										term = 5000000;
									}
									total += term;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("メディア分 " + term);
									}
									term = GameForm.KaishaFanMax * 700;
									total += term;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("自社ファン分 " + term);
									}
									int sum = 0;
									for (int i = 0; i < GameForm.ZyanruMax; i++)
									{
										if (GameForm.ZyanruEnabled[i] >= 2)
										{
											sum += GameForm.ZyanruLevel[i];
										}
									}
									// The Zyanru term sums ZyanruLevel over entries enabled at 2
									// or more, scales it so 50 per entry gives 30000, and
									// multiplies by 100. Example: ZyanruMax 20 and sum 500 give
									// 500 × 30000 / 1000 = 15000, so 1,500,000; at 50 each it
									// reaches 3,000,000. The Naiyo term below works the same way.
									term = sum * 30000 / (GameForm.ZyanruMax * 50);
									term *= 100;
									total += term;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("ジャンルレベル " + term);
									}
									sum = 0;
									for (int i = 0; i < GameForm.NaiyoMax; i++)
									{
										if (GameForm.NaiyoEnabled[i] >= 2)
										{
											sum += GameForm.NaiyoLevel[i];
										}
									}
									term = sum * 30000 / (GameForm.NaiyoMax * 50);
									term *= 100;
									total += term;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("内容レベル " + term);
									}
									// The Syain term sums all 8 SyainJobLevel values of filled
									// slots 1–8. 320 is 8 × 8 × 5, so every level at 5 gives 30000
									// × 100 = 3,000,000. Example: a sum of 160 gives 1,500,000.
									sum = 0;
									for (int i = 1; i < 9; i++)
									{
										if (GameForm.ZisyaSyain[i] >= 0)
										{
											for (int j = 0; j < 8; j++)
											{
												sum += GameForm.SyainJobLevel[GameForm.ZisyaSyain[i]][j];
											}
										}
									}
									term = sum * 30000 / 320;
									term *= 100;
									total += term;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("社員レベル " + term);
									}
									// KikakuKeitai scales the total. Keitai 0 keeps it. Keitai 1
									// cuts it to 60% while KaishaHardMax is 2 or less, leaves it
									// for 3–6, and above 6 scales it by (80 + 4n)% in month 12 or
									// (80 + 2n)% otherwise.
									if (GameForm.KikakuKeitai == 0)
									{
										total = total * 100L / 100L;
									}
									else if (GameForm.KikakuKeitai == 1)
									{
										if (GameForm.KaishaHardMax <= 2)
										{
											total = total * 60L / 100L;
										}
										else
										{
											sum = GameForm.KaishaHardMax;
											if (sum > 6)
											{
												// The month is (TimeDay / 4) mod 12 + 1, because
												// TimeDay / 48 × 12 removes whole years of 48 units.
												// Example: TimeDay 92 gives 23 - 12 + 1 = 12, and
												// with n 8 the month-12 rule scales by 112%.
												if (GameForm.TimeDay / 4 - GameForm.TimeDay / 48 * 12 + 1 == 12)
												{
													total = total * (80 + sum * 4) / 100L;
												}
												else
												{
													total = total * (80 + sum * 2) / 100L;
												}
											}
										}
									}
									// The long total is cast to int. MyHardBonus is total / 15000,
									// and MyHardNinki and MyHardLong start 200 above it. Example:
									// 12,000,000 gives bonus 800, and Ninki and Long 1000.
									GameForm.MyHardMaxSyukka = (int)total;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("最大出荷数 " + GameForm.MyHardMaxSyukka / 10000 + "万台");
									}
									GameForm.MyHardEnabled = 1;
									GameForm.MyHardNinkiLong = 100;
									GameForm.MyHardBonus = GameForm.MyHardMaxSyukka / 15000;
									GameForm.MyHardNinki = 200 + GameForm.MyHardMaxSyukka / 15000;
									GameForm.MyHardLong = 200 + GameForm.MyHardMaxSyukka / 15000;
									GameForm.MyHardKingaku = 0;
									// KaishaHardMax now counts this console. The Hard slot at
									// HardPointIndex[MyHardPoint] is reused for it: enabled at 2
									// and named with that count.
									GameForm.KaishaHardMax++;
									GameForm.HardIndex = GameForm.HardPointIndex[GameForm.MyHardPoint];
									GameForm.HardEnabled[GameForm.HardIndex] = 2;
									GameForm.HardName[GameForm.HardIndex] = MyFormBase.LT("自社ハード") + GameForm.KaishaHardMax;
									// HardGraph is 25 + KikakuKeitai. CPU option 3 with media
									// option 4, the two options form 55 gates behind SyainJobType
									// 6 counts, overrides it with 28 for Keitai 0 or 27 for Keitai
									// 1.
									GameForm.HardGraph[GameForm.HardIndex] = 25 + GameForm.KikakuKeitai;
									if (GameForm.KikakuCPU == 3 && GameForm.KikakuMedia == 4 && GameForm.KikakuKeitai == 0)
									{
										GameForm.HardGraph[GameForm.HardIndex] = 28;
									}
									if (GameForm.KikakuCPU == 3 && GameForm.KikakuMedia == 4 && GameForm.KikakuKeitai == 1)
									{
										GameForm.HardGraph[GameForm.HardIndex] = 27;
									}
									// The license is held at once and HardDay/HardSyukka start
									// now. The project slot is cleared, and form 57 opens with
									// StatusX 1.
									GameForm.HardLicenseHave[GameForm.HardIndex] = 1;
									GameForm.HardDay[GameForm.HardIndex] = GameForm.TimeDay;
									GameForm.HardSyukka[GameForm.HardIndex] = 0;
									GameForm.KikakuSigotoNow = 0;
									GameForm.KikakuMode = 0;
									if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
									{
										GameForm.InfoIndex = 0;
									}
									GameForm.StatusX = 1;
									GameForm.ModeForm = 57;
								}
								if (kaiwaNextAction == 28)
								{
									// Action 28 opens form 49 with base as its return form.
									GameForm.FormTime = 0;
									GameForm.FormX = 0;
									GameForm.ZinkoBackForm = 0;
									GameForm.ModeForm = 49;
								}
								if (kaiwaNextAction == 29)
								{
									// Action 29 follows form 55's MyHardEnabled warning. Caption
									// 155 asks with the cursor on the acting choice, and its yes
									// runs CommonCode(13), as form 55 does directly when
									// MyHardEnabled is 0.
									GameForm.YesNoX = 0;
									GameForm.ModeFormBack = GameForm.ModeForm;
									GameForm.ModeForm = 15;
									GameForm.ModeCaption = 155;
								}
								if (kaiwaNextAction == 30)
								{
									// Action 30 hands over to CommonCode(14). Action 31 calls
									// Isyoku_Go_Store, sleeps one second and terminates the app.
									apdat_.frmGame_.CommonCode(14);
								}
								if (kaiwaNextAction == 31)
								{
									GameForm.Isyoku_Go_Store();
									JThread.Sleep(1000L);
									IApplication.GetCurrentApp().Terminate();
								}
							}
							// These are cleared after every finished dialogue, whether or not an
							// action ran.
							GameForm.KaiwaNextNews = -1;
							GameForm.KeyTime = -999;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 15)
			{
				// Form 15 is a message or yes/no box. Keys 2 and 4 flip YesNoX between 0 and 1,
				// and only YesNoX 0 acts on captions 150 and up.
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
				{
					GameForm.YesNoX++;
					if (GameForm.YesNoX > 1)
					{
						GameForm.YesNoX = 0;
					}
				}
				// Captions below 150 are plain messages closed by back or confirm. Captions 150
				// and up ignore key 6 and close only on confirm: YesNoX 0 runs the caption's
				// action, and 1 falls to the else branch and returns to ModeFormBack.
				if (GameForm.KeyFlag == 6 && GameForm.ModeCaption < 150 || GameForm.KeyFlag == 7)
				{
					if (GameForm.ModeCaption >= 150 && GameForm.KeyFlag == 7 && GameForm.YesNoX == 0)
					{
						// Caption 150 terminates the app. Caption 151 opens the site and returns
						// to ModeFormBack; an exception from the browser call is caught and leaves
						// the form unchanged. Caption 152 returns to base.
						if (GameForm.ModeCaption == 150)
						{
							IApplication.GetCurrentApp().Terminate();
						}
						else if (GameForm.ModeCaption == 151)
						{
							try
							{
								if (GameDefines.isOpenSite)
								{
									Canvas.OpenBrowser(GameDefines.URL_SITE);
								}
								GameForm.ModeForm = GameForm.ModeFormBack;
								GameForm.KeyTime = -999;
							}
							catch (Exception)
							{
							}
						}
						else if (GameForm.ModeCaption == 152)
						{
							GameForm.ModeForm = 0;
						}
						else if (GameForm.ModeCaption == 153)
						{
							// Caption 153 stops the project: CallBallEnd for every enabled Human,
							// HumanTairyoku 0 for each filled slot, project fields cleared, and a
							// dialogue queued with action 23 chained after it.
							for (int i = 0; i < GameForm.HumanMax; i++)
							{
								if (GameForm.HumanEnabled[i] > 0)
								{
									apdat_.frmGame_.CallBallEnd(i, 2);
								}
							}
							for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
							{
								if (GameForm.ZisyaSyain[i] >= 0)
								{
									GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
								}
							}
							GameForm.KikakuSigotoNow = 0;
							GameForm.KikakuMode = 0;
							if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
							{
								GameForm.InfoIndex = 0;
							}
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("現在開発中のゲームを中止しました…"), 0);
							GameForm.KaiwaNextAction = 23;
						}
						else if (GameForm.ModeCaption == 154)
						{
							// Caption 154 returns to base and adds event 1; 155 runs
							// CommonCode(13); 156 goes to the store only under TRIAL_VERSION.
							GameForm.ModeForm = 0;
							apdat_.frmGame_.AddEvent(1, 0, 0);
						}
						else if (GameForm.ModeCaption == 155)
						{
							apdat_.frmGame_.CommonCode(13);
						}
						else if (GameForm.ModeCaption == 156)
						{
							if (Config.TRIAL_VERSION)
							{
								GameForm.Isyoku_Go_Store();
							}
						}
						else if (GameForm.ModeCaption == 200)
						{
							// Caption 200 passes SyainIndex to CallSyain(1, …, 0) and shows one of
							// five texts, picked by Rndm(5), under that Syain's name and face.
							// With KaikoMode 1, action 5 then completes the page 2 choice that
							// found every slot filled.
							apdat_.frmGame_.CallSyain(1, GameForm.SyainIndex, 0);
							string[] farewells = new string[]
							{
								"…そうですか…残念ですが、明日から職探しをします。/さようなら。",
								"いままで一生懸命働いてきたのに…/次の会社ではヒット作を作って見せます!!",
								"ちょうどやめようと思ってたんですよ。さようなら。",
								"今までありがとうございました。とても楽しい職場でしたので、他の方々にもよろしくお伝えください。",
								"大変お世話になりました…/残念ではありますが、私の役割が終わったのだと思います。/今後は１ファンとして発売されるゲームを遊んでいきたいと思います。"
							};
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT(farewells[apdat_.frmGame_.Rndm(5)]), 0, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							if (GameForm.KaikoMode == 1)
							{
								GameForm.KaiwaNextAction = 5;
							}
						}
						else if (GameForm.ModeCaption == 201)
						{
							// Caption 201 decides on Shikin alone: action 1 when HardLiceShikin
							// for HardIndex is at most Shikin, otherwise action 4. The dialogue
							// returns to form 21, and HelpTalk[13] is marked.
							GameForm.HelpTalk[13] = 1;
							int refused = 0;
							string text = StringUtil.Replace(MyFormBase.LT("こんにちは、|この度は『<0>』のライセンス申請ありがとうございます。"), GameForm.HardName[GameForm.HardIndex]);
							if (GameForm.HardLiceShikin[GameForm.HardIndex] > GameForm.Shikin)
							{
								text += MyFormBase.LT("/せっかくお越し頂いたのですが、当社では資本に余裕のあるゲーム会社だけ集める戦略ですので、もう少し成長させてから改めてお越しください。");
								refused = 1;
							}
							else
							{
								text += MyFormBase.LT("/ふむふむ。資本力についても問題ないようですね。");
							}
							if (refused == 0)
							{
								text += MyFormBase.LT("/さっそくライセンスの許可と開発機材をお渡ししますので、/当社ハードの普及に貢献できるようなゲームソフトの開発をよろしくお願いします。|頑張ってくださいね!!");
								GameForm.KaiwaNextAction = 1;
							}
							else
							{
								text += MyFormBase.LT("/また次の機会が宜しくお願いします。/それではさようなら。");
								GameForm.KaiwaNextAction = 4;
							}
							apdat_.frmGame_.AddKaiwa(text, 21, 1, 14, 4, MyFormBase.LT("ライセンス担当者"), 0, 0);
						}
					}
					else
					{
						GameForm.ModeForm = GameForm.ModeFormBack;
						GameForm.KeyTime = -999;
					}
					// KeyNext107 is raised whenever the box closes or acts.
					GameForm.KeyNext107 = 1;
				}
			}
			else if (GameForm.ModeForm == 16)
			{
				// Form 16 is a grid: StatusY rows 0–5, FormX columns 0..(ListMax - 1) / 6, item
				// index FormX × 6 + StatusY. Example: ListMax 14 gives columns 0–2, and column 2
				// holds only items 12 and 13, which is why confirm checks the index against
				// ListMax.
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 5;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 2)
				{
					GameForm.FormX++;
					if (GameForm.FormX > (GameForm.ListMax - 1) / 6)
					{
						GameForm.FormX = 0;
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.FormX--;
					if (GameForm.FormX < 0)
					{
						GameForm.FormX = (GameForm.ListMax - 1) / 6;
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					// Back returns by page. Pages 1–3 go to form 13 with the cursor on the row
					// that opened them (page - 1), pages 8–10 go to form 55 rows 0–2, and any
					// other page goes to base.
					if (GameForm.FormPageNow >= 0 && GameForm.FormPageNow <= 3)
					{
						GameForm.StatusY = GameForm.FormPageNow - 1;
						GameForm.ModeForm = 13;
					}
					else if (GameForm.FormPageNow == 8)
					{
						GameForm.ModeForm = 55;
						GameForm.StatusY = 0;
					}
					else if (GameForm.FormPageNow == 9)
					{
						GameForm.ModeForm = 55;
						GameForm.StatusY = 1;
					}
					else if (GameForm.FormPageNow == 10)
					{
						GameForm.ModeForm = 55;
						GameForm.StatusY = 2;
					}
					else
					{
						GameForm.ModeForm = 0;
					}
				}
				if (GameForm.KeyFlag == 7 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
				{
					// Pages 1–3 write the chosen List value into KikakuHard, KikakuZyanru or
					// KikakuNaiyo and return to form 13 on that row.
					if (GameForm.FormPageNow <= 3)
					{
						if (GameForm.FormPageNow == 1)
						{
							GameForm.KikakuHard = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						}
						else if (GameForm.FormPageNow == 2)
						{
							GameForm.KikakuZyanru = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						}
						else if (GameForm.FormPageNow == 3)
						{
							GameForm.KikakuNaiyo = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						}
						GameForm.StatusY = GameForm.FormPageNow - 1;
						GameForm.ModeForm = 13;
					}
					else if (GameForm.FormPageNow == 5)
					{
						// Page 5 opens form 23 page 0 on the chosen position; ModeFormBack 16
						// makes form 23 come back here and restore page 5.
						GameForm.FormY = 0;
						GameForm.StatusX = GameForm.FormX * 6 + GameForm.StatusY;
						GameForm.FormPageNow = 0;
						GameForm.ModeFormBack = 16;
						GameForm.ModeForm = 23;
					}
					else if (GameForm.FormPageNow == 6)
					{
						// Page 6 passes the chosen Bosyu's cost to Calcu and loads BosyuKetteiDay
						// from BosyuDay, which form 5 checks before allowing another. The
						// six-entry text array is indexed by BosyuKetteiIndex.
						GameForm.BosyuIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						if (GameForm.Shikin < GameForm.BosyuHiyou[GameForm.BosyuIndex])
						{
							GameForm.ModeFormBack = 16;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							apdat_.frmGame_.Calcu(-GameForm.BosyuHiyou[GameForm.BosyuIndex], 5);
							GameForm.BosyuKetteiIndex = GameForm.BosyuIndex;
							GameForm.BosyuKetteiDay = GameForm.BosyuDay[GameForm.BosyuKetteiIndex];
							string[] bosyuTexts = new string[]
							{
								"さっそく私や社員の知り合いを当たってみます!!/良い人が見つかったらお知らせしますので、少々お待ち下さい。",
								"本日からゲーム雑誌へ求人広告を掲載いたしました。/しばらくすると多数の応募があると思うので、楽しみにお待ち下さい。",
								"本日から求人サイトに広告を掲載いたいます。/少しすると結果が出てくると思いますので、期待してお待ち下さい。",
								"各地の専門学校で求人募集をしてきました。/生徒からの応募をまとめてから結果をお知らせできると思います。",
								"帝都ホテル鳳凰の間を会場にして、大々的に会社社説明会を行います。/いままでの作品なども入念に説明して、会社の魅力を説明してきます。/厳選された人材を紹介できると思いますので、期待してお待ちください。",
								"これから飛行機に乗ってハリウッド中の協力を仰いで優秀な人材を探してきます!!/結果をまとめたら連絡しますので、それまでお待ち下さい。"
							};
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT(bosyuTexts[GameForm.BosyuKetteiIndex]), 0);
						}
					}
					else if (GameForm.FormPageNow == 7)
					{
						// Page 7 refuses while GameMax is 0 and shows caption 52 when SendenHiyou
						// exceeds Shikin. Otherwise the cost goes through Calcu with mode 4, and
						// EventCall[1] is raised the first time a SendenPoint 2 entry is used.
						GameForm.SendenIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						if (GameForm.GameMax == 0)
						{
							string text = MyFormBase.LT("まだゲームを出してないのに宣伝をしても効果がありません。ゲームの開発をしましょう!!");
							apdat_.frmGame_.AddKaiwa(text, 0);
						}
						else if (GameForm.Shikin < GameForm.SendenHiyou[GameForm.SendenIndex])
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							apdat_.frmGame_.Calcu(-GameForm.SendenHiyou[GameForm.SendenIndex], 4);
							if (GameForm.SendenPoint[GameForm.SendenIndex] == 2 && GameForm.EventCall[1] == 0)
							{
								GameForm.EventCall[1] = 1;
							}
							// KikakuPara[6] rises by SendenKikakuTimeiUp only while below
							// SendenKikakuTimeiMax, then is capped at 100. While KikakuMode is 0
							// or 1, KikakuPara[5] gains (ZyanruNinkiNow + NaiyoNinkiNow) / 10, but
							// only if the result stays under half that max, capped at 100.
							// Example: Ninki 30 + 50 adds 8.
							int gain = GameForm.SendenKikakuTimeiUp[GameForm.SendenIndex];
							if (GameForm.KikakuPara[6] < GameForm.SendenKikakuTimeiMax[GameForm.SendenIndex])
							{
								GameForm.KikakuPara[6] += gain;
							}
							if (GameForm.KikakuPara[6] > 100)
							{
								GameForm.KikakuPara[6] = 100;
							}
							if (GameForm.KikakuMode <= 1)
							{
								gain = (GameForm.ZyanruNinkiNow[GameForm.KikakuZyanru] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo]) / 10;
								if (GameForm.KikakuPara[5] + gain < GameForm.SendenKikakuTimeiMax[GameForm.SendenIndex] / 2)
								{
									GameForm.KikakuPara[5] += gain;
								}
							}
							if (GameForm.KikakuPara[5] > 100)
							{
								GameForm.KikakuPara[5] = 100;
							}
							// Every HanbaiGame slot in use (0 or more, including the console
							// marker 999) gets AddHanbaiSendenNinki with SendenBonusUpPer.
							for (int i = 0; i < GameForm.HanbaiWeekly.Length; i++)
							{
								if (GameForm.HanbaiGame[i] >= 0)
								{
									apdat_.frmGame_.AddHanbaiSendenNinki(i, GameForm.SendenBonusUpPer[GameForm.SendenIndex]);
								}
							}
							// For each of the 5 × 2 cells, a positive SendenZinkoPlus gives a
							// change scaled by how full GameZinko is against SendenZinkoMax. Below
							// 70% it is about the whole plus, below 95% about half, and below 105%
							// it is Rndm(plus) on a Rndm(2) of 0; otherwise the cell gets no new
							// value. Example: plus 10 with a cell at 50 of 100 gives 9 + Rndm(2).
							for (int i = 0; i < 5; i++)
							{
								for (int j = 0; j < 2; j++)
								{
									if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] > 0)
									{
										if (GameForm.GameZinko[i][j] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 70)
										{
											if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] < 5)
											{
												GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] + apdat_.frmGame_.Rndm(2);
											}
											else
											{
												GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] - 1 + apdat_.frmGame_.Rndm(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] / 5);
											}
										}
										else if (GameForm.GameZinko[i][j] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 95)
										{
											if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] < 5)
											{
												GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] / 2 + apdat_.frmGame_.Rndm(2);
											}
											else
											{
												GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] / 2 - 1 + apdat_.frmGame_.Rndm(3);
											}
										}
										else if (GameForm.GameZinko[i][j] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 105 && apdat_.frmGame_.Rndm(2) == 0)
										{
											GameForm.ZinkoHenka[i][j] = apdat_.frmGame_.Rndm(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j]);
										}
									}
									else
									{
										// A zero or negative SendenZinkoPlus is copied straight
										// into ZinkoHenka.
										GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j];
									}
								}
							}
							// The text also mentions the project when KikakuSigotoNow > 0 and
							// KikakuMode is 2 or less. The dialogue names form 19, but action 19
							// then replaces that with form 16 or 49.
							string text = StringUtil.Replace(MyFormBase.LT("<0>を行いました。/"), GameForm.SendenName[GameForm.SendenIndex]);
							if (GameForm.KikakuSigotoNow > 0 && GameForm.KikakuMode <= 2)
							{
								text += StringUtil.Replace(MyFormBase.LT("<0>の知名度と開発中のゲームの知名度があがりました。"), GameForm.KaishaName);
							}
							else
							{
								text += StringUtil.Replace(MyFormBase.LT("<0>の知名度があがりました。"), GameForm.KaishaName);
							}
							apdat_.frmGame_.AddKaiwa(text, 19);
							GameForm.KaiwaNextAction = 19;
						}
					}
					else if (GameForm.FormPageNow <= 10)
					{
						// Pages 8–10 read List[StatusY] only, so only the first column counts. The
						// value goes to KikakuCPU, KikakuMedia or KikakuKeitai, and form 55
						// reopens on the matching row (page - 8).
						if (GameForm.FormPageNow == 8)
						{
							GameForm.KikakuCPU = GameForm.List[GameForm.StatusY];
						}
						else if (GameForm.FormPageNow == 9)
						{
							GameForm.KikakuMedia = GameForm.List[GameForm.StatusY];
						}
						else if (GameForm.FormPageNow == 10)
						{
							GameForm.KikakuKeitai = GameForm.List[GameForm.StatusY];
						}
						GameForm.StatusY = GameForm.FormPageNow - 8;
						GameForm.ModeForm = 55;
					}
				}
			}
			else if (GameForm.ModeForm == 17)
			{
				// Form 17: keys 2 and 4 flip StatusX between 0 and 1. With KikakuMode 2, code 107
				// on column 0 opens panel 2, and confirm on column 1 runs CommonCode(9) and opens
				// form 22.
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
				{
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if (GameForm.KikakuMode == 2)
				{
					if (GameForm.KeyFlag == 107 && GameForm.StatusX == 0)
					{
						GameForm.PanelMode = 2;
						apdat_.frmGame_.SetPanel();
					}
					if (GameForm.KeyFlag == 7 && GameForm.StatusX == 1)
					{
						apdat_.frmGame_.CommonCode(9);
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 0;
						apdat_.frmGame_.EventGChange(4, 8);
						GameForm.ModeForm = 22;
					}
				}
				else if (GameForm.KikakuMode == 5)
				{
					// KikakuMode 5 allows only back.
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 0;
					}
				}
				else
				{
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 0;
					}
					if (GameForm.KeyFlag == 7)
					{
						// In other modes, column 0 asks caption 153 with the cursor on the
						// non-acting choice. Column 1 refuses while KikakuMode is 0, and otherwise
						// asks caption 154 with the cursor on the acting choice.
						if (GameForm.StatusX == 0)
						{
							GameForm.YesNoX = 1;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 153;
						}
						else if (GameForm.StatusX == 1)
						{
							if (GameForm.KikakuMode == 0)
							{
								apdat_.frmGame_.AddKaiwa(MyFormBase.LT("まだ完成してないので出荷できません。"), GameForm.ModeForm);
							}
							else
							{
								GameForm.YesNoX = 0;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 154;
							}
						}
					}
				}
			}
			else if (GameForm.ModeForm == 18)
			{
				// Form 18 rows 0–3 wrap, and confirm clears ModeMenu like the other sub-menus.
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 3;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 3)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4)
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2)
				{
					GameForm.ModeMenu = 0;
					if (GameForm.StatusY == 0)
					{
						// Row 0 relies on CommonCode(2, 0, 0) to fill List and ListMax. An empty
						// list gives a message; otherwise form 16 page 5 opens.
						apdat_.frmGame_.CommonCode(2, 0, 0);
						if (GameForm.ListMax == 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("まだ発売した製品がありません。"), 0);
						}
						else
						{
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 5;
							GameForm.ModeForm = 16;
						}
					}
					else if (GameForm.StatusY == 1)
					{
						// Row 1 lists filled slot numbers for form 11, row 2 hands over to
						// CommonCode(4), and row 3 opens form 50 on tab 0.
						GameForm.ListMax = 0;
						int slot = 1;
						while (slot < GameForm.KaishaZisyaMax)
						{
							if (GameForm.ZisyaSyain[slot] >= 0)
							{
								GameForm.List[GameForm.ListMax++] = slot;
							}
							slot++;
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 11;
					}
					else if (GameForm.StatusY == 2)
					{
						apdat_.frmGame_.CommonCode(4);
					}
					else if (GameForm.StatusY == 3)
					{
						GameForm.StatusX = 0;
						GameForm.ModeForm = 50;
					}
				}
			}
			else if (GameForm.ModeForm == 19)
			{
				// Form 19 pages share one cursor pattern. Keys 2 and 4 cycle StatusX through the
				// page's list (ListMax on pages 0, 1 and 8, KoyoListMax elsewhere). Keys 1 and 3
				// move FormY between section 0 and 1 with StatusY pinned to 0, so each section is
				// a single row.
				if (GameForm.FormPageNow == 0)
				{
					if (GameForm.DebugMode[0] == 1 && GameForm.KeyFlag == 5)
					{
						for (int i = 0; i < 8; i++)
						{
							GameForm.SyainJobLevel[GameForm.SyainIndex][i] = 5;
						}
						GameForm.SyainJobType[GameForm.SyainIndex] = 6;
					}
					if (GameForm.KeyFlag == 2)
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.ListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.ListMax - 1;
						}
					}
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
						else
						{
							if (GameForm.FormY == 2)
							{
								if (GameForm.StatusY < 0)
								{
									GameForm.StatusY = 0;
									GameForm.FormY = 1;
								}
							}
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else
						{
							if (GameForm.FormY == 1)
							{
								if (GameForm.StatusY > 0)
								{
									GameForm.StatusY = 0;
								}
							}
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 0;
					}
					if (GameForm.KeyFlag == 7 && GameForm.FormY == 0 && GameForm.StatusY == 0)
					{
						if (GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]].Length - 1 <= GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]])
						{
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("<0>の上限レベルに達しています。"), GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]), GameForm.ModeForm);
						}
						else if (GameForm.KaishaData < GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]])
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("研究データが足りません。"), GameForm.ModeForm);
						}
						else
						{
							GameForm.KaishaData -= GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]];
							GameForm.LevelSuperUp = 0;
							for (int i = 0; i < 4; i++)
							{
								GameForm.LevelUpData[i] = GameForm.JobLevelPoint[GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] - 1][i];
							}
							GameForm.ModeFormZenkai = -1;
							GameForm.FormStatusX[19] = GameForm.StatusX;
							GameForm.FormTime = 1;
							GameForm.FormTime2 = 0;
							GameForm.FormUnload = 0;
							GameForm.StatusX = 0;
							GameForm.ModeForm = 27;
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if (GameForm.KeyFlag == 2)
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.ListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.ListMax - 1;
						}
					}
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY > 0)
						{
							GameForm.StatusY = 0;
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						if (GameForm.KaikoMode == 1)
						{
							for (int i = 0; i < GameForm.KoyoListMax; i++)
							{
								if (GameForm.KoyoList[i] == GameForm.KoyoSyainIndex)
								{
									GameForm.StatusX = i;
								}
							}
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 2;
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("他にも誰か雇いますか？"), 19);
						}
						else
						{
							GameForm.ModeForm = 0;
						}
					}
					if (GameForm.KeyFlag == 7)
					{
						if (GameForm.FormY == 0 || GameForm.FormY == 1)
						{
							int staffCount = 0;
							for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
							{
								if (GameForm.ZisyaSyain[i] >= 0)
								{
									staffCount++;
								}
							}
							if (staffCount <= 2)
							{
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 7;
							}
							else
							{
								GameForm.YesNoX = 1;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 200;
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 2)
				{
					if (GameForm.KeyFlag == 2)
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.KoyoListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.KoyoListMax - 1;
						}
					}
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0 && GameForm.StatusY > 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY++;
						}
						if (GameForm.FormY == 1)
						{
							GameForm.StatusY = 0;
						}
					}
					if (GameForm.KeyFlag == 5)
					{
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 8;
						GameForm.ListMax = 0;
						int slot = 1;
						while (slot < GameForm.KaishaZisyaMax)
						{
							if (GameForm.ZisyaSyain[slot] >= 0)
							{
								GameForm.List[GameForm.ListMax++] = slot;
							}
							slot++;
						}
						apdat_.frmGame_.AddKaiwa(MyFormBase.LT("現在の自社で雇用している社員を表示します。"), GameForm.ModeForm);
					}
					if (GameForm.KeyFlag == 6)
					{
						GameForm.YesNoX = 0;
						GameForm.ModeFormBack = 19;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 152;
					}
					if (GameForm.KeyFlag == 7)
					{
						GameForm.KoyoSyainIndex = GameForm.SyainIndex;
						int num = 0;
						for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								num++;
							}
						}
						if (GameForm.KaishaZisyaMax <= num)
						{
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 1;
							GameForm.KaikoMode = 1;
							GameForm.ListMax = 0;
							num = 1;
							while (num < GameForm.KaishaZisyaMax)
							{
								if (GameForm.ZisyaSyain[num] >= 0)
								{
									GameForm.List[GameForm.ListMax++] = num;
								}
								num++;
							}
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("人数がいっぱいです。|<0>さんを雇うには、今いる誰かを解雇しないといけません…/誰を解雇しましょう。"), GameForm.SyainName[GameForm.KoyoSyainIndex]), 19);
						}
						else if (GameForm.Shikin < GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex])
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							apdat_.frmGame_.Calcu(-GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex], 5);
							apdat_.frmGame_.CommonCode(1, GameForm.KoyoSyainIndex, 0);
						}
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if (GameForm.KeyFlag == 2)
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.KoyoListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.KoyoListMax - 1;
						}
					}
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY > 0)
						{
							GameForm.StatusY = 0;
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						GameForm.StatusX = GameForm.FormStatusX[40];
						GameForm.FormY = GameForm.FormPageY[40];
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 40;
					}
					if (GameForm.KeyFlag == 7)
					{
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						if (GameForm.ItemPoint[GameForm.ItemIndex] == 7)
						{
							GameForm.JobListMax = 0;
							for (int i = 0; i < GameForm.JobTypeMax; i++)
							{
								if (GameForm.SyainJobType[GameForm.SyainIndex] != i)
								{
									if (GameForm.JobTypePoint[i] <= 3 || (GameForm.JobTypePoint[i] == 4 && GameForm.SyainJobLevel[GameForm.SyainIndex][0] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][1] == 5) || (GameForm.JobTypePoint[i] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][2] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][3] == 5) || (GameForm.JobTypePoint[i] == 6 && GameForm.SyainJobLevel[GameForm.SyainIndex][4] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][5] == 5) || (GameForm.JobTypePoint[i] == 7 && GameForm.SyainJobLevel[GameForm.SyainIndex][4] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][5] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][6] == 5))
									{
										GameForm.JobList[GameForm.JobListMax++] = i;
									}
								}
							}
							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 26;
						}
						else
						{
							GameForm.KaishaData -= apdat_.frmGame_.CallItemData(GameForm.ItemIndex);
							GameForm.FormPageNow = 2;
							GameForm.FormTime = 1;
							GameForm.ModeForm = 43;
							GameForm.ChosenMode = GameForm.ItemPoint[GameForm.ItemIndex];
							GameForm.GaichuSyurui = 1;
							GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]]++;
							for (int i = 0; i < 5; i++)
							{
								GameForm.GaichuParaPlus[i] = 0;
							}
							if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3)
							{
								if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1)
								{
									GameForm.ChosenPoint = 12 + apdat_.frmGame_.Rndm(4);
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2)
								{
									GameForm.ChosenPoint = 6 + apdat_.frmGame_.Rndm(3);
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 3)
								{
									GameForm.ChosenPoint = 3 + apdat_.frmGame_.Rndm(3);
								}
								else
								{
									GameForm.ChosenPoint = apdat_.frmGame_.Rndm(3);
								}
								if (GameForm.ItemPoint[GameForm.ItemIndex] == 0)
								{
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 0)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 150 / 100;
									}
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 4)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 180 / 100;
									}
								}
								else if (GameForm.ItemPoint[GameForm.ItemIndex] == 1)
								{
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 1)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 150 / 100;
									}
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 5)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 180 / 100;
									}
								}
								else if (GameForm.ItemPoint[GameForm.ItemIndex] == 2)
								{
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 2)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 150 / 100;
									}
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 7)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 180 / 100;
									}
								}
								else if (GameForm.ItemPoint[GameForm.ItemIndex] == 3)
								{
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 3)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 150 / 100;
									}
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 7)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 180 / 100;
									}
								}
								if (GameForm.KikakuMode == 5)
								{
									if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode])
									{
										GameForm.ChosenPoint = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
								{
									if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.KikakuNewHardPara[GameForm.ChosenMode])
									{
										GameForm.ChosenPoint = GameForm.KikakuNewHardPara[GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 999)
								{
									GameForm.ChosenPoint = 999 - GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
							else if (GameForm.ItemPoint[GameForm.ItemIndex] == 4)
							{
								if (Config.PRINT)
								{
									apdat_.frmGame_.Print(string.Concat(new object[]
									{
										GameForm.ItemName[GameForm.ItemIndex],
										" ",
										GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]],
										"回目"
									}));
								}
								int point = 0;
								if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1)
								{
									point = GameForm.KikakuPara[4] / 2 + apdat_.frmGame_.Rndm(5);
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2)
								{
									point = GameForm.KikakuPara[4] / 4 + apdat_.frmGame_.Rndm(3);
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 3)
								{
									point = 2 + apdat_.frmGame_.Rndm(3);
								}
								if (GameForm.KikakuPara[4] < point)
								{
									point = GameForm.KikakuPara[4];
								}
								GameForm.ChosenPoint = point;
							}
							else if (GameForm.ItemPoint[GameForm.ItemIndex] == 5)
							{
								int flames = 0;
								if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1)
								{
									flames = 2;
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2)
								{
									flames = 1 + apdat_.frmGame_.Rndm(2);
								}
								else
								{
									flames = apdat_.frmGame_.Rndm(2);
								}
								GameForm.ChosenPoint = 0;
								for (int i = 0; i < flames; i++)
								{
									GameForm.ListMax = 0;
									int slot = 1;
									while (slot < GameForm.KaishaZisyaMax)
									{
										if (GameForm.ZisyaSyain[slot] > 0 && GameForm.ZisyaYoyakuHonou[slot] == 0)
										{
											GameForm.List[GameForm.ListMax++] = slot;
										}
										slot++;
									}
									if (GameForm.ListMax > 0)
									{
										GameForm.ZisyaYoyakuHonou[GameForm.List[apdat_.frmGame_.Rndm(GameForm.ListMax)]] = 1;
										GameForm.ChosenPoint++;
									}
								}
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 4)
				{
					if (GameForm.DebugMode[0] == 1 && GameForm.KeyFlag == 5)
					{
						for (int i = 0; i < 4; i++)
						{
							GameForm.SyainPara[GameForm.SyainIndex][i] = 400;
						}
					}
					if (GameForm.KeyFlag == 2)
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.KoyoListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.KoyoListMax - 1;
						}
					}
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY > 0)
						{
							GameForm.StatusY = 0;
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 0;
					}
					if (GameForm.KeyFlag == 7)
					{
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						GameForm.FormStatusX[19] = GameForm.StatusX;
						GameForm.FormStatusY[19] = GameForm.StatusY;
						GameForm.FormPageY[19] = GameForm.FormY;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.EduMax; i++)
						{
							if (GameForm.EduOffice[i] <= GameForm.KaishaOffice)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormPageNow = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 47;
					}
				}
				else if (GameForm.FormPageNow == 5 || GameForm.FormPageNow == 6 || GameForm.FormPageNow == 7)
				{
					if (GameForm.KeyFlag == 2)
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.KoyoListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.KoyoListMax - 1;
						}
					}
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY > 0)
						{
							GameForm.StatusY = 0;
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						if (GameForm.FormPageNow == 5)
						{
							GameForm.Shikin += GameForm.KikakuHiyou;
							GameForm.KikakuSigotoNow = 0;
							GameForm.InfoIndex = 0;
							if (GameForm.KikakuSeries == -1)
							{
								GameForm.ModeForm = 13;
							}
							else
							{
								GameForm.ModeForm = 45;
							}
						}
						else
						{
							GameForm.YesNoX = 1;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 153;
						}
					}
					if (GameForm.KeyFlag == 7)
					{
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						if (GameForm.SyainHiyou[GameForm.SyainIndex] > 0 && GameForm.Shikin < GameForm.SyainHiyou[GameForm.SyainIndex])
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							int humanCount = 0;
							int[] humans = new int[32];
							for (int i = 0; i < GameForm.HumanMax; i++)
							{
								if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanFukiTime[i] == 0 && GameForm.HumanSyurui[i] == 0 && GameForm.HumanStop[i] == 1 && GameForm.HumanNowPoint[i] >= 0 && GameForm.HumanNowPoint[i] <= 8 && GameForm.SyainPoint[GameForm.ZisyaSyain[GameForm.HumanZisya[i]]] > 0)
								{
									humans[humanCount++] = i;
								}
							}
							for (int i = 0; i < 5; i++)
							{
								GameForm.GaichuParaPlus[i] = 0;
							}
							GameForm.KikakuDevSyain[0][GameForm.FormPageNow - 5] = GameForm.SyainIndex;
							GameForm.KikakuRenzokuSyain = 0;
							if (GameForm.SyainIndex == GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5] && GameForm.SyainIndex == GameForm.KikakuDevSyain[2][GameForm.FormPageNow - 5])
							{
								GameForm.KikakuRenzokuSyain = 2;
							}
							else if (GameForm.SyainIndex == GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5])
							{
								GameForm.KikakuRenzokuSyain = 1;
							}
							else if (GameForm.SyainIndex == GameForm.KikakuDevSyain[2][GameForm.FormPageNow - 5])
							{
								GameForm.KikakuRenzokuSyain = 3;
							}
							if (GameForm.FormPageNow == 5)
							{
								GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]++;
								GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] %= 99;
								if (humanCount > 0)
								{
									int human = humans[apdat_.frmGame_.Rndm(humanCount)];
									apdat_.frmGame_.CallFuki(human, 16, 40, 0, 1);
								}
								GameForm.KaishaProjectMax++;
								GameForm.Shikin += GameForm.KikakuHiyou;
								apdat_.frmGame_.Calcu(-GameForm.KikakuHiyou, 0);
								apdat_.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex], 0);
								string text = string.Empty;
								apdat_.frmGame_.CommonCode(2);
								for (int i = 0; i < GameForm.ListMax; i++)
								{
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print(string.Concat(new object[]
										{
											GameForm.GameTitle[GameForm.List[i]],
											" ",
											GameForm.ZyanruName[GameForm.GameZyanru[GameForm.List[i]]],
											" ",
											GameForm.NaiyoName[GameForm.GameNaiyo[GameForm.List[i]]]
										}));
									}
								}
								GameForm.KikakuRenzokuZyanru = 0;
								GameForm.KikakuRenzokuNaiyo = 0;
								if (GameForm.GameMax >= 2)
								{
									if (GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[0]] && GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[1]])
									{
										GameForm.KikakuRenzokuZyanru = 2;
									}
									else if (GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[0]])
									{
										GameForm.KikakuRenzokuZyanru = 1;
									}
									else if (GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[1]])
									{
										GameForm.KikakuRenzokuZyanru = 3;
									}
									if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[0]] && GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[1]])
									{
										GameForm.KikakuRenzokuNaiyo = 2;
									}
									else if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[0]])
									{
										GameForm.KikakuRenzokuNaiyo = 1;
									}
									else if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[1]])
									{
										GameForm.KikakuRenzokuNaiyo = 3;
									}
								}
								if (GameForm.KikakuRenzokuSyain == 2)
								{
									text = MyFormBase.LT("おっと、また私の企画ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}
								else if (GameForm.KikakuRenzokuSyain == 3)
								{
									text = StringUtil.Replace(MyFormBase.LT("ちょうど<0>のための良い案が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								else
								{
									int pick = apdat_.frmGame_.Rndm(4);
									if (pick == 0)
									{
										text = StringUtil.Replace(MyFormBase.LT("かしこまりました。|わたしが温めていたすばらしい<0>向けのゲームを作ります!!"), GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}
									else if (pick == 1)
									{
										text = StringUtil.Replace(MyFormBase.LT("<0>のゲームですね。今までにない新しいものになるよう頑張ります!!"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}
									else if (pick == 2)
									{
										text = StringUtil.Replace(MyFormBase.LT("了解しました。|<0>といえば私の得意ｼﾞｬﾝﾙですので、お任せ下さい。"), GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}
									else if (pick == 3)
									{
										text = StringUtil.Replace(MyFormBase.LT("なるほど、|<0>のゲームですね…。|はい、きっと面白いものを考えてみせます!!"), GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}
								}
								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 0;
								apdat_.frmGame_.AddKaiwa(text, 43, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
							else if (GameForm.FormPageNow == 6)
							{
								apdat_.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex], 0);
								GameForm.KikakuHiyou += GameForm.SyainHiyou[GameForm.SyainIndex];
								string text = string.Empty;
								if (GameForm.KikakuRenzokuSyain == 2)
								{
									text = MyFormBase.LT("おっと、また私の絵ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}
								else if (GameForm.KikakuRenzokuSyain == 3)
								{
									text = StringUtil.Replace(MyFormBase.LT("ちょうど<0>のための良い絵が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								else if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
								{
									int pick = apdat_.frmGame_.Rndm(3);
									if (pick == 0)
									{
										string names = GameForm.KaishaName + "\t" + GameForm.NaiyoName[GameForm.KikakuNaiyo];
										text = StringUtil.Replace(MyFormBase.LT("あら、ついにこの日が来ましたか!!<0>発展のために『<1>』の絵を頑張ります。"), names);
									}
									else if (pick == 1)
									{
										text = StringUtil.Replace(MyFormBase.LT("『<0>』のゲームですね、これは面白そうだ!!/気合いを入れて描きますのでお楽しみに。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}
									else if (pick == 2)
									{
										text = StringUtil.Replace(MyFormBase.LT("ゲーム内容は『<0>』ですか…売れるかわかりませんけど、仕事なので描きます。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}
								}
								else
								{
									text = StringUtil.Replace(MyFormBase.LT("わたしに注文して頂けるとは光栄です。『<0>』にぴったりなデザインをしたいと思います。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 1;
								apdat_.frmGame_.AddKaiwa(text, 43, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
							else if (GameForm.FormPageNow == 7)
							{
								apdat_.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex], 0);
								GameForm.KikakuHiyou += GameForm.SyainHiyou[GameForm.SyainIndex];
								string text = string.Empty;
								if (GameForm.KikakuRenzokuSyain == 2)
								{
									text = MyFormBase.LT("おっと、また私の音楽ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}
								else if (GameForm.KikakuRenzokuSyain == 3)
								{
									text = StringUtil.Replace(MyFormBase.LT("ちょうど<0>のための良い曲が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								else if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
								{
									text = StringUtil.Replace(MyFormBase.LT("ついに私の出番ですね!!|『<0>』のゲーム性をいかす音楽を頑張ります。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								else
								{
									text = StringUtil.Replace(MyFormBase.LT("わかりました。『<0>』のイメージに合った音楽になるよう頑張ります。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 2;
								apdat_.frmGame_.AddKaiwa(text, 43, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 8)
				{
					if (GameForm.KeyFlag == 2)
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.ListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.ListMax - 1;
						}
					}
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1 && GameForm.StatusY > 0)
						{
							GameForm.StatusY = 0;
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 2;
						apdat_.frmGame_.AddKaiwa(MyFormBase.LT("他にも誰か雇いますか？"), 19);
					}
				}
				apdat_.frmGame_.SoftKeyChange();
			}
			else if (GameForm.ModeForm == 20)
			{
				if (GameForm.StatusX == 1)
				{
					if (GameForm.KeyFlag == 2)
					{
						GameForm.FormY++;
						if (GameForm.FormY > 2)
						{
							GameForm.FormY = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.FormY = 2;
						}
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					GameForm.ModeForm = 32;
					GameForm.StatusY = GameForm.StatusX;
					// The period (FormY) is form 32's list offset again.
					GameForm.FormY = 0;
				}
			}
			else if (GameForm.ModeForm == 21)
			{
				if (GameForm.KeyFlag == 2)
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.HardListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.HardListMax - 1;
					}
				}
				if (GameForm.FormPageNow == 0)
				{
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 13;
						GameForm.StatusY = 0;
					}
					if (GameForm.KeyFlag == 7)
					{
						GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
						if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
						{
							if (GameForm.GameMax == 0)
							{
								apdat_.frmGame_.AddKaiwa(MyFormBase.LT("まだゲームを発売したことがないのに、ライセンス交渉は無謀です。/まずはパソコンゲームの開発を行ってみましょう。"), GameForm.ModeForm);
							}
							else if (GameForm.HardLicenseNedan[GameForm.HardIndex] > GameForm.Shikin)
							{
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 52;
							}
							else
							{
								GameForm.YesNoX = 0;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 201;
							}
						}
						else
						{
							GameForm.KikakuHard = GameForm.HardList[GameForm.StatusX];
							GameForm.StatusY = 0;
							GameForm.ModeForm = 13;
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 32;
					}
				}
				else if (GameForm.FormPageNow == 2)
				{
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 45;
						GameForm.StatusY = 0;
					}
					if (GameForm.KeyFlag == 7)
					{
						GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
						if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
						{
							GameForm.YesNoX = 0;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 201;
						}
						else
						{
							GameForm.KikakuHard = GameForm.HardList[GameForm.StatusX];
							GameForm.StatusY = 0;
							GameForm.ModeForm = 45;
						}
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 0;
					}
				}
			}
			else if (GameForm.ModeForm == 22)
			{
				if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					GameForm.GameMax++;
					if (GameForm.GameEnabled.Length == GameForm.GameMax && GameForm.HelpTalk[4] == 0)
					{
						GameForm.HelpTalk[4] = 1;
					}
					GameForm.EventCall[19] = GameForm.TimeDay;
					GameForm.EventCall[20] = 0;
					for (int i = 0; i < 8; i++)
					{
						GameForm.KaishaHoukouData[i] += GameForm.HoukouPoint[i];
					}
					if (GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo)
					{
						apdat_.frmGame_.SoundPlay(1, 1);
						GameForm.KaishaDendou++;
						apdat_.frmGame_.AddKaiwa(MyFormBase.LT("殿堂入りを果たしました!!|大きな売上の伸びが|期待できますね!!"), 0, 0, 14, 3);
						GameForm.EventGraphic = 0;
						apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
						GameForm.EventModoriForm = 0;
						GameForm.EventActionMode = 3;
						GameForm.ModeForm = 25;
					}
					else
					{
						string text = string.Empty;
						if (GameForm.KikakuSeries == -1)
						{
							if (GameForm.GameCrossTen[GameForm.GameIndex] <= 10)
							{
								text += MyFormBase.LT("低い点数でした…|次こそはもっと点数が高いゲームになるように頑張りましょう。");
							}
							else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 16)
							{
								text += MyFormBase.LT("ちょっと低い点数ですが…|もしかしたらユーザーは買ってくれるかもしれません。/売れることを願いましょう!!");
							}
							else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 20)
							{
								text += MyFormBase.LT("低い点数ですが…|まあ雑誌の評価ですから、あまり気にせず販売を待ちましょう!!");
							}
							else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 24)
							{
								text += MyFormBase.LT("もう一歩でしたね、|宣伝の具合によっては良く売れるかもしれません!!");
							}
							else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 28)
							{
								text += MyFormBase.LT("なかなかな点数ですね!!|はたしてどのくらい売れるか楽しみです。");
							}
							else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 30)
							{
								text += MyFormBase.LT("かなり高得点でしたね!!|次の作品こそは殿堂入りを狙いましょう。");
							}
							else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 32)
							{
								text += MyFormBase.LT("あと一歩で殿堂入りでしたね!!|これだけの点数だと売上にも期待が持てそうです。");
							}
						}
						else
						{
							text += MyFormBase.LT("殿堂入りできませんでした…|これでこのシリーズは今回で終了となってしまいます……");
						}
						apdat_.frmGame_.AddKaiwa(text, 0);
					}
				}
			}
			else if (GameForm.ModeForm == 23)
			{
				if (GameForm.KeyFlag == 2)
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
				}
				if (GameForm.FormPageNow == 0)
				{
					if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 7)
					{
						GameForm.ModeForm = GameForm.ModeFormBack;
						if (GameForm.ModeForm == 16)
						{
							GameForm.FormPageNow = 5;
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if (GameForm.KeyFlag == 6)
					{
						GameForm.StatusY = 1;
						GameForm.ModeForm = 45;
					}
					if (GameForm.KeyFlag == 7)
					{
						GameForm.KikakuSeries = GameForm.List[GameForm.StatusX];
						GameForm.KikakuZyanru = GameForm.GameZyanru[GameForm.KikakuSeries];
						GameForm.KikakuNaiyo = GameForm.GameNaiyo[GameForm.KikakuSeries];
						GameForm.StatusY = 1;
						GameForm.ModeForm = 45;
					}
				}
			}
			else if (GameForm.ModeForm == 25)
			{
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
				{
					if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0)
					{
						GameForm.EventYesNo++;
						GameForm.EventYesNo %= 2;
					}
				}
				if (GameForm.KeyFlag == 7 && GameForm.EventTextTime >= 17)
				{
					if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 3)
					{
						GameForm.EventTextTime = 0;
						GameForm.KaiwaPage++;
						if (GameForm.EventNextLoad == GameForm.KaiwaPage)
						{
							GameForm.EventGraphic = GameForm.EventNextGraph;
							apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
						}
					}
					else
					{
						GameForm.EventStringCenter = 0;
						GameForm.EventNextLoad = 0;
						GameForm.KaiwaPage = 0;
						if (GameForm.EventNextShikin != 0)
						{
							apdat_.frmGame_.Calcu(GameForm.EventNextShikin, GameForm.EventNextShikinMode);
						}
						GameForm.EventNextShikin = 0;
						if (GameForm.EventActionMode == 0)
						{
							GameForm.ModeForm = GameForm.EventModoriForm;
							if (GameForm.SoundNextBGM > 0)
							{
								GameForm.SoundBGM = GameForm.SoundNextBGM;
								GameForm.SoundNextBGM = 0;
								apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
							}
							GameForm.EventActionMode = 0;
						}
						else if (GameForm.EventActionMode == 1)
						{
							if (GameForm.EventYesNo == 0)
							{
								GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.SyainIndex]] = 10;
								GameForm.HumanMode[GameForm.SyainHuman[GameForm.SyainIndex]] = 8;
								GameForm.VisitorMode[GameForm.HumanVisitor[GameForm.SyainHuman[GameForm.SyainIndex]]] = 0;
								GameForm.VisitorTime[GameForm.HumanVisitor[GameForm.SyainHuman[GameForm.SyainIndex]]] = 0;
								GameForm.ModeForm = 0;
							}
							else
							{
								apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 23, 40, 0, 1);
								GameForm.ModeForm = 0;
							}
						}
						else if (GameForm.EventActionMode == 2)
						{
							if (GameForm.EventYesNo == 0)
							{
								apdat_.frmGame_.Calcu(-GameForm.OfficeHikkosiHiyou[GameForm.KaishaOffice], 6);
								GameForm.KaishaOffice++;
								GameForm.KaishaOffice %= 3;
								apdat_.frmGame_.EventGChange(0, GameForm.KaishaOffice);
								apdat_.frmGame_.CallHikkosi(GameForm.KaishaOffice, 1);
								string text = MyFormBase.LT("新しい事務所に引っ越しました。");
								apdat_.frmGame_.AddKaiwa(text, 0);
								GameForm.KaiwaNextAction = 25;
							}
							else
							{
								GameForm.ModeForm = 0;
							}
						}
						else if (GameForm.EventActionMode == 3)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("殿堂入りおめでとうございます。発売が楽しみですね。|これでこのゲームの続編も開発可能になりました。"), 0);
						}
						else if (GameForm.EventActionMode == 5)
						{
							apdat_.frmGame_.EventGChange(4, 7);
							GameForm.ModeForm = 21;
						}
						else if (GameForm.EventActionMode == 6)
						{
							GameForm.EventCall[3] = 0;
							GameForm.ModeForm = 0;
						}
						else if (GameForm.EventActionMode == 7)
						{
							GameForm.KikakuPara[GameForm.ChosenMode] -= GameForm.ChosenPoint;
							GameForm.InfoLock = 0;
						}
						else if (GameForm.EventActionMode == 8)
						{
							GameForm.KikakuPara[4] -= GameForm.ChosenPoint;
						}
						GameForm.EventActionMode = 0;
						GameForm.EventYesNo = -1;
						GameForm.EventHyouzyou = 0;
						int changed = 0;
						for (int i = 0; i < 10; i++)
						{
							if (GameForm.ZinkoHenka[i % 5][i / 5] != 0)
							{
								changed = 1;
							}
						}
						if (changed == 1)
						{
							GameForm.FormTime = 0;
							GameForm.ZinkoBackForm = GameForm.ModeForm;
							GameForm.FormX = 0;
							GameForm.ModeForm = 49;
						}
					}
					GameForm.KeyTime = -999;
				}
			}
			else if (GameForm.ModeForm == 26)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.JobListMax - 5 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.JobListMax - 5 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					GameForm.FormPageNow = 3;
					GameForm.ModeForm = 19;
					GameForm.FormY = 0;
					GameForm.StatusY = 0;
				}
				if (GameForm.KeyFlag == 7 && GameForm.FormY + GameForm.StatusY < GameForm.JobListMax)
				{
					if (GameForm.SyainJobType[GameForm.SyainIndex] == GameForm.JobList[GameForm.FormY + GameForm.StatusY])
					{
						apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("現在の職業は<0>です。"), GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]), GameForm.ModeForm);
					}
					else
					{
						if (GameForm.ItemHeruka[GameForm.ItemIndex] == 1)
						{
							GameForm.ItemHave[GameForm.ItemIndex] -= 1;
						}
						GameForm.SyainJobType[GameForm.SyainIndex] = GameForm.JobList[GameForm.FormY + GameForm.StatusY];
						if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] == 0)
						{
							GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] = 1;
						}
						apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("ありがとうございました!!|今後は<0>として頑張っていきます!!"), GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]), 0, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
					}
				}
			}
			else if (GameForm.ModeForm == 27)
			{
				if (GameForm.KeyFlag == 7 && GameForm.FormTime != 0 && GameForm.FormUnload == 1)
				{
					for (int i = 0; i < 4; i++)
					{
						GameForm.SyainPara[GameForm.SyainIndex][i] += GameForm.LevelUpData[i];
					}
					GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]++;
					GameForm.SyainKyuryo[GameForm.SyainIndex] = GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100;
					GameForm.FormUnload = 0;
					GameForm.FormPageNow = 0;
					GameForm.StatusX = GameForm.FormStatusX[19];
					GameForm.ModeForm = 19;
					if (GameForm.HelpTalk[6] == 0)
					{
						GameForm.HelpTalk[6] = 1;
						apdat_.frmGame_.AddKaiwa(MyFormBase.LT("社員のレベルアップを行いました。/レベルアップにより能力があがり、新しいゲームのジャンルを発見する場合があります。/しかし年俸もアップしてしまうので、成長を急いで経営難にならぬよう注意して下さい。"), GameForm.ModeForm);
					}
				}
			}
			else if (GameForm.ModeForm == 28)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 4;
							GameForm.FormY = GameForm.ListMax - 4 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 4;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 4 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 7 && GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
				{
					GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
					GameForm.ModeForm = 42;
				}
			}
			else if (GameForm.ModeForm == 29)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 2;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 2)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4)
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2)
				{
					GameForm.ModeMenu = 0;
					if (GameForm.StatusY == 0)
					{
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.SendenMax; i++)
						{
							if (GameForm.SendenOffice[i] <= GameForm.KaishaOffice)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 16;
						GameForm.FormPageNow = 7;
					}
					else if (GameForm.StatusY == 1)
					{
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.ItemMax; i++)
						{
							if (GameForm.ItemHave[i] > 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						if (GameForm.ListMax == 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("アイテムをひとつも持っていません。"), 0);
						}
						else
						{
							GameForm.StatusX = 0;
							GameForm.FormPageNow = 0;
							GameForm.ModeForm = 40;
						}
					}
					else if (GameForm.StatusY == 2)
					{
						for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								GameForm.SyainGoalHome[GameForm.ZisyaSyain[i]] = 0;
								if (GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] == GameForm.SyainMyDesk[GameForm.ZisyaSyain[i]])
								{
									GameForm.SyainGoalHome[GameForm.ZisyaSyain[i]] = 1;
								}
							}
						}
						GameForm.ListMax = 0;
						int slot = 1;
						while (slot < GameForm.KaishaZisyaMax)
						{
							GameForm.List[GameForm.ListMax++] = slot;
							slot++;
						}
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 0;
						GameForm.ModeForm = 33;
					}
				}
			}
			else if (GameForm.ModeForm == 30)
			{
				if (GameForm.DebugHumanMode == 0)
				{
					if (GameForm.KeyFlag == 1)
					{
						GameForm.DebugStatusY--;
						if (GameForm.DebugStatusY < 0)
						{
							GameForm.DebugStatusY = 5;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.DebugStatusY++;
						if (GameForm.DebugStatusY > 5)
						{
							GameForm.DebugStatusY = 0;
						}
					}
					if (GameForm.DebugStatusY == 0)
					{
						if (GameForm.KeyFlag == 2)
						{
							GameForm.DebugFaceIndex++;
							if (GameForm.DebugFaceIndex >= GameForm.DebugFaceMax)
							{
								GameForm.DebugFaceIndex = 0;
							}
						}
						if (GameForm.KeyFlag == 4)
						{
							GameForm.DebugFaceIndex--;
							if (GameForm.DebugFaceIndex < 0)
							{
								GameForm.DebugFaceIndex = 47;
							}
						}
					}
					if (GameForm.DebugStatusY == 1)
					{
						if (GameForm.KeyFlag == 2)
						{
							GameForm.DebugBodyIndex++;
							if (GameForm.DebugBodyIndex >= GameForm.DebugBodyMax)
							{
								GameForm.DebugBodyIndex = 0;
							}
						}
						if (GameForm.KeyFlag == 4)
						{
							GameForm.DebugBodyIndex--;
							if (GameForm.DebugBodyIndex < 0)
							{
								GameForm.DebugBodyIndex = 24;
							}
						}
					}
					if (GameForm.DebugStatusY == 2)
					{
						if (GameForm.KeyFlag == 2)
						{
							GameForm.DebugHumanDirec++;
							if (GameForm.DebugHumanDirec >= 4)
							{
								GameForm.DebugHumanDirec = 0;
							}
						}
						if (GameForm.KeyFlag == 4)
						{
							GameForm.DebugHumanDirec--;
							if (GameForm.DebugHumanDirec < 0)
							{
								GameForm.DebugHumanDirec = 3;
							}
						}
					}
					if (GameForm.DebugStatusY == 3)
					{
						if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
						{
							GameForm.DebugVisKage++;
							if (GameForm.DebugVisKage >= 2)
							{
								GameForm.DebugVisKage = 0;
							}
						}
					}
					if (GameForm.DebugStatusY == 4)
					{
						if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
						{
							GameForm.DebugVisNumber++;
							if (GameForm.DebugVisNumber >= 2)
							{
								GameForm.DebugVisNumber = 0;
							}
						}
					}
					if (GameForm.DebugStatusY == 5)
					{
						if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
						{
							GameForm.DebugVisSyurui++;
							if (GameForm.DebugVisSyurui >= 2)
							{
								GameForm.DebugVisSyurui = 0;
							}
						}
					}
				}
				else if (GameForm.DebugHumanMode == 1)
				{
					if (GameForm.KeyFlag == 2)
					{
						GameForm.StatusX++;
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.StatusX--;
					}
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
					}
				}
				if (GameForm.KeyFlag == 5)
				{
					GameForm.DebugHumanMode++;
					GameForm.DebugHumanMode %= 2;
					GameForm.DebugStatusY = 0;
				}
			}
			else if (GameForm.ModeForm == 32)
			{
				if (GameForm.KeyFlag == 2)
				{
					GameForm.FormX++;
					GameForm.StatusY = 0;
					if (GameForm.FormX > 2)
					{
						GameForm.FormX = 0;
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.FormX--;
					GameForm.StatusY = 0;
					if (GameForm.FormX < 0)
					{
						GameForm.FormX = 2;
					}
				}
				if (GameForm.FormX == 0)
				{
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 1;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 1)
						{
							GameForm.StatusY = 0;
						}
					}
					if (GameForm.KeyFlag == 7)
					{
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusX = GameForm.StatusY;
						GameForm.ModeForm = 20;
					}
				}
				if (GameForm.FormX == 2)
				{
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY--;
							if (GameForm.FormY < 0)
							{
								GameForm.StatusY = 5;
								GameForm.FormY = GameForm.HardListMax - 5 - 1;
								if (GameForm.FormY < 0)
								{
									GameForm.FormY = 0;
								}
							}
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 5)
						{
							GameForm.StatusY = 5;
							GameForm.FormY++;
							if (GameForm.FormY > GameForm.HardListMax - 5 - 1)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if (GameForm.KeyFlag == 7 && GameForm.FormY + GameForm.StatusY < GameForm.HardListMax)
					{
						GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
						GameForm.FormPageNow = 1;
						GameForm.ModeForm = 21;
					}
				}
			}
			else if (GameForm.ModeForm == 33)
			{
				if (GameForm.KeyFlag == 2)
				{
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = (GameForm.KaishaZisyaMax - 1) / 2 - 1;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > (GameForm.KaishaZisyaMax - 1) / 2 - 1)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					if (GameForm.FormTime == 0)
					{
						GameForm.ModeForm = 0;
					}
					else
					{
						GameForm.FormTime = 0;
					}
				}
				if (GameForm.KeyFlag == 7 && 1 - GameForm.StatusX + GameForm.StatusY * 2 < GameForm.ListMax)
				{
					if (GameForm.FormTime == 0)
					{
						GameForm.DeskMoto = 1 - GameForm.StatusX + GameForm.StatusY * 2;
						GameForm.FormTime = 1;
						GameForm.FormTime2 = 0;
					}
					else if (GameForm.FormTime == 1)
					{
						GameForm.DeskSaki = 1 - GameForm.StatusX + GameForm.StatusY * 2;
						if (GameForm.DeskMoto != GameForm.DeskSaki)
						{
							int syain = GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]];
							GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]] = GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]];
							GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]] = syain;
							if (GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]] >= 0)
							{
								GameForm.SyainMyDesk[GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]]] = GameForm.List[GameForm.DeskMoto];
							}
							if (GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]] >= 0)
							{
								GameForm.SyainMyDesk[GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]]] = GameForm.List[GameForm.DeskSaki];
							}
						}
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 10;
					}
				}
			}
			else if (GameForm.ModeForm == 35)
			{
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 7)
				{
					GameForm.KaiwaPage++;
					if (GameForm.KaiwaPage > (GameForm.KaiwaMax - 1) / 6)
					{
						GameForm.KaiwaPage = 0;
						if (GameForm.KeyFlag == 7)
						{
							GameForm.KeyFlag = 6;
						}
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.KaiwaPage--;
					if (GameForm.KaiwaPage < 0)
					{
						GameForm.KaiwaPage = (GameForm.KaiwaMax - 1) / 6;
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					if (GameForm.NewsNextMode <= 0)
					{
						GameForm.ModeForm = 0;
					}
					GameForm.NewsMode = 0;
					GameForm.NewsNextMode = 0;
					GameForm.KaiwaPage = 0;
					GameForm.KeyTime = -999;
					int changed = 0;
					int zinkoTotal = 0;
					for (int i = 0; i < 10; i++)
					{
						if (GameForm.ZinkoHenka[i % 5][i / 5] != 0)
						{
							zinkoTotal += GameForm.ZinkoHenka[i % 5][i / 5];
							changed = 1;
						}
					}
					if (changed == 1)
					{
						if (GameForm.HenkaMode == 0)
						{
							if (zinkoTotal < 0)
							{
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("記事の影響により全国で|<0>のファンが|減少傾向にあります…"), GameForm.KaishaName), 0, 0, 14, 3);
							}
							else
							{
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 0;
								apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("記事の影響により全国で|<0>のファンが|増えているようです!!"), GameForm.KaishaName), 0, 0, 14, 3);
							}
						}
						else if (GameForm.HenkaMode == 1)
						{
							if (zinkoTotal < 0)
							{
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("全国で<0>のファンが|減少傾向にあります…"), GameForm.KaishaName), 0, 0, 14, 3);
							}
							else
							{
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 0;
								apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("全国で<0>のファンが|増えているようです!!"), GameForm.KaishaName), 0, 0, 14, 3);
							}
						}
						GameForm.HenkaMode = 0;
						apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
						GameForm.EventModoriForm = 0;
						GameForm.ModeForm = 25;
					}
				}
			}
			else if (GameForm.ModeForm == 37)
			{
				if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
				}
			}
			else if (GameForm.ModeForm == 40)
			{
				if (GameForm.KeyFlag == 2)
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					if (GameForm.FormPageNow == 0)
					{
						GameForm.ModeForm = 0;
					}
					else
					{
						apdat_.frmGame_.AddKaiwa(MyFormBase.LT("毎度ありがとうございました。"), 0, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
						apdat_.frmGame_.CommonCode(3);
					}
				}
				if (GameForm.KeyFlag == 7)
				{
					GameForm.ItemIndex = GameForm.List[GameForm.StatusX];
					if (GameForm.FormPageNow == 0)
					{
						int busy = 0;
						if (GameForm.KikakuSigotoNow > 0)
						{
							busy++;
						}
						if (GameForm.ItemDevMode[GameForm.ItemIndex] == 1 && busy == 0)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("開発中のゲームがありません。"), 40);
						}
						else
						{
							if ((GameForm.ItemPoint[GameForm.ItemIndex] >= 0 && GameForm.ItemPoint[GameForm.ItemIndex] <= 5) || GameForm.ItemPoint[GameForm.ItemIndex] == 7)
							{
								int reason = 0;
								if (GameForm.ItemPoint[GameForm.ItemIndex] <= 5 && GameForm.KaishaData < apdat_.frmGame_.CallItemData(GameForm.ItemIndex))
								{
									reason = 1;
								}
								if (GameForm.KikakuMode == 5)
								{
									if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3 && GameForm.KikakuPara[GameForm.ItemPoint[GameForm.ItemIndex]] >= GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ItemPoint[GameForm.ItemIndex]])
									{
										reason = 2;
									}
									if (GameForm.ItemPoint[GameForm.ItemIndex] == 4)
									{
										reason = 2;
									}
								}
								else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
								{
									if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3 && GameForm.KikakuPara[GameForm.ItemPoint[GameForm.ItemIndex]] >= GameForm.KikakuNewHardPara[GameForm.ItemPoint[GameForm.ItemIndex]])
									{
										reason = 2;
									}
									if (GameForm.ItemPoint[GameForm.ItemIndex] == 4)
									{
										reason = 2;
									}
								}
								if (reason == 1)
								{
									apdat_.frmGame_.AddKaiwa(MyFormBase.LT("研究データが足りません…"), GameForm.ModeForm);
								}
								else if (reason == 2)
								{
									apdat_.frmGame_.AddKaiwa(MyFormBase.LT("現在使用しても効果はありません。"), GameForm.ModeForm);
								}
								else
								{
									GameForm.KoyoListMax = 0;
									int slot = 1;
									while (slot < GameForm.KaishaZisyaMax)
									{
										if (GameForm.ZisyaSyain[slot] >= 0)
										{
											GameForm.KoyoList[GameForm.KoyoListMax++] = GameForm.ZisyaSyain[slot];
										}
										slot++;
									}
									GameForm.FormStatusX[40] = GameForm.StatusX;
									GameForm.FormPageY[40] = GameForm.FormY;
									GameForm.FormX = 0;
									GameForm.FormY = 0;
									GameForm.StatusX = 0;
									GameForm.StatusY = 0;
									GameForm.FormPageNow = 3;
									GameForm.ModeForm = 19;
								}
							}
							else
							{
								GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]]++;
								if (GameForm.ItemHeruka[GameForm.ItemIndex] == 1)
								{
									GameForm.ItemHave[GameForm.ItemIndex] -= 1;
								}
								string text = StringUtil.Replace(MyFormBase.LT("<0>を使いました。"), GameForm.ItemName[GameForm.ItemIndex]);
								if (GameForm.ItemPoint[GameForm.ItemIndex] == 6)
								{
									for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
									{
										if (GameForm.ZisyaSyain[i] >= 0)
										{
											GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = GameForm.SyainTaikyu[GameForm.ZisyaSyain[i]];
										}
									}
									GameForm.KaiwaNextAction = 14;
								}
								apdat_.frmGame_.AddKaiwa(text, 0);
							}
						}
					}
					else if (GameForm.FormPageNow == 1)
					{
						if (GameForm.Shikin < apdat_.frmGame_.CallItemHiyou(GameForm.ItemIndex))
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else if (GameForm.ItemHave[GameForm.ItemIndex] >= 99)
						{
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("おっと、|<0>はこれ以上所有できないようです。|ごめんなさい。"), GameForm.ItemName[GameForm.ItemIndex]), GameForm.ModeForm, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
						}
						else
						{
							apdat_.frmGame_.Calcu(-apdat_.frmGame_.CallItemHiyou(GameForm.ItemIndex), 3);
							GameForm.ItemKounyuMax--;
							GameForm.ItemHave[GameForm.ItemIndex]++;
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("はい、|<0>ですね。|ありがとうございました。"), GameForm.ItemName[GameForm.ItemIndex]), 0, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
							GameForm.KaiwaNextAction = 13;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 41)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 4;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 2)
				{
					GameForm.FormX++;
					if (GameForm.FormX > (GameForm.ListMax - 1) / 6)
					{
						GameForm.FormX = 0;
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.FormX--;
					if (GameForm.FormX < 0)
					{
						GameForm.FormX = (GameForm.ListMax - 1) / 6;
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					if (GameForm.ModeFormBack == 13)
					{
						GameForm.StatusY = 3;
						GameForm.ModeForm = 13;
					}
					else
					{
						GameForm.StatusY = 2;
						GameForm.ModeForm = 45;
					}
				}
				if (GameForm.KeyFlag == 7 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
				{
					GameForm.KikakuHousin = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
					if (GameForm.ModeFormBack == 13)
					{
						GameForm.StatusY = 3;
						GameForm.ModeForm = 13;
					}
					else
					{
						GameForm.StatusY = 2;
						GameForm.ModeForm = 45;
					}
				}
			}
			else if (GameForm.ModeForm == 42)
			{
				if (GameForm.KeyFlag == 2)
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
				}
				if (GameForm.KeyFlag == 6)
				{
					GameForm.ModeForm = 28;
				}
				if (GameForm.KeyFlag == 7)
				{
					if (GameForm.KikakuSigotoNow > 0)
					{
						apdat_.frmGame_.AddKaiwa(MyFormBase.LT("現在他のプロジェクトが進行しています。"), 0);
					}
					else
					{
						GameForm.ZyuchuIndex = GameForm.List[GameForm.StatusX];
						GameForm.ZyuchuEnabled[GameForm.ZyuchuIndex] = 2;
						GameForm.KikakuSigotoNow = 1;
						GameForm.KikakuSeries = -1;
						GameForm.KikakuMode = 5;
						GameForm.KikakuStopTime = 0;
						GameForm.KikakuZyuchu = GameForm.ZyuchuIndex;
						for (int i = 0; i < GameForm.KikakuPara.Length; i++)
						{
							GameForm.KikakuPara[i] = 0;
						}
						GameForm.KikakuSigotoMax = 5000;
						for (int i = 0; i < GameForm.KikakuItemTimeP.Length; i++)
						{
							GameForm.KikakuItemTimeP[i] = 0;
						}
						GameForm.KikakuStartDay = GameForm.TimeDay;
						GameForm.KikakuProject = GameForm.KaishaProjectMax;
						GameForm.InfoIndex = 1;
						string text = GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.ZyuchuIndex]] + "\t" + GameForm.ZyuchuSimekiri[GameForm.ZyuchuIndex];
						apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("<0>を受注しました。納期は<1>週後です。"), text), 0);
					}
				}
			}
			else if (GameForm.ModeForm == 43)
			{
				if (GameForm.FormPageNow == 0)
				{
					if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
					{
						GameForm.StatusX++;
						GameForm.StatusX %= 2;
					}
					if (GameForm.KeyFlag == 7)
					{
						if (GameForm.StatusX == 0)
						{
							if (GameForm.KaishaData == 0)
							{
								apdat_.frmGame_.AddKaiwa(MyFormBase.LT("研究データがありません…"), 43);
							}
							else if (GameForm.Shikin < GameForm.ChosenHiyou)
							{
								apdat_.frmGame_.AddKaiwa(MyFormBase.LT("資金が足りません…"), 43);
							}
							else
							{
								GameForm.ChosenData = 20;
								if (GameForm.ChosenData > GameForm.KaishaData)
								{
									GameForm.ChosenData = GameForm.KaishaData;
								}
								apdat_.frmGame_.CommonCode(11);
								GameForm.StatusX = 1;
								GameForm.FormPageNow = 1;
							}
						}
						else
						{
							apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 23, 40, 0, 1);
							GameForm.ModeForm = 0;
							GameForm.InfoLock = 0;
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if (GameForm.KeyFlag == 1 || GameForm.KeyFlag == 2)
					{
						GameForm.ChosenData++;
						if (GameForm.ChosenData > GameForm.KaishaData)
						{
							GameForm.ChosenData = GameForm.KaishaData;
						}
						apdat_.frmGame_.CommonCode(11);
					}
					else if (GameForm.KeyFlag == 3 || GameForm.KeyFlag == 4)
					{
						GameForm.ChosenData--;
						if (GameForm.ChosenData < 1)
						{
							GameForm.ChosenData = 1;
						}
						apdat_.frmGame_.CommonCode(11);
					}
					else if (GameForm.KeyFlag == 6)
					{
						GameForm.StatusX = 0;
						GameForm.FormPageNow = 0;
					}
					if (GameForm.KeyFlag == 7)
					{
						if (GameForm.FormTime == 0)
						{
							apdat_.frmGame_.Calcu(-GameForm.ChosenHiyou, 0);
							GameForm.KaishaData -= GameForm.ChosenData;
							for (int i = 0; i < 5; i++)
							{
								GameForm.GaichuParaPlus[i] = 0;
							}
							GameForm.ChosenSuccessPer += -5 + apdat_.frmGame_.Rndm(11);
							if (apdat_.frmGame_.Rndm(100) < GameForm.ChosenSuccessPer)
							{
								GameForm.ChosenSuccessOK = 1;
							}
							else
							{
								GameForm.ChosenSuccessOK = 0;
							}
							int skill = 0;
							if (GameForm.ChosenMode == 0)
							{
								skill = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 66 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 33 / 100;
							}
							else if (GameForm.ChosenMode == 1)
							{
								skill = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 33 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 66 / 100;
							}
							else if (GameForm.ChosenMode == 2)
							{
								skill = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 2) * 80 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 20 / 100;
							}
							else if (GameForm.ChosenMode == 3)
							{
								skill = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 3) * 80 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 20 / 100;
							}
							GameForm.ChosenPoint = 0;
							if (skill >= 100)
							{
								GameForm.ChosenPoint += 20;
							}
							else
							{
								GameForm.ChosenPoint += skill / 5;
							}
							GameForm.ChosenPoint += GameForm.KikakuPara[GameForm.ChosenMode] / 10;
							if (GameForm.ChosenData >= 40)
							{
								GameForm.ChosenPoint += 20;
							}
							else
							{
								GameForm.ChosenPoint += GameForm.ChosenData / 2;
							}
							GameForm.ChosenPoint += -5 + apdat_.frmGame_.Rndm(11);
							if (apdat_.frmGame_.Rndm(5) == 0)
							{
								GameForm.ChosenPoint = GameForm.ChosenPoint * 130 / 100;
							}
							if (GameForm.ChosenPoint < 12)
							{
								GameForm.ChosenPoint = 11 + apdat_.frmGame_.Rndm(6);
							}
							if (GameForm.ChosenSuccessOK == 0 && GameForm.ChosenPoint >= 18)
							{
								GameForm.ChosenPoint = 18 + apdat_.frmGame_.Rndm(5);
							}
							if (GameForm.KikakuMode == 5)
							{
								if (GameForm.ChosenSuccessOK == 1)
								{
									if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode])
									{
										GameForm.ChosenPoint = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else if (GameForm.KikakuPara[GameForm.ChosenMode] - GameForm.ChosenPoint < 0)
								{
									GameForm.ChosenPoint = GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
							else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
							{
								if (GameForm.ChosenSuccessOK == 1)
								{
									if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.KikakuNewHardPara[GameForm.ChosenMode])
									{
										GameForm.ChosenPoint = GameForm.KikakuNewHardPara[GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else if (GameForm.KikakuPara[GameForm.ChosenMode] - GameForm.ChosenPoint < 0)
								{
									GameForm.ChosenPoint = GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
							else if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 999)
							{
								GameForm.ChosenPoint = 999 - GameForm.KikakuPara[GameForm.ChosenMode];
							}
							GameForm.FormTime = 1;
							GameForm.ModeFormZenkai = -1;
						}
						else if (GameForm.FormUnload == 1)
						{
							GameForm.FormUnload = 0;
							GameForm.FormTime = 0;
							GameForm.FormPageNow = 4;
							GameForm.KikakuUpPara = GameForm.ChosenMode;
							if (GameForm.ChosenSuccessOK == 0)
							{
								GameForm.KikakuUpPara = 4;
							}
							else
							{
								apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 21, 40, 0, 1);
							}
							GameForm.KikakuUpTime = GameForm.ChosenPoint;
							GameForm.KikakuUpRizumu = 4;
							if (GameForm.ChosenSuccessOK == 1)
							{
								GameForm.GaichuColorRed = 0;
								GameForm.GaichuFuki = 40;
								string text = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
								GameForm.GaichuComment = StringUtil.Replace(MyFormBase.LT("<0>が <1>ｱｯﾌﾟしました!!"), text);
							}
							else if (GameForm.KikakuMode == 5)
							{
								string text = StringUtil.Replace(MyFormBase.LT("<0>アップの挑戦は|失敗に終わりました。|"), GameForm.ParaName[GameForm.ChosenMode]);
								if (GameForm.ChosenPoint > 0)
								{
									string values = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
									GameForm.GaichuComment = StringUtil.Replace(MyFormBase.LT("<0>が <1>減りました…"), values);
								}
								apdat_.frmGame_.AddKaiwa(text, 0, 0, 16, 3);
								GameForm.EventGraphic = 1 - GameForm.ChosenSuccessOK;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
								GameForm.EventActionMode = 7;
							}
							else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
							{
								string text = StringUtil.Replace(MyFormBase.LT("<0>アップの挑戦は|失敗に終わりました。|"), GameForm.ParaName[GameForm.ChosenMode]);
								if (GameForm.ChosenPoint > 0)
								{
									string values = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
									GameForm.GaichuComment = StringUtil.Replace(MyFormBase.LT("<0>が <1>減りました…"), values);
								}
								apdat_.frmGame_.AddKaiwa(text, 0, 0, 16, 3);
								GameForm.EventGraphic = 1 - GameForm.ChosenSuccessOK;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
								GameForm.EventActionMode = 7;
							}
							else
							{
								GameForm.GaichuColorRed = 1;
								GameForm.GaichuFuki = 43;
								GameForm.GaichuComment = StringUtil.Replace(MyFormBase.LT("バグが <0>増えました…"), JString.ValueOf(GameForm.ChosenPoint));
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 2)
				{
					if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1)
					{
						GameForm.FormUnload = 0;
						string text = null;
						if (GameForm.ItemPoint[GameForm.ItemIndex] <= 4)
						{
							if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3)
							{
								text = null;
								GameForm.FormTime = 0;
								GameForm.FormPageNow = 4;
								GameForm.KikakuUpPara = GameForm.ChosenMode;
								GameForm.KikakuUpTime = GameForm.ChosenPoint;
								GameForm.KikakuUpRizumu = 4;
								GameForm.GaichuColorRed = 0;
								if (GameForm.KikakuUpTime == 0)
								{
									GameForm.GaichuFuki = 43;
									GameForm.GaichuComment = StringUtil.Replace(MyFormBase.LT("<0>は変化しませんでした…"), GameForm.ParaName[GameForm.ChosenMode]);
								}
								else
								{
									GameForm.GaichuFuki = 40;
									string values = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
									GameForm.GaichuComment = StringUtil.Replace(MyFormBase.LT("<0>が <1>ｱｯﾌﾟしました!!"), values);
								}
							}
							else if (GameForm.ChosenPoint == 0)
							{
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								text = MyFormBase.LT("開発中のゲームのバグ数は|変化しませんでした…");
							}
							else
							{
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 0;
								text += StringUtil.Replace(MyFormBase.LT("開発中のゲームのバグ数が|<0>減少しました!!"), JString.ValueOf(GameForm.ChosenPoint));
								GameForm.EventActionMode = 8;
							}
						}
						else
						{
							text = string.Empty;
							if (GameForm.ChosenPoint == 0)
							{
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								text += MyFormBase.LT("残念ながら|効果がありませんでした…");
							}
							else
							{
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 2;
								GameForm.EventHyouzyou = 1;
								text += StringUtil.Replace(MyFormBase.LT("次の開発ﾎﾟｲﾝﾄが出るときに|社員の<0>人が炎を出します!!"), JString.ValueOf(GameForm.ChosenPoint));
							}
						}
						if (text != null)
						{
							apdat_.frmGame_.AddKaiwa(text, 0, 0, 15, 3);
							apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
							GameForm.EventModoriForm = 0;
							GameForm.ModeForm = 25;
						}
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1)
					{
						GameForm.FormUnload = 0;
						GameForm.GaichuUpEnd = 0;
						if (GameForm.SyainSyurui[GameForm.SyainIndex] != 0)
						{
							GameForm.KikakuPara[5] += GameForm.GaichuKitai[GameForm.SyainKyuryo[GameForm.SyainIndex]];
							GameForm.KikakuPara[6] += GameForm.GaichuTimeido[GameForm.SyainKyuryo[GameForm.SyainIndex]];
							if (GameForm.KikakuPara[5] > 100)
							{
								GameForm.KikakuPara[5] = 100;
							}
							if (GameForm.KikakuPara[6] > 100)
							{
								GameForm.KikakuPara[6] = 100;
							}
						}
						if (GameForm.FormX == 0)
						{
							apdat_.frmGame_.CommonCode(12);
						}
						else
						{
							GameForm.ModeForm = 0;
						}
						for (int i = 0; i < 5; i++)
						{
							GameForm.KikakuPara[i] += GameForm.GaichuParaPlus[i];
						}
						GameForm.InfoLock = 0;
					}
				}
				else if (GameForm.FormPageNow == 4)
				{
					if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1)
					{
						GameForm.FormUnload = 0;
						GameForm.GaichuUpEnd = 0;
						if (GameForm.GaichuSyurui == 0)
						{
							string text;
							if (GameForm.ChosenSuccessOK == 1)
							{
								if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
								{
									GameForm.KikakuPara[GameForm.ChosenMode] += GameForm.ChosenPoint;
								}
								text = MyFormBase.LT("チャンスを頂き|ありがとうございました。");
								if (GameForm.KikakuMode == 5 || GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
								{
									text += MyFormBase.LT("|この仕事の完成も早くなりそうですね!!");
								}
								else
								{
									GameForm.KikakuPara[5] += 20;
									if (GameForm.KikakuPara[5] > 100)
									{
										GameForm.KikakuPara[5] = 100;
									}
									text += MyFormBase.LT("|ゲームの完成が楽しみですね!!");
								}
							}
							else
							{
								if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
								{
									GameForm.KikakuPara[4] += GameForm.ChosenPoint;
									if (GameForm.KikakuMode == 0)
									{
										GameForm.KikakuPara[5] -= 15;
										if (GameForm.KikakuPara[5] < 0)
										{
											GameForm.KikakuPara[5] = 0;
										}
									}
								}
								string[] apologies = new string[]
								{
									"わたしは悪くありません。|わたしの腕が悪いんです…||ごめんなさい。",
									"もうちょっとだったのですが…|力不足だったようです。ご迷惑をおかけしてごめんなさい…",
									"す、すみませんでした!!|この後頑張って挽回したいと思います。"
								};
								text = MyFormBase.LT(apologies[apdat_.frmGame_.Rndm(3)]);
							}
							apdat_.frmGame_.AddKaiwa(text, 0, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
						}
						else
						{
							GameForm.KikakuPara[GameForm.ChosenMode] += GameForm.ChosenPoint;
							GameForm.ModeForm = 0;
						}
						GameForm.InfoLock = 0;
					}
				}
			}
			else if (GameForm.ModeForm == 44)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 4;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 7)
				{
					if (GameForm.StatusY > 0 && GameForm.Shikin < GameForm.DexHiyou[GameForm.StatusY])
					{
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					}
					else if (GameForm.StatusY == 0)
					{
						apdat_.frmGame_.AddKaiwa(MyFormBase.LT("そうですか…せっかくの知名度を上げるチャンスだったのに…/来年こそは盛大に出展したいですね!!"), 0);
					}
					else
					{
						GameForm.DexIndex = GameForm.StatusY;
						if (GameForm.DexIndex < 4)
						{
							if (GameForm.NewsTalk[60] == 0)
							{
								GameForm.NewsTalk[60] = 1;
							}
						}
						else if (GameForm.NewsTalk[61] == 0 && GameForm.NewsTalk[60] == 2)
						{
							GameForm.NewsTalk[61] = 1;
						}
						apdat_.frmGame_.Calcu(-GameForm.DexHiyou[GameForm.DexIndex], 4);
						string text = MyFormBase.LT("かしこまりました。|さっそく出展ブースの準備を開始します。");
						if (GameForm.DexIndex == 1)
						{
							text += MyFormBase.LT("たくさんの人が来てくれるといいですね!!");
						}
						else if (GameForm.DexIndex == 2)
						{
							text += MyFormBase.LT("/大手ぬいぐるみメーカーに発注しておきましたので、今回は親子連れにもアピールできそうですね!!");
						}
						else if (GameForm.DexIndex == 3)
						{
							text += MyFormBase.LT("/人材派遣会社に優秀なコンパニオンを呼んでもらいました。|マスコミも多くやってきそうですね!!");
						}
						else if (GameForm.DexIndex == 4)
						{
							GameForm.DexGuest = 0;
							if (GameForm.DexGuest == 0)
							{
								text += StringUtil.Replace(MyFormBase.LT("ゲーム好きな有名芸能人が来てくれることになりました!!/話題性十分で日本中に<0>をアピールできそうですね!!"), GameForm.KaishaName);
							}
							else if (GameForm.DexGuest == 1)
							{
								text += StringUtil.Replace(MyFormBase.LT("日本に滞在中でゲーム好きのアブファラ国王が来てくれることになりました!!/話題性十分で世界中に<0>をアピールできそうですね!!"), GameForm.KaishaName);
							}
							else if (GameForm.DexGuest == 2)
							{
								text += StringUtil.Replace(MyFormBase.LT("量産型ロボットのカイロくんが来てくれることになりました!!/話題性十分で宇宙中に<0>をアピールできそうですね!!"), GameForm.KaishaName);
							}
							else
							{
								text += StringUtil.Replace(MyFormBase.LT("<0>をアピールできそうですね!!"), GameForm.KaishaName);
							}
						}
						apdat_.frmGame_.AddKaiwa(text, 0);
						GameForm.KaiwaNextAction = 15;
					}
				}
			}
			else if (GameForm.ModeForm == 47)
			{
				if (GameForm.FormPageNow == 0)
				{
					if (GameForm.KeyFlag == 1)
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 5;
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 5)
						{
							GameForm.StatusY = 0;
						}
					}
					if (GameForm.KeyFlag == 2)
					{
						GameForm.FormX++;
						if (GameForm.FormX > (GameForm.ListMax - 1) / 6)
						{
							GameForm.FormX = 0;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.FormX--;
						if (GameForm.FormX < 0)
						{
							GameForm.FormX = (GameForm.ListMax - 1) / 6;
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						GameForm.StatusX = GameForm.FormStatusX[19];
						GameForm.StatusY = GameForm.FormStatusY[19];
						GameForm.FormY = GameForm.FormPageY[19];
						GameForm.FormPageNow = 4;
						GameForm.ModeForm = 19;
					}
					if (GameForm.KeyFlag == 7 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
					{
						GameForm.EduIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						if (GameForm.Shikin < GameForm.EduHiyou[GameForm.EduIndex])
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20)
						{
							apdat_.frmGame_.AddKaiwa(MyFormBase.LT("すみません…ちょっと体力の限界が近いので休ませて下さい…"), GameForm.ModeForm, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
						}
						else
						{
							GameForm.EduNewNaiyo = string.Empty;
							for (int i = 0; i < GameForm.NaiyoMax; i++)
							{
								if (GameForm.NaiyoEnabled[i] == 0 && GameForm.NaiyoPara[i][0] >= 0 && GameForm.EduPoint[GameForm.EduIndex] == GameForm.NaiyoPara[i][0] && GameForm.NaiyoPara[i][1] == GameForm.SyainJobType[GameForm.SyainIndex] && GameForm.NaiyoPara[i][2] <= GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]])
								{
									GameForm.NaiyoEnabled[i] = 1;
								}
							}
							apdat_.frmGame_.NaiyoOK();
							GameForm.LevelSuperUp = 0;
							apdat_.frmGame_.Calcu(-GameForm.EduHiyou[GameForm.EduIndex], 6);
							GameForm.ModeFormZenkai = -1;
							int roll = apdat_.frmGame_.Rndm(100);
							GameForm.EventCall[18]++;
							if (GameForm.EduNewNaiyo.Equals(string.Empty) && GameForm.EduPoint[GameForm.EduIndex] != 8 && (apdat_.frmGame_.Rndm(GameForm.EduSuperRnd[GameForm.EduIndex]) == 0 || GameForm.EventCall[18] == 3) && GameForm.SyainSuperMax[GameForm.SyainIndex] > 0)
							{
								GameForm.SyainSuperMax[GameForm.SyainIndex]--;
								if (Config.PRINT)
								{
									apdat_.frmGame_.Print("残りスーパー " + GameForm.SyainSuperMax[GameForm.SyainIndex]);
								}
								GameForm.LevelSuperUp = 1;
							}
							for (int i = 0; i < 4; i++)
							{
								int plus = 0;
								if (GameForm.EduPoint[GameForm.EduIndex] == 8)
								{
									if (roll <= 30)
									{
										plus = -GameForm.EduPlus[GameForm.EduIndex][i] * 3;
									}
								}
								else if (GameForm.LevelSuperUp == 0)
								{
									if (GameForm.SyainEduPara[GameForm.SyainIndex][i] < GameForm.EduPMax[GameForm.EduIndex][i])
									{
										plus = GameForm.EduPlus[GameForm.EduIndex][i];
									}
								}
								else
								{
									plus = GameForm.EduPlus[GameForm.EduIndex][i] * 3;
								}
								if (plus + GameForm.SyainEduPara[GameForm.SyainIndex][i] > 999)
								{
									plus = 999 - GameForm.SyainEduPara[GameForm.SyainIndex][i];
								}
								GameForm.LevelUpData[i] = apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex], 0, plus) - apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex]);
							}
							GameForm.FormPageNow = 1;
							GameForm.FormTime = 0;
							GameForm.FormTime2 = 0;
						}
					}
				}
				else if (GameForm.FormPageNow == 1 && GameForm.KeyFlag == 7 && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					GameForm.FormPageNow = 0;
					for (int i = 0; i < 4; i++)
					{
						GameForm.SyainEduPara[GameForm.SyainIndex][i] += GameForm.LevelUpData[i];
					}
					GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] -= GameForm.EduPlus[GameForm.EduIndex][4];
					if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 0)
					{
						GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] = 0;
					}
				}
			}
			else if (GameForm.ModeForm == 49)
			{
				if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					for (int i = 0; i < 10; i++)
					{
						GameForm.GameZinko[i % 5][i / 5] += GameForm.ZinkoHenka[i % 5][i / 5];
						GameForm.ZinkoHenka[i % 5][i / 5] = 0;
					}
					if (GameForm.ZinkoBackForm == 16)
					{
						GameForm.FormPageNow = 7;
					}
					GameForm.FormX = GameForm.FormPageX[16];
					GameForm.ModeForm = GameForm.ZinkoBackForm;
				}
			}
			else if (GameForm.ModeForm == 50)
			{
				if (GameForm.KeyFlag == 2)
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > 4)
					{
						GameForm.StatusX = 0;
					}
				}
				if (GameForm.KeyFlag == 4)
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 4;
					}
				}
			}
			else if (GameForm.ModeForm == 51)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 8;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 8)
					{
						GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 5)
				{
					apdat_.frmGame_.AddKaiwa(MyFormBase.LT("この画面では開発するゲームの方向性を決めます。/割り振る方向性によってジャンルや内容がレベルアップすることがあります。/またこの方向性は会社に蓄積されて、ファン層の開拓にもつながる重要な場面です。"), GameForm.ModeForm);
				}
				if (GameForm.KeyFlag == 6)
				{
					GameForm.Shikin += GameForm.KikakuHiyou;
					if (GameForm.KikakuSeries == -1)
					{
						GameForm.StatusY = 4;
						GameForm.ModeForm = 13;
					}
					else
					{
						GameForm.StatusY = 3;
						GameForm.ModeForm = 45;
					}
				}
				if (GameForm.StatusY <= 7)
				{
					if (GameForm.KeyFlag == 2 && GameForm.HoukouPoint[GameForm.StatusY] < 10 && GameForm.HoukouPointNow > 0)
					{
						GameForm.HoukouPointNow--;
						GameForm.HoukouPoint[GameForm.StatusY]++;
					}
					if (GameForm.KeyFlag == 4 && GameForm.HoukouPoint[GameForm.StatusY] > 0)
					{
						GameForm.HoukouPoint[GameForm.StatusY]--;
						GameForm.HoukouPointNow++;
					}
				}
				if (GameForm.KeyFlag == 7)
				{
					if (GameForm.StatusY == 8)
					{
						GameForm.KikakuSigotoNow = 1;
						GameForm.KikakuMode = 0;
						GameForm.KikakuZyuchu = 0;
						GameForm.KikakuStopTime = 0;
						for (int i = 0; i < GameForm.KikakuPara.Length; i++)
						{
							GameForm.KikakuPara[i] = 0;
						}
						for (int i = 0; i < GameForm.KikakuDevSyain.Length - 1; i++)
						{
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 1][0] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 2][0];
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 1][1] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 2][1];
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 1][2] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 2][2];
						}
						GameForm.KikakuDevSyain[0][0] = 0;
						GameForm.KikakuDevSyain[0][1] = 0;
						GameForm.KikakuDevSyain[0][2] = 0;
						for (int j = 0; j < GameForm.KikakuEventTime.Length; j++)
						{
							GameForm.KikakuEventTime[j] = 0;
						}
						GameForm.KikakuEventTime[9] = -1;
						GameForm.KikakuSigotoMax = 0;
						GameForm.KikakuSigotoMax += GameForm.HardSigoto[GameForm.KikakuHard];
						GameForm.KikakuSigotoMax += GameForm.ZyanruSigoto[GameForm.KikakuZyanru];
						GameForm.KikakuSigotoMax += GameForm.NaiyoSigoto[GameForm.KikakuNaiyo];
						GameForm.KikakuSigotoMax *= 100;
						if (GameForm.KikakuHousin == 1)
						{
							GameForm.KikakuSigotoMax = GameForm.KikakuSigotoMax * 75 / 100;
						}
						if (GameForm.KikakuHousin == 2)
						{
							GameForm.KikakuSigotoMax = GameForm.KikakuSigotoMax * 115 / 100;
						}
						if (GameForm.KikakuHousin == 4)
						{
							for (int i = 0; i < GameForm.KaishaZisyaMax / 2; i++)
							{
								GameForm.ListMax = 0;
								int slot = 1;
								while (slot < GameForm.KaishaZisyaMax)
								{
									if (GameForm.ZisyaSyain[slot] > 0 && GameForm.ZisyaYoyakuHonou[slot] == 0)
									{
										GameForm.List[GameForm.ListMax++] = slot;
									}
									slot++;
								}
								if (GameForm.ListMax > 0)
								{
									GameForm.ZisyaYoyakuHonou[GameForm.List[apdat_.frmGame_.Rndm(GameForm.ListMax)]] = 1;
								}
							}
						}
						GameForm.KikakuStartDay = GameForm.TimeDay;
						GameForm.KikakuProject = GameForm.KaishaProjectMax;
						GameForm.HardDevelop[GameForm.KikakuHard]++;
						if (GameForm.ZyanruLevel[GameForm.KikakuZyanru] < 10)
						{
							GameForm.ZyanruLevel[GameForm.KikakuZyanru] = 10;
						}
						else
						{
							for (int i = 0; i < 3; i++)
							{
								if (GameForm.ZyanruNeedHoukou[GameForm.KikakuZyanru][i] >= 0 && GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10 <= 4)
								{
									GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] += GameForm.HoukouPoint[GameForm.ZyanruNeedHoukou[GameForm.KikakuZyanru][i]];
									if (GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] > GameForm.ZyanruHoukouLevel[GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10])
									{
										GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] = GameForm.ZyanruHoukouLevel[GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10];
									}
								}
							}
						}
						if (GameForm.NaiyoLevel[GameForm.KikakuNaiyo] < 10)
						{
							GameForm.NaiyoLevel[GameForm.KikakuNaiyo] = 10;
						}
						else
						{
							for (int i = 0; i < 3; i++)
							{
								if (GameForm.NaiyoNeedHoukou[GameForm.KikakuNaiyo][i] >= 0 && GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10 <= 4)
								{
									GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] += GameForm.HoukouPoint[GameForm.NaiyoNeedHoukou[GameForm.KikakuNaiyo][i]];
									if (GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] > GameForm.NaiyoHoukouLevel[GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10])
									{
										GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] = GameForm.NaiyoHoukouLevel[GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10];
									}
								}
							}
						}
						for (int i = 0; i < GameForm.KikakuItemTimeP.Length; i++)
						{
							GameForm.KikakuItemTimeP[i] = 0;
						}
						GameForm.InfoIndex = 1;
						string text = string.Empty;
						if (GameForm.KikakuSeries == -1)
						{
							if (GameForm.GameMax == 0)
							{
								text = MyFormBase.LT("記念すべき一作目の開発ですね。企画は誰にやってもらいましょう。/企画は社内のシナリオライター経験者か外部の専門家が作ることができます。");
							}
							else
							{
								string values = string.Concat(new object[]
								{
									GameForm.GameMax + 1,
									"\t",
									GameForm.NaiyoName[GameForm.KikakuNaiyo],
									"\t",
									GameForm.ZyanruName[GameForm.KikakuZyanru]
								});
								text = StringUtil.Replace(MyFormBase.LT("<0>作目は『<1>』で『<2>』の開発ですね。企画は誰にやってもらいましょう。"), values);
							}
						}
						else
						{
							string values = string.Concat(new object[]
							{
								GameForm.GameTitle[GameForm.KikakuSeries],
								"\t",
								GameForm.NaiyoName[GameForm.KikakuNaiyo],
								"\t",
								GameForm.ZyanruName[GameForm.KikakuZyanru]
							});
							text = StringUtil.Replace(MyFormBase.LT("ついに<0>の続編として、『<1>』で『<2>』の開発ですね!!/今回の続編で殿堂入りしない場合は、このシリーズが作れなくなってしまうので、慎重に開発しましょう。/企画は誰にやってもらいましょうか。"), values);
						}
						apdat_.frmGame_.AddKaiwa(text, 0);
						GameForm.KaiwaNextAction = 2;
					}
					else
					{
						GameForm.StatusY = 8;
					}
				}
			}
			else if (GameForm.ModeForm == 52)
			{
				if (GameForm.KeyFlag == 7)
				{
					GameForm.ZyanruNaiyoNextCheck = 1;
					GameForm.KaishaData += GameForm.FormTime;
					if (GameForm.KaishaData > 999)
					{
						GameForm.KaishaData = 999;
					}
					apdat_.frmGame_.Calcu(GameForm.ZyuchuHousyu[GameForm.KikakuZyuchu], 1);
					GameForm.ZyuchuEnabled[GameForm.KikakuZyuchu] = 0;
					GameForm.KikakuSigotoNow = 0;
					GameForm.KikakuMode = 0;
					if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
					{
						GameForm.InfoIndex = 0;
					}
					GameForm.ModeForm = 0;
				}
			}
			else if (GameForm.ModeForm == 53)
			{
				if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
				}
			}
			else if (GameForm.ModeForm == 55)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusY--;
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusY++;
				}
				if (GameForm.StatusY < 0)
				{
					GameForm.StatusY = 3;
				}
				if (GameForm.StatusY > 3)
				{
					GameForm.StatusY = 0;
				}
				if (GameForm.KeyFlag == 7)
				{
					if (GameForm.StatusY <= 2)
					{
						int engineers = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0 && GameForm.SyainJobType[GameForm.ZisyaSyain[i]] == 6)
							{
								engineers++;
							}
						}
						GameForm.FormPageNow = 8 + GameForm.StatusY;
						GameForm.ListMax = 0;
						if (GameForm.StatusY == 0)
						{
							GameForm.StatusY = 0;
							for (int i = 0; i < GameForm.CPUMax; i++)
							{
								if (i <= 2 || (i == 3 && engineers >= 4))
								{
									if (GameForm.KikakuCPU == i)
									{
										GameForm.StatusY = GameForm.ListMax;
									}
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
						}
						else if (GameForm.StatusY == 1)
						{
							GameForm.StatusY = 0;
							for (int i = 0; i < GameForm.MediaMax; i++)
							{
								if (i <= 3 || (i == 4 && engineers >= 6))
								{
									if (GameForm.KikakuMedia == i)
									{
										GameForm.StatusY = GameForm.ListMax;
									}
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
						}
						else if (GameForm.StatusY == 2)
						{
							GameForm.StatusY = 0;
							for (int i = 0; i < GameForm.KeitaiMax; i++)
							{
								if (GameForm.KikakuKeitai == i)
								{
									GameForm.StatusY = GameForm.ListMax;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.ModeForm = 16;
					}
					else if (GameForm.Shikin < GameForm.KikakuHiyou)
					{
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					}
					else if (GameForm.MyHardEnabled >= 1)
					{
						apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("自社ハードは同時にひとつしか発売できません。/新しいハードを発売すると、自動的に<0>の販売は終了いたします。"), GameForm.HardName[GameForm.HardPointIndex[GameForm.MyHardPoint]]), 0);
						GameForm.KaiwaNextAction = 29;
					}
					else
					{
						apdat_.frmGame_.CommonCode(13);
					}
				}
			}
			else if (GameForm.ModeForm == 56)
			{
				if (GameForm.KeyFlag == 7)
				{
					string text = MyFormBase.LT("では引き続き最高販売記録の更新を狙ってゲームを進めていきましょう!!");
					apdat_.frmGame_.AddKaiwa(text, 0);
				}
			}
			else if (GameForm.ModeForm == 57)
			{
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
				{
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if (GameForm.KeyFlag == 107 && GameForm.StatusX == 0)
				{
					GameForm.PanelMode = 3;
					apdat_.frmGame_.SetPanel();
				}
				if (GameForm.KeyFlag == 7 && GameForm.StatusX == 1)
				{
					apdat_.frmGame_.SoundPlay(1, 1);
					string text = string.Concat(new object[]
					{
						GameForm.KaishaHardMax,
						"\t",
						GameForm.HardName[GameForm.HardIndex]
					});
					apdat_.frmGame_.AddKaiwa(StringUtil.Replace(MyFormBase.LT("第 <0>台目の自社ゲーム機|<1>を出荷します!!"), text), 0, 0, 14, 3);
					GameForm.EventGraphic = 2;
					GameForm.EventHyouzyou = 1;
					apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
					GameForm.EventModoriForm = 0;
					GameForm.ModeForm = 25;
					GameForm.InfoIndex = 1;
				}
			}
			else if (GameForm.ModeForm == 100 && GameForm.NetTime == 0)
			{
				try
				{
					if (GameForm.NetPage == 0)
					{
						if (GameForm.KeyFlag == 1 || GameForm.KeyFlag == 3)
						{
							GameForm.StatusY++;
							GameForm.StatusY %= 2;
						}
						if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
						{
							GameForm.StatusX++;
							GameForm.StatusX %= 2;
						}
						if (GameForm.KeyFlag == 6)
						{
							GameForm.ModeForm = 0;
							GameForm.StatusY = 2;
						}
					}
					if (GameForm.NetPage == 1)
					{
						if (GameForm.KeyFlag == 1)
						{
							GameForm.StatusY--;
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 3;
							}
						}
						if (GameForm.KeyFlag == 3)
						{
							GameForm.StatusY++;
							if (GameForm.StatusY > 3)
							{
								GameForm.StatusY = 0;
							}
						}
						if (GameForm.KeyFlag == 6)
						{
							GameForm.NetPage = 0;
							GameForm.StatusY = 1;
						}
						else if (GameForm.KeyFlag == 7)
						{
							GameForm.NetMode = GameForm.StatusY;
							GameForm.NetTime = 1;
							GameForm.NetPageZibun = 0;
							GameForm.StatusY = 0;
							GameForm.NetPageNow = -1;
							apdat_.frmGame_.Rank(0);
						}
					}
					else if (GameForm.NetPage == 2)
					{
						{
							GameForm.NetPageBackNow = GameForm.NetPageNow;
							GameForm.NetPageBackNext = GameForm.NetPageNext;
							GameForm.NetPageBackZibun = GameForm.NetPageOnZibun;
							if (GameForm.KeyFlag == 1 && GameForm.NetPageNow > 0)
							{
								GameForm.NetPageNow--;
								GameForm.NetTime = 1;
								apdat_.frmGame_.Rank(0);
							}
							if (GameForm.KeyFlag == 3 && GameForm.NetPageNext > 0)
							{
								GameForm.NetPageNow = GameForm.NetPageNext;
								GameForm.NetTime = 1;
								apdat_.frmGame_.Rank(0);
							}
							if (GameForm.KeyFlag == 5)
							{
								GameForm.NetPageOnZibun = 1;
								GameForm.NetTime = 1;
								apdat_.frmGame_.Rank(0);
							}
						}
						if (GameForm.KeyFlag == 6)
						{
							GameForm.ModeFormZenkai = -1;
							GameForm.NetPage = 1;
							GameForm.StatusY = GameForm.NetMode;
						}
					}
					else if (GameForm.NetPage == 3 && GameForm.KeyFlag == 6)
					{
						GameForm.NetPage = 0;
					}
				}
				catch (Exception)
				{
					GameForm.ModeFormBack = GameForm.ModeForm;
					GameForm.ModeForm = 15;
					GameForm.ModeCaption = 3;
					GameForm.NetTime = 0;
					GameForm.KeyPress = 0;
				}
			}
			else if (GameForm.ModeForm == 101)
			{
				if (GameForm.KeyFlag == 1)
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 1;
					}
				}
				if (GameForm.KeyFlag == 3)
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if (GameForm.KeyFlag == 7)
				{
					GameForm.ModeForm = 0;
					apdat_.frmGame_.GameLoad(GameForm.LOAD_MODE_GAME, 1 + (GameForm.StatusX + 1) % 2);
				}
				GameForm.KeyPress = 0;
			}
			else if (GameForm.ModeForm == 99)
			{
				if (GameForm.DebugFormY == 99)
				{
					if (GameForm.KeyFlag == 1)
					{
						if (GameForm.DebugKumiFormY > 0)
						{
							GameForm.DebugKumiFormY--;
						}
						else
						{
							GameForm.DebugKumiY--;
							if (GameForm.DebugKumiY < 0)
							{
								GameForm.DebugKumiY = 0;
							}
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.DebugKumiY++;
						if (GameForm.DebugKumiY > 47)
						{
							GameForm.DebugKumiY = 47;
							GameForm.DebugKumiFormY++;
						}
					}
					if (GameForm.KeyFlag == 2)
					{
						GameForm.DebugKumiX++;
						if (GameForm.DebugKumiX > GameForm.ZyanruMax - 1)
						{
							GameForm.DebugKumiX = GameForm.ZyanruMax - 1;
						}
					}
					if (GameForm.KeyFlag == 4)
					{
						GameForm.DebugKumiX--;
						if (GameForm.DebugKumiX < 0)
						{
							GameForm.DebugKumiX = 0;
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						GameForm.DebugFormY = 0;
					}
					if (GameForm.KeyFlag == 5)
					{
						if (Config.PRINT)
						{
							apdat_.frmGame_.Print("-Start");
						}
						string text = string.Empty;
						for (int i = 0; i < GameForm.NaiyoMax; i++)
						{
							for (int j = 0; j < GameForm.ZyanruMax; j++)
							{
								text += GameForm.KumiZyanruNaiyo[j][i];
							}
						}
						if (Config.PRINT)
						{
							apdat_.frmGame_.Print(string.Concat(new object[]
							{
								"\"",
								GameForm.ZyanruMax,
								"_",
								GameForm.NaiyoMax,
								"_",
								text,
								"\""
							}));
						}
						if (Config.PRINT)
						{
							apdat_.frmGame_.Print("-End");
						}
					}
				}
				else
				{
					if (GameForm.KeyFlag == 1)
					{
						GameForm.DebugStatusY--;
						if (GameForm.DebugStatusY < 0)
						{
							GameForm.DebugStatusY = 10;
							GameForm.DebugFormY--;
							if (GameForm.DebugFormY < 0)
							{
								GameForm.DebugStatusY = 10;
								GameForm.DebugFormY = 0;
							}
						}
					}
					if (GameForm.KeyFlag == 3)
					{
						GameForm.DebugStatusY++;
						if (GameForm.DebugStatusY > 10)
						{
							GameForm.DebugStatusY = 0;
							GameForm.DebugFormY++;
							if (GameForm.DebugFormY > 1)
							{
								GameForm.DebugFormY = 1;
							}
						}
					}
					if (GameForm.DebugFormY == 0)
					{
						if (GameForm.DebugStatusY >= 1 && GameForm.DebugStatusY <= 2)
						{
							if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4)
							{
								GameForm.DM_On[GameForm.DebugStatusY - 1]++;
								if (GameForm.DM_On[GameForm.DebugStatusY - 1] > 1)
								{
									GameForm.DM_On[GameForm.DebugStatusY - 1] = 0;
								}
							}
						}
						if (GameForm.DebugStatusY == 3)
						{
							if (GameForm.KeyFlag == 2)
							{
								GameForm.DM_On[GameForm.DebugStatusY]++;
								if (GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDBGM)
								{
									GameForm.DM_On[GameForm.DebugStatusY] = 0;
								}
							}
							if (GameForm.KeyFlag == 4)
							{
								GameForm.DM_On[GameForm.DebugStatusY]--;
								if (GameForm.DM_On[GameForm.DebugStatusY] < 0)
								{
									GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDBGM;
								}
							}
						}
						if (GameForm.DebugStatusY == 4)
						{
							if (GameForm.KeyFlag == 2)
							{
								GameForm.DM_On[GameForm.DebugStatusY]++;
								if (GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDSE)
								{
									GameForm.DM_On[GameForm.DebugStatusY] = 0;
								}
							}
							if (GameForm.KeyFlag == 4)
							{
								GameForm.DM_On[GameForm.DebugStatusY]--;
								if (GameForm.DM_On[GameForm.DebugStatusY] < 0)
								{
									GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDSE;
								}
							}
						}
						if (GameForm.DebugStatusY == 7)
						{
							int zougakuCount = 7;
							if (GameForm.KeyFlag == 2)
							{
								GameForm.DebugZougakuX++;
								if (GameForm.DebugZougakuX > zougakuCount - 1)
								{
									GameForm.DebugZougakuX = 0;
								}
							}
							if (GameForm.KeyFlag == 4)
							{
								GameForm.DebugZougakuX--;
								if (GameForm.DebugZougakuX < 0)
								{
									GameForm.DebugZougakuX = zougakuCount - 1;
								}
							}
						}
						if (GameForm.DebugStatusY == 9)
						{
							int eventCount = 17;
							if (GameForm.KeyFlag == 2)
							{
								GameForm.DebugEventX++;
								if (GameForm.DebugEventX > eventCount - 1)
								{
									GameForm.DebugEventX = 0;
								}
							}
							if (GameForm.KeyFlag == 4)
							{
								GameForm.DebugEventX--;
								if (GameForm.DebugEventX < 0)
								{
									GameForm.DebugEventX = eventCount - 1;
								}
							}
						}
						if (GameForm.DebugStatusY == 10)
						{
							if (GameForm.KeyFlag == 2)
							{
								GameForm.DebugHikkosiX++;
								if (GameForm.DebugHikkosiX > 2)
								{
									GameForm.DebugHikkosiX = 0;
								}
							}
							if (GameForm.KeyFlag == 4)
							{
								GameForm.DebugHikkosiX--;
								if (GameForm.DebugHikkosiX < 0)
								{
									GameForm.DebugHikkosiX = 2;
								}
							}
						}
						if (GameForm.KeyFlag == 7)
						{
							if (GameForm.DebugStatusY == 0)
							{
								GameForm.ResourceVersion = 0;
								apdat_.frmGame_.GameSave(0);
								GameForm.GameInstall = 0;
								GameForm.GameDownload = 1;
							}
							if (GameForm.DebugStatusY == 3)
							{
								if (GameForm.SoundVolume[0] == 0)
								{
									GameForm.SoundVolume[0] = 3;
								}
								if (GameForm.DM_On[GameForm.DebugStatusY] == 0)
								{
									GameForm.SoundVolume[0] = 0;
								}
								SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[0] * 51);
								SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[0] == 0);
								GameForm.SoundBGM = GameForm.DM_On[GameForm.DebugStatusY] - 1;
								apdat_.frmGame_.SoundPlay(0, GameForm.DM_On[GameForm.DebugStatusY] - 1);
							}
							if (GameForm.DebugStatusY == 4)
							{
								if (GameForm.SoundVolume[1] == 0)
								{
									GameForm.SoundVolume[1] = 4;
								}
								if (GameForm.DM_On[4] == 0)
								{
									GameForm.SoundVolume[1] = 0;
								}
								SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[1] * 51);
								SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[1] == 0);
								apdat_.frmGame_.SoundPlay(1, GameForm.DM_On[4] - 1);
							}
							if (GameForm.DebugStatusY == 5)
							{
								GameForm.DebugFormY = 99;
							}
							if (GameForm.DebugStatusY == 6)
							{
								GameForm.ModeForm = 30;
							}
							if (GameForm.DebugStatusY == 7)
							{
								if (GameForm.DebugZougakuX == 0)
								{
									GameForm.Shikin += 100000;
								}
								else if (GameForm.DebugZougakuX == 1)
								{
									GameForm.KaishaData = 999;
								}
								else if (GameForm.DebugZougakuX == 2)
								{
									for (int i = 0; i < GameForm.ItemMax; i++)
									{
										GameForm.ItemHave[i] = 99;
									}
								}
								else if (GameForm.DebugZougakuX == 3)
								{
									GameForm.DebugNextDendo = 1;
								}
								else if (GameForm.DebugZougakuX == 4)
								{
									GameForm.Shikin -= 10000;
								}
								else if (GameForm.DebugZougakuX == 5)
								{
									for (int i = 0; i < GameForm.ZyanruMax; i++)
									{
										GameForm.ZyanruEnabled[i] = 2;
									}
									for (int i = 0; i < GameForm.NaiyoMax; i++)
									{
										GameForm.NaiyoEnabled[i] = 2;
									}
								}
								else if (GameForm.DebugZougakuX == 6)
								{
									for (int i = 0; i < GameForm.HardMax; i++)
									{
										if (GameForm.HardEnabled[i] == 1 || GameForm.HardEnabled[i] == 3)
										{
											if (GameForm.HardPoint[i] != 15)
											{
												GameForm.HardEnabled[i] = 2;
											}
										}
									}
								}
							}
							if (GameForm.DebugStatusY == 8)
							{
								GameForm.KoyoListMax = 0;
								for (int i = 0; i < GameForm.SyainMax; i++)
								{
									if (GameForm.SyainEnabled[i] == 1 && GameForm.SyainSyurui[i] == 0)
									{
										GameForm.KoyoList[GameForm.KoyoListMax++] = i;
									}
								}
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.FormPageNow = 2;
								GameForm.ModeForm = 19;
							}
							if (GameForm.DebugStatusY == 9)
							{
								int game = 0;
								for (int i = 0; i < GameForm.GameEnabled.Length; i++)
								{
									if (GameForm.GameEnabled[i] == 2)
									{
										game = i;
										break;
									}
								}
								if (GameForm.DebugEventX == 0)
								{
									apdat_.frmGame_.SoundPlay(1, 1);
									apdat_.frmGame_.AddKaiwa("喜びイベントの表示テストです!!/２ページ目", 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								else if (GameForm.DebugEventX == 1)
								{
									apdat_.frmGame_.SoundPlay(1, 2);
									apdat_.frmGame_.AddKaiwa("悲しみイベントの表示テストです…/２ページ目", 0, 0, 14, 3);
									GameForm.EventGraphic = 1;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								else if (GameForm.DebugEventX == 2)
								{
									apdat_.frmGame_.AddEvent(2, 3, 0);
									GameForm.ModeForm = GameForm.DebugBackForm;
								}
								else if (GameForm.DebugEventX == 3)
								{
									int human = -1;
									for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
									{
										if (GameForm.ZisyaSyain[i] > 0)
										{
											human = GameForm.SyainHuman[GameForm.ZisyaSyain[i]];
											break;
										}
									}
									if (human >= 0)
									{
										apdat_.frmGame_.AddEvent(5, human, 0);
									}
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 4)
								{
									GameForm.DebugTargetPaint++;
									GameForm.DebugTargetPaint %= 2;
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 5)
								{
									apdat_.frmGame_.AddEvent(7, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 6)
								{
									apdat_.frmGame_.AddEvent(8, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 7)
								{
									apdat_.frmGame_.AddEvent(10, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 8)
								{
									GameForm.EventCall[3] = 1;
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 9 || GameForm.DebugEventX == 10)
								{
									apdat_.frmGame_.AddEvent(18, GameForm.DebugEventX - 9, game);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 11)
								{
									apdat_.frmGame_.AddEvent(19, 3, game);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 12)
								{
									apdat_.frmGame_.AddEvent(2, 0, 1);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 13)
								{
									apdat_.frmGame_.AddEvent(20, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 14)
								{
									apdat_.frmGame_.AddEvent(22, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 15)
								{
									apdat_.frmGame_.AddEvent(9, 10, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 16)
								{
									apdat_.frmGame_.AddEvent(30, 0, 0);
									GameForm.ModeForm = 0;
								}
							}
							if (GameForm.DebugStatusY == 10)
							{
								GameForm.KaishaOffice = GameForm.DebugHikkosiX;
								apdat_.frmGame_.EventGChange(0, GameForm.KaishaOffice);
								apdat_.frmGame_.CallHikkosi(GameForm.KaishaOffice, 1);
								string text = MyFormBase.LT("新しい事務所に引っ越しました。");
								apdat_.frmGame_.AddKaiwa(text, 0);
								GameForm.KaiwaNextAction = 25;
							}
							if (GameForm.DebugStatusY != 3 && GameForm.DebugStatusY != 4 && GameForm.DebugStatusY != 5 && GameForm.DebugStatusY != 6 && GameForm.DebugStatusY != 8 && GameForm.DebugStatusY != 9 && GameForm.DebugStatusY != 10 && GameForm.DebugStatusY != 99)
							{
								GameForm.ModeForm = GameForm.DebugBackForm;
								GameForm.KeyTime = -999;
							}
						}
					}
					else if (GameForm.DebugFormY == 1 && GameForm.KeyFlag == 7)
					{
						if (GameForm.DebugStatusY == 0)
						{
							GameForm.GameIndex = -1;
							for (int i = 0; i < 32; i++)
							{
								if (GameForm.GameEnabled[i] == 0)
								{
									GameForm.GameIndex = i;
									break;
								}
							}
							if (GameForm.GameIndex == -1)
							{
								GameForm.ListMax = 0;
								for (int i = 0; i < 32; i++)
								{
									GameForm.List[GameForm.ListMax++] = i;
								}
								for (int i = 0; i < GameForm.ListMax; i++)
								{
									for (int j = i; j > 0; j--)
									{
										if (GameForm.GameDay[GameForm.List[j]] < GameForm.GameDay[GameForm.List[j - 1]])
										{
											int swap = GameForm.List[j - 1];
											GameForm.List[j - 1] = GameForm.List[j];
											GameForm.List[j] = swap;
										}
										else
										{
											break;
										}
									}
								}
								GameForm.GameIndex = GameForm.List[0];
								GameForm.GameEnabled[GameForm.GameIndex] = 0;
							}
							GameForm.KikakuZyanru = 3;
							GameForm.KikakuNaiyo = 5;
							GameForm.KikakuHard = GameForm.HardPointIndex[GameForm.MyHardPoint];
							GameForm.KikakuProject = GameForm.GameMax;
							GameForm.KikakuPara[0] = 610 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
							GameForm.KikakuPara[1] = 611 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
							GameForm.KikakuPara[2] = 610 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
							GameForm.KikakuPara[3] = 611 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
							GameForm.GameTitle[GameForm.GameIndex] = "てすとう" + (GameForm.GameMax + 1);
							GameForm.GameSeriesMoto[GameForm.GameIndex] = "tt";
							apdat_.frmGame_.CommonCode(9);
							GameForm.GameMax++;
							if (GameForm.GameMax == 32 && GameForm.HelpTalk[4] == 0)
							{
								GameForm.HelpTalk[4] = 1;
							}
						}
						if (GameForm.DebugStatusY == 1)
						{
							for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
							{
								if (GameForm.ZisyaSyain[i] >= 0)
								{
									GameForm.HumanStop[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
									GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 100;
									GameForm.HumanMeetMode[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 2;
									GameForm.HumanWalkLong[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
									GameForm.HumanTime[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
								}
							}
						}
						if (GameForm.DebugStatusY == 2)
						{
							for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
							{
								if (GameForm.ZisyaSyain[i] >= 0)
								{
									GameForm.HumanStop[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
									GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = GameForm.SyainMyDesk[GameForm.ZisyaSyain[i]];
									GameForm.HumanMeetMode[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 1;
									GameForm.HumanWalkLong[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
									GameForm.HumanTime[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
								}
							}
						}
						GameForm.ModeForm = GameForm.DebugBackForm;
						GameForm.KeyTime = -999;
					}
					if (GameForm.DebugStatusY == 4)
					{
						if (GameForm.KeyFlag == 2)
						{
							fukiDebugId++;
							if (fukiDebugId > 44)
							{
								fukiDebugId = 0;
							}
						}
						if (GameForm.KeyFlag == 4)
						{
							fukiDebugId--;
							if (fukiDebugId < 0)
							{
								fukiDebugId = 44;
							}
						}
					}
					if (GameForm.KeyFlag == 6)
					{
						GameForm.ModeForm = 0;
						GameForm.KeyTime = -999;
					}
				}
			}
		}
	}
}
