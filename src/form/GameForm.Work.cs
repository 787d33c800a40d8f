namespace form
{
	public partial class GameForm : MyFormBase
	{
		// Work in progress: development, contract work and the own console advance (one step a frame).
		public void WorkStep()
		{
			int step = GameSpeed == 1 ? 2 : 1;

			// The point balls rise and go: a plain ball for 30 frames (its bug-squash picture ends at 21),
			// a flame for 96 (DrawObj draws the flame up to frame 95). A flame shakes its parameter's icon.
			for (int i = 0; i < ParaHonou.Length; i++)
			{
				ParaHonou[i] = 0;
			}
			for (int h = 0; h < HumanMax; h++)
			{
				if (HumanBallTime[h] > 0)
				{
					HumanBallTime[h]++;
					if (HumanBallTime[h] > (HumanBallMode[h] == 2 ? 95 : 30))
					{
						HumanBallTime[h] = 0;
					}
					else if (HumanBallMode[h] == 2)
					{
						ParaHonou[HumanBallIndex[h]] = 1;
					}
				}
			}

			if (KikakuSigotoNow <= 0 || KikakuMode == 2 || EventQueued(1) || EventQueued(4))
			{
				return;
			}

			// Staff sitting at their own desk work (as PeopleStep tires them): the PC screen runs
			// (HumanDevProcess / 200) and at 600, every 40 frames, a ball comes out.
			int workers = 0;
			for (int h = 0; h < HumanMax; h++)
			{
				if (HumanEnabled[h] > 0 && HumanSyurui[h] == 0 && HumanStop[h] == 1 && HumanNowPoint[h] == SyainMyDesk[HumanSyain[h]])
				{
					workers++;
					HumanDevProcess[h] += 15 * step;
					if (HumanDevProcess[h] >= 600)
					{
						if (HumanBallTime[h] == 0)
						{
							WorkBall(h);
							HumanDevProcess[h] = 0;
						}
						else
						{
							HumanDevProcess[h] = 599;
						}
					}
				}
			}

			if (KikakuMode == 0)
			{
				// While anyone works the game advances 2 a frame: a first small game (2500) takes about three months.
				int before = KikakuSigotoNow;
				if (workers > 0)
				{
					KikakuSigotoNow += 2 * step;
				}
				if (KikakuSigotoNow > KikakuSigotoMax)
				{
					KikakuSigotoNow = KikakuSigotoMax;
				}
				// The first game's first tenth explains the balls; the alpha (designer) at 40%, the beta (composer) at 80%.
				if (GameMax == 0 && before < KikakuSigotoMax / 10 && KikakuSigotoNow >= KikakuSigotoMax / 10)
				{
					AddEvent(14, 11, 0);
				}
				if (before < KikakuSigotoMax * 2 / 5 && KikakuSigotoNow >= KikakuSigotoMax * 2 / 5)
				{
					AddEvent(12, 0, 0);
				}
				if (before < KikakuSigotoMax * 4 / 5 && KikakuSigotoNow >= KikakuSigotoMax * 4 / 5)
				{
					AddEvent(13, 0, 0);
				}
				if (KikakuSigotoNow >= KikakuSigotoMax)
				{
					AddEvent(1, 0, 0);
				}
			}
			else if (KikakuMode == 1)
			{
				if (KikakuPara[4] <= 0)
				{
					AddEvent(1, 0, 0);
				}
			}
			else if (KikakuMode == 5 || KikakuMode == 7 || KikakuMode == 8)
			{
				// A contract (ZyuchuPara) or the console (KikakuNewHardPara) is done when every need is met;
				// a contract's deadline (event 4) is the calendar's (WeekStep).
				if (WorkOpen(0) + WorkOpen(1) + WorkOpen(2) + WorkOpen(3) == 0)
				{
					AddEvent(1, 0, 0);
				}
			}
		}

		// One ball from human h: in the bug phase it squashes bugs (research data a bug); otherwise 1 in 8
		// is research data, 1 in 8 of a game's is bugs, the rest points from the member's ParaData.
		private void WorkBall(int h)
		{
			int s = HumanSyain[h];
			int index;
			int amount;
			int mode = 1;
			int r = Rndm(8);
			if (KikakuMode == 1)
			{
				amount = 1 + ParaData(s, 0) / 20;
				if (amount > KikakuPara[4])
				{
					amount = KikakuPara[4];
				}
				if (amount <= 0)
				{
					return;
				}
				index = 5;
				KikakuPara[4] -= amount;
				ParaTime[4][0] = 1;
				WorkData(amount);
			}
			else if (r == 0)
			{
				amount = 1 + Rndm(2);
				// The stamina drink's "more research data for a while" (EventCall[25]) doubles the next 5 such balls.
				if (EventCall[25] > 0)
				{
					EventCall[25]--;
					amount *= 2;
				}
				index = 6;
				WorkData(amount);
			}
			else if (r == 1 && KikakuMode == 0)
			{
				amount = 1 + Rndm(2);
				index = 4;
				KikakuPara[4] = System.Math.Min(999, KikakuPara[4] + amount);
				ParaTime[4][0] = 1;
			}
			else
			{
				int open = 0;
				int[] paras = new int[4];
				for (int p = 0; p < 4; p++)
				{
					if (WorkOpen(p) > 0)
					{
						paras[open++] = p;
					}
				}
				if (open == 0)
				{
					return;
				}
				index = paras[Rndm(open)];
				// A tenth of the member's stat, 80-120%; a reserved flame (ZisyaYoyakuHonou) triples it.
				amount = ParaData(s, index) * (80 + Rndm(41)) / 1000;
				if (amount < 1)
				{
					amount = 1;
				}
				if (HumanZisya[h] >= 0 && ZisyaYoyakuHonou[HumanZisya[h]] == 1)
				{
					ZisyaYoyakuHonou[HumanZisya[h]] = 0;
					amount *= 3;
					mode = 2;
				}
				amount = System.Math.Min(System.Math.Min(amount, 99), WorkOpen(index));
				KikakuPara[index] += amount;
				ParaTime[index][0] = 1;
			}
			HumanBallIndex[h] = index;
			HumanBallNumber[h] = amount;
			HumanBallMode[h] = mode;
			HumanBallTime[h] = 1;
		}

		// Points parameter p can still take: up to the contract's or the console's need, else to 999.
		private int WorkOpen(int p)
		{
			int max = 999;
			if (KikakuMode == 5)
			{
				max = ZyuchuPara[KikakuZyuchu][p];
			}
			else if (KikakuMode == 7 || KikakuMode == 8)
			{
				max = KikakuNewHardPara[p];
			}
			return System.Math.Max(0, max - KikakuPara[p]);
		}

		// Research data, at most 999 as form 52 keeps it.
		private void WorkData(int amount)
		{
			KaishaData = System.Math.Min(999, KaishaData + amount);
			ParaTime[6][0] = 1;
		}

		// Whether an event of mode waits in the queue; temp -1 is any.
		private bool EventQueued(int mode, int temp = -1)
		{
			for (int i = 0; i < EventMode.Length; i++)
			{
				if (EventMode[i] == mode && (temp == -1 || EventTemp[i] == temp))
				{
					return true;
				}
			}
			return false;
		}
	}
}
