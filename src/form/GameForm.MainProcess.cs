namespace form
{
	public partial class GameForm : MyFormBase
	{
		// One game step on the office screen: key repeat, events, the expo floor, the info bar, the fan total, messages and the clock.
		public void MainProcess()
		{
			SubForm.KeyRepeat(SubKeyEvent);

			DoEvent();
			ExpoStep();
			BuildInfoList();
			FanTotal();

			if (InfoTime > 0)
			{
				InfoTime--;
			}
			// Every message counts down together; when the top one runs out the others move up.
			for (int i = 0; i < MessageTime.Length; i++)
			{
				if (MessageTime[i] > 0)
				{
					MessageTime[i]--;
				}
			}
			if (MessageTime[0] == 0 && MessageTime[1] > 0)
			{
				for (int i = 1; i < MessageTime.Length; i++)
				{
					MessageText[i - 1] = MessageText[i];
					MessageTime[i - 1] = MessageTime[i];
					MessageMaxTime[i - 1] = MessageMaxTime[i];
					MessageGraph[i - 1] = MessageGraph[i];
				}
				MessageTime[MessageTime.Length - 1] = 0;
			}

			// The clock runs on the office screen only; 高速 (GameSpeed 1) runs it twice as fast.
			if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0)
			{
				TimeHour += GameSpeed == 1 ? 2 : 1;
				if (TimeHour >= TimeDayWidth)
				{
					TimeHour = 0;
					TimeDay++;
					WeekStep();
					MarketWeek();
				}
				PeopleStep();
				WorkStep();
			}

			if (KaishaNinki < 0)
			{
				KaishaNinki = 0;
			}
			if (KaishaNinki > 100)
			{
				KaishaNinki = 100;
			}
			SoftKeyChange();
		}

		// The office's info bar: the company line, the product in development, the games on sale (newest first), the own console.
		public void BuildInfoList()
		{
			int cnt;
			int T1;
			int cflag;
			int j;

			// Sort business list
			j = 0;
			for (cflag = 0; cflag < GameForm.TGameUpDown_.Length; cflag++)
			{
				GameForm.TGameUpDown_[cflag] = 0;
			}

			for (cflag = 0; cflag < GameForm.HanbaiGame.Length; cflag++)
			{
				if (GameForm.HanbaiGame[cflag] >= 0 && GameForm.HanbaiGame[cflag] != 999)
				{
					GameForm.TGameUpDown_[j] = (short) cflag;
					j++;
				}
			}

			for (cflag = 0; cflag < j; cflag++)
			{
				for (cnt = cflag; cnt > 0; cnt--)
				{
					if (GameForm.GameDay[GameForm.HanbaiGame[GameForm.TGameUpDown_[cnt]]] > GameForm.GameDay[GameForm.HanbaiGame[GameForm.TGameUpDown_[(cnt) - 1]]])
					{
						T1 = GameForm.TGameUpDown_[(cnt) - 1];
						GameForm.TGameUpDown_[(cnt) - 1] = GameForm.TGameUpDown_[cnt];
						GameForm.TGameUpDown_[cnt] = (short) T1;
					}
					else
					{
						break;
					}
				}
			}

			// Build page data
			GameForm.InfoMax = 0;
			GameForm.InfoMode[GameForm.InfoMax] = 2;
			GameForm.InfoList[GameForm.InfoMax] = 0;
			GameForm.InfoMax++;
			if (GameForm.KikakuSigotoNow > 0)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 0;
				GameForm.InfoList[GameForm.InfoMax] = 0;
				GameForm.InfoMax++;
			}
			for (cflag = 0; cflag < j; cflag++)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 1;
				GameForm.InfoList[GameForm.InfoMax] = (GameForm.TGameUpDown_[cflag]);
				GameForm.InfoMax++;
			}
			if (GameForm.MyHardEnabled >= 1)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 3;
				GameForm.InfoMax++;
			}
		}
	}
}
