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
				if (HanbaiGame[s] >= 0 && HanbaiGame[s] != 999)
				{
					SellGame(s);
				}
			}
		}

		// The income table's and the sales list's columns: [2] this week, [1] this month, [0] this year (form 20 reads 2 - FormY).
		void TurnPeriods()
		{
			for (int c = 0; c < 3; c++)
			{
				if (c == 2 || (c == 1 && TimeDay % 4 == 0) || (c == 0 && TimeDay % DebugFaceMax == 0))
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
			if (week == 0)
			{
				GameEnabled[g] = 3;
				AddMessage(StringUtil.Replace(LT("<0>の販売終了"), GameTitle[g]));
				return;
			}

			HanbaiWeekly[s][0] = week;
			// The week's chart: the best seller sells about 10万本 a week and the n-th about 1/n of that; past 30 is out (31).
			int rank = 100000 / week + 1;
			if (rank > 31)
			{
				rank = 31;
			}
			HanbaiChart[s][0] = rank;
			if (GameTopChart[g] == 0 || rank < GameTopChart[g])
			{
				GameTopChart[g] = rank;
			}

			int before = GameSyukka[g];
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
			}
			else if (HanbaiEvent[s][1] >= 0)
			{
				// A bug reserved at release (HanbaiEvent[1]: 0 minor, 1 recall) is found in the second week on sale.
				AddEvent(18, HanbaiEvent[s][1], g);
				HanbaiEvent[s][1] = -1;
			}
			// Sales milestones (event 17): 10, 25, 50, 100, 250, 500, 1000 and 2000万本.
			int[] mark = { 100000, 250000, 500000, 1000000, 2500000, 5000000, 10000000, 20000000 };
			for (int i = mark.Length - 1; i >= 0; i--)
			{
				if (before < mark[i] && GameSyukka[g] >= mark[i])
				{
					AddEvent(17, g, 4 + i);
					break;
				}
			}
		}

		// Copies sold on sale day t: the launch demand fades over HanbaiBonus days; popularity keeps a quarter of it from
		// day 30 for HanbaiNinkiLong days (release sets it to HanbaiLong - 30, "1ヶ月先から"); nothing is left after both.
		int SaleDay(int s, int g, int t)
		{
			long per = 0;
			if (t < HanbaiBonus[s])
			{
				per += 100L * (HanbaiBonus[s] - t) / HanbaiBonus[s];
			}
			if (t >= 30 && t < 30 + HanbaiNinkiLong[s])
			{
				per += 25;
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
	}
}
