/*
 * Implements CommonCode, a dispatcher on TIndex that updates the shared fields of the partial
 * GameForm class. Its branches place a newly hired entry at a desk, build sorted display lists
 * (List, HardList, KoyoList), finalise a planned game, score reviews, compute ChosenSuccessPer,
 * and prepare or start a planning run. The TIndex 9 branch is the largest. It copies KikakuPara
 * into the game's records, builds GameNinki through a chain of additions and percentage
 * multipliers, and calls the TIndex 10 branch to set CrossTen and GameCrossTen. It then uses that
 * review total for popularity, the sale slot and the review texts. Branches 13 and 14 clear the
 * planning state (KikakuPara, KikakuNewHardPara, KikakuItemTimeP) that later branches fill in, and
 * all arithmetic is integer, so every percentage step truncates.
 */
using kairo.unity.util;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		
		
		/// <summary>
		/// Each branch reads and writes GameForm fields directly and returns nothing, so callers
		/// see results only through those fields. TPara0 is read only by branch 1. A TIndex matched
		/// by no branch, such as 3 or 5, changes nothing.
		/// </summary>
		public void CommonCode(int TIndex,int TPara0,int TPara1)
		{
			
			
			if(TIndex==1){ 				
				string TText;
				int TVal=TPara0;
				// Branch 1 changes state only when CallSyain(0,TVal,0) returns a non-negative
				// value.
				if(CallSyain(0,TVal,0)>=0){
					
						// The search stops at the first DeskSyain slot holding -1; if no slot
						// holds -1, TDesk keeps its start value 0.
						int TDesk=0;
						for(int i=0;i<KaishaZisyaMax;i++){
							if(DeskSyain[i]==-1){
								TDesk=i;
								break;
							}
						}
						// The desk link is stored both ways: DeskSyain maps desk to TVal and
						// SyainMyDesk maps TVal back. The current HumanIndex gets that desk as
						// HumanGoalPoint and HumanMeetMode 1.
						DeskSyain[TDesk]=TVal;
						SyainMyDesk[TVal]=TDesk;
						HumanGoalPoint[HumanIndex]=SyainMyDesk[TVal];
						HumanMeetMode[HumanIndex]=1;				
						TText=string.Empty;
						int TRndm=Rndm(5);
						string[] TKaiwa={"よろしくお願いします。がんばって働きます!!","わぁ、夢にまでみた<0>で働けるとは!!/頑張りますので、よろしくお願いします。","やったぁ!!ふつつかものですが、よろしくお願いします。","ありがとうございます。私が来たからには大船に乗ったつもりでいてください。","<0>に骨をうずめる覚悟ですので、よろしくお願いします。"};
						// Only entries 1 and 4 of TKaiwa contain the <0> placeholder, so only they
						// are given KaishaName through StringUtil.Replace; the others only pass
						// through LT.
						if(TRndm==1||TRndm==4){
							TText=StringUtil.Replace(LT(TKaiwa[TRndm]),KaishaName);
						}else{
							TText=LT(TKaiwa[TRndm]);
						};
						// Removes every occurrence of TVal from the live part of KoyoList while
						// keeping the order of the rest. The live entries are copied to TKoyo, the
						// count is reset and the non-matching entries are written back. Example:
						// [3,7,5] with TVal 7 becomes [3,5] with KoyoListMax 2.
						int TMoto=KoyoListMax;
						int[] TKoyo=new int[KoyoList.Length];
						for(int i=0;i<TMoto;i++){
							TKoyo[i]=KoyoList[i];
						}
						KoyoListMax=0;
						for(int i=0;i<TMoto;i++){
							if(TKoyo[i]!=TVal){
								KoyoList[KoyoListMax++]=TKoyo[i];
							}
						}								
						// TForm is the second argument of AddKaiwa. It is 19, with the scroll and
						// page state reset, when KoyoListMax is still above 0, and 0 once the list
						// is empty.
						int TForm=0;
						if(KoyoListMax>0){
							StatusX=0;
							StatusY=0;							
							FormY=0;
							FormPageNow=2;
							TForm=19;
						}else{
							TForm=0;
						}
						AddKaiwa(TText,TForm,1,14,4,
								 SyainName[TVal],
								 SyainFaceG[TVal],
								 SyainBodyG[TVal]
								);
				}
		
				
			}else if(TIndex==2){//KikakuListTokugiOshieru
				
				
				// Collects the index of every game whose GameEnabled is at least 1, then
				// insertion-sorts List so GameDay falls from front to back. Example: GameDay 5, 9,
				// 7 ends as 9, 7, 5. Ties keep their collection order because a swap needs a
				// strictly greater GameDay.
				ListMax=0;
				for(int i=0;i<GameEnabled.Length;i++){
					if(GameEnabled[i]>=1){
						List[ListMax++]=i;
					}
				
				}
				for(int i=0;i<ListMax;i++){
				
					// Moves List[j] toward the front while its GameDay beats its left neighbour.
					// It stops at the first neighbour that is not beaten, which is enough because
					// the prefix before i is already sorted.
					for(int j=i;j>0;j--){
						if(GameDay[List[j]]>GameDay[List[j-1]]){
							int po=List[j-1];
							List[j-1]=List[j];
							List[j]=po;
						}else{
							break;
						}
					}
				
				}	
			}else if(TIndex==4){//KaishaKanbanOshieru
				
				// Resets the status and form scroll positions before the list for ModeForm 32 is
				// built.
				StatusX=0;
				StatusY=0;
				FormX=0;
				FormY=0;
				// HardList takes only entries whose HardEnabled is 2. The same insertion sort then
				// orders them by HardSyukka, largest first.
				HardListMax=0;
				for(int i=0;i<HardMax;i++){
					if(HardEnabled[i]==2){
						HardList[HardListMax++]=i;
					}
				
				}
				for(int i=0;i<HardListMax;i++){
				
					for(int j=i;j>0;j--){
						if(HardSyukka[HardList[j]]>HardSyukka[HardList[j-1]]){
							int po=HardList[j-1];
							HardList[j-1]=HardList[j];
							HardList[j]=po;
						}else{
							break;
						}
					}
				
				}
				// BestListMax counts the leading KaishaBestProject entries before the first -1, at
				// most 10; entries after a -1 are not counted.
				BestListMax=0;
				for(int i=0;i<10;i++){
					if(KaishaBestProject[i]==-1)break;
					BestListMax++;				
				}				
				ModeForm=32;
				
			}else if(TIndex>=6&&TIndex<=8){//KoyoListMinnano

				
				// Branches 6, 7 and 8 share one list builder. TIndex 6 checks SyainJobLevel column
				// 1 and SyainSyurui 3, TIndex 7 checks column 2 and SyainSyurui 4, and TIndex 8
				// checks column 3 and SyainSyurui 5.
				KoyoListMax=0;
				
				// Index 0 of ZisyaSyain is skipped, and so are negative slots. Listed entries get
				// SyainHiyou 0.
				for(int i=1;i<KaishaZisyaMax;i++){
					if(ZisyaSyain[i]>=0){
						int TP=0;
						if(TIndex==6&&SyainJobLevel[ZisyaSyain[i]][1]>0){
							TP=1;
						}
						if(TIndex==7&&SyainJobLevel[ZisyaSyain[i]][2]>0){
							TP=1;
						}
						if(TIndex==8&&SyainJobLevel[ZisyaSyain[i]][3]>0){
							TP=1;
						}
						
						if(TP==1){
							

							
							KoyoList[KoyoListMax++]=ZisyaSyain[i];
							SyainHiyou[ZisyaSyain[i]]=0;
						}
						
					}
				}
				// Then every entry of the matching SyainSyurui is added if KaishaOffice is at
				// least its SyainSpeed. Its SyainHiyou comes from GaichuHiyou indexed by
				// SyainKyuryo. Entries whose SyainPoint is 74, 80 or 86 also need GameMax of at
				// least 2.
				for(int i=0;i<SyainMax;i++){
						if((TIndex==6&&SyainSyurui[i]==3)
						   ||(TIndex==7&&SyainSyurui[i]==4)
						   ||(TIndex==8&&SyainSyurui[i]==5)
						   ){									
							if(KaishaOffice>=SyainSpeed[i]){
								int TP=0;
								if(
								   SyainPoint[i]==74||
								   SyainPoint[i]==80||
								   SyainPoint[i]==86)
								{
									if(GameMax>=2)TP=1;
								}else{
									TP=1;
								}
									
								if(TP==1){
									KoyoList[KoyoListMax++]=i;
									SyainHiyou[i]=GaichuHiyou[SyainKyuryo[i]];
								}
							}
						}
				}
				StatusX=0;
				StatusY=0;
				FormY=0;
				// FormPageNow becomes 5, 6 or 7 for TIndex 6, 7 or 8.
				FormPageNow=TIndex-1;//縦リスト
				ModeForm=19;//opSyainOshieru
				
			}else if(TIndex==9){//KikakuKakutei
				for(int i=0;i<5;i++){
					GamePara[GameIndex][i]=KikakuPara[i];				
				}
				// HanbaiGame slots marked 999 are released to -1, except the one at MyHardHanbai.
				// The first -1 slot after that becomes THanbai.
				for(int i=0;i<HanbaiGame.Length;i++){
					if(HanbaiGame[i]==999&&MyHardHanbai!=i){
						HanbaiGame[i]=-1;
					}
				}
				int THanbai=-1;
				for(int i=0;i<HanbaiGame.Length;i++){
					if(HanbaiGame[i]==-1){
						THanbai=i;
						break;
					}
				}
				if(THanbai==-1){if(cfg.MyConfig.PRINT){Print("重大なエラー");}};
				KikakuSigotoNow=0;	
				KikakuMode=0;
				// KikakuSeries -1 starts a new series rooted at this game with count 0. Otherwise
				// the count is one more than the previous game's and the root title is inherited.
				// GameSeriesGame then points at the previous game, whose GameSeriesEnd becomes 1,
				// while the new game's becomes 0.
				if(KikakuSeries==-1){
					GameSeriesTime[GameIndex]=0;					
					GameSeriesMoto[GameIndex]=GameTitle[GameIndex];							
					GameSeriesGame[GameIndex]=GameIndex;
					GameSeriesEnd[GameIndex]=0;
				}else{
					GameSeriesTime[GameIndex]=GameSeriesTime[KikakuSeries]+1;				
					GameSeriesMoto[GameIndex]=GameSeriesMoto[KikakuSeries];					
					GameSeriesGame[GameIndex]=KikakuSeries;		
					GameSeriesEnd[KikakuSeries]=1;
					GameSeriesEnd[GameIndex]=0;
				}
				GameEnabled[GameIndex]=1;
				// The game is dated one day after TimeDay and starts with zero shipments, sales
				// and chart value; GameSeisaku takes KikakuHiyou.
				GameDay[GameIndex]=TimeDay+1;
				GameSyukka[GameIndex]=0;
				GameUriage[GameIndex]=0;
				GameSeisaku[GameIndex]=KikakuHiyou;
				GameTopChart[GameIndex]=0;
				GameHard[GameIndex]=KikakuHard;
				GameHardName[GameIndex]=HardName[KikakuHard];		
				GameHardGraph[GameIndex]=HardGraph[KikakuHard];		
				GameZyanru[GameIndex]=KikakuZyanru;		
				GameNaiyo[GameIndex]=KikakuNaiyo;
				GameProject[GameIndex]=KikakuProject;
				NewParaBest=new int[7];
				

				
				
				// TKumi is the KumiZyanruNaiyo entry for the game's ZyanruPoint and NaiyoPoint.
				// Its value, 0 to 5, selects the adjustments further down.
				int TKumi=KumiZyanruNaiyo[ZyanruPoint[GameZyanru[GameIndex]]][NaiyoPoint[GameNaiyo[GameIndex]]];
				

				

				
				GameNinki[GameIndex]=0;				
				if(cfg.MyConfig.PRINT){Print("----人気計算開始----");};
				
				// The *50/50 terms add ZyanruNinkiNow and NaiyoNinkiNow unchanged, while the level
				// terms scale by 30/50 with truncation, so a level of 10 adds 6.
				int TK1=0;				
				TK1+=ZyanruNinkiNow[KikakuZyanru]*50/50;
				TK1+=NaiyoNinkiNow[KikakuNaiyo]*50/50;
				TK1+=ZyanruLevel[KikakuZyanru]*30/50;
				TK1+=NaiyoLevel[KikakuNaiyo]*30/50;

				
				GameNinki[GameIndex]+=TK1;
				if(cfg.MyConfig.PRINT){Print("TKiso:"+TK1);};
				
				int TK2=0;
				TK2+=KikakuEventTime[0]*10;

				if(KikakuEventTime[0]>=7){
					TK2+=40;
				}
				if(cfg.MyConfig.PRINT){Print("TGyoretu:"+TK2);};
				
				int TK3=0;
				// TK3 adds KaishaNinki unchanged to the running total.
				TK3+=KaishaNinki;

				GameNinki[GameIndex]+=TK3;
				if(cfg.MyConfig.PRINT){Print("TKaisha:"+TK3);};
				
				int TK4=0;
				TK4+=KikakuPara[5]*50/100;
				TK4+=KikakuPara[6]*50/100;

				if(cfg.MyConfig.PRINT){Print("TGameSoft:"+TK4);};

				// TP1 and TP2 map KikakuPara[0] and [1] through a curve whose slope shrinks:
				// 45/100 per point below 100, 1/4 up to 200, 1/15 up to 500 and 1/50 above.
				// Example: 150 gives 45+50/4 = 57, and 350 gives 70+150/15 = 80.
				int TP1=0;
				if(KikakuPara[0]<100){
					TP1+=KikakuPara[0]*45/100;
				}
				else if(KikakuPara[0]<200){
					TP1+=45+(KikakuPara[0]-100)/4;
				}
				else if(KikakuPara[0]<500){
					TP1+=70+(KikakuPara[0]-200)/15;
				}else{
					TP1+=90+(KikakuPara[0]-500)/50;
				}
				
				int TP2=0;
				if(KikakuPara[1]<100){
					TP2+=KikakuPara[1]*45/100;
				}
				else if(KikakuPara[1]<200){
					TP2+=45+(KikakuPara[1]-100)/4;
				}
				else if(KikakuPara[1]<500){
					TP2+=70+(KikakuPara[1]-200)/15;
				}else{
					TP2+=90+(KikakuPara[1]-500)/50;
				}
				
				// TP3 and TP4 map KikakuPara[2] and [3] through a flatter curve. Example: 50 gives
				// 50*40/100 = 20, and 150 gives 40+50/10 = 45.
				int TP3=0;
				if(KikakuPara[2]<100){
					TP3+=KikakuPara[2]*40/100;
				}
				else if(KikakuPara[2]<200){
					TP3+=40+(KikakuPara[2]-100)/10;
				}
				else if(KikakuPara[2]<500){
					TP3+=35+(KikakuPara[2]-200)/30;
				}else{
					TP3+=45+(KikakuPara[2]-500)/100;
				}
				
				int TP4=0;
				if(KikakuPara[3]<100){
					TP4+=KikakuPara[3]*40/100;
				}
				else if(KikakuPara[3]<200){
					TP4+=40+(KikakuPara[3]-100)/10;
				}
				else if(KikakuPara[3]<500){
					TP4+=35+(KikakuPara[3]-200)/30;
				}else{
					TP4+=45+(KikakuPara[3]-500)/100;
				}
				
				GameNinki[GameIndex]+=TP1+TP2+TP3+TP4;
				if(cfg.MyConfig.PRINT){Print("TGPara:"+(TP1+TP2+TP3+TP4));};
				

				

				
				// The multipliers act on the running total in order and each one truncates.
				// KikakuPara[0] above 50 gives ×1.2, and above 100 adds ×1.08, so a total of 100
				// becomes 120 and then 129.
				if(KikakuPara[0]>50){
					GameNinki[GameIndex]=GameNinki[GameIndex]*120/100;
					if(cfg.MyConfig.PRINT){Print("おもしろさが50以上なので 人気20%アップ");};
				}
				if(KikakuPara[0]>100){
					GameNinki[GameIndex]=GameNinki[GameIndex]*108/100;
					if(cfg.MyConfig.PRINT){Print("おもしろさが100以上なので さらに人気8%アップ");};
				}
				
				// When KikakuPara[1] exceeds 60 and KikakuPara[0] is below 75% of it, the total
				// drops to 65%. Example: [1]=100 and [0]=70, which is below 75, triggers the drop.
				if(KikakuPara[1]>60){
					if(KikakuPara[0]<(KikakuPara[1]*75/100)){
						GameNinki[GameIndex]=GameNinki[GameIndex]*65/100;
						if(cfg.MyConfig.PRINT){Print("独創性におもしろさがついてけなくて65%にダウン");};
					}
				}
				
				if(cfg.MyConfig.PRINT){Print("GameNinki "+GameNinki[GameIndex]);};
				
				// TNinki is added as flat points and TPoint as a percentage of the result. TKumi 0
				// leaves both at 0, 1 and 2 give fixed bonuses, and 3 and 4 give penalties that
				// partly depend on chance. TKumi 5 depends on GamePara[GameIndex][1] and a Rndm(3)
				// draw.
				int TPoint=0;
				int TNinki=0;
				if(TKumi==0){

				}else if(TKumi==1){
					TNinki+=15;
					TPoint+=40;

				}else if(TKumi==2){
					TNinki+=20;
					TPoint+=50;

				}else if(TKumi==3){
					if(Rndm(4)<=2){
						TPoint-=20;
					}
				}else if(TKumi==4){
					if(Rndm(4)==0){
						TPoint-=60;
					}else{
						TPoint-=40;
					}
				}else if(TKumi==5){
					if(GamePara[GameIndex][1]<30){
						TNinki+=10;
						if(
						   Rndm(3)==0){
							TPoint+=40;
						}else{
							TPoint-=10;
						}
					}else if(GamePara[GameIndex][1]<80){
						if(
						   Rndm(3)==0){
							TPoint+=30;
						}else{
							TPoint-=15;
						}
					}else{
						int TRndm=Rndm(3);
						if(
						   TRndm==0){
							TPoint+=35;
						}else if(
						   TRndm==1){
							TPoint+=10;
						}else{
							TPoint-=15;
						}
					}
				}

				if(cfg.MyConfig.PRINT){Print("TKumiNinki:"+TNinki+" 追加");};
				if(cfg.MyConfig.PRINT){Print("TKumiPoint:"+TPoint+"%ｱｯﾌﾟ");};
				GameNinki[GameIndex]+=TNinki;
				// Example: a total of 200 with TNinki 15 and TPoint 40 becomes 215, then
				// 215+215*40/100 = 301. A negative TPoint reduces the total the same way.
				GameNinki[GameIndex]+=GameNinki[GameIndex]*TPoint/100;
				
				
				// KikakuEventTime[7] equal to 1 halves the total; KikakuEventTime[8] equal to 1 or
				// 2 scales it by 130% or 118%.
				if(KikakuEventTime[7]==1){
					GameNinki[GameIndex]=GameNinki[GameIndex]*50/100;
				}
				if(KikakuEventTime[8]==1){
					GameNinki[GameIndex]=GameNinki[GameIndex]*130/100;
					if(cfg.MyConfig.PRINT){Print("メーカー援護で33%ｱｯﾌﾟ");};
				}else if(KikakuEventTime[8]==2){
					GameNinki[GameIndex]=GameNinki[GameIndex]*118/100;
					if(cfg.MyConfig.PRINT){Print("特集記事で18%ｱｯﾌﾟ");};
				}
				
				// KikakuHousin 1 always cuts the total: to 70% when Rndm(3) returns 0, otherwise
				// to 50%.
				if(KikakuHousin==1){
					if(Rndm(3)==0){
						GameNinki[GameIndex]=GameNinki[GameIndex]*70/100;
					}else{
						GameNinki[GameIndex]=GameNinki[GameIndex]*50/100;
					}
				}



				// Keeps GameNinki at least 1 before the review-based additions.
				if(GameNinki[GameIndex]<1)GameNinki[GameIndex]=1;
				
				if(cfg.MyConfig.PRINT){Print("KikakuPara:"+KikakuPara[0]+" "+KikakuPara[1]+" "+KikakuPara[2]+" "+KikakuPara[3]+" "+KikakuPara[4]);};
				

				
				// Runs the TIndex 10 branch so CrossTen and GameCrossTen[GameIndex] hold this
				// game's scores. Everything below reads them, so this call has to come before that
				// code.
				CommonCode(10);

				// The review total feeds back into market values, each capped. HardUpNinki gains
				// total/6 up to 50, and ZyanruNinkiNow and NaiyoNinkiNow gain total/15 up to 80.
				// Example: a total of 30 adds 5 and 2.
				HardUpNinki[KikakuHard]+=(GameCrossTen[GameIndex]/6);
				if(HardUpNinki[KikakuHard]>50)HardUpNinki[KikakuHard]=50;
				ZyanruNinkiNow[KikakuZyanru]+=(GameCrossTen[GameIndex]/15);
				if(ZyanruNinkiNow[KikakuZyanru]>80)ZyanruNinkiNow[KikakuZyanru]=80;
				NaiyoNinkiNow[KikakuNaiyo]+=(GameCrossTen[GameIndex]/15);
				if(NaiyoNinkiNow[KikakuNaiyo]>80)NaiyoNinkiNow[KikakuNaiyo]=80;
				
				// TCross is the review total times 4 at 36 or more, times 3 from CrossDendo up,
				// and times 2 otherwise, and it is added to GameNinki. Example: 28, if below
				// CrossDendo, adds 56.
				int TCross=GameCrossTen[GameIndex];
				if(GameCrossTen[GameIndex]>=36){
					TCross*=4;
				}else if(GameCrossTen[GameIndex]>=CrossDendo){
					TCross*=3;
				}else{
					TCross*=2;
				}
				
				GameNinki[GameIndex]+=TCross;
				if(cfg.MyConfig.PRINT){Print("TCross:"+TCross);};
				
				// GameMax 0, 1 and 2 scale the total to 70%, 90% and 110%, while higher values
				// leave it unchanged. GameMax under 5 also adds GameMax*5.
				if(GameMax==0){
					GameNinki[GameIndex]=GameNinki[GameIndex]*70/100;
				}else if(GameMax==1){
					GameNinki[GameIndex]=GameNinki[GameIndex]*90/100;
				}else if(GameMax==2){
					GameNinki[GameIndex]=GameNinki[GameIndex]*110/100;
				}
				if(GameMax<5){
					GameNinki[GameIndex]+=GameMax*5;
				}
				// A total under 300 gets a 133% boost when Rndm(4) returns 0.
				if(GameNinki[GameIndex]<300&&Rndm(4)==0){
					GameNinki[GameIndex]=GameNinki[GameIndex]*133/100;
				}
				if(cfg.MyConfig.PRINT){Print("GameNinki "+GameMax+" "+GameNinki[GameIndex]);};

				// Links the game and its HanbaiGame slot both ways. It then clears the slot's
				// time, weekly, chart and event arrays so nothing from an earlier occupant
				// remains.
				GameHanbai[GameIndex]=THanbai;
				HanbaiGame[THanbai]=GameIndex;
				HanbaiTime[THanbai]=0;
		
				for(int i=0;i<HanbaiWeekly[THanbai].Length;i++){
					HanbaiWeekly[THanbai][i]=0;
					HanbaiChart[THanbai][i]=0;
				}

				for(int i=0;i<HanbaiEvent[THanbai].Length;i++){
					HanbaiEvent[THanbai][i]=0;
				}
				// HanbaiEvent[THanbai][1] starts at -1 and can become 1 or 0 depending on TEvent.
				// It stays -1 when GamePara[GameIndex][4] is 3 or less or GameMax is at most 1;
				// otherwise the thresholds widen as that value grows. Example: with [4]=15, TEvent
				// 5 gives 1, 15 gives 0 and 30 leaves -1.
				int TEvent=Rndm(100);				
				
				HanbaiEvent[THanbai][1]=-1;

				if(GamePara[GameIndex][4]<=3||GameMax<=1){
	
				}else if(GamePara[GameIndex][4]<=10){
					if(TEvent<=2){
						HanbaiEvent[THanbai][1]=1;
					}else if(TEvent<=12){
						HanbaiEvent[THanbai][1]=0;
					}
				}else if(GamePara[GameIndex][4]<=20){
					if(TEvent<=7){
						HanbaiEvent[THanbai][1]=1;
					}else if(TEvent<=22){
						HanbaiEvent[THanbai][1]=0;
					}
				}else if(TEvent<=30){
					HanbaiEvent[THanbai][1]=1;
				}else if(TEvent<=50){
					HanbaiEvent[THanbai][1]=0;
				}
				
				if(HanbaiEvent[THanbai][1]>=0){
					if(cfg.MyConfig.PRINT){Print("バグ回収予約 "+HanbaiEvent[THanbai][1]);};
				}
				EventCall[0]=0;
			

				// HanbaiLong is TimeWeekHanbai times a factor in tenths that grows with the review
				// total, from 6.0 for totals up to 8 to 12.0 at 40. The checks run top-down, so
				// order matters. Example: TimeWeekHanbai 10 with a total of 22 gives 80.
				if(GameCrossTen[GameIndex]<=4){
					HanbaiLong[THanbai]=TimeWeekHanbai*60/10;
				}
				else if(GameCrossTen[GameIndex]<=8){
					HanbaiLong[THanbai]=TimeWeekHanbai*60/10;
				}
				else if(GameCrossTen[GameIndex]<=12){
					HanbaiLong[THanbai]=TimeWeekHanbai*65/10;
				}
				else if(GameCrossTen[GameIndex]<=16){
					HanbaiLong[THanbai]=TimeWeekHanbai*70/10;
				}
				else if(GameCrossTen[GameIndex]<=20){
					HanbaiLong[THanbai]=TimeWeekHanbai*75/10;
				}
				else if(GameCrossTen[GameIndex]<=24){
					HanbaiLong[THanbai]=TimeWeekHanbai*80/10;
				}
				else if(GameCrossTen[GameIndex]<=28){
					HanbaiLong[THanbai]=TimeWeekHanbai*85/10;
				}
				else if(GameCrossTen[GameIndex]<=30){
					HanbaiLong[THanbai]=TimeWeekHanbai*90/10;
				}
				else if(GameCrossTen[GameIndex]<=CrossDendo){
					HanbaiLong[THanbai]=TimeWeekHanbai*100/10;
				}
				else if(GameCrossTen[GameIndex]<=34){
					HanbaiLong[THanbai]=TimeWeekHanbai*105/10;
				}
				else if(GameCrossTen[GameIndex]<=36){
					HanbaiLong[THanbai]=TimeWeekHanbai*110/10;
				}
				else if(GameCrossTen[GameIndex]<=37){
					HanbaiLong[THanbai]=TimeWeekHanbai*115/10;
				}
				else if(GameCrossTen[GameIndex]<=40){
					HanbaiLong[THanbai]=TimeWeekHanbai*120/10;
				}
				// HanbaiBonus is 70% of HanbaiLong, and HanbaiNinkiLong is HanbaiLong minus 30,
				// floored at 0. Example: 80 gives 56 and 50.
				HanbaiBonus[THanbai]=HanbaiLong[THanbai]*7/10;//ひとまず固定
				HanbaiNinkiLong[THanbai]=HanbaiLong[THanbai]-30;//1ヶ月先から

				if(HanbaiNinkiLong[THanbai]<0){
					HanbaiNinkiLong[THanbai]=0;
				}

				if(cfg.MyConfig.PRINT){Print("HanbaiLong:"+HanbaiLong[THanbai]);};
				
				// For each of the four scores, Rndm(9) picks one of the nine entries in the table
				// for that score's band, and CrossText[i] receives its LT result.
				for(int i=0;i<4;i++){
					int TRndm=Rndm(9);
					if(CrossTen[i]<=1){							
						string[] TKotoba={"ダメだこりゃ","ぶっ","…","思わず叩き割った","個性を履き違えてる","本当は０点を与えたい","編集部一同絶句","返品したいんですけど","かわいそうに…"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}else if(CrossTen[i]<=3){
						string[] TKotoba={"ゴミ箱にダンク","こりゃつまらん","なんじゃこりゃ…！","ｱｲﾃﾞｱは悪くないが…","社員に教育をしてみよう","次があったら頑張れ","世に出さないでほしい","悪くはないが良くもない","仕事としてやりました"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}else if(CrossTen[i]<=4){
						string[] TKotoba={"まだまだですな","いちから出直そう","将来性を感じる作りだ!!","組み合わせを見直すべき","努力の痕跡が見られる","おつかれさまでした","うーん…技術不足","個人的には好きな部類だ","ｱｲﾃﾞｱはおもしろかった!"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}else if(CrossTen[i]<=5){
						string[] TKotoba={"ちょっと期待はずれ","惜しい　もっとがんばれ","ｱｲﾃﾞｱは好きだ 楽しめた","狙いは良いと思う","好きな人もいると思うが","タイトル画面は良かった","悪くない　次回作に期待","作り手の感情が出過ぎだ","ﾎﾞﾘｭｰﾑ感が不足している"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}else if(CrossTen[i]<=6){
						string[] TKotoba={"ちょっとイイかも!!","全てが中途半端","ちょっとマニア向けかな","完成度が低く感じます…","気軽には楽しめるが…","悪くはないが良くはない","一般人にはｵｽｽﾒできない","見た目は楽しそうだった","私は長時間ハマれました"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}else if(CrossTen[i]<=7){
						string[] TKotoba={"全体の詰めが甘い　残念","なかなか上出来だが…","非常に惜しい　もう一味","いい仕事をしている","作りは荒いが個性がある","いいね　次回作に期待だ","会社が伸びてきてるな…","組み合わせが楽しめた","内容がとてもよかった"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}else if(CrossTen[i]<=8){
						string[] TKotoba={"これはおもしろいね!!","若干ツメが甘いが合格点","好みもあるが「買い」だ","今年一番の出来栄えです","文句なく今週のオススメ","合格点だがもうひと押し","ひとひねり欲しかった","長く遊べる良品ゲーム","社員の個性を感じます"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}else if(CrossTen[i]<=9){
						string[] TKotoba={"いいねヒット間違い無し","うむ　とっても楽しい!!","これは殿堂入りかなぁ？","グッジョブでござる","好きだ　毎日やってます","編集部一同ニコニコ","久々に見る傑作ですね!!","涙で画面が見えません!!","家に帰って続きを遊ぶ"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}else if(CrossTen[i]==10){
						string[] TKotoba={"パーフェクトやでーっ!!","これは…感動したぁ!!","いいねいいね!!すごい♪","歴史に残る名作じゃ!!","これは稀に見る傑作!!","今世紀の最高傑作品!!","個人的に三本買いました","充実したボリュームです","文句のつけようがない"};					
						CrossText[i]=LT(TKotoba[TRndm]);
					}
				}
				
			}else if(TIndex==10){//KikakuHyoka

				
				// Branch 10 computes four raw review values, each a different percentage weighting
				// of KikakuPara[0] to [3], with random factors on reviews 0, 1 and 3. Example for
				// review 0 with 100, 50, 40, 40: 300+100+40+40 = 480, then scaled by
				// (90+Rndm(21))/100.
				int TGoukei=0;
				
				for(int i=0;i<4;i++){
					TGoukei=0;
					if(i==0){
						TGoukei+=KikakuPara[0]*300/100;
						TGoukei+=KikakuPara[1]*200/100;
						TGoukei+=KikakuPara[2]*100/100;
						TGoukei+=KikakuPara[3]*100/100;
						
						TGoukei=TGoukei*(90+Rndm(21))/100;
					}else if(i==1){
						TGoukei+=KikakuPara[0]*200/100;
						TGoukei+=KikakuPara[1]*300/100;
						TGoukei+=KikakuPara[2]*100/100;
						TGoukei+=KikakuPara[3]*100/100;
						if(Rndm(10)<=6){
							TGoukei=TGoukei*112/100;
						}
					}else if(i==2){
						TGoukei+=KikakuPara[0]*100/100;
						TGoukei+=KikakuPara[1]*100/100;
						TGoukei+=KikakuPara[2]*250/100;
						TGoukei+=KikakuPara[3]*250/100;
					}else if(i==3){
						TGoukei+=KikakuPara[0]*200/100;
						TGoukei+=KikakuPara[1]*170/100;
						TGoukei+=KikakuPara[2]*160/100;
						if(Rndm(10)<=1){
							TGoukei+=KikakuPara[3]*170/100;
						}else{
							TGoukei+=KikakuPara[3]*250/100;
						}
						if(Rndm(10)<=1){
							TGoukei=TGoukei*130/100;
						}else{
							TGoukei=TGoukei*90/100;
						}
					}
					
					int TSoft=100;				
					if(TSoft<=2){//致命的なバグやゲーム内容の初期化	
						TGoukei=TGoukei*130/100;
					}else if(TSoft<=5){
						TGoukei=TGoukei*120/100;
					}else if(TSoft<=7){
						TGoukei=TGoukei*90/100;
					}
					// GameMax 2 raises every raw value by 10%.
					if(GameMax==2){
						TGoukei=TGoukei*110/100;
					}
					if(cfg.MyConfig.PRINT){Print("THyoka:"+TGoukei);};
					// The raw value falls into a band that sets CrossTen with a random spread, and
					// neighbouring bands overlap. Example: a raw 280 gives 4 plus Rndm(3).
					if(TGoukei<=40){
						CrossTen[i]=1;
					}else if(TGoukei<=100){
						CrossTen[i]=2+Rndm(2);
					}else if(TGoukei<=250){
						CrossTen[i]=3+Rndm(3);
					}else if(TGoukei<=300){
						CrossTen[i]=4+Rndm(3);
					}else if(TGoukei<=400){
						CrossTen[i]=5+Rndm(2);
					}else if(TGoukei<=500){
						CrossTen[i]=6+Rndm(2);
					}else if(TGoukei<=650){
						CrossTen[i]=7+Rndm(2);
					}else if(TGoukei<=1100){
						CrossTen[i]=8+Rndm(2);
					}else if(TGoukei<=1300){
						CrossTen[i]=9+Rndm(4)/3;
					}else{
						CrossTen[i]=9+Rndm(2);
					}
				
				}
				
				// DebugNextDendo 1 forces all four scores to 9 for this call only and clears the
				// flag.
				if(DebugNextDendo==1){
					DebugNextDendo=0;
					CrossTen[0]=9;
					CrossTen[1]=9;
					CrossTen[2]=9;
					CrossTen[3]=9;
				}
				
				// GameCrossTen is the sum of the four scores, which branch 9 reads after calling
				// this branch.
				GameCrossTen[GameIndex]=CrossTen[0]+CrossTen[1]+CrossTen[2]+CrossTen[3];

			}else if(TIndex==11){//ZyanruToNaiyo

				// Branch 11 weights the SyainPara of SyainIndex according to ChosenMode and adds
				// or subtracts fixed amounts for particular JobTypePoint values.
				int TRange=0;
				

				if(ChosenMode==0){
					TRange=SyainPara[SyainIndex][0]*66/100+SyainPara[SyainIndex][1]*33/100;
					if(JobTypePoint[SyainJobType[SyainIndex]]==0){
						TRange+=30;
					}
					if(JobTypePoint[SyainJobType[SyainIndex]]==4){
						TRange+=50;
					}
				}else if(ChosenMode==1){
					TRange=SyainPara[SyainIndex][0]*33/100+SyainPara[SyainIndex][1]*66/100;
					if(JobTypePoint[SyainJobType[SyainIndex]]==1){
						TRange+=30;
					}
					if(JobTypePoint[SyainJobType[SyainIndex]]==5){
						TRange+=50;
					}
				}else if(ChosenMode==2){
					TRange=SyainPara[SyainIndex][2]*80/100+SyainPara[SyainIndex][0]*20/100;
					if(JobTypePoint[SyainJobType[SyainIndex]]==2){
						TRange+=30;
					}
					if(JobTypePoint[SyainJobType[SyainIndex]]==7){
						TRange-=50;
					}
				}else if(ChosenMode==3){
					TRange=SyainPara[SyainIndex][3]*80/100+SyainPara[SyainIndex][1]*20/100;
					if(JobTypePoint[SyainJobType[SyainIndex]]==3){
						TRange+=30;
					}
					if(JobTypePoint[SyainJobType[SyainIndex]]==7){
						TRange-=50;
					}
				}
				// The raw value is floored at 1 and then compressed piecewise. ChosenData is added
				// once below 100, twice from 100 to 149 and five times from 150 on. Example: raw
				// 45 with ChosenData 4 gives 20+15*15/30+4 = 31.
				if(TRange<1)TRange=1;
				
				if(TRange<15){
					TRange+=(ChosenData+0);
				}else if(TRange<30){
					TRange=10+(TRange-15)*10/15;
					TRange+=(ChosenData+0);
				}else if(TRange<60){
					TRange=20+(TRange-30)*15/30;
					TRange+=(ChosenData+0);

				}else if(TRange<100){
					TRange=35+(TRange-60)*10/40;
					TRange+=(ChosenData*1);
				}else if(TRange<150){
					TRange=45+(TRange-100)*10/50;
					TRange+=(ChosenData*2);


				}else{
					TRange=50;
					TRange+=(ChosenData*5);
				}

				ChosenSuccessPer=TRange;
				
				// ChosenSuccessPer always ends within 20 to 80.
				if(ChosenSuccessPer>=80)ChosenSuccessPer=80;
				if(ChosenSuccessPer<=20)ChosenSuccessPer=20;
			}else if(TIndex==12){//KikakuFinal
				int TKumi=KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];	
			
				KikakuPara[5]=0;
				// TDendou is 0 without KaishaDendou; otherwise it is 10 plus KaishaDendou, capped
				// at 20, so KaishaDendou 3 gives 13.
				int TDendou=0;
				if(KaishaDendou>0){
					TDendou=10+KaishaDendou;
					if(TDendou>20)TDendou=20;
				}			
				KikakuPara[5]+=TDendou;
				// Sums GameZinko[i%5][i/5] for i from 0 to 9, which covers rows 0 to 4 of columns
				// 0 and 1. The sum maps piecewise to KikakuPara[6], then Rndm(3) is added.
				// Example: a sum of 300 gives 10+200/20 = 20 before the random part.
				int TZinkoSum=0;
				for(int i=0;i<10;i++){
					TZinkoSum+=GameZinko[i%5][i/5];
				}				
				if(TZinkoSum<100){
					KikakuPara[6]=TZinkoSum/10;
				}else if(TZinkoSum<500){
					KikakuPara[6]=10+(TZinkoSum-100)/20;
				}else if(TZinkoSum<1500){
					KikakuPara[6]=30+(TZinkoSum-1000)/50;
				}else if(TZinkoSum<3000){
					KikakuPara[6]=40+(TZinkoSum-1500)/150;
				}else{
					KikakuPara[6]=50;
				}
				KikakuPara[6]+=Rndm(3);
							

				// A new title (KikakuSeries -1) gets a KikakuPara[5] bonus for TKumi 1, 2 or 5,
				// plus a sound and event graphic chosen by TKumi. TKumi also indexes the six-entry
				// TKotoba table, and ModeForm 25 follows.
				if(KikakuSeries==-1){

					if(TKumi==0){
						
						EventGraphic=2;
						EventHyouzyou=1;
						
					}else if(TKumi==1){
						KikakuPara[5]+=10;
						SoundPlay(1,1);
						EventGraphic=0;
					}else if(TKumi==2){//シミュも上がる
						KikakuPara[5]+=20;
						SoundPlay(1,1);
						EventGraphic=0;
					}else if(TKumi==3){						
						SoundPlay(1,2);
						EventGraphic=1;
					}else if(TKumi==4){
						SoundPlay(1,2);
						EventGraphic=1;
					}else if(TKumi==5){//時間かかる
						KikakuPara[5]+=5;
						EventGraphic=2;
						EventHyouzyou=2;
					}
						
						
					
					
					string[] TKotoba={"いよいよ開発に着手します。完成まで頑張っていきましょう。","これは人気が出そうな組み合わせですね。完成が楽しみです。","とても良い組み合わせですね!!社員の士気も高まっています。","ちょっと微妙な組み合わせですね…うまく開発できればいいのですが…","ジャンルと内容の組み合わせが悪いですね…売上が伸びるか怖いところです…","かなり奇抜な組み合わせですね…はたしてどっちに転ぶでしょうか。"};					
					
					AddKaiwa(LT(TKotoba[TKumi]),0,0,14,3);
					EventGChange(4,EventGraphic);
					
					EventModoriForm=0;
					ModeForm=25;//動画みせる

				}else{
					// A sequel skips the dialog and adds 20% of each of the previous game's first
					// four GamePara values. Any share of 50 or more is replaced by 45 plus
					// Rndm(10), so a previous 300 gives a random value instead of 60. It also adds
					// 30% of GamePara[4] and [5].
					ModeForm=0;//ざんねんだけどってことにする
					int TPoint;
					for(int i=0;i<4;i++){
						TPoint=GamePara[KikakuSeries][i]*20/100;
						if(TPoint>=50){
							TPoint=45+Rndm(10);
						}
						KikakuPara[i]+=TPoint;
						if(cfg.MyConfig.PRINT){Print("続編 "+ParaName[i]+"ｱｯﾌﾟ分 "+TPoint);};
					}
					KikakuPara[4]+=GamePara[KikakuSeries][4]*30/100;
					KikakuPara[5]+=GamePara[KikakuSeries][5]*30/100;
				}
				
				// KikakuPara[4] and [5] are capped at 80 on both paths.
				if(KikakuPara[4]>80)KikakuPara[4]=80;
				if(KikakuPara[5]>80)KikakuPara[5]=80;

				
				
			}else if(TIndex==13){//KikakuKaishi
				
				// Branch 13 pays KikakuHiyou through Calcu, then clears the planning state and
				// starts KikakuMode 7 with KikakuSigotoMax 100.
				Calcu(-KikakuHiyou,2);
				
				
				KikakuSigotoNow=1;
				KikakuSeries=-1;
				KikakuMode=7;
				KikakuStopTime=0;
				for(int i=0;i<KikakuPara.Length;i++){
					KikakuPara[i]=0;
				}
				for(int i=0;i<4;i++){
					KikakuNewHardPara[i]=0;
				}

				// KikakuNewHardPara entries 0 and 2 both get the sum of CPUDevPoint, MediaDevPoint
				// and KeitaiDevPoint for the chosen parts, while entries 1 and 3 stay 0.
				KikakuNewHardPara[0]=CPUDevPoint[KikakuCPU]+MediaDevPoint[KikakuMedia]+KeitaiDevPoint[KikakuKeitai];
				KikakuNewHardPara[2]=CPUDevPoint[KikakuCPU]+MediaDevPoint[KikakuMedia]+KeitaiDevPoint[KikakuKeitai];
				
				KikakuSigotoMax=100;
				for(int i=0;i<KikakuItemTimeP.Length;i++){
					KikakuItemTimeP[i]=0;				
				}
				KikakuStartDay=TimeDay;

				
				// KikakuProject takes the current KaishaProjectMax, and KikakuStartDay was set to
				// the current TimeDay just before.
				KikakuProject=KaishaProjectMax;
			
				InfoIndex=1;
				AddKaiwa(LT("いよいよハードの開発に着手します!!/ハードの開発は二段階で、まずは前半工程が開始されます。|長く険しい戦いですが頑張りましょう!!"),0);

			}else if(TIndex==14){//KikakuMotterKaishi
				
				// Branch 14 repeats branch 13 without the Calcu payment, start day, project number
				// or dialog. It uses KikakuMode 8, fills KikakuNewHardPara entries 1 and 3 instead
				// of 0 and 2, and sets ModeForm 0.
				KikakuSigotoNow=1;
				KikakuSeries=-1;
				KikakuMode=8;
				KikakuStopTime=0;
				for(int i=0;i<KikakuPara.Length;i++){
					KikakuPara[i]=0;
				}
				for(int i=0;i<4;i++){
					KikakuNewHardPara[i]=0;
				}

				KikakuNewHardPara[1]=CPUDevPoint[KikakuCPU]+MediaDevPoint[KikakuMedia]+KeitaiDevPoint[KikakuKeitai];
				KikakuNewHardPara[3]=CPUDevPoint[KikakuCPU]+MediaDevPoint[KikakuMedia]+KeitaiDevPoint[KikakuKeitai];
				
				KikakuSigotoMax=100;
				for(int i=0;i<KikakuItemTimeP.Length;i++){
					KikakuItemTimeP[i]=0;				
				}
				InfoIndex=1;
				
				
				
				

				ModeForm=0;
			}
		}
	}
}
