/*
 * Runs the studio simulation's scripted weekly events and the brainstorming animation shown on the
 * development form. DoEvent scans the EventMode slots and handles the first pending one, but only
 * while no form is open and the main mode is idle. It then clears that slot and recounts EventMax,
 * so queued events are shown one per call. Each branch reads its parameters from EventTemp and
 * EventTemp2 and changes shared state such as titles, awards, fan-count deltas in ZinkoHenka or
 * money due. It then queues dialogue through AddKaiwa, often setting KaiwaNextAction or ModeForm
 * to choose what follows. When ModeForm is 43, the same call also advances one frame of the idea
 * animation.
 */
#pragma warning disable 162
using kairo.unity.util;
using java.lang;

using cfg;

namespace form {
public partial class GameForm : MyFormBase {

#region メイン画面での定型イベント
/// <summary>
/// Each call handles at most one queued event, because the slot loop breaks right after processing
/// a slot. The guard also requires ModeForm and MainMode to be 0, so events stay queued while any
/// form or other mode is active. After the loop, form 43 gets its per-frame animation update on
/// every call.
/// </summary>
public void DoEvent()
{
	for(int ei = 0;ei < EventMode.Length;ei++){
		if(EventMode[ei] > 0 && ModeForm == 0 && MainMode == 0){
			// The slot's two parameters are copied into EventSuzi and EventSuzi2, and every branch
			// below reads them rather than the slot arrays. What they mean depends on the event: a
			// hardware index, a game index, a staff index or a sub-case selector.
			EventSuzi  = EventTemp [ei];
			EventSuzi2 = EventTemp2[ei];

			if(EventMode[ei] == 1){
				// Event 1 ends a development phase. Every enabled human first has its ball closed
				// with CallBallEnd(i, 2), so no floating point is left on screen when the
				// completion dialogue opens.
				for(int i = 0;i < HumanMax;i++){
					if(HumanEnabled[i] > 0){
						CallBallEnd(i, 2);
					}
				}

				// KikakuMode 5, 7 and 8 are the contract job and the two halves of own-hardware
				// work, going by their messages. Each only announces the result and leaves the
				// follow-up to KaiwaNextAction, so no game slot is allocated for them.
				if(KikakuMode == 5){
					string Temp = StringUtil.Replace(LT("受注開発していた、|<0>が完成しました。さっそく納品しましょう。"), AnkenName[ZyuchuAnken[KikakuZyuchu]]);
					AddKaiwa(Temp, 0);
					KaiwaNextAction = 3;
				}
				else if(KikakuMode == 7){
					AddKaiwa(LT("自社ハード開発の前半工程が完了しました!!/これから後半工程に入ります。"), 0);
					KaiwaNextAction = 30;
				}
				else if(KikakuMode == 8){
					string Temp = LT("ついに自社ハードが完成しました!!あとは名前をつければ出荷が開始されます。/自社ハードは販売終了がありませんし、ゲームソフトを発売すればハードの出荷数も延びます。");
					AddKaiwa(Temp, 0);
					KaiwaNextAction = 27;
				}
				else{
					string Temp;
					// A game slot is needed for the new title. The first slot whose GameEnabled is
					// 0 is taken. If every slot is in use, all indices are insertion-sorted by
					// GameDay ascending, and the earliest-dated slot is reused and reset to 0.
					// Example: GameDay {30, 10, 20} sorts to List {1, 2, 0}, so slot 1 is
					// overwritten.
					GameIndex = -1;
					for(int i = 0;i < GameEnabled.Length;i++){
						if(GameEnabled[i] == 0){
							GameIndex = i;
							break;
						}
					}
					if(GameIndex == -1){
						ListMax = 0;
						for(int i = 0;i < GameEnabled.Length;i++){
							List[ListMax++] = i;
						}
						for(int i = 0;i < ListMax;i++){
							for(int j = i;j > 0;j--){
								if(GameDay[List[j]] < GameDay[List[j - 1]]){
									int tmp = List[j - 1];
									List[j - 1] = List[j];
									List[j] = tmp;
								}
								else{
									break;
								}
							}
						}
						GameIndex = List[0];
						GameEnabled[GameIndex] = 0;
					}

					// A new title (KikakuSeries -1) gets a numbered placeholder from KikakuProject
					// + 1. A sequel takes the series' base name plus GameSeriesTime + 2 as a
					// number. If the base name is null, a placeholder is used and the missing
					// hardware and base-name fields are filled, so later screens never read null.
					if(KikakuSeries == -1){
						GameTitle[GameIndex] = StringUtil.Replace(LT("ゲーム 第<0>作"), (KikakuProject + 1) + "");
					}
					else{
						Temp = GameSeriesMoto[KikakuSeries];
						int sage = GameSeriesTime[KikakuSeries] + 2;

						if(Temp == null){
							Temp = LT("続編のｹﾞｰﾑ");
							if(GameHardName[KikakuSeries] == null){ GameHardName[KikakuSeries] = LT("ﾊｰﾄﾞ名"); }
							if(GameSeriesMoto[KikakuSeries] == null){ GameSeriesMoto[KikakuSeries] = LT("ｼﾘｰｽﾞ元名"); }
						}

						// Characters are dropped from the end of the base name until prefix plus
						// number measures at most 84 in font.StringWidth; the longest fitting
						// prefix wins. Example: with GameSeriesTime 1 the suffix is 3, and a long
						// name shrinks one character per pass until its width including the 3
						// fits. If no prefix of at least one character fits, Temp stays the whole
						// base name with no number.
						for(int i = 0;i < Temp.Length();i++){
							if(font.StringWidth(Temp.SubstringJ(0, Temp.Length() - i) + sage + "") <= 84){
								Temp = Temp.SubstringJ(0, Temp.Length() - i) + sage;
								break;
							}
						}
						GameTitle[GameIndex] = Temp;
					}

					// Taikei is passed as AddKaiwa's second argument and stays 17 unless the
					// bug-fixing branch below resets it to 0.
					int Taikei = 17;

					StatusX = 1;
					// This two-step check is what splits completion into phases. With no bugs
					// (KikakuPara[4] == 0), mode 0 jumps straight to 1, so the final-completion
					// branch runs now. With bugs, the first completion only moves to mode 1 (bug
					// fixing). The next completion event, arriving in mode 1, takes the final
					// branch and sets mode 2.
					if(KikakuPara[4] == 0 && KikakuMode == 0){
						KikakuMode = 1;
					}
					if(KikakuMode == 0){
						if(KikakuSeries == -1){
							Temp = LT("開発中のゲームが完成しました。");
						}
						else{
							Temp = StringUtil.Replace(LT("『<0>』の続編の開発が完了しました。"), GameTitle[KikakuSeries]);
						}

						if(KikakuPara[4] >= 1){
							KikakuMode = 1;
							Taikei = 0;
							// HelpTalk[5] makes the long explanation appear only once per save.
							// Later bug phases get the one-line reminder instead.
							if(HelpTalk[5] == 0){
								HelpTalk[5] = 1;
								Temp += LT("/これから開発中に発生していたバグ取り作業に入ります。/バグは消すたびに研究データが手に入り、社員のﾚﾍﾞﾙｱｯﾌﾟなどに使えます。/また開発中のゲーム情報の画面からバグが残っていても出荷することができます。");
							}
							else{
								Temp += LT("/これからバグ取り作業に入りますが、途中でも出荷できます。");
							}
						}
					}
					else{
						if(KikakuSeries == -1){
							if(GameMax == 0){
								Temp = LT("記念すべき１作品目のゲームソフトがついに完成しました!!");
							}
							else{
								Temp = StringUtil.Replace(LT("<0>作品目のゲームソフトがついに完成しました!!"), (GameMax + 1) + "");
							}
						}
						else{
							Temp = StringUtil.Replace(LT("開発中だった|『<0>』の続編が|ついに完成しました!!"), GameTitle[KikakuSeries]);
						}

						// Company best values per parameter are raised to this game's values.
						// NewParaBest flags which ones improved, so the result screen can mark
						// them, but only from the second game on, since GameMax 0 leaves every
						// flag at 0. NewParaBest is a fresh array each time, so old flags never
						// carry over.
						NewParaBest = new int[7];
						for(int i = 0;i < KaishaParaBest.Length;i++){
							if(KaishaParaBest[i] < KikakuPara[i]){
								KaishaParaBest[i] = KikakuPara[i];
								if(GameMax >= 1){
									NewParaBest[i] = 1;
								}
							}
						}

						// Every occupied staff seat from index 1 up gets HumanWait 20 on its
						// human, holding those characters for a while after release. Seat 0 is
						// skipped.
						for(int i = 1;i < KaishaZisyaMax;i++){
							if(ZisyaSyain[i] >= 0){
								HumanWait[SyainHuman[ZisyaSyain[i]]] = 20;
							}
						}

						// n becomes the index of the highest of the first four parameters. The
						// strict comparison keeps the lower index on ties. Example: KikakuPara
						// {40, 70, 20, 10} gives n = 1. Because 70 is above 60 and at most 100,
						// the third remark (hopeful) is appended with ParaName[1].
						int n = 0;
						for(int i = 0;i < 4;i++){
							if(KikakuPara[i] > KikakuPara[n]){
								n = i;
							}
						}
						if(KikakuPara[n] <= 30){
							Temp += StringUtil.Replace(LT("/今回は<0>が高いものの、全体は低調です…"), ParaName[n]);
						}
						else if(KikakuPara[n] <= 60){
							Temp += StringUtil.Replace(LT("/今回は<0>が高くて良い傾向です。"), ParaName[n]);
						}
						else if(KikakuPara[n] <= 100){
							Temp += StringUtil.Replace(LT("/今回は<0>が高く期待が持てるんじゃないでしょうか。"), ParaName[n]);
						}
						else{
							Temp += StringUtil.Replace(LT("/今回は<0>が高く殿堂入りが期待できます!!"), ParaName[n]);
						}

						// The genre/content pairing rating comes from KumiZyanruNaiyo through the
						// ZyanruPoint and NaiyoPoint index maps. Only ratings 2, 4 and 5 add a
						// sentence; every other rating says nothing about the pairing.
						int k = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
						if(k == 2){
							Temp += LT("/組み合わせの良さは売上にも大きくプラスしそうですよ!!");
						}
						else if(k == 4){
							Temp += LT("/組み合わせの悪さは売上げに影響が出てしまうかもしれません…");
						}
						else if(k == 5){
							Temp += LT("/組み合わせの奇抜さはどこまで受け入れられるか不安ですね…");
						}

						// Mode 2 marks the game as finished and shippable; the mode is set only in
						// this final-completion branch.
						KikakuMode = 2;
					}
					AddKaiwa(Temp, Taikei);
				}
			}
			// Event 2 covers two presentations chosen by EventSuzi2: 0 is a rival hardware
			// announcement and 1 is the yearly award ceremony. Both reset the presentation fields
			// first, so the hall screen starts from its opening frame.
			if(EventMode[ei] == 2){
				FormTime = 0;
				HardHappyouMode = 0;
				HardHappyouOpen = 0;
				HardHappyouHand = 0;
				DexPanelMode = 0;
				DexPanelTime = 0;

				HardHappyouMemo = LT("みなさん、こんにちは");

				if(EventSuzi2 == 0){
					DexIndex = 0;

					// The announced hardware becomes state 2 with today's date as its release day.
					// KaiwaNextAction 6 then moves on to the presentation.
					HardIndex = EventSuzi;
					HardEnabled[HardIndex] = 2;
					HardDay[HardIndex] = TimeDay;

					string Temp = StringUtil.Replace(LT("なんと、|<0>社が新しいハードを発表するという情報が入ってきました。/さっそく発表会場に足を運んでみましょう!!"), MakerName(HardMaker[HardIndex]));
					AddKaiwa(Temp, 0);
					KaiwaNextAction = 6;
				}
				else if(EventSuzi2 == 1){
					// Every award slot starts with a negative value, -(Rndm(TaisyoMotoCorpMax) +
					// 1), so a category with no qualifying own game goes to some other entrant.
					// Only slots later overwritten with a non-negative game index count as the
					// player's wins.
					DexIndex = 1;
					for(int i = 0;i < 5;i++){
						DexZyusyoGame[i] = -(Rndm(TaisyoMotoCorpMax) + 1);
					}

					ListMax = 0;
					// Entrants are this company's released games whose release year equals the
					// current year. The year is day / 48 + 1 for both TimeDay and
					// GameDay.
					for(int i = 0;i < GameEnabled.Length;i++){
						if(GameEnabled[i] >= 1 && (TimeDay / 48 + 1) == (GameDay[i] / 48 + 1)){
							List[ListMax++] = i;
						}
					}
					int[] Used = new int[32];
					int[] Tyakuten = new int[32];

					// The entrant list is rebuilt each ceremony: TaisyoCorpMax is reset to the
					// base count and each eligible own title is appended through AddTaisyoCorp.
					TaisyoCorpMax = TaisyoMotoCorpMax;

					if(cfg.MyConfig.PRINT){
						Print("ゲームデックス候補--");
					}
					for(int i = 0;i < ListMax;i++){
						if(cfg.MyConfig.PRINT){
							Print(GameTitle[List[i]] + " " + GamePara[List[i]][0] + " " + GamePara[List[i]][1] + " " + GamePara[List[i]][2] + " " + GamePara[List[i]][3]);
						}
						AddTaisyoCorp(GameTitle[List[i]], KaishaName);
					}

					// Categories run from 4 down to 0, so the highest category picks first. Used
					// keeps any game from winning twice. Each category has its own entry rule and
					// score. The highest score wins, and a category with no qualifier keeps its
					// negative default.
					for(int j = 4;j >= 0;j--){
						int Max2 = 0;
						int[] Sort = new int[32];
						Tyakuten = new int[32];
						for(int i = 0;i < ListMax;i++){
							if(Used[List[i]] == 0){
								int Nai = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[List[i]]]][NaiyoPoint[GameNaiyo[List[i]]]];
								if(j == 4){
									// Category 4 demands all four parameters at least 160, 160,
									// 150 and 150, plus a pairing rating of 1, 2 or 5; the score
									// is parameter 0 plus parameter 1. Example: {170, 165, 155,
									// 150} with rating 2 scores 335.
									if(GamePara[List[i]][0] >= 160 && GamePara[List[i]][1] >= 160 && GamePara[List[i]][2] >= 150 && GamePara[List[i]][3] >= 150){
										if(Nai == 1 || Nai == 2 || Nai == 5){
											Tyakuten[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][1];
											Sort[Max2] = i;
											Max2++;
										}
									}
								}
								if(j == 3){
									if(GamePara[List[i]][0] >= 100){
										if(GamePara[List[i]][1] >= 90 || GamePara[List[i]][2] >= 90 || GamePara[List[i]][3] >= 90){
											Tyakuten[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][1];
											Sort[Max2] = i;
											Max2++;
										}
									}
								}
								// Category 2 is skipped at the first ceremony (EventCall[23] still
								// 0). It picks weak games with a poor pairing. The score is
								// negated, so the lowest parameter sum sorts first. Rating 4 can
								// also qualify by a one-in-ten roll.
								if(EventCall[23] > 0 && j == 2){
									if((Nai == 3 && (GamePara[List[i]][0] <= 25 || GamePara[List[i]][1] <= 25)) || (Nai == 4 && (GamePara[List[i]][0] <= 20 || GamePara[List[i]][1] <= 20 || Rndm(10) == 0))){
										Tyakuten[List[i]] = -(GamePara[List[i]][0] + GamePara[List[i]][1]);
										Sort[Max2] = i;
										Max2++;
									}
								}
								if(j == 1){
									if(GamePara[List[i]][1] >= 30 && GamePara[List[i]][3] >= 50){
										Tyakuten[List[i]] = GamePara[List[i]][1] + GamePara[List[i]][3];
										Sort[Max2] = i;
										Max2++;
									}
								}

								if(j == 0){
									if(GamePara[List[i]][0] >= 30 && GamePara[List[i]][2] >= 50){
										Tyakuten[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][2];
										Sort[Max2] = i;
										Max2++;
									}
								}
							}
						}
						// Sort holds positions inside List, while Tyakuten is indexed by game
						// index, hence the double lookup. The insertion sort orders scores
						// descending, so Sort[0] is the best entrant.
						if(Max2 > 0){
							for(int i = 0;i < Max2;i++){
								for(int k = i;k > 0;k--){
									if(Tyakuten[List[Sort[k]]] > Tyakuten[List[Sort[k - 1]]]){
										int tmp = Sort[k - 1];
										Sort[k - 1] = Sort[k];
										Sort[k] = tmp;
									}
									else{
										break;
									}
								}
							}
							Used[List[Sort[0]]] = 1;
							DexZyusyoGame[j] = List[Sort[0]];
						}
					}

					// For each category won by an own game, the prize TaisyoSyokin[i] is added to
					// the money paid after the dialogue. The category's five-entry history shifts
					// down by one, dropping the oldest, and the new year and title go to the front
					// before the win count rises.
					for(int i = 0;i < 5;i++){
						if(DexZyusyoGame[i] >= 0){
							KaiwaNextShikin += TaisyoSyokin[i];
							KaiwaNextShikinMode = 0;

							for(int j = 0;j < 5 - 1;j++){
								TaisyoZyusyoYear[i][5 - j - 1] = TaisyoZyusyoYear[i][5 - j - 2];
								TaisyoZyusyoName[i][5 - j - 1] = TaisyoZyusyoName[i][5 - j - 2];
							}
							TaisyoZyusyoYear[i][0] = TimeDay / 48 + 1;
							TaisyoZyusyoName[i][0] = GameTitle[DexZyusyoGame[i]];
							TaisyoZyusyoMax[i]++;
						}
					}

					// EventCall[23] counts ceremonies held; category 2 above stays closed until it
					// is non-zero.
					EventCall[23]++;

					string Temp = LT("いよいよ日本ゲーム発展大賞の時期になりました。/今年発売されたゲームソフトに対して、いくつかの賞が設定されています。");
					if(ListMax == 0){
						Temp += LT("/しかし今年は自社からのエントリーは無かったようです…来年に期待しましょう。");
					}
					else{
						// StringUtil.Replace takes one string holding the values for <0>, <1> and
						// so on, separated by tabs; the same pattern is used for every multi-value
						// message below.
						string k = KaishaName + "\t" + ListMax;
						Temp += StringUtil.Replace(LT("/<0>からは<1>作がエントリーされたようです。|受賞できるか楽しみですね!!/さあ会場に足を運んでみましょう。"), k);
						KaiwaNextAction = 6;
					}
					AddKaiwa(Temp, 0);
				}
			}
			// Event 3 reports a recruiting drive. BosyuKetteiIndex, the chosen recruiting method,
			// sets how many draws are made (KCandMax) and which applicant grade (msg) is targeted.
			// Higher methods draw more often and reach higher grades.
			if(EventMode[ei] == 3){
				int msg = 0;

				int[] KCand = new int[SyainMax];
				int[] KUsed = new int[SyainMax];

				int KCandMax = 0;

				if(BosyuKetteiIndex == 0){
					KCandMax = 2 + Rndm(2);
					msg = 0;
				}
				else if(BosyuKetteiIndex == 1){
					KCandMax = 4 + Rndm(2);
					msg = 0;
				}
				else if(BosyuKetteiIndex == 2){
					KCandMax = 4 + Rndm(2);
					msg = 1;
				}
				else if(BosyuKetteiIndex == 3){
					KCandMax = 5 + Rndm(2);
					msg = 2 + Rndm(2);
				}
				else if(BosyuKetteiIndex == 4){
					KCandMax = 6 + Rndm(3);
					msg = 3 + Rndm(2);
				}
				else if(BosyuKetteiIndex == 5){
					KCandMax = 7 + Rndm(3);
					msg = 4 + Rndm(2);
				}

				KoyoListMax = 0;
				// Each draw rebuilds the pool from unused, enabled staff of type 0 and picks one
				// at random, marking it used. A draw that finds an empty pool adds nobody, so
				// KoyoListMax can fall short of KCandMax or be 0.
				for(int i = 0;i < KCandMax;i++){
					int KCandMax2 = 0;
					for(int j = 0;j < SyainMax;j++){
						if(KUsed[j] == 0 && SyainEnabled[j] == 1 && SyainSyurui[j] == 0){
							int ok = 0;
							if(SyainBosyuPoint[j] <= 5){
								// A staff member qualifies when its grade is msg or msg - 1, or
								// msg + 1 with a one-in-ten roll. The office size caps the grade:
								// office 0 allows grade 1 at most, office 1 grade 3, office 2
								// grade 5. Example: msg 2 in office 0 leaves only grade-1
								// applicants.
								if((SyainBosyuPoint[j] <= msg && SyainBosyuPoint[j] >= msg - 1) || ((SyainBosyuPoint[j] == msg + 1) && Rndm(10) == 0)){
									if((KaishaOffice == 0 && SyainBosyuPoint[j] <= 1) || (KaishaOffice == 1 && SyainBosyuPoint[j] <= 3) || (KaishaOffice == 2 && SyainBosyuPoint[j] <= 5)){
										ok = 1;
									}
								}
							}
							if(ok == 1){
								KCand[KCandMax2++] = j;
							}
						}
					}
					if(KCandMax2 > 0){
						int k = KCand[Rndm(KCandMax2)];
						KoyoList[KoyoListMax++] = k;
						KUsed[k] = 1;
					}
				}
				// The five fixed staff in SyainPointIndex 90 to 94 join the list without a draw.
				// Each needs its EventCall flag at 2, a recruiting method at or above its
				// threshold, and an enabled record.
				if(EventCall[70] == 2 && BosyuKetteiIndex >= 3 && SyainEnabled[SyainPointIndex[90]] == 1){
					KoyoList[KoyoListMax++] = SyainPointIndex[90];
				}
				if(EventCall[71] == 2 && BosyuKetteiIndex >= 4 && SyainEnabled[SyainPointIndex[91]] == 1){
					KoyoList[KoyoListMax++] = SyainPointIndex[91];
				}
				if(EventCall[72] == 2 && BosyuKetteiIndex >= 5 && SyainEnabled[SyainPointIndex[92]] == 1){
					KoyoList[KoyoListMax++] = SyainPointIndex[92];
				}
				if(EventCall[73] == 2 && BosyuKetteiIndex >= 5 && SyainEnabled[SyainPointIndex[93]] == 1){
					KoyoList[KoyoListMax++] = SyainPointIndex[93];
				}
				if(EventCall[74] == 2 && BosyuKetteiIndex >= 5 && SyainEnabled[SyainPointIndex[94]] == 1){
					KoyoList[KoyoListMax++] = SyainPointIndex[94];
				}

				int Taikei = 0;
				// With applicants, the status cursor and form page are reset so the hiring list
				// opens at its top, and Taikei 19 is passed to AddKaiwa. With none, only the
				// message is shown.
				if(KoyoListMax > 0){
					StatusX = 0;
					StatusY = 0;
					FormY = 0;
					FormPageNow = 2;
					Taikei = 15 + 4;
				}
				else{
					Taikei = 0;
				}

				string Temp = StringUtil.Replace(LT("先日の『<0>』で募った入社希望者の結果が出ました…/"), BosyuName[BosyuKetteiIndex]);
				if(KoyoListMax == 0){
					Temp += LT("応募は0件でした…|次は他の方法で募集をかけてみましょう…");
				}
				else{
					Temp += StringUtil.Replace(LT("なんと、|<0>人の応募がありました!!|誰を採用しましょう。"), KoyoListMax + "");
					if(HelpTalk[16] == 0){
						HelpTalk[16] = 1;
						Temp += LT("/なお、スクロールバーを下に移動すれば過去の職歴も見れますよ。");
					}
				}
				AddKaiwa(Temp, Taikei);
			}
			if(EventMode[ei] == 4){
				ZyuchuIndex = EventSuzi;
				string Temp = StringUtil.Replace(LT("<0>の納期がきてしまいました。"), AnkenName[ZyuchuAnken[ZyuchuIndex]]);
				AddKaiwa(Temp, 0);
				KaiwaNextAction = 9;
			}
			// Event 5 is a staff proposal to raise one parameter of the current work. For a
			// contract job or own hardware, the candidate parameters are those still below the
			// target (ZyuchuPara or KikakuNewHardPara). For a contract job with no parameter below
			// target, ChosenMode keeps its previous value.
			if(EventMode[ei] == 5){
				SyainIndex = HumanSyain[EventSuzi];
				ChosenBomb = 0;

				//開発相談
				if(KikakuMode == 5){
					int j = 0;
					int[] PList = new int[4];
					for(int i = 0;i < 4;i++){
						if((ZyuchuPara[KikakuZyuchu][i] - KikakuPara[i]) > 0){
							PList[j++] = i;
						}
					}
					if(j > 0){
						ChosenMode = PList[Rndm(j)];
					}
				}
				else if(KikakuMode == 7 || KikakuMode == 8){
					int j = 0;
					int[] PList = new int[4];
					for(int i = 0;i < 4;i++){
						if((KikakuNewHardPara[i] - KikakuPara[i]) > 0){
							PList[j++] = i;
						}
					}
					ChosenMode = PList[Rndm(j)];
				}
				else{
					ChosenMode = Rndm(4);
				}

				// The proposal's cost is a twentieth of the funds, rounded down to tens and
				// clamped to 500 through 8000. Example: Shikin 30000 gives 1500; Shikin 5000 gives
				// 250, raised to 500; Shikin 200000 gives 10000, cut to 8000.
				ChosenData = 20;
				ChosenHiyou = (Shikin / 20 / 10) * 10;
				if(ChosenHiyou < 500){
					ChosenHiyou = 500;
				}
				if(ChosenHiyou > 20 * 10 * 40){
					ChosenHiyou = 20 * 10 * 40;
				}

				string Temp;
				if(KikakuMode == 5){
					string k = AnkenName[ZyuchuAnken[KikakuZyuchu]] + "\t" + ParaName[ChosenMode];
					Temp = StringUtil.Replace(LT("社長。/<0>の|<1>アップに挑戦したいのですが。許可を頂けるでしょうか…"), k);
				}
				else if(KikakuMode == 7 || KikakuMode == 8){
					Temp = StringUtil.Replace(LT("社長。/自社ハード開発の|<0>アップに挑戦したいのですが。許可を頂けるでしょうか…"), ParaName[ChosenMode]);
				}
				else{
					Temp = StringUtil.Replace(LT("社長。/開発中のゲームの|<0>アップに挑戦したいのですが。許可を頂けるでしょうか…"), ParaName[ChosenMode]);
				}
				// This overload shows the proposing staff member's name, face and body graphics;
				// KaiwaNextAction 11 then handles the player's answer.
				AddKaiwa(Temp, 0, 1, 10 + 4, 4, SyainName[SyainIndex], SyainFaceG[SyainIndex], SyainBodyG[SyainIndex]);
				KaiwaNextAction = 11;
			}
			if(EventMode[ei] == 7){
				ItemKounyuMax = 3;
				ListMax = 0;
				// The shop list holds every item with ItemHeruka 1, plus items with ItemHeruka 0
				// that are not yet owned, so a type-0 item disappears once bought.
				for(int i = 0;i < ItemMax;i++){
					if((ItemHeruka[i] == 0 && ItemHave[i] == 0) || ItemHeruka[i] == 1){
						List[ListMax++] = i;
					}
				}

				// The salesperson is always set entry 0 of KaiwaHumanSet, and HelpTalk[1] limits
				// the long introduction to the first visit.
				KaiwaHumanSetIndex = 0;

				string Temp;
				if(HelpTalk[1] == 0){
					HelpTalk[1] = 1;
					Temp = LT("はじめまして、私はアイテム販売をしている日本アイテム商事の者です。/ちょっと高額ですが、とっても役立つアイテムを取り扱っております。/各種テクノロジーは使うときに研究データが必要ですが何度でも使えますよ。");
				}
				else{
					Temp = LT("こんにちは、/アイテム販売の者ですが、|何か購入いたしますか？");
				}
				AddKaiwa(Temp, 40, 1, 10 + 4, 4, KaiwaHumanSetName[KaiwaHumanSetIndex], KaiwaHumanSetFaceG[KaiwaHumanSetIndex], KaiwaHumanSetBodyG[KaiwaHumanSetIndex]);

				StatusX = 0;
				FormPageNow = 1;
			}
			// Event 8 is the yearly show invitation. HelpTalk[2] separates the first invitation
			// from later ones, and 4 + 8 + 32 is passed as AddKaiwa's second argument.
			if(EventMode[ei] == 8){
				GameDexHuman = 0;

				StatusY = 0;
				EventGChange(4, 4);
				string Temp;
				if(HelpTalk[2] == 0){
					HelpTalk[2] = 1;
					Temp = LT("ゲームデックス事務局からブース出展の要請がきました!!/毎年ゲームデックスには日本中の会社が出展して、自社製品をアピールしています。/わが社もいよいよ初出展をして、売上を倍増させるチャンスですね!!");
				}
				else{
					Temp = LT("今年もゲームデックスの開催時期がやってまいりました。/会社を世の中にアピールする良い機会です。|出展いたしますか？");
				}
				AddKaiwa(Temp, 4 + 8 + 32);
			}
			// Event 9 fills the shop-queue animation with EventSuzi figures, each given a random
			// start time from 0 to 11. Figures normally use a random staff sprite from
			// SyainPointIndex 1 to 50; positions 9 and 10 use entries 93 and 94. At 12 or more
			// figures every figure uses entry 94 and the count is capped at 11.
			if(EventMode[ei] == 9){
				HumanDexMax = EventSuzi;
				for(int i = 0;i < HumanDexMax;i++){
					HumanDexTime[i] = Rndm(12);

					int n = 1 + Rndm(50);
					if(i == 10){
						HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[94]];
						HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[94]];
					}
					else if(i == 9){
						HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[93]];
						HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[93]];
					}
					else{
						HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[n]];
						HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[n]];
					}
				}
				if(HumanDexMax >= 12){
					for(int i = 0;i < HumanDexMax;i++){
						HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[94]];
						HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[94]];
					}
					HumanDexMax = 12 - 1;
				}
				AddKaiwa(StringUtil.Replace(LT("行列ができてます!!/開発中のゲームの<0>に|期待する人々がゲームショップに|列をなしているようです!!"), ParaName[EventSuzi2]), 0, 0, 10 + 5, 3);
				SoundPlay(1, 1);
				EventGChange(4, 3);
				// Unlike most events, this one opens form 37 itself instead of waiting for a
				// KaiwaNextAction.
				KaiwaPage = 1;
				ModeForm = 37;
			}
			if(EventMode[ei] == 10){
				AddKaiwa(LT("そろそろオフィスを移転して、会社の規模を大きくするのはどうでしょうか？"), 0);
				KaiwaNextAction = 17;
			}
			if(EventMode[ei] == 11){
				GameIndex = HanbaiGame[EventSuzi];
				// Event 11 is the first-week sales report for the sale entry EventSuzi. The chart
				// position picks the closing remark in tiers. Example: position 12 falls in the
				// 11-15 tier, "just missed the top ten"; anything past 30 is reported as out of
				// the chart.
				string Temp = GameTitle[GameIndex] + LT("の一週目の売上速報が届きました。販売数は、|") + UNI("", HanbaiWeekly[EventSuzi][0]) + LT("本でした。|売上チャートは…/");
				if(HanbaiChart[EventSuzi][0] == 1){
					Temp += LT("1位でした!!/どのくらいまで売れるか楽しみです!!");
				}
				else if(HanbaiChart[EventSuzi][0] == 2){
					Temp += LT("2位でした!!/惜しくもトップは逃しましたが、どこまで売れるか楽しみです!!");
				}
				else if(HanbaiChart[EventSuzi][0] == 3){
					Temp += LT("3位でした!!/もうちょっとでトップでしたね!!このあともどれくらい売れるか楽しみです!!");
				}
				else if(HanbaiChart[EventSuzi][0] <= 10){
					Temp += StringUtil.Replace(LT("<0>位でした!!/みごとトップ10に入れました!!注目度もアップして販売本数が期待できます。"), HanbaiChart[EventSuzi][0] + "");
				}
				else if(HanbaiChart[EventSuzi][0] <= 15){
					Temp += StringUtil.Replace(LT("<0>位でした。/惜しくもトップ10入りは逃しましたが、今後注文の伸びがあるかもしれません。"), HanbaiChart[EventSuzi][0] + "");
				}
				else if(HanbaiChart[EventSuzi][0] <= 20){
					Temp += StringUtil.Replace(LT("<0>位でした。/宣伝等を行って知名度をあげて、次回は更に上位を目指したいですね。"), HanbaiChart[EventSuzi][0] + "");
				}
				else if(HanbaiChart[EventSuzi][0] <= 25){
					Temp += StringUtil.Replace(LT("<0>位でした。/まあまあでしたが次回はもっと上を狙いたいですね。無事にチャートインしたことを喜びましょう。"), HanbaiChart[EventSuzi][0] + "");
				}
				else if(HanbaiChart[EventSuzi][0] <= 30){
					Temp += StringUtil.Replace(LT("<0>位でした。/なんとかチャートインすることができました。次回作は上位を狙っていきたいですね。"), HanbaiChart[EventSuzi][0] + "");
				}
				else{
					Temp += LT("圏外だったようです…|めげずに頑張りましょう…");
				}
				AddKaiwa(Temp, 0);
				KaiwaNextAction = 18;
			}
			// The alpha and beta events set InfoLock and hand off to actions 21 and 22 to choose
			// the designer or composer. The extra hint appears only while no game has been
			// released (GameMax 0).
			if(EventMode[ei] == 12){
				InfoLock = 1;
				string Temp = LT("開発中のゲームのα版が完成しました。これから本格的に絵を入れていきましょう。/キャラクターデザインは誰に頼みましょうか。");
				if(GameMax == 0){
					Temp += LT("/社内のデザイナー経験者か外部の専門家が作れます。");
				}
				AddKaiwa(Temp, 0);
				KaiwaNextAction = 21;
			}
			if(EventMode[ei] == 13){
				InfoLock = 1;
				string Temp = LT("開発中のゲームのβ版が完成しました。最後に音楽を作りこみましょう。");
				if(GameMax == 0){
					Temp += LT("/社内のサウンドクリエイター経験者か外部の専門家が作れます。");
				}
				AddKaiwa(Temp, 0);
				KaiwaNextAction = 22;
			}
			// Event 14 shows tutorial remarks chosen by EventSuzi. Case 0, the new-game greeting,
			// also restores the record arrays saved by event 30, raising HoukouPointMax,
			// ZyanruLevel and NaiyoLevel to any higher stored values. This is how progress carries
			// into a new game.
			if(EventMode[ei] == 14){
				string Temp = "";
				if(EventSuzi == 0){
					EventGChange(0, KaishaOffice);

					EventGChange(1, DDFloor + 3);

					if(HoukouPointMax < KirokuHoukouPoint){
						HoukouPointMax = KirokuHoukouPoint;
					}
					for(int i = 0;i < ZyanruMax;i++){
						if(ZyanruLevel[i] < KirokuZyanruLevel[i]){
							ZyanruLevel[i] = KirokuZyanruLevel[i];
						}
					}
					for(int i = 0;i < NaiyoMax;i++){
						if(NaiyoLevel[i] < KirokuNaiyoLevel[i]){
							NaiyoLevel[i] = KirokuNaiyoLevel[i];
						}
					}

					Temp = StringUtil.Replace(LT("こんにちわ!!/これから<0>の秘書を務めさせてもらう、秘山ひしょ子と申します。/初めての方も、すでに私のことをどこかで知ってる方も、今後ともよろしくお願い致します。/今後は人気ゲームを出すためにサポートさせて頂きます。|日本ゲーム発展大賞を狙っていっしょに頑張りましょう!!/ゲームで困ったことがあれば、いつでもメニューから「ｼｽﾃﾑ」の「遊び方」を開いてくださいね。/まずは社員が少ないので、|メニューを開いて|「社員」-「雇用する」を行いましょう。"), KaishaName);
					if(cfg.MyConfig.TRIAL_VERSION){
						Temp += LT("/なお、この体験版では4年の3月末まで遊べます。どうぞお楽しみください。");
					}
				}
				else if(EventSuzi == 4){
					string k = GameMax + "";
					Temp = StringUtil.Replace(LT("発売したゲームが<0>作をこえました。/次にゲームを発売すると、過去に発売したゲームの詳細データが古い順に消されていきます。/殿堂入りしたゲームもここで消えてしまうと続編が作れなくなってしまうのでご注意下さい。/いままでの最高販売数や累計販売数などは残っているのでご安心下さい!!"), k);
				}
				else if(EventSuzi == 9){
					Temp = LT("研究データがかなり蓄積されてきましたね。/左上のフロッピーの絵は現在の研究データ量を表しています。/研究データは社員のレベルアップに使ったり、開発中のゲームに使うことが出来ます。");
				}
				else if(EventSuzi == 11){
					Temp = LT("ついにゲームの開発が開始されました。/パソコンから飛び出るのは開発してるゲームのポイントで、おもしろさや独創性やバグなどがあります。/メイン画面で上下キーを押すと情報バーがスクロールして、決定キーで詳細も見れます。");
				}
				else if(EventSuzi == 13){
					Temp = LT("会社も順調に成長してきましたね。/そろそろ何かゲーム機の開発ライセンスを取得してみてはどうでしょうか。/費用はかかりますがパソコンで出すよりも多くの売上本数が望めますよ。");
				}
				else if(EventSuzi == 15){
					Temp = LT("かなり資金が潤沢になって来ましたね!!/しかしここからのお金の使い方もよく考えないといけません。/宣伝等に投資してファン層を開拓しておくと、会社の将来も安定すると思われます。");
				}
				AddKaiwa(Temp, 0);
			}
			// Event 15 reports fan growth. Each case writes ZinkoHenka[age group][side], ages 0 to
			// 4 and side 0 or 1 as in the fan-letter case below. Cells a case does not mention are
			// left as they are. The shared picture-event tail then opens form 25.
			if(EventMode[ei] == 15){
				SoundPlay(1, 1);
				string Temp = "";
				int k = 0;
				if(EventSuzi == 1){
					Temp = LT("先日のラジオ広告が好評で、巷でファンが微増しているようです!!");
					ZinkoHenka[0][0] =  5;
					ZinkoHenka[0][1] =  5;
					ZinkoHenka[1][0] =  5;
					ZinkoHenka[1][1] =  5;
					ZinkoHenka[2][0] =  5;
					ZinkoHenka[2][1] =  5;
					ZinkoHenka[3][0] =  5;
					ZinkoHenka[3][1] =  5;
					ZinkoHenka[4][0] =  5;
					ZinkoHenka[4][1] =  5;
				}
				else if(EventSuzi == 15){
					Temp = LT("全国の中高生を中心に|我が社のファンが|急増している模様です!!");
					ZinkoHenka[0][0] = 10;
					ZinkoHenka[0][1] =  9;
					ZinkoHenka[1][0] = 25;
					ZinkoHenka[1][1] = 23;
					ZinkoHenka[2][0] =  8;
					ZinkoHenka[2][1] =  6;
				}
				else if(EventSuzi == 16){
					Temp = LT("全国の社会人を中心に|我が社のファンが|急増している模様です!!");
					ZinkoHenka[2][0] =  8;
					ZinkoHenka[2][1] =  7;
					ZinkoHenka[3][0] = 27;
					ZinkoHenka[3][1] = 21;
					ZinkoHenka[4][0] = 10;
					ZinkoHenka[4][1] =  8;
				}
				else if(EventSuzi == 30){
					Temp = LT("いままで開発した|ﾏﾆｱｯｸな方向性のｹﾞｰﾑが好評で、/秋葉原を中心に我が社のファンが拡大している模様です。");
					ZinkoHenka[2][0] =  8;
					ZinkoHenka[2][1] =  7;
					ZinkoHenka[3][0] = 27;
					ZinkoHenka[3][1] = 21;
					ZinkoHenka[4][0] = 10;
					ZinkoHenka[4][1] =  8;
				}
				else if(EventSuzi == 31){
					Temp = LT("いままで開発した|可愛さの方向性のｹﾞｰﾑが好評で、/女子高を中心に我が社のファンが拡大している模様です。");
					ZinkoHenka[0][0] =  5;
					ZinkoHenka[0][1] =  9;
					ZinkoHenka[1][0] =  3;
					ZinkoHenka[1][1] = 15;
					ZinkoHenka[2][0] =  7;
					ZinkoHenka[2][1] =  7;
					ZinkoHenka[3][0] =  0;
					ZinkoHenka[3][1] =  3;
					ZinkoHenka[4][0] =  2;
					ZinkoHenka[4][1] =  0;
				}
				else if(EventSuzi == 32){
					Temp = LT("いままで開発した|手軽さの方向性のｹﾞｰﾑが好評で、/電車通勤する人を中心に我が社のファンが拡大している模様です。");
					ZinkoHenka[0][0] =  2;
					ZinkoHenka[0][1] =  1;
					ZinkoHenka[1][0] =  6;
					ZinkoHenka[1][1] =  4;
					ZinkoHenka[2][0] =  8;
					ZinkoHenka[2][1] =  8;
					ZinkoHenka[3][0] =  8;
					ZinkoHenka[3][1] = 13;
					ZinkoHenka[4][0] =  3;
					ZinkoHenka[4][1] =  2;
				}
				else if(EventSuzi == 33){
					Temp = LT("いままで開発した|世界観の方向性のｹﾞｰﾑが好評で、/同人誌業界を中心に我が社のファンが拡大している模様です。");
					ZinkoHenka[0][0] =  0;
					ZinkoHenka[0][1] =  0;
					ZinkoHenka[1][0] =  9;
					ZinkoHenka[1][1] =  7;
					ZinkoHenka[2][0] = 12;
					ZinkoHenka[2][1] = 11;
					ZinkoHenka[3][0] =  3;
					ZinkoHenka[3][1] =  2;
					ZinkoHenka[4][0] =  1;
					ZinkoHenka[4][1] =  0;
				}
				else if(EventSuzi == 34){
					Temp = LT("いままで開発した|作りこみの方向性のｹﾞｰﾑが好評で、/ゲーム業界関係者を中心に我が社のファンが拡大している模様です。");
					ZinkoHenka[0][0] =  0;
					ZinkoHenka[0][1] =  0;
					ZinkoHenka[1][0] =  2;
					ZinkoHenka[1][1] =  3;
					ZinkoHenka[2][0] = 12;
					ZinkoHenka[2][1] =  1;
					ZinkoHenka[3][0] = 20;
					ZinkoHenka[3][1] =  8;
					ZinkoHenka[4][0] =  3;
					ZinkoHenka[4][1] =  0;
				}

				// Picture events share one tail: AddKaiwa with 14 and 3, EventGChange(4,
				// EventGraphic) for the picture, EventModoriForm 0 and ModeForm 25. EventGraphic 0
				// goes with sound 1 and 1 with sound 2 throughout.
				AddKaiwa(Temp, 0, 0, 14, 3);

				EventGraphic = 0;
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			// Event 16 is a power cut. Only while work is in progress in mode 0 or 1 is each of
			// the four parameters cut to 51-70 percent of its value. Example: 100 becomes between
			// 51 and 70. EventActionMode 6 is set in every case.
			if(EventMode[ei] == 16){
				SoundPlay(1, 2);
				if(EventSuzi == 0){
					if(KikakuSigotoNow > 0){
						if(KikakuMode == 0 || KikakuMode == 1){
							for(int i = 0;i < 4;i++){
								KikakuPara[i] = KikakuPara[i] * (70 - Rndm(20)) / 100;
							}
							AddKaiwa(LT("た、大変です!!|停電が発生して開発中のゲームのポイントが減少しました…"), 0, 0, 14, 3);
						}
						else{
							AddKaiwa(LT("た、大変です!!|停電が発生しました…/しかし、|開発中のゲームもなく|特に影響はありませんでした…"), 0, 0, 14, 3);
						}
					}
					else{
						AddKaiwa(LT("た、大変です!!|停電が発生しました…/しかし、|開発中のゲームもなく|特に影響はありませんでした…"), 0, 0, 14, 3);
					}
					EventActionMode = 6;
				}
				EventGraphic = 1;
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			// Event 17 celebrates a sales milestone. EventSuzi2 4 to 11 maps to 10, 25, 50, 100,
			// 250, 500, 1000 and 2000, shown in units of ten thousand copies; any other value
			// shows 0.
			if(EventMode[ei] == 17){
				SoundPlay(1, 1);
				GameIndex = EventSuzi;
				int k = 0;
				if(EventSuzi2 == 4){
					k = 10;
				}
				else if(EventSuzi2 == 5){
					k = 25;
				}
				else if(EventSuzi2 == 6){
					k = 50;
				}
				else if(EventSuzi2 == 7){
					k = 100;
				}
				else if(EventSuzi2 == 8){
					k = 250;
				}
				else if(EventSuzi2 == 9){
					k = 500;
				}
				else if(EventSuzi2 == 10){
					k = 1000;
				}
				else if(EventSuzi2 == 11){
					k = 2000;
				}

				string Key = GameTitle[GameIndex] + "\t" + k;
				AddKaiwa(StringUtil.Replace(LT("<0>の売上が|<1>万本を達成しました!!|おめでとうございます。"), Key), 0, 0, 14, 3);
				EventGraphic = 0;
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			// Event 18 is a bug found in a game on sale. The minor case costs 5 company popularity
			// and sets every fan cell's change to -12 to -14. The major case costs 8, ends the
			// game's sales (GameEnabled 3) and charges a recall.
			if(EventMode[ei] == 18){
				GameIndex = EventSuzi2;
				SoundPlay(1, 2);
				if(EventSuzi == 0){
					AddKaiwa(StringUtil.Replace(LT("た、大変です!!|販売中の<0>にバグが発見されてしまいました。/大したことないバグでしたが|会社の人気が下がってしまいました…"), GameTitle[GameIndex]), 0, 0, 14, 3);
					KaishaNinki -= 5;
					for(int i = 0;i < 10;i++){
						ZinkoHenka[i % 5][i / 5] = -(12 + Rndm(3));
					}
				}
				else{
					AddKaiwa(StringUtil.Replace(LT("た、大変です!!|販売中の<0>にバグが発見されてしまいました。/重大なバグで販売は中止され|一本あたり1200円で回収することになってしまいました…"), GameTitle[GameIndex]), 0, 0, 14, 3);
					KaishaNinki -= 8;
					AddMessage(StringUtil.Replace(LT("<0>の販売終了"), GameTitle[GameIndex]));
					GameEnabled[GameIndex] = 3;
					// The recall cost is shipped copies times 1200, divided by 10000, as a
					// negative amount applied after the dialogue. Example: 50000 shipped gives
					// -6000.
					EventNextShikin = -(GameSyukka[GameIndex] * (1200) / 10000);
					EventNextShikinMode = 0;
					for(int i = 0;i < 10;i++){
						ZinkoHenka[i % 5][i / 5] = -(15 + Rndm(5));
					}
				}
				EventGraphic = 1;
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			// Event 19 is media coverage of a game on sale, tiered by EventSuzi. fanGain is the base
			// fan gain, fanCap a fan-count cap per cell, salesBoost the lasting sales-popularity boost, and ninkiGain
			// a company-popularity gain applied only while popularity is below ninkiLimit.
			if(EventMode[ei] == 19){
				GameIndex = EventSuzi2;
				int fanGain = 0;
				int salesBoost = 0;
				int ninkiGain = 0;
				int ninkiLimit = 0;
				string Temp = "";
				
				EventGraphic = 0;

				SoundPlay(1, 1);
				AddHanbaiSendenNinki(GameHanbai[GameIndex], 10);
				int fanCap = 0;
				if(EventSuzi == 0){
					Temp = StringUtil.Replace(LT("販売中の<0>が|三流雑誌で紹介されました!!|売上微増が期待できます。"), GameTitle[GameIndex]);
					fanGain = 5;
					salesBoost = 3;
					fanCap = 20;
					ninkiGain = 4;
					ninkiLimit = 30;
				}
				else if(EventSuzi == 1){
					Temp = StringUtil.Replace(LT("販売中の<0>が|二流雑誌で紹介されました!!|売上アップが期待できます。"), GameTitle[GameIndex]);
					fanGain = 8;
					salesBoost = 6;
					fanCap = 60;
					ninkiGain = 6;
					ninkiLimit = 30;
				}
				else if(EventSuzi == 2){
					Temp = StringUtil.Replace(LT("販売中の<0>が|ネット上で話題になってます!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
					fanGain = 10;
					salesBoost = 9;
					fanCap = 90;
					ninkiGain = 6;
					ninkiLimit = 20;
				}
				else if(EventSuzi == 3){
					Temp = StringUtil.Replace(LT("販売中の<0>が|大人気雑誌で紹介されました!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
					fanGain = 15;
					salesBoost = 15;
					fanCap = 140;
					ninkiGain = 6;
					ninkiLimit = 50;
				}
				else if(EventSuzi == 4){
					Temp = StringUtil.Replace(LT("販売中の<0>が|テレビ番組で紹介されました!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
					fanGain = 17;
					salesBoost = 20;
					fanCap = 250;
					ninkiGain = 6;
					ninkiLimit = 60;
				}
				// Only cells whose current fans are below fanCap get fanGain + 0..3; richer cells keep
				// their previous change. Example: for the popular-magazine case, a cell with 100
				// fans gets 15 to 18 while a cell with 200 gets nothing.
				for(int i = 0;i < 10;i++){
					if(fanCap > GameZinko[i % 5][i / 5]){
						ZinkoHenka[i % 5][i / 5] = fanGain + Rndm(4);
					}
				}
				if(cfg.MyConfig.PRINT){
					Print("HanbaiNinkiLong が " + HanbaiNinkiLong[GameHanbai[GameIndex]] + "から " + salesBoost + "アップ");
				}
				HanbaiNinkiLong[GameHanbai[GameIndex]] += salesBoost;

				if(KaishaNinki < ninkiLimit){
					KaishaNinki += ninkiGain;
				}
				AddKaiwa(Temp, 0, 0, 14, 3);
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			// Event 20 is the fiscal year-end. The total salary is summed over occupied seats from
			// index 1. HelpTalk[7] 0 gives the one-time subsidised year with no deduction, and
			// state 2 gives the early warning and moves to 3. Otherwise KaiwaNextAction 24 follows
			// the message shown with Money.
			if(EventMode[ei] == 20){
				
				int Money = 0;
				for(int i = 1;i < KaishaZisyaMax;i++){
					if(ZisyaSyain[i] >= 0){
						Money += SyainKyuryo[ZisyaSyain[i]];
					}
				}

				string Temp = "";

				if(HelpTalk[7] == 0){
					HelpTalk[7] = 1;
					Temp = LT("年度末になりました。来期分の社員の合計年俸が引かれます。/しかし今期はゲーム振興特例法により国が年俸を負担してくれました!!/来期からは年度末に社員全員分の年俸が引かれるので、資金難にご注意ください。");
				}
				else if(HelpTalk[7] == 2){
					HelpTalk[7] = 3;
					Temp = LT("そろそろ年度末が近づいてきました。/3月末には社員の年俸が引かれるので今のうちに資金繰りを考えておくと良いと思われます。");
				}
				else{
					Temp = StringUtil.Replace(LT("年度末になりました。|来期分の社員の合計年俸|<0>が引かれます。"), YEN("万円", Money));
					KaiwaNextAction = 24;
				}

				AddKaiwa(Temp, 0);
			}
			// Event 21 shows a news article or fan letter chosen by EventSuzi. Most cases set
			// ZinkoHenka gains. k, when non-zero, is a cap: after the switch, a gain is cancelled
			// in any cell whose fans already exceed k.
			if(EventMode[ei] == 21){
				CommonCode(2, 0, 0);
				string Temp = "";
				int k = 0;
				if(EventSuzi == 0){
					NewsTitle = LT("ｹﾞｰﾑ戦国時代の幕開け");
					Temp = LT("　先日雨天堂から発表されたﾌｧﾐｵﾝにより、現在市場に出回るゲーム機は4種類となりました。|　業界が行った調査では子供がいま最も欲しいものはゲーム機が選ばれ、新規参入を狙うゲームメーカーも増えてきています。|　まさにこれからはゲームの戦国時代に突入といった模様になってきました。");
				}
				else if(EventSuzi == 1){
					ZinkoHenka[0][0] = 8;
					ZinkoHenka[0][1] = 2;
					ZinkoHenka[1][0] = 10;
					ZinkoHenka[1][1] = 6;
					ZinkoHenka[2][0] = 15;
					ZinkoHenka[2][1] = 2;
					NewsTitle = LT("カリスマ社員のいる会社");
					string Key = KaishaName + "\t" + SyainName[EventSuzi2];
					Temp = StringUtil.Replace(LT("　世の中には常人の能力を超えた人がたまにいます。|　<0>では<1>さんがそれにあたり、次々と職業をマスターしていっているようです。|　ゲーム開発という仕事においては作る人の個性がにじみ出ることもあるので、今後の同社のリリースするゲームを楽しみに注目したいと思います。"), Key);
				}
				else if(EventSuzi == 2){
					NewsTitle = LT("ついに100万台突破");
					Temp = StringUtil.Replace(LT("　先日発売されたゲーム機の<0>の人気が高く、あっという間に出荷台数が100万台に到達しました。|　ゲーム機も時間と共に売れていきます。|　人気ゲームソフトが出るとゲーム機と一緒に買っていく人も多いようです。|　一本のヒット作がゲーム機の勢力図を変える可能性もあるのです。"), HardName[EventSuzi2]);
				}
				else if(EventSuzi == 3){
					ZinkoHenka[0][0] = 5;
					ZinkoHenka[0][1] = 2;
					ZinkoHenka[1][0] = 5;
					ZinkoHenka[1][1] = 3;
					ZinkoHenka[2][0] = 4;
					ZinkoHenka[2][1] = 4;
					NewsTitle = LT("ﾐﾘｵﾝﾋｯﾄの快進撃");
					string Key = GameTitle[EventSuzi2] + "\t" + ZyanruName[GameZyanru[EventSuzi2]];
					Temp = StringUtil.Replace(LT("　最近人気の高まっていた、<0>がついに100万本の売上げを突破しました。|　<1>として久々の快挙で業界関係者の受けもよく、『仕入れる度に売切れになるんですよ。私も人気の秘訣を知るために最近ずっと遊んでます、おかげでお店が傾いてます。』(小売関係者)との声が出ている。どこまで本数が伸びるか楽しみだ。"), Key);
				}
				else if(EventSuzi == 4){
					ZinkoHenka[0][0] = 10;
					ZinkoHenka[0][1] = 7;
					ZinkoHenka[1][0] = 8;
					ZinkoHenka[1][1] = 5;
					ZinkoHenka[2][0] = 7;
					ZinkoHenka[2][1] = 3;
					NewsTitle = LT("200万本のお化けｹﾞｰﾑ");
					string Key = GameTitle[EventSuzi2] + "\t" + KaishaName + "\t" + ZyanruName[GameZyanru[EventSuzi2]];
					Temp = StringUtil.Replace(LT("　爆発的人気を呼びつつある<0>が売上本数200万本を突破しました!!|　おなじみ<1>が総力を結集したゲームで<2>という内容が絶妙な雰囲気を出しています。|　繁華街にあるゲーム屋さんでは『子供に頼まれたのですが売ってないので、似てる違うゲームを買っていきます』という大人もいて、一部地域では品薄になりつつあるようです。"), Key);
				}
				else if(EventSuzi == 5){
					NewsTitle = LT("ゲーム業界の動向");
					Temp = StringUtil.Replace(LT("　入学シーズンが終わり最近は電車の中でゲームをする学生の姿がちらほら見えます。|　このピコゲーマガジンはそんなゲームファンのための雑誌なのです。|　さて、間もなくゲーム業界は夏休み商戦に入ります。|　夏休みや冬休みの時期はゲームの売上げが伸びるため、ゲーム会社は競って新作を出してきますのでどんなゲームが出てくるか楽しみですね。|　また、最近は<0>という会社も新規参入をしたようで、今後も注目していきたいと思います。"), KaishaName);
				}
				else if(EventSuzi == 6){
					ZinkoHenka[0][0] = 5;
					ZinkoHenka[0][1] = 5;
					ZinkoHenka[1][0] = 4;
					ZinkoHenka[1][1] = 4;
					ZinkoHenka[2][0] = 3;
					ZinkoHenka[2][1] = 3;
					ZinkoHenka[3][0] = 2;
					ZinkoHenka[3][1] = 2;
					ZinkoHenka[4][0] = 1;
					ZinkoHenka[4][1] = 1;
					NewsTitle = LT("中規模ｵﾌｨｽに引っ越し");
					string Key = KaishaName + "\t" + SyainName[EventSuzi2];
					Temp = StringUtil.Replace(LT("　じわじわと人気を広げている<0>が中規模オフィスに引っ越しをしたことがわかりました。|　新しい事務所は敷地面積が二倍になり、机や椅子も新調されました。|　社員の<1>さんは、私たちの取材に対して「いやー、立派なオフィスですよ。毎日ゲームのアイデアがあふれてきそうです」と瞳に炎を燃やしていました。"), Key);
				}
				else if(EventSuzi == 7){
					ZinkoHenka[0][0] = 7;
					ZinkoHenka[0][1] = 7;
					ZinkoHenka[1][0] = 6;
					ZinkoHenka[1][1] = 6;
					ZinkoHenka[2][0] = 5;
					ZinkoHenka[2][1] = 5;
					ZinkoHenka[3][0] = 4;
					ZinkoHenka[3][1] = 4;
					ZinkoHenka[4][0] = 2;
					ZinkoHenka[4][1] = 2;
					NewsTitle = LT("大規模ｵﾌｨｽに引っ越し");
					Temp = StringUtil.Replace(LT("　ゲームファンにはおなじみの<0>が先週大規模オフィスに引っ越しをしたことがわかりました。|　新しい事務所は都心の駅前一等地に居を構え、床は豪華なペルシャじゅうたんが敷き詰められています。|　社長は「創造的な空間を提供することが会社の役割だ」と語っており、今後は入社希望者も増えてくるかもしれません。"), KaishaName);
				}
				else if(EventSuzi == 8){
					NewsTitle = LT("内容の発見方法");
					Temp = LT("　わたしたち取材班は今回、有名なゲーム開発者とのコンタクトに成功しました。|　そこでのインタビューによると、作れるゲームの内容を増やすには社員教育を行うと良いようです。|　また職業の種類やレベルによって教育で発見される内容は違うそうです。|　シナリオライターは職業がら特に内容の発見が得意らしいので、いろいろな教育をしてみると良いでしょう。");
				}
				else if(EventSuzi == 9){
					ZinkoHenka[0][0] = 8;
					ZinkoHenka[0][1] = 7;
					ZinkoHenka[1][0] = 8;
					ZinkoHenka[1][1] = 7;
					ZinkoHenka[2][0] = 8;
					ZinkoHenka[2][1] = 7;
					ZinkoHenka[3][0] = 8;
					ZinkoHenka[3][1] = 7;
					ZinkoHenka[4][0] = 8;
					ZinkoHenka[4][1] = 7;
					k = 250;
					NewsTitle = LT("ゲーム発展大賞の結果");
					string[] Kind = new string[]{"ﾃﾞｻﾞｲﾝ賞", "音楽賞", "ｸｿｹﾞｰﾑ賞", "準ｸﾞﾗﾝﾌﾟﾘ", "ｸﾞﾗﾝﾌﾟﾘ"};
					string Key = KaishaName + "\t" + LT(Kind[EventSuzi2 - 1]);
					Temp = StringUtil.Replace(LT("　わたしたちも何度か取り上げたことのある<0>が先日の日本ゲーム発展大賞でみごと<1>を受賞しました!!|　審査員も満場一致での推薦となり、ゲームのクオリティの高さをうかがい知れます。|　今後はファンも増加しゲームの売上げも大きく伸びることは間違いなさそうです。"), Key);
				}
				else if(EventSuzi == 10){
					ZinkoHenka[0][0] = 12;
					ZinkoHenka[0][1] = 10;
					ZinkoHenka[1][0] = 12;
					ZinkoHenka[1][1] = 10;
					ZinkoHenka[2][0] = 12;
					ZinkoHenka[2][1] = 10;
					ZinkoHenka[3][0] = 12;
					ZinkoHenka[3][1] = 10;
					ZinkoHenka[4][0] = 12;
					ZinkoHenka[4][1] = 10;
					k = 500;
					NewsTitle = LT("ｹﾞｰﾑ発展大賞ｸﾞﾗﾌﾟﾘ");
					Temp = StringUtil.Replace(LT("　日本最高峰のゲームの祭典である日本ゲーム発展大賞、今年は<0>がグランプリを受賞いたしました。|　当日会場には<0>のファンが大勢訪れ、発表の瞬間には大きな歓声があがりました。|　もはや日本中で最も有名なゲーム会社とも言える<0>の次の一手には業界全体が注目しています。"), KaishaName);
				}
				else if(EventSuzi == 11){
					NewsTitle = LT("謎の覆面男");
					Temp = LT("　最近我が出版社に送られる情報によると、謎の覆面をつけたあやしい男がゲーム会社に就職を希望しているもようです。|　調べよると中身は普通の人でまじめに働くタイプらしいので、見かけたら雇用してみるとよいでしょう。");
				}
				else if(EventSuzi == 12){
					NewsTitle = LT("ｱﾌﾞﾌｧﾗ国王 失踪");
					Temp = LT("　中東の石油王のアブファラ国王が、秋葉原へ買い物に出かけたすきに家来達の眼を盗み失踪したという情報が入ってきました。|　家臣の一人は「国王はジャパンのゲーム会社に就職を希望していたようだが、それでは我々の国が困ってしまう」と心配そうな顔をしながらゲームをしていました。");
				}
				else if(EventSuzi == 13){
					NewsTitle = LT("巨大動物が脱走中");
					Temp = LT("　特派員からの連絡によると自然豊かなカイロパークの森林地帯から凶暴な動物が脱出したそうです。|　ハッキリと目撃した人はいないのですが、遠目から見たところ鋭いツメで凶暴で獰猛だということです。みなさん注意してください。|　社員の募集をすると発見されるかもしれません。");
				}
				else if(EventSuzi == 14){
					NewsTitle = LT("チンパンＧさん再就職");
					Temp = LT("　ただ今入った情報によるとカイロパーク島内のチンパンＧさんが就職先を探しているようです。|　島内で経営していたバナナ農園が先日の日照りにより全滅したため、得意のゲーム開発の能力を発揮したいと語っています。|　募集をすると発見されるかもしれません。");
				}
				else if(EventSuzi == 15){
					NewsTitle = LT("カイロくん現る");
					Temp = LT("　ただ今入った情報によるとカイロパーク出身の量産型ロボット『カイロくん』がゲーム会社に潜入を試みているようです。|　私たちの取材に対しては「いろいろな経験をつんできましたが、ついにこの舞台に立てる日がきました。吾輩に搭載されているAI技術を使ってすばらしいSLGを作りたいです」と語っていました。");
				}
				else if(EventSuzi == 18){
					NewsTitle = LT("ハード開発着手");
					Temp = StringUtil.Replace(LT("　<0>がついに自社ハードの開発に着手したようです。|　業界では最近<0>がハードエンジニアを育成しているために噂になっていましたが、ついに現実になりました。|　この後無事に完成したとしても、売れるかどうかはファンの数や社員の能力まで会社全体が関係してくるのです。|　はたしてゲーム界の雄となれるのか、今後も注目していきたいと思います。"), KaishaName);
				}
				else if(EventSuzi == 19){
					NewsTitle = LT("テクノロジーの秘密");
					Temp = LT("　我が出版社のゲームチームが総力をあげて取材を行ったところテクノロジーの詳細が明らかになりました。|　アイテム屋で買えるテクノロジーは購入する順番によって値段が高くなるようです。|　そして使う際に必要な研究データは会社に蓄積されたデータ量によって高くなるそうです。|　売上が伸びている会社ほどテクノロジーの使い方が上手なので、あまり使ってない開発会社さんも検討をしてみるといいかもしれません。");
				}
				else if(EventSuzi == 20){
					ZinkoHenka[1][0] = 10;
					NewsTitle = LT("埼玉県 山田たけし(15)");
					string Key = KaishaName + "\t" + GameTitle[List[0]];
					Temp = StringUtil.Replace(LT("　はじめまして、僕は県立高校に通う男子です。<0>のゲームが大好きで、この前の中間テストも赤点になってしまうほどでした!!|　これからも出すゲームに期待してますので頑張ってください。|　ちなみに僕が一番好きなゲームはこの前の…えーと、、<1>です。"), Key);
				}
				else if(EventSuzi == 41){
					ZinkoHenka[2][1] = 10;
					ZinkoHenka[4][1] =  5;
					NewsTitle = LT("東京都 高橋たか子(21)");
					Temp = LT("　こんにちは、わたしはあまりゲームをしないのですが最近テレビで話題になっている御社の脳トレのゲームを買ってみました。|　おばあちゃんにも遊んでもらったところ、脳年齢が80歳から5歳に若返ったんですよ!!|　わたしもゲームで脳を鍛えたところ、来年からは国連に努めるまでの学力が身につきました。|　今後は外国から応援してます。");
				}
				else if(EventSuzi == 42){
					ZinkoHenka[3][0] = 10;
					ZinkoHenka[3][1] =  2;
					NewsTitle = LT("岡山県 佐藤一輝(28)");
					Temp = LT("　僕はプロのレーサーをやっているものです、初めてのファンレターで文章が読みづらいかもしれません…|　いつも初めてのサーキットは御社のゲームでおぼえてから戦いに行きます。|　おかげさまで先日のチンパン島レースでも16位に入ることができました。仲間のレーサーにもゲームを進めようと思っています。");
				}
				else if(EventSuzi == 43){
					ZinkoHenka[4][0] = 10;
					NewsTitle = LT("滋賀県 紅葉秀樹(56)");
					Temp = LT("　私は昔ゲームの開発をやっていたものです。今でもゲームは遊ぶのですが、先日あなたの会社から出たシューティングゲームは絶品だと思いました。|　あそこまでの完成度が出せるのは日ごろの社員教育があるからでしょうか…|　私が現役だったら入社したい所ですが、いまは遊ぶことしかできないのが残念です。");
				}
				else if(EventSuzi == 44){
					ZinkoHenka[3][0] = 10;
					NewsTitle = LT("保谷市 ﾋﾊﾞﾘｰ･ｹﾝｲﾁ(25)");
					Temp = StringUtil.Replace(LT("　いつも御社のゲームで遊ばせてもらっています。|　この前出ていた素材集のゲームも楽しませてもらいました。まさか<0>の内容とは、さすが絶妙な組み合わせですね。|　これからも応援してるので頑張ってください。"), NaiyoName[GameNaiyo[EventSuzi2]]);
				}else if(EventSuzi == 45){
					// Case 45 writes a fan letter about the latest release, GameDayListGame[0],
					// and compares it with the best game, GameBestListGame[0]. The sender's age
					// group, side, mood and the wording of each sentence are rolled here.
					// magicNumber collects the fan change that is applied at the end.
					int bosyuTargetGenderMF = 0;
					int magicNumber         = 0;
					int agePreference       = 0;
					int agePreferenceDiff   = 0;
					int skillMax            = 0;
					int skillMin            = 0;
					int kumiawase           = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[GameDayListGame[0]]]][NaiyoPoint[GameNaiyo[GameDayListGame[0]]]];
					if(cfg.MyConfig.PRINT){ Print("最近出したゲーム " + GameTitle[GameDayListGame[0]] ); }
					for(int i=0; i < 4; i++){ if(cfg.MyConfig.PRINT){ Print(ParaName[i] + " " + GamePara[GameDayListGame[0]][i] ); } }

					// skillMax and skillMin find the highest and lowest of the four parameters.
					// Both comparisons include equality, so on a tie the later index wins.
					// Example: {50, 80, 80, 20} gives skillMax 2 and skillMin 3.
					for(int i=0; i < 4; i++){
						if(GamePara[GameDayListGame[0]][skillMax] <= GamePara[GameDayListGame[0]][i])
							skillMax = i;
						if(GamePara[GameDayListGame[0]][skillMin] >= GamePara[GameDayListGame[0]][i])
							skillMin = i;
					}
					
					NewsTitle = "";
					// The sender's age group is rolled: 0 with 25 percent, 1 with 25, 2 with 20, 3
					// with 20 and 4 with 10. The group is both the letter heading and the
					// ZinkoHenka row that receives the change.
					int rndNum = Rndm(Data.RND_100);
					if(rndNum < 25){
						NewsTitle = LT("小学生からの手紙");
						agePreference = 0;
					}else if(rndNum < 50){
						NewsTitle = LT("中高生からの手紙");
						agePreference = 1;
					}else if(rndNum < 70){
						NewsTitle = LT("大学生からの手紙");
						agePreference = 2;
					}else if(rndNum < 90){
						NewsTitle = LT("社会人からの手紙");
						agePreference = 3;
					}else{
						NewsTitle = LT("熟年層からの手紙");
						agePreference = 4;
					}
					// A coin picks the side, 0 or 1, as the inline notes say; groups 0 to 2 on
					// side 0 get the more casual greetings.
					if(Rndm(2) == 0){
						//18歳以下か、大学生
						if( agePreference <= 2 ){
							if(Rndm(2) == 0){
								Temp = StringUtil.Replace(LT("　こんにちわ!!僕は<0>の大ファンです!!"), KaishaName);
							}else{
								Temp = StringUtil.Replace(LT("　はじめまして!!いつも<0>のゲームで遊んでいます!!"), KaishaName);
							}
						}else{
							Temp = StringUtil.Replace(LT("　はじめまして、わたしは昔から<0>のゲームが大好きです。"), KaishaName);
						}
						//男性寄り
						bosyuTargetGenderMF = 0;
					}else{
						if(Rndm(2) == 0){
							Temp = StringUtil.Replace(LT("　こんにちわ!!わたしは<0>の大ファンです!!"), KaishaName);
						}else{
							Temp = StringUtil.Replace(LT("　突然のお手紙で失礼します。わたしは<0>のファンの者です。"), KaishaName);
						}
						//女性寄り
						bosyuTargetGenderMF = 1;
					}

					rndNum = Rndm(Data.RND_100);
					if(rndNum < 43){
						Temp += StringUtil.Replace(LT("|　この前発売された<0>も発売日に並んで買いました!!"), GameTitle[GameDayListGame[0]]);
					}else if(rndNum < 86){
						Temp += StringUtil.Replace(LT("|　この前発売された<0>も雑誌で見てから発売が待ち遠しくてたまりませんでした。"), GameTitle[GameDayListGame[0]]);
					}else{
						Temp += StringUtil.Replace(LT("|　この前出た<0>は友達に借りて遊んでみました。"), GameTitle[GameDayListGame[0]]);
					}

					// k is the fan cap for this letter: 600 by default, 500 on the positive path,
					// and 999 when the positive letter also praises the strongest parameter.
					k = 600;

					// && binds tighter than ||, so the negative path runs for pairing rating 3
					// with a 25 percent roll or rating 4 with a 20 percent roll. Inside it, a 20
					// percent roll, possible only when the latest game is not also the best one,
					// turns the complaint into a loyal +15.
					if(kumiawase == 3 && Rndm(Data.RND_100) < 25 ||  /* 3は「微妙」 */
					   kumiawase == 4 && Rndm(Data.RND_100) < 20){   /* 4は「わるい」 */

						if(Rndm(Data.RND_100) < 20 && GameDayListGame[0] != GameBestListGame[0]){
							agePreferenceDiff           = 1;
							magicNumber                += 15;
							string Key3                 = ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]];
							Temp += StringUtil.Replace(LT("|　<0>と<1>の組み合わせが世間では評判が悪いようですが、この手のゲームが大好きな人たちもいますので、今後も良い意味で期待を裏切るゲームに期待しています!!"), Key3);
						}else{
							string Key3                 = ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]];
							Temp += StringUtil.Replace(LT("|　<0>と<1>の組み合わせでは、さすがにちょっとまずいのではないでしょうか…"), Key3);

							if(kumiawase == 4 && Rndm(Data.RND_100) <= 30 ){
								if(Rndm(Data.RND_100) <= 20 ){
									Temp += LT("|　いままで楽しめるゲームを作ってきてたのにガッカリしてしまいました。もうファンもやめようと思います。さようなら。");
									magicNumber              -= 15;
								}else{
									Temp += LT("|　まわりの知り合いも「微妙だなぁ」と言ってましたので、次に作るゲームはおもしろい組み合わせをお願いします。応援してます!!");
									agePreferenceDiff        = 1;
									magicNumber             -= 15;
								}
							}else if(GamePara[GameDayListGame[0]][0] >= 50){
								Temp += LT("|　ゲームは楽しめたのですが、今後はもっと良い組み合わせにすればもっと面白いものが作れると思います。");
								magicNumber				 -=  8;
							}else{
								Temp += LT("|　ゲームのおもしろさも低かったですし、次は組み合わせを見直しておもしろいゲームを作って下さい。お願いします。");
								agePreferenceDiff        = 1;
								if(Rndm(2) == 0){
									magicNumber			-= 3;
								}
							}
						}
					}else if(Rndm(Data.RND_100) < 25 && kumiawase != 2 && GameDayListGame[0] != GameBestListGame[0]){
						Temp += StringUtil.Replace(LT("|　<0>ということ楽しみにしていたのですが、遊んでみたらあんまり面白くなかったです…"), NaiyoName[GameNaiyo[GameDayListGame[0]]]);

						if(Rndm(3) == 0){
							Temp += LT("まわりの友達の評判もよくなかったです…");
							agePreferenceDiff = 1;
						}

						Temp += StringUtil.Replace(LT("|　たぶん<0>が低かったのが原因ではないかと思いました。"), ParaName[skillMin]);
						Temp += StringUtil.Replace(LT("|　<0>みたいなゲームが好きだったのですが、次に発売するゲームには期待をしてるので頑張って下さい!!"), GameTitle[GameBestListGame[0]]);
						magicNumber -= 10;
					}else{

						k = 500;

						string Key3 = ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]];

						if(kumiawase == 5){
							Temp += StringUtil.Replace(LT("|　<0>と<1>の組み合わせということで心配していたのですが、すっかりハマってしまいました。"), Key3);
						}else{
							Temp += StringUtil.Replace(LT("|　<0>のジャンルは好きなのですが内容も<1>ということで楽しめました。"), Key3);
						}
						magicNumber += 10;
						if(Rndm(3) == 0){
							k = 999;

							Temp += StringUtil.Replace(LT("<0>が高かったのが特によかったです!!"), ParaName[skillMax]);
							magicNumber += 5;
						}

						if(Rndm(3) <= 1){
							Temp += LT("|　まわりの友達にも勧めておいたので今後も開発を頑張って下さい。");
							agePreferenceDiff = 1;
						}else{
							Temp += LT("|　大変なお仕事だと思いますが、今後も頑張ってください。さようなら。");
						}
					}
					// The change goes to the sender's cell. With agePreferenceDiff set, it also
					// spreads: the same group's other side gets 50, the neighbouring groups get 30
					// and 25 on the other side and 60 and 20 on the same side, each over
					// 100. Groups wrap modulo 5, so group 0 has neighbours 4 and 1.
					ZinkoHenka[agePreference][bosyuTargetGenderMF] = magicNumber;
					if(agePreferenceDiff == 1){
						ZinkoHenka[agePreference][(bosyuTargetGenderMF + 1) % 2] = magicNumber * 50 / 100;
						ZinkoHenka[(agePreference + 5 - 1) % 5][(bosyuTargetGenderMF + 1) % 2] = magicNumber * 30/ 100;
						ZinkoHenka[(agePreference + 5 + 1) % 5][(bosyuTargetGenderMF + 1) % 2] = magicNumber * 25/ 100;
						ZinkoHenka[(agePreference + 5 - 1) % 5][ bosyuTargetGenderMF         ] = magicNumber * 60/ 100;
						ZinkoHenka[(agePreference + 5 + 1) % 5][ bosyuTargetGenderMF         ] = magicNumber * 20/ 100;
					}

				}else if(EventSuzi == 46){
					// Case 46 removes 30 percent of the current fans from every cell. Example: 200
					// fans lowers that cell's change by 60.
					for(int i = 0;i < 10;i++){ ZinkoHenka[i % 5][i / 5] -= GameZinko[i % 5][i / 5] * 30 / 100; }
					NewsTitle = LT("匿名希望の男性");
					Temp = StringUtil.Replace(LT("　はじめまして、わたしは<0>のファンでした。あの日までは…|　発売されるゲームを何日も前からテントで暮らしながら待っていたんですよ!!|　それが直前になって発売中止にするなんて…|　もうファンをやめます。さようなら。"), KaishaName);
				}
				else if(EventSuzi == 60){
					ZinkoHenka[1][0] =  6;
					ZinkoHenka[2][0] = 10;
					ZinkoHenka[2][1] = 8;
					ZinkoHenka[3][0] = 8;
					NewsTitle = LT("へそ山たかし 高校生");
					Temp = StringUtil.Replace(LT("　はじめまして。この前のゲームデックスで初めて<0>のことを知りました。|　あんなゲームを作ってる会社があるんだなと感心して、そのあと近所のゲームショップで御社のゲームをいっぱい買いました。|　今では町内でも一番の<0>ファンと自負しています。今後も良い意味で期待を裏切るゲームを出していってください。"), KaishaName);
				}
				else if(EventSuzi == 61){
					ZinkoHenka[2][1] =  3;
					ZinkoHenka[3][1] = 10;
					NewsTitle = LT("百河めぐこ 社会人");
					Temp = StringUtil.Replace(LT("　この前のゲームデックスはすごかったですね!!テレビでも大きく取り上げられていて、わたしのまわりでもファンが拡大しているんですよ。|　昔から<0>のファンでしたが、ついにここまで立派になったものかと涙が止まりませんでした。|　今後も枠にとらわれず斬新なゲームを出して言って下さい。"), KaishaName);
				}
				// Letters (EventSuzi 20 and up) set HenkaMode 1. Each positive gain is jittered by
				// -2 to +1 with a floor of 1, then cancelled when k is set and the cell's fans
				// exceed it. Example: gain 10 becomes 8 to 11, and with k 250 a cell at 300 fans
				// gets 0.
				AddKaiwa(Temp, 0, 0, 13, 6);
				HenkaMode = 0;
				if(EventSuzi >= 20){
					HenkaMode = 1;
				}
				for(int i = 0;i < 10;i++){
					if(ZinkoHenka[i % 5][i / 5] > 0){
						ZinkoHenka[i % 5][i / 5] += -2 + Rndm(4);
						if(ZinkoHenka[i % 5][i / 5] < 1){
							ZinkoHenka[i % 5][i / 5] = 1;
						}
						if(k > 0 && k < GameZinko[i % 5][i / 5]){
							ZinkoHenka[i % 5][i / 5] = 0;
						}
					}
				}
				// News and letters both open form 15 with form 35 as the way back; captions 8 and
				// 61 tell the two kinds apart.
				ModeFormBack = 35;
				ModeForm = 15;
				if(EventSuzi < 20){
					ModeCaption = 8;
				}
				else{
					ModeCaption = 61;
				}
			}
			// Event 22 ages the fan table. Row 4 is saved, then rows 0 to 4 move down one, so rows
			// 1 to 5 hold the old rows 0 to 4. The new youngest row is seeded from the average of
			// the old rows 4 and 0, scaled by Wariai percent.
			if(EventMode[ei] == 22){
				int[] Oldest = new int[2];
				Oldest[0] = GameZinko[4][0];
				Oldest[1] = GameZinko[4][1];
				for(int i = 0;i < 5;i++){
					GameZinko[6 - i - 1][0] = GameZinko[6 - i - 2][0];
					GameZinko[6 - i - 1][1] = GameZinko[6 - i - 2][1];
				}
				int Wariai = 20;
				// Wariai is 65 when the roll is 0 to 5, 50 for 6 to 15, and 20 otherwise; the
				// second column uses five points less.
				int r = Rndm(100);
				if(r <= 5){
					Wariai = 65;
				}
				else if(r <= 15){
					Wariai = 50;
				}
				// Example: old row 4 side 0 at 200 and old row 0 at 100 average 150. With Wariai
				// 20 that gives 30. The side-0 and side-1 results are summed into Fan, which picks
				// the remark tier (below 50, 250, 350, 500 or higher).
				GameZinko[0][0] = (Oldest[0] + GameZinko[1][0]) / 2 * Wariai / 100;
				GameZinko[0][1] = (Oldest[1] + GameZinko[1][1]) / 2 * (Wariai - 5) / 100;
				int Fan = GameZinko[0][0] + GameZinko[0][1];

				string Temp = LT("ファン層の世代交代が起きているようです。");
				if(HelpTalk[8] == 0){
					HelpTalk[8] = 1;
					Temp += LT("/低年齢層のファン数は伸びが良いので、うまく波に乗れば全体のファン数を拡大するチャンスでもあります。");
				}
				Temp += LT("/今回新しく入ってきた小学生達には我が社");
				if(Fan < 50){
					Temp += LT("のゲームは人気は低いようです…これから開拓していきましょう!!");
				}
				else if(Fan < 250){
					Temp += LT("のゲームの人気はまあまあ高いようです。良い傾向ですね。");
				}
				else if(Fan < 350){
					Temp += LT("のゲームの人気は高く学校でもはやっているようです!!");
				}
				else if(Fan < 500){
					Temp += LT("のゲームのファンがたくさんいます!!これからもっと伸ばしましょう!!");
				}
				else{
					Temp += LT("のゲームの人気は抜群です!!これからも勢いを維持したいものです。");
				}
				AddKaiwa(Temp, 0);
				KaiwaNextAction = 26;
			}
			// Event 23 reports a genre or content level-up; levels are shown divided by 10. A
			// genre reaching level tier 2 or 5 also grants 2 more direction points, but only while
			// HoukouPointMax is below 80.
			if(EventMode[ei] == 23){
				SoundPlay(1, 1);
				string Temp;
				if(EventSuzi == 0){
					ZyanruIndex = EventSuzi2;
					string Key = ZyanruName[ZyanruIndex] + "\t" + (ZyanruLevel[ZyanruIndex] / 10);
					Temp = StringUtil.Replace(LT("ゲームの方向性とジャンルが|マッチして <0>が|Lv<1>に成長しました!!"), Key);
					if(HoukouPointMax < 80){
						if(ZyanruLevel[ZyanruIndex] / 10 == 2 || ZyanruLevel[ZyanruIndex] / 10 == 5){
							HoukouPointMax += 2;
							Temp += LT("/また新しい方向性も発見し|今後割り振れる方向性ﾎﾟｲﾝﾄが|2ﾎﾟｲﾝﾄ増加します!!");
						}
					}
				}
				else{
					NaiyoIndex = EventSuzi2;
					string Key = NaiyoName[NaiyoIndex] + "\t" + (NaiyoLevel[NaiyoIndex] / 10);
					Temp = StringUtil.Replace(LT("ゲームの方向性と内容が|マッチして <0>が|Lv<1>に成長しました!!"), Key);
				}
				AddKaiwa(Temp, 0, 0, 14, 3);
				EventGraphic = 0;
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			// Event 24 reports shrinking fans. Case 1 (genre and content both repeated) sets each
			// cell's change to minus 10 percent of its fans. Cases 2 and 3 use 5 percent, and case
			// 4 (no recent release) uses 6. Example: 300 fans under case 1 gives -30.
			if(EventMode[ei] == 24){
				SoundPlay(1, 2);
				string Temp = "";
				if(EventSuzi <= 3){
					EventGraphic = 1;
					SoundPlay(1, 2);
					Temp = LT("リサーチ会社の調査によると、最近の我が社は同じゲームの");
					string[] Renzoku = new string[]{"ジャンルと内容が連続してるため/ファン層がかなり縮小している模様です…", "ジャンルが連続してるため/ファン層がやや縮小している模様です…", "内容が連続してるため/ファン層がやや縮小している模様です…"};
					Temp += LT(Renzoku[EventSuzi - 1]);
					if(EventSuzi == 1){
						for(int i = 0;i < 10;i++){
							ZinkoHenka[i % 5][i / 5] = -(GameZinko[i % 5][i / 5] * 10 / 100);
						}
					}
					else if(EventSuzi == 2){
						for(int i = 0;i < 10;i++){
							ZinkoHenka[i % 5][i / 5] = -(GameZinko[i % 5][i / 5] * 5 / 100);
						}
					}
					else if(EventSuzi == 3){
						for(int i = 0;i < 10;i++){
							ZinkoHenka[i % 5][i / 5] = -(GameZinko[i % 5][i / 5] * 5 / 100);
						}
					}
				}
				else if(EventSuzi == 4){
					EventGraphic = 1;
					SoundPlay(1, 2);
					Temp = LT("リサーチ会社の調査によると、最近の我が社はしばらくゲームを出してないために|ファンが離れていっているようです…");
					for(int i = 0;i < 10;i++){
						ZinkoHenka[i % 5][i / 5] = -(GameZinko[i % 5][i / 5] * 6 / 100);
					}
				}
				AddKaiwa(Temp, 0, 0, 14, 3);
				EventStringCenter = 1;
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			// Event 25 records the strong parameter in KikakuEventTime[9] for later development;
			// EventHyouzyou 1 is set together with graphic 2.
			if(EventMode[ei] == 25){
				KikakuEventTime[9] = EventSuzi;
				SoundPlay(1, 0);
				string Temp = StringUtil.Replace(LT("開発中のゲームの|<0>がかなり高くなってきましたね!!/今後の開発は、|更に<0>を掘り下げていきたいと思います。"), ParaName[EventSuzi]);
				AddKaiwa(Temp, 0, 0, 14, 3);
				EventGraphic = 2;
				EventHyouzyou = 1;
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			if(EventMode[ei] == 26){
				string Temp = StringUtil.Replace(LT("ただ今入った情報によると、|<0>の販売が３ヶ月後をめどに終了するようです。"), HardName[EventSuzi]);
				if(HelpTalk[10] == 0){
					HelpTalk[10] = 1;
					Temp += LT("/販売が終了したハードはゲームの開発ができなくなりますのでご注意下さい。");
				}
				AddKaiwa(Temp, 0);
			}
			// Event 27 gives a one-time 1500 through KaiwaNextShikin with mode 6, paid after the
			// dialogue.
			if(EventMode[ei] == 27){
				string Temp = LT("ちょっと会社の資金が少なくなってしまいましたね…/しょうがないので隠し金庫にあった1500万円を出すことにしましょう。/開発中に資金がなくなると、最悪のケースで開発中止もありえます。/もう残り財産はありませんので今後は資金難になる前に「開発」-「受注開発」で仕事を受けるようにしましょう。");
				KaiwaNextShikin = 1500;
				KaiwaNextShikinMode = 6;
				AddKaiwa(Temp, 0);
			}
			// Event 28 seeds the first release's fans: every cell gains 0 to 4, and cells [0][0]
			// and [1][0] gain a further 1 to 5.
			if(EventMode[ei] == 28){
				for(int i = 0;i < 10;i++){
					ZinkoHenka[i % 5][i / 5] = Rndm(5);
				}
				ZinkoHenka[0][0] += 1 + Rndm(5);
				ZinkoHenka[1][0] += 1 + Rndm(5);
				string Temp = LT("ついに自社ゲームの発売が開始されました!!/さっそく全国でファンがちらほらと微増しているようです。/今後は宣伝も行って更に会社の知名度があがるといいですね。");
				KaiwaNextAction = 28;
				AddKaiwa(Temp, 0);
			}
			// Event 30 ends the scored period. The best-seller list is counted up to the first -1
			// entry (at most 10) and insertion-sorted by copies sold, descending, so Order[0] is
			// the top seller named in the summary.
			if(EventMode[ei] == 30){
				BestListMax = 0;
				for(int i = 0;i < 10;i++){
					if(KaishaBestProject[i] == -1){
						break;
					}
					BestListMax++;
				}
				int[] Order = new int[10];
				for(int i = 0;i < BestListMax;i++){
					Order[i] = i;
				}
				for(int i = 0;i < BestListMax;i++){
					for(int j = i;j > 0;j--){
						if(KaishaBestHonsu[Order[j]] > KaishaBestHonsu[Order[j - 1]]){
							int tmp = Order[j - 1];
							Order[j - 1] = Order[j];
							Order[j] = tmp;
						}
						else{
							break;
						}
					}
				}
				// The record arrays only ever grow here: each keeps the higher of the stored and
				// current values for direction points, the 24 genre levels and the 96 content
				// levels. Event 14 case 0 reads them back at the next new game.
				if(KirokuHoukouPoint < HoukouPointMax){
					KirokuHoukouPoint = HoukouPointMax;
				}
				for(int i = 0;i < 24;i++){
					if(KirokuZyanruLevel[i] < ZyanruLevel[i]){
						KirokuZyanruLevel[i] = ZyanruLevel[i];
					}
				}
				for(int i = 0;i < 96;i++){
					if(KirokuNaiyoLevel[i] < NaiyoLevel[i]){
						KirokuNaiyoLevel[i] = NaiyoLevel[i];
					}
				}
				// The high score and save slot 0 are written before the closing dialogue.
				HiScoreSave();
				GameSave(0);
				string Key = GameEndYear + "\t" + KaishaName + "\t" + GameMax + "\t" + UNI("", KaishaUriage) + "\t" + KaishaBestName[Order[0]] + "\t" + UNI("", KaishaBestHonsu[Order[0]]);
				string Temp = StringUtil.Replace(LT("<0>年が終了しました。これにてゲームは一区切りとなります。/<1>は<2>作のゲームを発売し、累計で <3>本の売上げを記録しました。/最も売れたゲームソフトは|<4>で|<5>本を記録しました。/この後もまだまだゲームを遊べます。しかしスコアの総資産は更新されません。/次回ニューゲームではここまでのジャンルと内容のレベルが引き継がれてハイスコアの更新がしやすくなります。"), Key);
				AddKaiwa(Temp, 56);
			}
			// Event 31 announces a development incident: EventSuzi 7 is bad news with graphic 1
			// and sound 2, and 8 is good news with graphic 0 and sound 1. Only the message is set
			// here.
			if(EventMode[ei] == 31){
				string Temp = "";
				if(EventSuzi == 7){
					EventGraphic = 1;
					if(EventSuzi2 == 1){
						Temp = LT("た、大変です!!|現在開発中のゲームに|よく似たものが発売されました/売上に悪影響がでそうです…");
					}
					else if(EventSuzi2 == 2){
						Temp = LT("た、大変です!!|ゲームの開発機材が故障してしまいました…/すぐに復旧したものの開発した|ポイントの一部が消えてしまいました…");
					}
				}
				else if(EventSuzi == 8){
					EventGraphic = 0;
					if(EventSuzi2 == 1){
						Temp = LT("現在開発中のゲームが|ﾊｰﾄﾞｰﾒｰｶｰの主力ﾀｲﾄﾙとして|援護されることになりました!!/発売後の売上大幅アップが|期待できます。");
					}
					else if(EventSuzi2 == 2){
						Temp = LT("現在開発中のゲームが|今週発売のゲーム雑誌で大きく特集されました!!/発売後の売上大幅アップが|期待できます。");
					}
					else if(EventSuzi2 == 3){
						Temp = LT("開発中のゲームのアイデアが|急にあふれでてきました!!/ゲームのポイントが|全体的に大幅上昇しました!!");
					}
				}
				AddKaiwa(Temp, 0, 0, 14, 3);
				if(EventGraphic == 0){
					SoundPlay(1, 1);
				}
				else if(EventGraphic == 1){
					SoundPlay(1, 2);
				}
				EventGChange(4, EventGraphic);
				EventModoriForm = 0;
				ModeForm = 25;
			}
			// Event 32 is handled only in the trial build; KaiwaNextAction 31 follows it.
			if(cfg.MyConfig.TRIAL_VERSION && EventMode[ei] == 32){
				AddKaiwa(LT("おつかれさまでした。ここで体験版は終了となります。/なお製品版では年数制限なく心ゆくまでゲームを遊べます。/このあと正式版のサイトにアクセスすることが出来ます。/それではまた会いましょう。"), 0);
				KaiwaNextAction = 31;
			}
			// The handled slot is cleared and EventMax recounted from all slots, then the loop
			// stops so the next event waits for a later call.
			EventMode[ei] = 0;
			EventMax = 0;
			for(int i = 0;i < EventMode.Length;i++){
				if(EventMode[i] > 0){
					EventMax++;
				}
			}
			break;
		}
	}

	// Form 43 page 3 animates a brainstorm that raises the game's parameters, one frame per call.
	// A sequence of up to five steps sets how many points rise (KikakuUpTime) and how many frames
	// apart (KikakuUpRizumu). Each point flies up and back down and then scores into
	// GaichuParaTime and GaichuParaPlus.
	if(ModeForm == 43){
		if(FormPageNow == 3){
			int action = 0;
			// FormTime 0 means the page's first frame. Setup runs once and FormTime then counts
			// frames at the end of this block.
			if(FormTime == 0){
				FormTime = 1;

				ChosenBomb = 0;
				KikakuUpKaisu = 0;
				KikakuUpEnd = 0;
				GaichuUpEnd = 0;
				// KikakuUpPower blends two ParaData values of the staff member, weighted by FormX.
				// FormX 0 uses 30 of value 0 and 70 of value 1, FormX 1 uses 80 of value 2 and 20
				// of value 1, and FormX 2 uses 80 of value 3 and 20 of value 0, each over
				// 100.
				if(FormX == 0){
					KikakuUpPower = ParaData(SyainIndex, 0) * 30 / 100 + ParaData(SyainIndex, 1) * 70 / 100;
				}
				else if(FormX == 1){
					KikakuUpPower = ParaData(SyainIndex, 2) * 80 / 100 + ParaData(SyainIndex, 1) * 20 / 100;
				}
				else if(FormX == 2){
					KikakuUpPower = ParaData(SyainIndex, 3) * 80 / 100 + ParaData(SyainIndex, 0) * 20 / 100;
				}
				// KikakuRenzokuSyain then scales the power. Case 2 weakens it to 70, 100 or 50
				// percent, and case 3 strengthens it to 120, 150 or 130 percent. A coin picks the
				// first value and a one-in-six roll the second, else the third applies.
				if(KikakuRenzokuSyain == 1){
					if(Rndm(2) == 0){
						KikakuUpPower = KikakuUpPower * (120) / 100;
					}
					else if(Rndm(6) == 0){
						KikakuUpPower = KikakuUpPower * (150 - 100) / 100;
					}
					else{
						KikakuUpPower = KikakuUpPower *  (80) / 100;
					}
				}
				else if(KikakuRenzokuSyain == 2){
					if(Rndm(2) == 0){
						KikakuUpPower = KikakuUpPower *  (70) / 100;
					}
					else if(Rndm(6) == 0){
						KikakuUpPower = KikakuUpPower * (100) / 100;
					}
					else{
						KikakuUpPower = KikakuUpPower *  (50) / 100;
					}
				}
				else if(KikakuRenzokuSyain == 3){
					if(Rndm(2) == 0){
						KikakuUpPower = KikakuUpPower * (120) / 100;
					}
					else if(Rndm(6) == 0){
						KikakuUpPower = KikakuUpPower * (150) / 100;
					}
					else{
						KikakuUpPower = KikakuUpPower * (130) / 100;
					}
				}
				// All point slots are emptied so no point from an earlier session keeps flying.
				for(int i = 0; i < GaichuUpY.Length;i++){
					GaichuUpTime[i] = 0;
					GaichuUpMode[i] = 0;
				}
				SoundBGM = 6;
				SoundPlay(0, SoundBGM);
			}
			// Ten frames before the next step the speech comment is cleared, leaving a gap between
			// remarks. Once the sequence has ended the last comment stays.
			if(KikakuUpNext == 10 && GaichuUpEnd == 0){ 
				GaichuComment = "";
			}
			// When the countdown reaches 0 and the sequence has not ended, the next step starts.
			// Each step sets a comment and KikakuUpMode: 1 for few points, 2 for more, 3 for the
			// most. A step may also set GaichuUpEnd, which makes it the last.
			if(KikakuUpNext == 0){
				if(GaichuUpEnd == 1){
					;
				}else{
				int nzm = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]]; 
				KikakuUpKaisu++;
				if(KikakuUpKaisu >= 2){
					SoundPlay(1, 0);
				}
				if(KikakuUpKaisu == 1){
					GaichuComment = StringUtil.Replace(LT("ジャンルは<0>か…"), ZyanruName[KikakuZyanru]);
					KikakuUpMode = 1;
				}
				// Step 2: power of 16 or less with a coin ends here. Otherwise the content remark
				// depends on the pairing rating: ratings 3 and 4 end the sequence at mode 2, and
				// ratings 1 and 2 may reach mode 3.
				if(KikakuUpKaisu == 2){
					if(KikakuUpPower <= 16 && Rndm(2) <= 0){
						if(Rndm(2) == 0){
							GaichuComment = LT("まあ、こんなもんかな。");
							KikakuUpMode = 1;
						}else{
							GaichuComment = LT("じゃあこうしてみよう!!");
							KikakuUpMode = 2;
						}
						GaichuUpEnd = 1;
					}else{
						if(Rndm(2) == 0){
							GaichuComment = StringUtil.Replace(LT("内容は<0>だな"), NaiyoName[KikakuNaiyo]);
							KikakuUpMode = 1;
						}else if(nzm == 1 || nzm == 2){
							GaichuComment = StringUtil.Replace(LT("内容が<0>とは!!"), NaiyoName[KikakuNaiyo]);
							KikakuUpMode = 3;
						}else if(nzm == 3 || nzm == 4){
							GaichuComment = StringUtil.Replace(LT("内容が<0>とは…"), NaiyoName[KikakuNaiyo]);
							KikakuUpMode = 2;
							GaichuUpEnd = 1;
						}else{
							GaichuComment = StringUtil.Replace(LT("内容が<0>とは!!"), NaiyoName[KikakuNaiyo]);
							KikakuUpMode = 2;
						}
					}
				}
				// Steps 3 and 4 end with low power (at most 50 with a two-in-three roll, at most
				// 120 always) or a small chance (one in nine, one in twelve). Step 5 always ends,
				// so a session never has more than five steps.
				if(KikakuUpKaisu >= 3){
					if(KikakuUpKaisu == 3){
						if(KikakuUpPower <= 50 && Rndm(3) <= 1 || Rndm(9) == 0){
							if(Rndm(2) == 0){
								GaichuComment = LT("まあ、こんなもんかな。");
								GaichuUpEnd = 1;
								KikakuUpMode = 1;
							}else{
								GaichuComment = LT("って事は、これをこうして…");
								GaichuUpEnd = 1;
								KikakuUpMode = 2;
							}
						}else{
							if(Rndm(2) == 0){
								GaichuComment = LT("よし、いい案が浮かんできた");
								KikakuUpMode = 2;
							}else{
								GaichuComment = LT("あ、ここをこうすれば!!");
								KikakuUpMode = 3;
							}
						}
					}else if(KikakuUpKaisu == 4){
						if(KikakuUpPower <= 120 || Rndm(12) == 0){
							GaichuComment = LT("よし、あとこれを追加だ。");
							GaichuUpEnd = 1;
							KikakuUpMode = 2;
						}else{
							if(Rndm(2) == 0){
								GaichuComment = LT("もうちょい追加っ!!");
								KikakuUpMode = 2;
							}else{
								GaichuComment = LT("うーむ!!妙案が浮かんだぞ!!");
								KikakuUpMode = 3;
							}
						}
					}else if(KikakuUpKaisu == 5){
						if(Rndm(2) == 0){
							GaichuComment = LT("こりゃおもしろくなるぞ!!");
							KikakuUpMode = 2;
							GaichuUpEnd = 1;
						}else{
							GaichuComment = LT("おりゃあたたたたたた!!");
							KikakuUpMode = 3;
							GaichuUpEnd = 1;
						}
					}
				}
				// Each mode sets the rhythm (frames between points) and the point count; stronger
				// staff get shorter rhythms and more points. Mode 1 gives 3 to 5 points; mode 2
				// gives 5 to 15.
				if(KikakuUpMode == 1){
					if(KikakuUpPower <= 30 || Rndm(3) <= 1){
						KikakuUpRizumu = 6;
						KikakuUpTime = 3 + Rndm(2);
					}else{
						KikakuUpRizumu = 5;
						KikakuUpTime = 4 + Rndm(2);
					}
					KikakuUpPara = 0;
				}
				if(KikakuUpMode == 2){
					if(KikakuUpPower <= 60 || Rndm(3) <= 1){
						KikakuUpRizumu = 4;
						KikakuUpTime = 5 + Rndm(3);
					}else if(KikakuUpPower > 100){
						KikakuUpRizumu = 4;
						KikakuUpTime = 6 + Rndm(4);
					}else{
						KikakuUpRizumu = 3;
						KikakuUpTime = 8 + Rndm(8);
					}
					KikakuUpPara = 0;
				}
				// Mode 3 below 100 power gives 9 to 14 points. Otherwise power under 230
				// adds power / 25, so power 150 gives 16 to 21. Above that, 22 to 27 plus (power -
				// 230) * 25 / 600 points, so power 470 gives 32 to 37.
				if(KikakuUpMode == 3){
					if(KikakuUpPower < 100){
						KikakuUpRizumu = 3;
						KikakuUpTime = 9 + Rndm(6);
					}else{
						KikakuUpRizumu = 3;
						if(KikakuUpPower < 230){
							KikakuUpTime = 10 + Rndm(6) + KikakuUpPower/25;
						}else{
							KikakuUpTime = 22 + Rndm(6) + (KikakuUpPower - 230) * 25 / 600;
						}
					}
					KikakuUpPara = 0;
				}
				// The wait before the next step covers all points plus a margin. Example: 5 points
				// at rhythm 4 on step 2 gives 5 * 4 + 20 + 10 = 50 frames.
				KikakuUpNext = KikakuUpTime * KikakuUpRizumu + 20 + KikakuUpKaisu * 5;
				}
			}else{
				KikakuUpNext--;
			}

			// n is the first free point slot. When all slots are busy, a point emitted this frame
			// is lost.
			int n = -1;
			for(int i = 0; i < GaichuUpY.Length;i++){
				if(GaichuUpMode[i] == 0){
					n = i;
					break;
				}
			}
			int UpEvent  = 0;
			int UpParaCo = 0;

			// While points remain, one is emitted every KikakuUpRizumu + 1 frames: the wait counts
			// down from the rhythm to 0 before the next emission. The wait is not reloaded after
			// the last point.
			if(KikakuUpTime > 0){
				if(KikakuUpWait == 0){
					UpEvent = 1;
					int r2 = Rndm(8);
					// Six of eight rolls go to the main parameter of FormX (0, 2 or 3). For FormX
					// 0 the other two go to parameter 1; for FormX 1 and 2 they split between
					// parameters 0 and 1.
					if(FormX == 0){
						if(r2 <= 5){
							UpParaCo = 0;
						}else{
							UpParaCo = 1;
						}
					}else if(FormX == 1){
						if(r2 <= 5){
							UpParaCo = 2;
						}else if(r2 == 6){
							UpParaCo = 0;
						}else if(r2 == 7){
							UpParaCo = 1;
						}
					}else if(FormX == 2){
						if(r2 <= 5){
							UpParaCo = 3;
						}else if(r2 == 6){
							UpParaCo = 0;
						}else if(r2 == 7){
							UpParaCo = 1;
						}
					}
					KikakuUpTime--;
					if(KikakuUpTime > 0){
						KikakuUpWait = KikakuUpRizumu;
					}
				}else{
					KikakuUpWait--;
				}
			}
			if(n >= 0 && UpEvent == 1){
				GaichuUpTime[n] = 0;
				GaichuUpMode[n] = 1;
				GaichuUpPara[n] = UpParaCo;
			}
			// A point rises 3 pixels a frame until its offset passes -50 (frame 17, -51), then
			// falls back. When the offset goes above 0, the slot frees and scores, after about 35
			// frames in all.
			for(int i = 0;i < GaichuUpY.Length;i++){
				if(GaichuUpMode[i] != 0){
					if(GaichuUpMode[i] == 1){
						GaichuUpTime[i] += 1;
					}else{
						GaichuUpTime[i] -= 1;
					}
					GaichuUpY[i] = -GaichuUpTime[i] * 3;
					if(GaichuUpMode[i] == 1 && GaichuUpY[i] < -50){
						GaichuUpMode[i] = 2;
					}
					if(GaichuUpMode[i] == 2 && GaichuUpY[i] > 0){
						GaichuUpMode[i] = 0;

						// Landing sets the parameter's GaichuParaTime to 1. If the previous point
						// of that parameter is still at display time 1 to 3, GaichuParaPlus counts
						// one more in the chain.
						if(GaichuParaTime[GaichuUpPara[i]] >= 1 && GaichuParaTime[GaichuUpPara[i]] <= 3){
							GaichuParaPlus[GaichuUpPara[i]] += 1;
						}

						GaichuParaTime[GaichuUpPara[i]] = 1;
					}
				}
			}
			// The session closes only after the last step and once no point is flying and no
			// GaichuParaTime is still counting. The music is then stopped, FormUnload set and a
			// closing line picked by how many steps ran. FormUnload guards against doing this
			// twice.
			if(GaichuUpEnd == 1){
				int nCou = 0;
				for(int i = 0;i < GaichuUpY.Length;i++){
					if(GaichuUpMode[i] != 0 || GaichuParaTime[i] > 0){
						nCou++;
					}
				}
				if(nCou == 0 && FormUnload == 0){
					SoundPlay(0, -1);
					FormUnload = 1;

					if(KikakuUpKaisu <= 2){
						if(Rndm(2) == 0){
							GaichuComment = LT("ふー、完成が楽しみです");
						}else{
							GaichuComment = LT("今回はこのくらいですな…");
						}
					}else if(KikakuUpKaisu == 3){
						if(Rndm(2) == 0){
							GaichuComment = LT("ふー、我ながら良いできばえです");
						}else{
							GaichuComment = LT("こんなもんで どうでしょう");
						}
					}else if(KikakuUpKaisu >= 4){
						GaichuComment = LT("ふー、かなり気合いを入れました!!");
					}
				}
			}
		}
		// Page 4 replays the result without the step sequence: GaichuUpEnd is set from the start.
		// Points drop from 45 pixels above using whatever KikakuUpTime, KikakuUpRizumu and
		// KikakuUpPara hold on entry; nothing on this page sets them.
		if(FormPageNow == 4){
			int action = 0;
			if(FormTime == 0){
				ChosenBomb = 0;
				FormTime = 1;
				KikakuUpKaisu = 0;
				KikakuUpEnd = 0;

				GaichuUpEnd = 1;
				for(int i = 0; i < GaichuUpY.Length;i++){
					GaichuUpTime[i] = 0;
					GaichuUpMode[i] = 0;
				}
				SoundBGM = 6;
				SoundPlay(0, SoundBGM);
			}
			int n = -1;
			for(int i = 0; i < GaichuUpY.Length;i++){
				if(GaichuUpMode[i] == 0){
					n = i;
					break;
				}
			}
			int UpEvent  = 0;
			int UpParaCo = 0;

			if(KikakuUpTime > 0){
				if(KikakuUpWait == 0){
					UpEvent = 1;
					KikakuUpTime--;
					if(KikakuUpTime > 0){
						KikakuUpWait = KikakuUpRizumu;
					}
				}else{
					KikakuUpWait--;
				}
			}
			// Each point starts at time 15 already falling, so it lands after 16 frames and scores
			// KikakuUpPara with the same chain rule as page 3.
			if(n >= 0 && UpEvent == 1){
				GaichuUpTime[n] = 15;
				GaichuUpMode[n] = 2;
				GaichuUpPara[n] = KikakuUpPara;
			}
			for(int i = 0;i < GaichuUpY.Length;i++){
				if(GaichuUpMode[i] != 0){
					if(GaichuUpMode[i] == 1){
						GaichuUpTime[i] += 1;
					}else{
						GaichuUpTime[i] -= 1;
					}
					GaichuUpY[i] = -GaichuUpTime[i] * 3;
					if(GaichuUpMode[i] == 1 && GaichuUpY[i] < -50){
						GaichuUpMode[i] = 2;
					}
					if(GaichuUpMode[i] == 2 && GaichuUpY[i] > 0){
						GaichuUpMode[i] = 0;

						if(GaichuParaTime[GaichuUpPara[i]] >= 1 && GaichuParaTime[GaichuUpPara[i]] <= 3){
							GaichuParaPlus[GaichuUpPara[i]] += 1;
						}

						GaichuParaTime[GaichuUpPara[i]] = 1;
					}
				}
			}
			if(GaichuUpEnd == 1){
				int nCou = 0;
				for(int i = 0;i < GaichuUpY.Length;i++){
					if(GaichuUpMode[i] != 0 || GaichuParaTime[i] > 0){
						nCou++;
					}
				}
				if(nCou == 0 && FormUnload == 0){
					SoundPlay(0, -1);
					FormUnload = 1;
				}
			}
		}
		// FormTime counts frames while form 43 is open; only a value of 0 triggers the page setup
		// above.
		if(FormTime > 0){
			FormTime++;
		}
	}
}
#endregion

}
}
