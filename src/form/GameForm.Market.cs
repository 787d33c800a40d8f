using kairo.unity.util;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		// The market: what the games and consoles on sale do as each week begins.
		public void MarketWeek()
		{
			TurnPeriods();
			for (int s = 0; s < HanbaiGame.Length; s++)
			{
				if (HanbaiGame[s] == 999)
				{
					SellMyHard(s);
				}
				else if (HanbaiGame[s] >= 0)
				{
					SellGame(s);
				}
			}
			HardMarket();
			Fans();
			Discover();
			DevNews();
			News();
			// The info bar's list follows the shelves at once: this frame draws after it.
			BuildInfoList();
			// The expo invites each September (event 8, form 44): the autumn show season.
			if (TimeDay % 48 == 32)
			{
				AddEvent(8, 0, 0);
			}
		}

		// The income table's and the sales list's columns: [2] this week, [1] this month, [0] this year (form 20 reads 2 - FormY).
		void TurnPeriods()
		{
			for (int c = 0; c < 3; c++)
			{
				if (c == 2 || (c == 1 && TimeDay % 4 == 0) || (c == 0 && TimeDay % 48 == 0))
				{
					for (int i = 0; i < SyusiList.Length; i++)
					{
						SyusiList[i][0][c] = 0;
						SyusiList[i][1][c] = 0;
					}
					SyukkaList[c] = 0;
				}
			}
		}

		// One week of a game's sales in sale slot s: the chart moves on a week, the week's copies, rank, totals, income and events.
		void SellGame(int s)
		{
			int g = HanbaiGame[s];
			if (TimeDay < GameDay[g])
			{
				return;
			}
			for (int i = HanbaiWeekly[s].Length - 1; i > 0; i--)
			{
				HanbaiWeekly[s][i] = HanbaiWeekly[s][i - 1];
				HanbaiChart[s][i] = HanbaiChart[s][i - 1];
			}
			HanbaiWeekly[s][0] = 0;
			HanbaiChart[s][0] = 0;
			if (GameEnabled[g] >= 3)
			{
				// An ended game stays on the info bar (販売終了) until a month of empty weeks has passed.
				if (HanbaiWeekly[s][1] == 0 && HanbaiWeekly[s][2] == 0 && HanbaiWeekly[s][3] == 0)
				{
					GameEnabled[g] = 4;
					HanbaiGame[s] = -1;
				}
				return;
			}

			int week = 0;
			for (int d = 0; d < TimeWeekHanbai; d++)
			{
				week += SaleDay(s, g, HanbaiTime[s] + d);
			}
			HanbaiTime[s] += TimeWeekHanbai;
			if (HanbaiTime[s] == 4 * TimeWeekHanbai && GameEnabled[g] == 2 && Rndm(3) == 0)
			{
				// A month after its release, a fan may write about the game (event 21 case 45: "この前発売された"); the first of
				// the kinds with their own letter (脳トレ, レース, シューティング, 素材集: genre points 4-7) gets that one (cases 41-44).
				int kind = 37 + ZyanruPoint[GameZyanru[g]];
				if (kind >= 41 && kind <= 44 && NewsTalk[kind] == 0)
				{
					NewsTalk[kind] = 2;
					AddEvent(21, kind, g);
				}
				else
				{
					FanLetterLists();
					AddEvent(21, 45, g);
				}
			}
			if (week == 0 && GameEnabled[g] == 2)
			{
				GameEnabled[g] = 3;
				AddMessage(StringUtil.Replace(LT("<0>の販売終了"), GameTitle[g]));
				return;
			}

			HanbaiWeekly[s][0] = week;
			// The week's chart: the best seller sells about 10万本 a week and the n-th about 1/n of that; past 30 is out (31).
			int rank = week > 0 ? 100000 / week + 1 : 31;
			if (rank > 31)
			{
				rank = 31;
			}
			HanbaiChart[s][0] = rank;
			int topBefore = GameTopChart[g] == 0 ? 31 : GameTopChart[g];
			if (GameTopChart[g] == 0 || rank < GameTopChart[g])
			{
				GameTopChart[g] = rank;
			}

			int before = GameSyukka[g];
			if (KaishaUriage == 0)
			{
				// The company's very first copies: its first fans (event 28).
				AddEvent(28, 0, 0);
			}
			GameSyukka[g] += week;
			KaishaUriage += week;
			for (int c = 0; c < 3; c++)
			{
				SyukkaList[c] += week;
			}
			// One copy brings the company 1000円 (the recall, event 18, pays back 1200円 a copy): copies / 10 in 万円.
			int income = GameSyukka[g] / 10 - before / 10;
			GameUriage[g] += income;
			Calcu(income, 0);
			BestRecord(g);

			if (GameEnabled[g] == 1)
			{
				GameEnabled[g] = 2;
				// First week: the report (event 11); a top-10 start raises the launch demand as the report promises.
				AddEvent(11, s, 0);
				if (rank <= 10)
				{
					AddHanbaiSyokaiNinki(s, (11 - rank) * 3);
				}
				Repeats(g);
				LevelUp(g);
			}
			else if (HanbaiEvent[s][1] >= 0)
			{
				// A bug reserved at release (HanbaiEvent[1]: 0 minor, 1 recall) is found in the second week on sale.
				AddEvent(18, HanbaiEvent[s][1], g);
				HanbaiEvent[s][1] = -1;
			}
			if (rank <= 3 && topBefore > 3)
			{
				// A first week in the top 3 wins fans among students or working people (event 15 cases 15, 16).
				AddEvent(15, 15 + Rndm(2), 0);
			}
			if (rank <= 10 && HanbaiEvent[s][0] == 0 && Rndm(4) == 0)
			{
				// A top-10 game may be covered once (HanbaiEvent[0]) by the media its rank reaches (event 19: 0 small
				// magazine .. 4 television).
				HanbaiEvent[s][0] = 1;
				AddEvent(19, rank == 1 ? 4 : rank <= 3 ? 3 : rank <= 5 ? 2 : rank <= 7 ? 1 : 0, g);
			}
			// Sales milestones (event 17): 10, 25, 50, 100, 250, 500, 1000 and 2000万本; the news at 100 and 200万 (event 21).
			int[] mark = { 100000, 250000, 500000, 1000000, 2500000, 5000000, 10000000, 20000000 };
			for (int i = mark.Length - 1; i >= 0; i--)
			{
				if (before < mark[i] && GameSyukka[g] >= mark[i])
				{
					AddEvent(17, g, 4 + i);
					break;
				}
			}
			if (before < 1000000 && GameSyukka[g] >= 1000000)
			{
				AddEvent(21, 3, g);
			}
			if (before < 2000000 && GameSyukka[g] >= 2000000)
			{
				AddEvent(21, 4, g);
			}
		}

		// A genre or content grows a level at the release of a game made with it once it has gathered its direction points
		// (planning adds them up to ZyanruHoukouLevel / NaiyoHoukouLevel of its level; from Lv 1 to 5): event 23 tells the new level.
		void LevelUp(int g)
		{
			int z = GameZyanru[g];
			int lv = ZyanruLevel[z] / 10;
			if (lv >= 1 && lv <= 4 && ZyanruHaveHoukou[z] >= ZyanruHoukouLevel[lv])
			{
				ZyanruLevel[z] = (lv + 1) * 10;
				ZyanruHaveHoukou[z] = 0;
				AddEvent(23, 0, z);
			}
			int n = GameNaiyo[g];
			lv = NaiyoLevel[n] / 10;
			if (lv >= 1 && lv <= 4 && NaiyoHaveHoukou[n] >= NaiyoHoukouLevel[lv])
			{
				NaiyoLevel[n] = (lv + 1) * 10;
				NaiyoHaveHoukou[n] = 0;
				AddEvent(23, 1, n);
			}
		}

		// The released games newest first (GameDayListGame) and best-selling first (GameBestListGame), -1 past the last:
		// the fan letter (event 21 case 45) speaks of the newest and compares it with the best.
		void FanLetterLists()
		{
			int m = 0;
			for (int i = 0; i < GameEnabled.Length && m < GameDayListGame.Length; i++)
			{
				if (GameEnabled[i] >= 1)
				{
					GameDayListGame[m] = i;
					GameBestListGame[m] = i;
					m++;
				}
			}
			for (int i = m; i < GameDayListGame.Length; i++)
			{
				GameDayListGame[i] = -1;
				GameBestListGame[i] = -1;
			}
			for (int i = 1; i < m; i++)
			{
				for (int j = i; j > 0 && GameDay[GameDayListGame[j]] > GameDay[GameDayListGame[j - 1]]; j--)
				{
					(GameDayListGame[j], GameDayListGame[j - 1]) = (GameDayListGame[j - 1], GameDayListGame[j]);
				}
				for (int j = i; j > 0 && GameSyukka[GameBestListGame[j]] > GameSyukka[GameBestListGame[j - 1]]; j--)
				{
					(GameBestListGame[j], GameBestListGame[j - 1]) = (GameBestListGame[j - 1], GameBestListGame[j]);
				}
			}
		}

		// The fans tire of sameness (event 24 cases 1-3): the game and the two released before it share genre and content,
		// the genre, or the content.
		void Repeats(int g)
		{
			int p1 = -1;
			int p2 = -1;
			for (int i = 0; i < GameEnabled.Length; i++)
			{
				if (i != g && GameEnabled[i] >= 1 && GameDay[i] <= GameDay[g])
				{
					if (p1 < 0 || GameDay[i] > GameDay[p1])
					{
						p2 = p1;
						p1 = i;
					}
					else if (p2 < 0 || GameDay[i] > GameDay[p2])
					{
						p2 = i;
					}
				}
			}
			if (p2 < 0)
			{
				return;
			}
			bool zyanru = GameZyanru[g] == GameZyanru[p1] && GameZyanru[g] == GameZyanru[p2];
			bool naiyo = GameNaiyo[g] == GameNaiyo[p1] && GameNaiyo[g] == GameNaiyo[p2];
			if (zyanru && naiyo)
			{
				AddEvent(24, 1, 0);
			}
			else if (zyanru)
			{
				AddEvent(24, 2, 0);
			}
			else if (naiyo)
			{
				AddEvent(24, 3, 0);
			}
		}

		// Copies sold on sale day t: the launch demand fades over HanbaiBonus days; popularity adds a quarter of it from
		// day 30, fading over HanbaiNinkiLong days (release sets it to HanbaiLong - 30, "1ヶ月先から"); then the sale is over.
		int SaleDay(int s, int g, int t)
		{
			long per = 0;
			if (t < HanbaiBonus[s])
			{
				per += 100L * (HanbaiBonus[s] - t) / HanbaiBonus[s];
			}
			if (t >= 30 && t < 30 + HanbaiNinkiLong[s])
			{
				per += 25L * (30 + HanbaiNinkiLong[s] - t) / HanbaiNinkiLong[s];
			}
			if (per == 0)
			{
				return 0;
			}
			return (int)(LaunchWeek(g) * per / 100 / TimeWeekHanbai);
		}

		// Copies a week at launch: popularity squared times the console's units in homes (its share of the market; the PC,
		// with no figure, counts as 30万), the company's fans (+1% per 50) and the holidays (July, August, December +30%).
		long LaunchWeek(int g)
		{
			long ninki = GameNinki[g];
			long market = HardSyukka[GameHard[g]] >= 0 ? HardSyukka[GameHard[g]] : 300000;
			long week = ninki * ninki * market / 10000000;
			week = week * (100 + KaishaFanMax / 50) / 100;
			int month = TimeDay / 4 % 12 + 1;
			if (month == 7 || month == 8 || month == 12)
			{
				week = week * 130 / 100;
			}
			return week;
		}

		// The company's ten best sellers (KaishaBest*, by project): the game's entry follows its total, or it takes a free
		// row, or it replaces the smallest when it has sold more.
		void BestRecord(int g)
		{
			int row = -1;
			for (int i = 0; i < KaishaBestProject.Length; i++)
			{
				if (KaishaBestProject[i] == GameProject[g])
				{
					row = i;
					break;
				}
			}
			if (row < 0)
			{
				for (int i = 0; i < KaishaBestProject.Length; i++)
				{
					if (KaishaBestProject[i] == -1)
					{
						row = i;
						break;
					}
				}
			}
			if (row < 0)
			{
				row = 0;
				for (int i = 1; i < KaishaBestHonsu.Length; i++)
				{
					if (KaishaBestHonsu[i] < KaishaBestHonsu[row])
					{
						row = i;
					}
				}
				if (KaishaBestHonsu[row] >= GameSyukka[g])
				{
					return;
				}
			}
			KaishaBestProject[row] = GameProject[g];
			KaishaBestName[row] = GameTitle[g];
			KaishaBestHonsu[row] = GameSyukka[g];
		}

		// The own console in sale slot s (HanbaiGame 999): MyHardNinki plus the lift its games give (HardUpNinki) sell
		// 100 units each a week up to MyHardMaxSyukka; the launch popularity settles by one a week to MyHardNinkiLong.
		void SellMyHard(int s)
		{
			int h = HardPointIndex[MyHardPoint];
			for (int i = HanbaiWeekly[s].Length - 1; i > 0; i--)
			{
				HanbaiWeekly[s][i] = HanbaiWeekly[s][i - 1];
			}
			int units = (MyHardNinki + HardUpNinki[h]) * 100;
			if (units > MyHardMaxSyukka - HardSyukka[h])
			{
				units = MyHardMaxSyukka - HardSyukka[h];
			}
			if (units < 0)
			{
				units = 0;
			}
			HanbaiWeekly[s][0] = units;
			if (MyHardNinki > MyHardNinkiLong)
			{
				MyHardNinki--;
			}
			int before = HardSyukka[h];
			HardSyukka[h] += units;
			// A console brings 1000円 a unit too, booked under その他.
			int income = HardSyukka[h] / 10 - before / 10;
			MyHardKingaku += income;
			Calcu(income, 6);
			if (before < 1000000 && HardSyukka[h] >= 1000000)
			{
				AddEvent(21, 2, h);
			}
		}

		// Other makers' consoles: announced at HardYoteiDay (event 2 puts them on sale), sold each week, warned of three
		// months before HardEndDay (event 26) and off the market (3) at it.
		void HardMarket()
		{
			for (int h = 0; h < HardMax; h++)
			{
				if (HardMaker[h] == -1)
				{
					continue;
				}
				if (HardEnabled[h] == 1 && TimeDay >= HardYoteiDay[h] && !EventQueued(2, h))
				{
					AddEvent(2, h, 0);
				}
				if (HardEnabled[h] != 2)
				{
					continue;
				}
				if (HardEndDay[h] >= 0 && TimeDay == HardEndDay[h] - 12)
				{
					AddEvent(26, h, 0);
				}
				if (HardEndDay[h] >= 0 && TimeDay >= HardEndDay[h])
				{
					HardEnabled[h] = 3;
					continue;
				}
				// Units a week: the console's popularity plus the lift our games give it (HardUpNinki), squared, times 5
				// (popularity 60 sells 18000 a week); the PC (no figure, -1) has none.
				if (HardSyukka[h] >= 0)
				{
					int before = HardSyukka[h];
					int n = HardNinki[h] + HardUpNinki[h];
					HardSyukka[h] += n * n * 5;
					if (before < 1000000 && HardSyukka[h] >= 1000000)
					{
						AddEvent(21, 2, h);
					}
				}
			}
		}

		// The company's fans (KaishaFanMax): the sum of its groups, kept with them at each game step.
		public void FanTotal()
		{
			KaishaFanMax = 0;
			for (int i = 0; i < 10; i++)
			{
				KaishaFanMax += GameZinko[i % 5][i / 5];
			}
		}

		// The fans: last year's total (GameKakoZinko); the new school year's generation change
		// each April from the second year (event 22); a year without a release (event 24 case 4, once: EventCall[20], cleared at release);
		// the company's leaning (KaishaHoukouData) noticed each half year (event 15 cases 30-34). Genre and content
		// fashions fade back by one a month toward where they began (Ninki Moto).
		void Fans()
		{
			int week = TimeDay % 48;
			if (week == 0)
			{
				GameKakoZinko = KaishaFanMax;
			}
			if (week == 12 && TimeDay > 48)
			{
				AddEvent(22, 0, 0);
			}
			if (GameMax > 0 && EventCall[20] == 0 && TimeDay - EventCall[19] >= 48)
			{
				EventCall[20] = 1;
				AddEvent(24, 4, 0);
			}
			if (TimeDay % 24 == 0)
			{
				// Twenty points in one of the five leanings (two games leaning that way) are noticed, then start again.
				int best = 0;
				for (int i = 1; i < 5; i++)
				{
					if (KaishaHoukouData[i] > KaishaHoukouData[best])
					{
						best = i;
					}
				}
				if (KaishaHoukouData[best] >= 20)
				{
					KaishaHoukouData[best] = 0;
					AddEvent(15, 30 + best, 0);
				}
			}
			if (TimeDay % 4 == 0)
			{
				for (int i = 0; i < ZyanruMax; i++)
				{
					ZyanruNinkiNow[i] += ZyanruNinkiNow[i] < ZyanruNinkiMoto[i] ? 1 : ZyanruNinkiNow[i] > ZyanruNinkiMoto[i] ? -1 : 0;
				}
				for (int i = 0; i < NaiyoMax; i++)
				{
					NaiyoNinkiNow[i] += NaiyoNinkiNow[i] < NaiyoNinkiMoto[i] ? 1 : NaiyoNinkiNow[i] > NaiyoNinkiMoto[i] ? -1 : 0;
				}
			}
		}

		// A genre not yet found (ZyanruEnabled 0) opens when someone on the staff has its job (ZyanruJobPoint) at its level.
		void Discover()
		{
			for (int z = 0; z < ZyanruMax; z++)
			{
				if (ZyanruEnabled[z] != 0)
				{
					continue;
				}
				for (int i = 0; i < KaishaZisyaMax; i++)
				{
					if (ZisyaSyain[i] >= 0 && SyainJobLevel[ZisyaSyain[i]][ZyanruJobPoint[z]] >= ZyanruJobLevel[z])
					{
						ZyanruEnabled[z] = 2;
						AddMessage(StringUtil.Replace(LT("新ジャンル<0>を発見!!"), ZyanruName[z]));
						break;
					}
				}
			}
		}

		// Happenings while work is in hand, at most one a week: a member asks to push a parameter (event 5, any work
		// with a parameter still short, one week in twelve); for a game in development, its best parameter at 100 is
		// noted (event 25, once: KikakuEventTime[9]), expectation (期待度, KikakuPara[5]) of 40 queues buyers at the shops
		// (event 9, once: KikakuEventTime[0] holds the queue, the release's 行列 term), and one week in sixteen a
		// happening (event 31) does what its text says.
		void DevNews()
		{
			if (KikakuSigotoNow <= 0 || KikakuMode == 2 || EventQueued(1))
			{
				return;
			}
			int[] goal = KikakuMode == 5 ? ZyuchuPara[KikakuZyuchu] : KikakuMode >= 7 ? KikakuNewHardPara : null;
			bool shortOf = goal == null;
			for (int i = 0; goal != null && i < 4; i++)
			{
				shortOf |= goal[i] > KikakuPara[i];
			}
			if (shortOf && !EventQueued(5) && Rndm(12) == 0)
			{
				int n = 0;
				int[] seat = new int[KaishaZisyaMax];
				for (int i = 1; i < KaishaZisyaMax; i++)
				{
					if (ZisyaSyain[i] >= 0)
					{
						seat[n++] = i;
					}
				}
				if (n > 0)
				{
					AddEvent(5, SyainHuman[ZisyaSyain[seat[Rndm(n)]]], 0);
					return;
				}
			}
			if (KikakuMode > 1)
			{
				return;
			}
			int best = 0;
			for (int i = 1; i < 4; i++)
			{
				if (KikakuPara[i] > KikakuPara[best])
				{
					best = i;
				}
			}
			if (KikakuEventTime[9] == -1 && KikakuPara[best] >= 100 && !EventQueued(25))
			{
				AddEvent(25, best, 0);
			}
			else if (KikakuEventTime[0] == 0 && KikakuPara[5] >= 40)
			{
				// About one buyer in line per 8 points of expectation.
				KikakuEventTime[0] = KikakuPara[5] / 8;
				AddEvent(9, KikakuEventTime[0], best);
			}
			else if (Rndm(16) == 0)
			{
				int kind = Rndm(5);
				if (kind == 0 && KikakuEventTime[7] == 0)
				{
					// A look-alike came out first: the release's popularity is halved.
					KikakuEventTime[7] = 1;
					AddEvent(31, 7, 1);
				}
				else if (kind == 1)
				{
					// The equipment broke: a tenth of each parameter is lost.
					for (int i = 0; i < 4; i++)
					{
						KikakuPara[i] = KikakuPara[i] * 90 / 100;
					}
					AddEvent(31, 7, 2);
				}
				else if (kind == 2 && KikakuEventTime[8] == 0 && HardSyukka[KikakuHard] >= 0)
				{
					// A console maker backs the title (+30% at release); the PC has no maker to.
					KikakuEventTime[8] = 1;
					AddEvent(31, 8, 1);
				}
				else if (kind == 3 && KikakuEventTime[8] == 0)
				{
					// A magazine feature (+18% at release).
					KikakuEventTime[8] = 2;
					AddEvent(31, 8, 2);
				}
				else if (kind == 4)
				{
					// Ideas overflow: every parameter rises by a fifth.
					for (int i = 0; i < 4; i++)
					{
						KikakuPara[i] = KikakuPara[i] * 120 / 100;
					}
					AddEvent(31, 8, 3);
				}
			}
		}

		// The news waiting to be printed (event 21): an award (NewsTalk[9] holds the first award's slot + 1; printed -1),
		// the grand prix (10), the cancelled game (46) and the expo letters (60, 61): 1 waiting, 2 printed. One a week.
		void News()
		{
			if (NewsTalk[9] > 0)
			{
				AddEvent(21, 9, NewsTalk[9]);
				NewsTalk[9] = -1;
				return;
			}
			int[] kinds = { 10, 46, 60, 61 };
			foreach (int k in kinds)
			{
				if (NewsTalk[k] == 1)
				{
					NewsTalk[k] = 2;
					AddEvent(21, k, 0);
					return;
				}
			}
			// Once each (NewsTalk[k] 2 once printed), at the moment its text tells of: the summer season ahead in the
			// newcomer's first May (5); a fourth console on the market (0: consoles with a unit figure, other makers');
			// a member who has mastered (Lv 5) three jobs (1); the move to the medium office (6, a member speaks);
			// the own console's development begun (18); how contents are found, once the first game is out (8); the
			// technologies' prices, once one is owned (19: a kept item, ItemHeruka 0).
			int consoles = 0;
			for (int h = 0; h < HardMax; h++)
			{
				if (HardEnabled[h] == 2 && HardMaker[h] != -1 && HardSyukka[h] >= 0)
				{
					consoles++;
				}
			}
			int master = -1;
			int member = -1;
			for (int i = 0; i < KaishaZisyaMax; i++)
			{
				int p = ZisyaSyain[i];
				if (p < 0)
				{
					continue;
				}
				if (i > 0 && NewsTalk[6] == 0 && KaishaOffice == 1 && (member < 0 || Rndm(2) == 0))
				{
					member = p;
				}
				int jobs = 0;
				for (int j = 0; j < SyainJobLevel[p].Length; j++)
				{
					jobs += SyainJobLevel[p][j] >= 5 ? 1 : 0;
				}
				if (jobs >= 3 && master < 0)
				{
					master = p;
				}
			}
			if (NewsTalk[5] == 0 && TimeDay == 16)
			{
				NewsTalk[5] = 2;
				AddEvent(21, 5, 0);
			}
			else if (NewsTalk[0] == 0 && consoles >= 4)
			{
				NewsTalk[0] = 2;
				AddEvent(21, 0, 0);
			}
			else if (NewsTalk[1] == 0 && master >= 0)
			{
				NewsTalk[1] = 2;
				AddEvent(21, 1, master);
			}
			else if (NewsTalk[6] == 0 && KaishaOffice == 1 && member >= 0)
			{
				NewsTalk[6] = 2;
				AddEvent(21, 6, member);
			}
			else if (NewsTalk[18] == 0 && KikakuMode == 7)
			{
				NewsTalk[18] = 2;
				AddEvent(21, 18, 0);
			}
			else if (NewsTalk[8] == 0 && GameMax > 0)
			{
				NewsTalk[8] = 2;
				AddEvent(21, 8, 0);
			}
			else if (NewsTalk[19] == 0 && Technology())
			{
				NewsTalk[19] = 2;
				AddEvent(21, 19, 0);
			}
			else if (TimeDay % 4 == 0)
			{
				// The special hires (staff points 90-94), one a month once the ad that can find them (grade 3, 4, 5, 5, 5)
				// is open: their news (cases 11-15) sets EventCall[70 + k] to 2, and event 3 brings them.
				for (int k = 0; k < 5; k++)
				{
					if (EventCall[70 + k] == 0 && BosyuEnabled[System.Math.Min(3 + k, 5)] == 1)
					{
						EventCall[70 + k] = 2;
						AddEvent(21, 11 + k, 0);
						break;
					}
				}
			}
		}

		bool Technology()
		{
			for (int i = 0; i < ItemMax; i++)
			{
				if (ItemHeruka[i] == 0 && ItemHave[i] > 0)
				{
					return true;
				}
			}
			return false;
		}

		// The expo floor (MainMode 4), one frame: visitors come at the booth's popularity (GameDexNinki) times the
		// attention it draws (GameDexTimeido) / 100 a frame and walk up to the booth; a new record (GameDexSaiko) is
		// flashed (DexSaikoTime); at GameDexEndTime the count is told and action 16 returns to the office.
		public void ExpoStep()
		{
			if (MainMode != 4 || ModeForm != 0)
			{
				return;
			}
			GameDexTime++;
			GameDexHuman += GameDexNinki * GameDexTimeido / 100;
			if (GameDexHuman > GameDexSaiko)
			{
				if (DexSaikoTime == 0)
				{
					DexSaikoTime = 1;
				}
				GameDexSaiko = GameDexHuman;
			}
			// A visitor appears every 8 frames, walks 1 px a frame (positions in tenths) and stops before the booth.
			HumanDexMax = GameDexTime / 8;
			if (HumanDexMax > HumanDexX.Length)
			{
				HumanDexMax = HumanDexX.Length;
			}
			for (int i = 0; i < HumanDexMax; i++)
			{
				int goal = 700 + i % 10 * 100;
				int dir = HumanDexX[i] < goal ? 1 : -1;
				if (HumanDexX[i] / 10 != goal / 10)
				{
					HumanDexX[i] += dir * 10;
					HumanDexAnime[i] = (dir > 0 ? 4 : 8) + GameDexTime / 6 % 2;
				}
			}
			if (GameDexTime >= GameDexEndTime)
			{
				// Renown (KaishaNinki, "知名度を上げるチャンス"): one point per thousand visitors, up to ten.
				KaishaNinki += GameDexHuman / 1000 > 10 ? 10 : GameDexHuman / 1000;
				AddKaiwa(StringUtil.Replace(LT("ゲームデックスが終了しました。|ブースには<0>人が来場しました!!"), UNI("", GameDexHuman)), 0);
				KaiwaNextAction = 16;
			}
		}
	}
}
