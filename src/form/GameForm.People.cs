using kairo.unity.util;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		// Waypoints are in 1/20 px: this puts every office's points on the 240 px floor and each entrance (100) below the info bar.
		private const int FLOOR_SCALE = 20, FLOOR_X = -70, FLOOR_Y = 60;
		// A walker covers 40 units (2 px) a frame; within one step of a waypoint it has arrived there.
		private const int WALK_STEP = 40;
		// Stamina: work costs 1 a frame (100 a week: a 400 member lasts a month); rest at the desk gives it back, at home four times as fast.
		private const int TIRE_WORK = 1, REST_DESK = 1, REST_HOME = 4;

		// Staff in the office: walking the waypoints, working at their desks, speech bubbles and stamina (one step a frame).
		public void PeopleStep()
		{
			int pace = GameSpeed == 1 ? 2 : 1;
			HumanWidthDistan = WALK_STEP;
			for (int t = 0; t < HumanMax; t++)
			{
				if (HumanEnabled[t] == 0)
				{
					continue;
				}
				if (HumanFukiTime[t] > 0)
				{
					HumanFukiTime[t]--;
				}
				// Seat 0, the president, is in no staff list and never tires.
				if (HumanSyurui[t] == 0 && HumanZisya[t] > 0)
				{
					Stamina(t, pace);
				}
				// A seat swap (form 33) or a move gives a new SyainMyDesk: one bound for a desk goes to the own one.
				if (HumanSyurui[t] == 0 && HumanGoalPoint[t] <= 8 && HumanGoalPoint[t] != SyainMyDesk[HumanSyain[t]])
				{
					HumanGoalPoint[t] = SyainMyDesk[HumanSyain[t]];
					HumanMeetMode[t] = 1;
				}
				if (HumanStop[t] == 1 && HumanNowPoint[t] != HumanGoalPoint[t])
				{
					HumanStop[t] = 0;
				}
				for (int s = 0; s < pace && HumanStop[t] == 0; s++)
				{
					Walk(t);
				}
				PlaceHuman(t);
			}
			Visitors();
		}

		// A visitor (VisitorHuman, HumanSyurui 2) waits outside at waypoint 101 (VisitorMode 2). Now and then one comes to the
		// reception (waypoint 10, VisitorMode 1) to see a member at the desk, and form 25 asks (EventActionMode 1): received
		// (VisitorMode 0), the member meets them there and comes back rested; else the visitor waits a while and goes.
		private const int VISIT_WAIT = 300, VISIT_TALK = 200;

		public void VisitorCome()
		{
			for (int v = 0; v < VisitorHuman.Length; v++)
			{
				int h = VisitorHuman[v];
				if (VisitorMode[v] == 2 && HumanNowPoint[h] == 101 && Rndm(4) == 0)
				{
					VisitorMode[v] = 1;
					VisitorTime[v] = 0;
					// In at the entrance (100): a move leaves waypoint 101 at (0,0), off the drawn floor.
					HumanNowPoint[h] = 100;
					NextTarget(100, h, 0);
					HumanGoalPoint[h] = 10;
					return;
				}
			}
		}

		private void Visitors()
		{
			for (int v = 0; v < VisitorHuman.Length; v++)
			{
				int h = VisitorHuman[v];
				// Outside again (an office move sends a visitor out too).
				if (HumanNowPoint[h] == 101)
				{
					VisitorMode[v] = 2;
					HumanGoalPoint[h] = 101;
				}
				if (VisitorMode[v] == 1 && HumanStop[h] == 1 && HumanNowPoint[h] == 10)
				{
					if (VisitorTime[v] > 0)
					{
						if (++VisitorTime[v] > VISIT_WAIT)
						{
							VisitorLeave(v);
						}
					}
					else if (ModeForm == 0)
					{
						VisitorAsk(v);
					}
				}
			}
			// A member who went to meet a visitor (HumanMode 8) talks there VISIT_TALK frames, then goes back rested.
			for (int t = 0; t < HumanMax; t++)
			{
				int v = HumanVisitor[t];
				if (HumanEnabled[t] == 0 || HumanMode[t] != 8 || (VisitorMode[v] == 0 && !(HumanStop[t] == 1 && HumanNowPoint[t] == 10 && ++VisitorTime[v] >= VISIT_TALK)))
				{
					continue;
				}
				if (VisitorMode[v] == 0)
				{
					HumanTairyoku[t] = SyainTaikyu[HumanSyain[t]];
					VisitorLeave(v);
				}
				HumanMode[t] = 0;
				HumanGoalPoint[t] = SyainMyDesk[HumanSyain[t]];
				HumanMeetMode[t] = 1;
			}
		}

		// The visitor asks for a member who sits at the desk; with nobody there, they go again.
		private void VisitorAsk(int v)
		{
			int n = 0;
			int[] seated = new int[HumanMax];
			for (int t = 0; t < HumanMax; t++)
			{
				if (HumanEnabled[t] > 0 && HumanSyurui[t] == 0 && HumanZisya[t] > 0 && HumanGoHome[t] == 0 && HumanStop[t] == 1 && HumanNowPoint[t] == SyainMyDesk[HumanSyain[t]])
				{
					seated[n++] = t;
				}
			}
			if (n == 0)
			{
				VisitorLeave(v);
				return;
			}
			int m = seated[Rndm(n)];
			HumanVisitor[m] = v;
			SyainIndex = HumanSyain[m];
			VisitorTime[v] = 1;
			AddKaiwa(StringUtil.Replace(LT("<0>さんに<1>が会いに来ています。|少し休ませてあげますか？"), SyainName[SyainIndex] + "\t" + SyainName[HumanSyain[VisitorHuman[v]]]), 0, 0, 14, 3);
			EventYesNo = 0;
			EventGraphic = 0;
			EventActionMode = 1;
			EventGChange(4, EventGraphic);
			ModeForm = 25;
		}

		private void VisitorLeave(int v)
		{
			VisitorMode[v] = 2;
			HumanGoalPoint[VisitorHuman[v]] = 100;
		}

		// One step toward the waypoint HumanPX/HumanPY; on arrival NextPoint picks the next one (or stops at the goal).
		private void Walk(int t)
		{
			int dist = Distan(HumanX[t], HumanY[t], HumanPX[t], HumanPY[t]);
			if (dist <= HumanWidthDistan)
			{
				NextPoint(t);
				return;
			}
			HumanDegree[t] = Atan2(HumanX[t], HumanY[t], HumanPX[t], HumanPY[t]);
			HumanX[t] += (HumanPX[t] - HumanX[t]) * WALK_STEP / dist;
			HumanY[t] += (HumanPY[t] - HumanY[t]) * WALK_STEP / dist;
		}

		// At the own desk: tires while a game is in development (KikakuSigotoNow), else rests. At 0 the member goes home and comes back rested.
		private void Stamina(int t, int pace)
		{
			int syain = HumanSyain[t];
			bool atDesk = HumanStop[t] == 1 && HumanNowPoint[t] == SyainMyDesk[syain];
			if (HumanGoHome[t] == 1)
			{
				if (HumanStop[t] == 1 && HumanNowPoint[t] == 100)
				{
					HumanTairyoku[t] += REST_HOME * pace;
					if (HumanTairyoku[t] >= SyainTaikyu[syain])
					{
						HumanTairyoku[t] = SyainTaikyu[syain];
						HumanGoHome[t] = 0;
						HumanGoalPoint[t] = SyainMyDesk[syain];
						HumanMeetMode[t] = 1;
					}
				}
				return;
			}
			if (atDesk && KikakuSigotoNow > 0)
			{
				HumanTairyoku[t] -= TIRE_WORK * pace;
			}
			if (HumanTairyoku[t] <= 0)
			{
				HumanTairyoku[t] = 0;
				HumanGoHome[t] = 1;
				HumanGoalPoint[t] = 100;
				HumanMeetMode[t] = 2;
			}
			else if (atDesk && KikakuSigotoNow == 0 && HumanTairyoku[t] < SyainTaikyu[syain])
			{
				HumanTairyoku[t] = System.Math.Min(HumanTairyoku[t] + REST_DESK * pace, SyainTaikyu[syain]);
			}
		}

		// The sprite follows the human: walking frames by direction, sitting (typing while a game is in development) at a desk.
		private void PlaceHuman(int t)
		{
			int o = HumanObjec[t];
			ObjecX[o] = HumanX[t] / FLOOR_SCALE + FLOOR_X - 8;
			ObjecY[o] = HumanY[t] / FLOOR_SCALE + FLOOR_Y - 30;
			// Atan2 counts degrees anticlockwise from the right; poses 0-15 face up-left, down-left, down-right, up-right.
			int direc = new int[] { 3, 0, 1, 2 }[HumanDegree[t] / 90 % 4];
			if (HumanStop[t] == 0)
			{
				ObjecAnime[o] = direc * 4 + new int[] { 0, 2, 0, 3 }[KeyAnimeT / 2 % 4];
			}
			else if (HumanNowPoint[t] >= 0 && HumanNowPoint[t] <= 8)
			{
				ObjecAnime[o] = 20 + direc % 2 * 5 + (KikakuSigotoNow > 0 && HumanSyurui[t] == 0 ? KeyAnimeT / 6 % 2 : 0);
			}
			else
			{
				ObjecAnime[o] = direc * 4;
			}
		}
	}
}
