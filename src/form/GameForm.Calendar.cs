namespace form
{
	public partial class GameForm : MyFormBase
	{
		// The company's calendar: what happens as each week begins.
		public void WeekStep()
		{
			// Week of the year, 0-47: March is weeks 8-11, December's last week is 47.
			int week = TimeDay % 48;
			if (TimeDay % 4 == 0)
			{
				SaveMonthEnd();
			}

			// Hiring: the ad's weeks (BosyuDay) run out, then event 3 brings the candidates (form 19 p2).
			if (BosyuKetteiDay > 0)
			{
				BosyuKetteiDay--;
				if (BosyuKetteiDay == 0)
				{
					AddEvent(3, 0, 0);
				}
			}
			// The contract in hand: its weeks left (drawn 納期 N週) run down; at 0 event 4 says the deadline has come.
			if (KikakuSigotoNow > 0 && KikakuMode == 5 && ZyuchuSimekiri[KikakuZyuchu] > 0)
			{
				ZyuchuSimekiri[KikakuZyuchu]--;
				if (ZyuchuSimekiri[KikakuZyuchu] == 0)
				{
					AddEvent(4, KikakuZyuchu, 0);
				}
			}
			// Emergency funds once (EventCall[27] marks it given): under 100万円 a new plan can no longer be paid.
			if (Shikin < 100 && EventCall[27] == 0)
			{
				EventCall[27] = 1;
				AddEvent(27, 0, 0);
			}

			if (TimeDay % 4 == 0)
			{
				// Each month: each contract offer has a month less to run, and new offers fill the list.
				CallZyuchuList();
				// Each visitor waiting outside comes by one month in four, one a month at most.
				VisitorCome();
				// The item seller calls now and then: one month in four on average.
				if (Rndm(4) == 0)
				{
					AddEvent(7, 0, 0);
				}
				// A move is offered while every seat is taken and the move can be paid; a refusal is asked again next month.
				if (KaishaOffice < 2 && SeatsFull() && Shikin >= OfficeHikkosiHiyou[KaishaOffice])
				{
					AddEvent(10, 0, 0);
				}
			}

			// A power cut one week in a hundred: EventCall[3] 1 darkens the office, and the next week event 16 tells of it
			// (action 6 brings the light back).
			if (EventCall[3] == 1)
			{
				EventCall[3] = 2;
				AddEvent(16, 0, 0);
			}
			else if (EventCall[3] == 0 && Rndm(100) == 0)
			{
				EventCall[3] = 1;
			}
			// The first radio ad (SendenPoint 2, EventCall[1] 1) wins fans the week after (event 15 case 1).
			if (EventCall[1] == 1)
			{
				EventCall[1] = 2;
				AddEvent(15, 1, 0);
			}

			// March's first week: if the funds will not cover the salaries, the one-time warning (HelpTalk[7] 2).
			if (week == 8 && HelpTalk[7] == 1 && Shikin < SalaryTotal())
			{
				HelpTalk[7] = 2;
				AddEvent(20, 0, 0);
			}
			// March's last week: the fiscal year ends and the salaries are paid (event 20, action 24).
			if (week == 11)
			{
				AddEvent(20, 0, 0);
			}
			// December's last week: the year's awards for this year's releases (event 2, EventSuzi2 1).
			if (week == 48 - 1)
			{
				AddEvent(2, 0, 1);
			}
			// The last week of the scored years: the ending (event 30), while HiScoreSave still counts the funds.
			if (TimeDay == GameEndYear * 48 - 1)
			{
				AddEvent(30, 0, 0);
			}
		}

		// The auto slot keeps the month just over, saved before this week's rules: form 101 shows it a week on,
		// the week a resumed game turns to at once.
		void SaveMonthEnd()
		{
			TimeDay--;
			TimeHour = TimeDayWidth - 1;
			AutoSave();
			TimeDay++;
			TimeHour = 0;
		}

		// The year's salaries, as event 20 sums them.
		int SalaryTotal()
		{
			int money = 0;
			for (int i = 1; i < KaishaZisyaMax; i++)
			{
				if (ZisyaSyain[i] >= 0)
				{
					money += SyainKyuryo[ZisyaSyain[i]];
				}
			}
			return money;
		}

		bool SeatsFull()
		{
			for (int i = 1; i < KaishaZisyaMax; i++)
			{
				if (ZisyaSyain[i] < 0)
				{
					return false;
				}
			}
			return true;
		}
	}
}
