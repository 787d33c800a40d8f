/*
 * Turns raw key events into game actions. ProcessEvent takes each press or release, maps the param
 * code to a KeyFlag or a KeyDown slot, and calls SubKeyEvent when certain keys are released.
 * SubKeyEvent acts on KeyFlag according to MainMode, ModeForm and ModeMenu: it closes forms,
 * scrolls the info list, saves, opens detail screens, and steps through the hardware announcement
 * or the yearly awards script. All of this state lives in fields shared with the rest of the
 * partial GameForm class, and SubKeyEvent holds SubKeyEvent_lock while it changes them.
 */
using System;
using System.Threading;
using kairo.unity.ui;
using kairo.unity.util;

namespace form 
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Copies target TPos into the pending position HumanPX/HumanPY of human THumanIndex. With
		/// TMode 0 it also writes HumanX/HumanY, so the human is placed there at once as well as
		/// aimed there.
		/// </summary>
		public void NextTarget(int TPos, int THumanIndex, int TMode)
		{
			if (TMode == 0)
			{
				HumanX[THumanIndex] = TargetX[TPos];
				HumanY[THumanIndex] = TargetY[TPos];
			}
			HumanPX[THumanIndex] = TargetX[TPos];
			HumanPY[THumanIndex] = TargetY[TPos];
		}

		public void SubKeyEvent()
		{
			// The whole handler runs under this monitor so that two calls never change the shared
			// mode and index fields at the same moment; the finally block releases it on every
			// exit path, including the early return.
			object sub_key_event_lock = SubKeyEvent_lock;
			Monitor.Enter(sub_key_event_lock);
			try
			{
				// With KeyFlag 6, a form whose number is positive and not in the excluded list is
				// closed back to the main screen. ModeForm 0 fails the != 0 test, so it never
				// closes here; excluded forms fall through and get no KeyFlag 6 handling below.
				if (KeyFlag == 6 && ((ModeForm == 0 && ModeMenu == 1) || ModeForm > 0) && ModeForm != 0 && ModeForm != 2 && ModeForm != 4 && ModeForm != 5 && ModeForm != 6 && ModeForm != 14 && ModeForm != 15 && ModeForm != 16 && ModeForm != 17 && ModeForm != 19 && ModeForm != 20 && ModeForm != 21 && ModeForm != 22 && ModeForm != 23 && ModeForm != 24 && ModeForm != 25 && ModeForm != 26 && ModeForm != 27 && ModeForm != 31 && ModeForm != 33 && ModeForm != 34 && ModeForm != 35 && ModeForm != 37 && ModeForm != 39 && ModeForm != 40 && ModeForm != 41 && ModeForm != 42 && ModeForm != 43 && ModeForm != 44 && ModeForm != 47 && ModeForm != 49 && ModeForm != 51 && ModeForm != 52 && ModeForm != 53 && ModeForm != 56 && ModeForm != 57 && ModeForm != 99 && ModeForm != 100)
				{
					ModeForm = 0;
					ModeMenu = 0;
					KeyTime = -999;
				}
				else
				{
					// Runs for any key that did not close a form, whatever the current mode.
					if (ScratchpadKeyDown == 1)
					{
						ScratchpadKeyDown = 0;
						SendSaveData("ユーザーによる送信");
					}
					// KeyFlag 5 while the menu is open on the main screen resets YesNoX to 0
					// before calling Isyoku_Go_Store.
					if (MainMode == 0 && ModeForm == 0 && ModeMenu == 1 && KeyFlag == 5)
					{
						YesNoX = 0;
						Isyoku_Go_Store();
					}
					if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0)
					{
						if (KeyFlag == 1)
						{
							// before keeps the index from before the step. The cursor animation
							// (InfoKeyFlag, InfoTime 7) starts only if clamping did not undo the
							// move; at index 0 the decrement is clamped back to 0, so nothing
							// animates.
							int before = InfoIndex--;
							if (InfoIndex < 0)
							{
								InfoIndex = 0;
							}
							if (before != InfoIndex)
							{
								InfoKeyFlag = 1;
								InfoTime = 7;
							}
						}
						if (KeyFlag == 3)
						{
							// At the last entry the increment is clamped back to InfoMax - 1. When
							// InfoMax is 0 the index becomes -1, before (0) differs so the animation
							// flags are set, and the check below puts the index back to 0.
							int before = InfoIndex++;
							if (InfoIndex > InfoMax - 1)
							{
								InfoIndex = InfoMax - 1;
							}
							if (before != InfoIndex)
							{
								InfoKeyFlag = 3;
								InfoTime = 7;
							}
						}
						if (InfoIndex < 0)
						{
							InfoIndex = 0;
						}
						if (KeyFlag == 5)
						{
							// The record fields are set before HiScoreSave and the two GameSave
							// slots run, so those calls see the current company name, funds and
							// day.
							KirokuLoadGame = 1;
							KirokuLoadGameName = KaishaName;
							KirokuLoadGameMoney = Shikin;
							KirokuLoadGameDay = TimeDay;
							HiScoreSave();
							GameSave(0);
							GameSave(1);
						}
						if (KeyFlag == 6)
						{
							MenuTime[0] = 0;
							ModeMenu = 1;
						}
						if (KeyFlag == 7)
						{
							// The InfoMode of the selected info entry decides which detail screen
							// opens: 0 planning status, 1 sold-game list, 2 CommonCode(4), 3
							// hardware list.
							if (InfoMode[InfoIndex] == 0)
							{
								if (KikakuMode == 7 || KikakuMode == 8)
								{
									ModeFormBack = 0;
									ModeForm = 15;
									ModeCaption = 60;
								}
								else
								{
									StatusX = 1;
									ModeForm = 17;
								}
							}
							else if (InfoMode[InfoIndex] == 1)
							{
								// CommonCode(2, 0, 0) runs before the search. The loop has no
								// break, so the last List slot that matches the entry's game wins;
								// with no match StatusX stays 0.
								CommonCode(2, 0, 0);
								StatusX = 0;
								for (int i = 0; i < ListMax; i++)
								{
									if (List[i] == HanbaiGame[InfoList[InfoIndex]])
									{
										StatusX = i;
									}
								}
								StatusY = 0;
								FormX = 0;
								FormY = 0;
								FormPageNow = 0;
								ModeFormBack = 0;
								ModeForm = 23;
							}
							else if (InfoMode[InfoIndex] == 2)
							{
								CommonCode(4);
							}
							else if (InfoMode[InfoIndex] == 3)
							{
								// Collects every hardware entry whose HardEnabled is 2, then
								// insertion-sorts them by HardSyukka from high to low. The break
								// on <= keeps equal values in their original order. Example:
								// shipments [3, 5, 5] become [5, 5, 3].
								HardListMax = 0;
								int i;
								for (i = 0; i < HardMax; i++)
								{
									if (HardEnabled[i] == 2)
									{
										HardList[HardListMax++] = i;
									}
								}
								for (i = 0; i < HardListMax; i++)
								{
									for (int j = i; j > 0; j--)
									{
										if (HardSyukka[HardList[j]] <= HardSyukka[HardList[j - 1]])
										{
											break;
										}
										int swap = HardList[j - 1];
										HardList[j - 1] = HardList[j];
										HardList[j] = swap;
									}
								}
								// Points StatusX at the last sorted entry whose HardPoint equals
								// MyHardPoint; with no match, at the first entry.
								StatusX = 0;
								for (i = 0; i < HardListMax; i++)
								{
									if (HardPoint[HardList[i]] == MyHardPoint)
									{
										StatusX = i;
									}
								}
								FormPageNow = 3;
								ModeForm = 21;
							}
						}
					}
					else if (MainMode == 3 && ModeForm == 0 && ModeMenu == 0)
					{
						// Each key 7 press advances the script one step only once FormTime has
						// reached 7. Setting it back to 0 holds back the next press until FormTime
						// reaches 7 again.
						if (KeyFlag == 7 && FormTime >= 7)
						{
							FormTime = 0;
							HardHappyouMode++;
							// DexIndex 0 plays the six-step hardware announcement. Any other value
							// plays the twenty-step awards ceremony.
							if (DexIndex == 0)
							{
								if (HardHappyouMode == 1)
								{
									HardHappyouMemo = LT("本日は弊社最新ハードの…");
								}
								if (HardHappyouMode == 2)
								{
									HardHappyouOpen = 1;
									HardHappyouMemo = StringUtil.Replace(LT("<0>の発表です！！"), HardName[HardIndex]);
								}
								if (HardHappyouMode == 3)
								{
									HardHappyouHand = 0;
									HardHappyouMemo = LT("次々とおもしろいゲームを出すので");
								}
								if (HardHappyouMode == 4)
								{
									HardHappyouMemo = LT("皆さん楽しみにお待ち下さい!!");
								}
								if (HardHappyouMode == 5)
								{
									// The shipment is divided by 10000 and passed with the 万台
									// unit. Example: 1,250,000 units become 125.
									HardHappyouMemo = StringUtil.Replace(LT("なお初回出荷台数は <0>の予定です"), UNI("万台", HardSyukka[HardIndex] / 10000));
								}
								if (HardHappyouMode == 6)
								{
									// Last step: the advisor comment is chosen by the hardware's
									// HardPoint. Values without a case, such as 15 or anything
									// below 2, get the generic final message.
									FormTime = 999;
									string message;
									if (HardPoint[HardIndex] == 2)
									{
										message = LT("新しいゲーム機が発売されましたね。資金に余裕ができたら我が社もライセンスを取得して参入しましょう!!");
									}
									else if (HardPoint[HardIndex] == 3)
									{
										message = LT("出荷台数が多いですね。本格的に普及を狙っているようです。我が社もぜひ参入したいところです。");
									}
									else if (HardPoint[HardIndex] == 4)
									{
										message = LT("大人気だったファミオンの後継機種のようです。/これはぜひともライセンスを取得したいところですね!!");
									}
									else if (HardPoint[HardIndex] == 5)
									{
										message = LT("3Dグラフィックに力を入れた新しい時代の波を感じるゲーム機です。|普及に力を入れているようなので今後も注目しておきましょう。");
									}
									else if (HardPoint[HardIndex] == 6)
									{
										message = LT("ゲームセンターで人気のメーカーが発売するようです。どのくらい売れるか注目ですね。");
									}
									else if (HardPoint[HardIndex] == 7)
									{
										message = LT("あまり売れなそうですし、ライセンスも高いようです…/参入メーカーが少ないためにヒット作を狙えるかもしれません。");
									}
									else if (HardPoint[HardIndex] == 8)
									{
										message = LT("大人気だったプレステータスの後継機種のようです。既に家電量販店の前は長蛇の列となっいるとテレビでやってました。");
									}
									else if (HardPoint[HardIndex] == 9)
									{
										message = LT("強力なゲーム機ですね!!ライセンスは高いものの参入を検討したいところです。");
									}
									else if (HardPoint[HardIndex] == 10)
									{
										message = LT("強力な技術力を持って開発されたゲーム機のようです。/世界中で同時販売されるので販売台数は伸びるかもしれません!!");
									}
									else if (HardPoint[HardIndex] == 11)
									{
										message = LT("リモコンで操作したりインターネットにも接続するようです…/奇抜ですが今までにないゲーム層まで広がるかもしれません!!");
									}
									else if (HardPoint[HardIndex] == 12)
									{
										message = LT("大人気ゲーム機によく似てるものの、どうも微妙な気もします…/ライセンスや開発費はやや安く抑えられるようです。");
									}
									else if (HardPoint[HardIndex] == 13)
									{
										message = LT("うーん、悪くはないんですが売れるかどうかあやしいところです…/市場の動向によっては参入してもいいかもしれません。");
									}
									else if (HardPoint[HardIndex] == 14)
									{
										message = LT("なんか変わったゲーム機ですねぇ…出荷台数は多いので参入してもいいかもしれません。");
									}
									else if (HardPoint[HardIndex] == 16)
									{
										message = LT("ゲームセンターの移植物などがラインナップにあがっているユニークなゲーム機のようです。");
									}
									else if (HardPoint[HardIndex] == 17)
									{
										message = LT("のぞくと立体的に見えるゲーム機のようですが…/ちょっと売れるかはわかりません。");
									}
									else if (HardPoint[HardIndex] == 18)
									{
										message = LT("初の携帯型ゲーム機が登場しましたね。低年齢層に特に人気がでそうです!!");
									}
									else if (HardPoint[HardIndex] == 19)
									{
										message = LT("カラー液晶を搭載した携帯型ゲーム機のようです。/携帯型ゲーム機の市場も拡大されそうですね!!");
									}
									else if (HardPoint[HardIndex] == 20)
									{
										message = LT("有名メーカーもいくつか参入する最新鋭の携帯型ゲーム機のようです!!/ぜひとも参入を期待したいところですね。");
									}
									else if (HardPoint[HardIndex] == 21)
									{
										message = LT("綺麗な液晶を搭載した大容量ゲームの開発が可能のようです。/出荷台数も多いようなのでライセンスを取得したいですね。");
									}
									else if (HardPoint[HardIndex] == 22)
									{
										message = LT("タッチペンを搭載するという奇抜なゲーム機のようです。/ファミリー層もターゲットに入れて強気な出荷台数の戦略のようです。");
									}
									else if (HardPoint[HardIndex] == 23)
									{
										message = LT("これはまるでゲーム機には見えませんね!!/オプションのトイレペーパーが人気のようです。");
									}
									else if (HardPoint[HardIndex] == 24)
									{
										message = LT("火星探査もできる優れものだそうです。/ゲーム機としてはよくわかりません。");
									}
									else
									{
										message = LT("これはおもしろそうなハードですね!!/ぜひライセンスを取得して参入しましょう!!");
									}
									// The comment is queued with KaiwaNextAction 7. The return
									// leaves the handler, and the finally block still releases the
									// lock.
									AddKaiwa(message, 0);
									KaiwaNextAction = 7;
									return;
								}
							}
							else
							{
								if (HardHappyouMode == 1)
								{
									// DexTaisyoMode picks the DexZyusyoGame slot being announced.
									// The order is 0 design, 1 music, 3 runner-up, 2 worst-game
									// penalty, 4 grand prix; DexPanelMode and HardHappyouHand
									// drive the panel and the hand pose for each line.
									DexTaisyoMode = 0;
									DexPanelMode = 1;
									HardHappyouMemo = LT("まずはステキな絵のｹﾞｰﾑに贈られる");
								}
								if (HardHappyouMode == 2)
								{
									DexPanelMode = 2;
									HardHappyouMemo = LT("賞金1000万のﾃﾞｻﾞｲﾝ賞です…!!");
								}
								if (HardHappyouMode == 3)
								{
									DexPanelMode = 3;
									HardHappyouHand = 1;
									DexPanelTime = 0;
									// A non-negative winner is a GameTitle index. A negative one
									// encodes a rival company as -(index + 1), so -1 reads
									// TaisyoCorpName[0] and -3 reads TaisyoCorpName[2]. The same
									// decoding repeats at every reveal step.
									if (DexZyusyoGame[DexTaisyoMode] >= 0)
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
									}
									else
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
									}
								}
								if (HardHappyouMode == 4)
								{
									DexPanelMode = 2;
									DexTaisyoMode = 1;
									HardHappyouHand = 0;
									HardHappyouMemo = LT("続きまして賞金1000万の音楽賞は…");
								}
								if (HardHappyouMode == 5)
								{
									DexPanelMode = 3;
									HardHappyouHand = 1;
									DexPanelTime = 0;
									if (DexZyusyoGame[DexTaisyoMode] >= 0)
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
									}
									else
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
									}
								}
								if (HardHappyouMode == 6)
								{
									DexPanelMode = 2;
									DexTaisyoMode = 3;
									HardHappyouHand = 0;
									HardHappyouMemo = LT("次は賞金5000万の準ｸﾞﾗﾝﾌﾟﾘです…");
								}
								if (HardHappyouMode == 7)
								{
									DexPanelMode = 3;
									HardHappyouHand = 1;
									DexPanelTime = 0;
									if (DexZyusyoGame[DexTaisyoMode] >= 0)
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
									}
									else
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
									}
								}
								if (HardHappyouMode == 8)
								{
									DexPanelMode = 0;
									HardHappyouHand = 0;
									HardHappyouMemo = LT("さて最後のｸﾞﾗﾝﾌﾟﾘ発表の前に");
								}
								if (HardHappyouMode == 9)
								{
									DexPanelMode = 2;
									DexTaisyoMode = 2;
									HardHappyouMemo = LT("罰金3000万のｸｿｹﾞｰﾑ賞の発表です");
								}
								if (HardHappyouMode == 10)
								{
									DexPanelMode = 3;
									HardHappyouHand = 1;
									DexPanelTime = 0;
									if (DexZyusyoGame[DexTaisyoMode] >= 0)
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
									}
									else
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
									}
								}
								if (HardHappyouMode == 11)
								{
									HardHappyouHand = 0;
									HardHappyouMemo = LT("二度と受賞しないよう努力して下さい");
								}
								if (HardHappyouMode == 12)
								{
									DexPanelMode = 1;
									DexTaisyoMode = 4;
									HardHappyouMemo = LT("さて!!いよいよｸﾞﾗﾝﾌﾟﾘの発表です!!");
								}
								if (HardHappyouMode == 13)
								{
									DexPanelMode = 2;
									HardHappyouMemo = LT("今年の日本ｹﾞｰﾑ発展大賞ｸﾞﾗﾝﾌﾟﾘは…");
								}
								if (HardHappyouMode == 14)
								{
									HardHappyouHand = 1;
									HardHappyouMemo = LT("なんと…");
								}
								if (HardHappyouMode == 15)
								{
									DexPanelMode = 3;
									DexPanelTime = 0;
									if (DexZyusyoGame[DexTaisyoMode] >= 0)
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
									}
									else
									{
										HardHappyouMemo = StringUtil.Replace(LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
									}
								}
								if (HardHappyouMode == 16)
								{
									HardHappyouHand = 0;
									HardHappyouMemo = LT("みごと賞金10,000万も獲得しました");
								}
								if (HardHappyouMode == 17)
								{
									HardHappyouMemo = LT("今年受賞した会社もそうでない会社も");
								}
								if (HardHappyouMode == 18)
								{
									HardHappyouMemo = LT("また来年を目指して頑張ってください");
								}
								if (HardHappyouMode == 19)
								{
									HardHappyouMemo = LT("それではさようなら");
								}
								if (HardHappyouMode == 20)
								{
									// Final step: counts non-negative winners by slot. Slot 4
									// counts as grand prix, slot 2 as worst game, and slots 0, 1
									// and 3 as trophies. The first trophy slot is stored as slot+1
									// in NewsTalk[9] if that entry is still 0.
									FormTime = 999;
									int grandPrix = 0;
									int trophies = 0;
									int worstGame = 0;
									for (int i = 0; i < 5; i++)
									{
										if (DexZyusyoGame[i] >= 0)
										{
											if (i == 4)
											{
												grandPrix++;
												if (NewsTalk[10] == 0)
												{
													NewsTalk[10] = 1;
												}
											}
											else if (i == 2)
											{
												worstGame++;
											}
											else
											{
												if (NewsTalk[9] == 0)
												{
													NewsTalk[9] = (short)(i + 1);
												}
												trophies++;
											}
										}
									}
									string message;
									// Only one outcome applies, in priority order: grand prix +20
									// popularity, else worst game -10, else 4 per trophy, else no
									// change. Example: design plus runner-up gives trophies 2 and +8.
									// Winning the grand prix and the worst-game award together
									// gives only +20.
									if (grandPrix > 0)
									{
										message = LT("おめでとうございます!!見事にグランプリを受賞しました!!/さっそく会社に戻って社員たちに自慢しましょう。");
										KaishaNinki += 20;
									}
									else if (worstGame > 0)
									{
										message = LT("なんとクソゲーム賞を受賞してしまいました…/二度と受賞しないように努力しましょう…");
										KaishaNinki -= 10;
									}
									else if (trophies > 0)
									{
										message = StringUtil.Replace(LT("見事に<0>個のトロフィーを受賞しました。これで我が社の知名度もうなぎのぼりですな。"), trophies.ToString());
										KaishaNinki += trophies * 4;
									}
									else
									{
										message = LT("惜しくも受賞を逃しましたが、来年こそはグランプリを狙いましょう!!");
									}
									AddKaiwa(message, 0);
									KaiwaNextAction = 7;
								}
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(sub_key_event_lock);
			}
		}

		public void ProcessEvent(int type, int param)
		{
            // The marker is cleared on every event, even before the game has started.
            surface.GameView.ClearMarker();
			// Events are ignored entirely until both GameStart and GameInstall are 1.
			if (GameStart == 1 && GameInstall == 1)
			{
				if (type == 0)
				{
				}
				if (type == 1)
				{
					KeyPress = 0;
				}
				// Type 2 is a key release: it clears KeyPress and the KeyDown slot or scratchpad
				// flag that matches the param.
				if (type == 2)
				{
					KeyPress = 0;
					if (param == 2)
					{
						KeyDown[1] = 0;
					}
					if (param == 8)
					{
						KeyDown[3] = 0;
					}
					if (param == 16)
					{
						KeyDown[4] = 0;
					}
					if (param == 512)
					{
						ScratchpadKeyDown = 0;
					}
					if (param == 1048576 || param == 32)
					{
						// Releasing param 1048576 or 32 sends KeyFlag 107 through SubKeyEvent
						// unless KeyNext107 is set or a panel is open. KeyNext107 is cleared
						// afterwards either way, so it suppresses only one release. Exceptions
						// from the handler are logged and not passed on.
						if (KeyNext107 == 0 && PanelMode == 0)
						{
							KeyFlag = 107;
							try
							{
								SubKeyEvent();
							}
							catch (Exception ex)
							{
								Log.Info(ex);
							}
						}
						KeyNext107 = 0;
					}
				}
				if (type == 3)
				{
					// Type 3 is a key press: the flag, timer and run state are reset before the
					// param is mapped.
					KeyFlag = 0;
					KeyTime = 0;
					KeyPress = 1;
					KeyRunOK = 0;
					// With MainMode 5 on the main screen, param 4194304 switches the GamePad
					// between mode 0 and 1 and stores that setting. A failed SaveSystemData is
					// ignored so the soft keys are still refreshed. Param 1024 does nothing, and
					// any other non-negative param sets ScratchChangeMode to 0.
					if (MainMode == 5 && ModeForm == 0)
					{

                        if (param == 1024)
                        {
                        }
                        else if (param == 4194304)
                        {
                            Canvas instance = Canvas.GetInstance();
                            if (surface.GamePad.GetInstance().GetMode() == 0)
                            {
                                surface.GamePad.GetInstance().SetMode(1);
                            }
                            else
                            {
                                surface.GamePad.GetInstance().SetMode(0);
                            }
                            try
                            {
                                SaveSystemData();
                            }
                            catch (Exception)
                            {
                            }
                            SoftKeyChange();
                            instance.UpdateSoftLabel();
                        }
                        else if (param >= 0)
                        {
                            ScratchChangeMode = 0;
                        }
                        // Runs for every param in this mode, so after the toggle SoftKeyChange is
                        // called twice.
                        SoftKeyChange();
					}
					if (param == 131072)
					{
						KeyFlag = 1;
					}
					if (param == 262144)
					{
						KeyFlag = 2;
					}
					if (param == 524288)
					{
						KeyFlag = 3;
					}
					if (param == 65536)
					{
						KeyFlag = 4;
					}
					// The alternate codes 4, 64, 256, 16 and 32 map to directions and action 7
					// only outside debug mode. In debug mode, 16 and 32 are used by the genre
					// editor below.
					if (DebugMode[0] == 0)
					{
						if (param == 4)
						{
							KeyFlag = 1;
						}
						if (param == 64)
						{
							KeyFlag = 2;
						}
						if (param == 256)
						{
							KeyFlag = 3;
						}
						if (param == 16)
						{
							KeyFlag = 4;
						}
						if (param == 32)
						{
							KeyFlag = 7;
						}
					}
					if (param == 2097152)
					{
						KeyFlag = 5;
					}
					if (param == 4194304)
					{
						KeyFlag = 6;
					}
					if (param == 1048576)
					{
						KeyFlag = 7;
					}
					if (param == 2)
					{
						KeyDown[1] = 1;
					}
					if (param == 8)
					{
						KeyDown[3] = 1;
					}
					if (param == 512)
					{
						ScratchpadKeyDown = 1;
					}
					// In debug mode, param 16 also sets KeyDown[4]. On the genre editor form
					// (ModeForm 99, DebugFormY 99), params 1, 2, 4, 8, 16 and 32 write the values
					// 0 to 5 into the selected KumiZyanruNaiyo cell, whose row is DebugKumiY plus
					// the DebugKumiFormY offset.
					if (DebugMode[0] >= 1)
					{
						if (param == 16)
						{
							KeyDown[4] = 1;
						}
						if (ModeForm == 99 && DebugFormY == 99)
						{
							if (param == 1)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 0;
							}
							if (param == 2)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 1;
							}
							if (param == 4)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 2;
							}
							if (param == 8)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 3;
							}
							if (param == 16)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 4;
							}
							if (param == 32)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 5;
							}
						}
						else if (param == 1)
						{
							// Elsewhere in debug mode, param 1 toggles the debug form 99. On entry
							// it remembers the current form in DebugBackForm and resets the debug
							// cursor; on exit it returns to that form.
							if (ModeForm == 99)
							{
								ModeForm = DebugBackForm;
							}
							else
							{
								DebugBackForm = ModeForm;
								DebugFormY = 0;
								DebugStatusY = 0;
								ModeForm = 99;
							}
						}
					}
				}
			}
		}
	}
}
