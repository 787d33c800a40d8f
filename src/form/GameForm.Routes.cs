/*
 * Moves one walker, indexed by t, one hop toward its goal point, using parallel arrays indexed by
 * t: HumanNowPoint holds the current point and HumanGoalPoint the target. When the current point
 * already equals the goal, no routing happens. Instead, if Distan of (HumanX, HumanY) and
 * (HumanPX, HumanPY) is at most HumanWidthDistan, the walker is marked stopped. Otherwise the next
 * point comes from a hard-coded table picked by KaishaOffice (0, 1 or 2): each current point maps
 * a goal either to the goal itself or to an intermediate point. Repeated calls therefore walk the
 * route hop by hop; in office 0, going from 1 to goal 3 runs 1, 54, 55, 3. Some hops into or out
 * of point 100 also call CallFuki when HumanSyurui is 0, and every path ends in one NextTarget
 * call with the resulting point.
 */
namespace form {
public partial class GameForm : MyFormBase
{
    /// <summary>
    /// Meant to be called once per step; t must be a valid index into every Human array used here.
    /// Each call makes at most one routing assignment to HumanNowPoint[t], so a route of n hops
    /// needs n calls. The method never writes HumanGoalPoint, so a goal changed between calls is
    /// honoured from the next hop on.
    /// </summary>
    public void NextPoint(int t)
    {
        // The goal is read once into a local, and every table below compares against this copy.
        int goal = HumanGoalPoint[t];
        // Arrival branch: the point itself is kept, apart from the 100-to-101 step below. If the
        // distance test fails, nothing changes here and NextTarget is still called with the same
        // point, so the caller can keep closing in over several calls.
        if (HumanNowPoint[t] == goal)
        {
            // Arrival only counts once the Distan result for the walker position and the
            // HumanPX/HumanPY pair is at most HumanWidthDistan, so equality of point numbers alone
            // is not enough to stop.
            if (this.Distan(HumanX[t], HumanY[t], HumanPX[t], HumanPY[t]) <= HumanWidthDistan)
            {
                // Only meet modes 1 and 2 are cleared on arrival; any other value is left as it
                // is.
                if (HumanMeetMode[t] == 1 || HumanMeetMode[t] == 2)
                {
                    HumanMeetMode[t] = 0;
                }
                // HumanStop is set to 1 each time the test passes, including repeated calls after
                // arrival.
                HumanStop[t] = 1;
                // For HumanSyurui 2 at point 100 the point moves on to 101. None of the tables
                // below has a row for current point 101, so later calls with another goal leave it
                // at 101 and only call NextTarget.
                if (HumanNowPoint[t] == 100 && HumanSyurui[t] == 2)
                {
                    HumanNowPoint[t] = 101;
                }
            }
        }
        else if (KaishaOffice == 0)
        {
            if (HumanNowPoint[t] == 0)
            {
                HumanNowPoint[t] = 60;
            }
            else if (HumanNowPoint[t] == 1)
            {
                // From 1, only goal 10 is reached directly; 3 and 100 are routed through 54, all
                // others through 56. Example: goal 3 runs 1, 54, 55, 3.
                if (goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 3 || goal == 100)
                {
                    HumanNowPoint[t] = 54;
                }
                else
                {
                    HumanNowPoint[t] = 56;
                }
            }
            else if (HumanNowPoint[t] == 2)
            {
                // From 2, goal 0 skips straight to 60, the gateway to 0. Goals 2, 4 and 100 head
                // through 52; anything else goes through 56. Example: goal 3 runs 2, 56, 54, 55,
                // 3.
                if (goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (goal == 2 || goal == 4 || goal == 100)
                {
                    HumanNowPoint[t] = 52;
                }
                else
                {
                    HumanNowPoint[t] = 56;
                }
            }
            else if (HumanNowPoint[t] == 3)
            {
                // From 3, the hop depends on which side the goal lies: 100 through 50, goals 0, 1
                // and 10 through 55, every other goal through 57.
                if (goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    // These three goals share one exit, so they are grouped as switch cases rather
                    // than chained comparisons.
                    switch (goal)
                    {
                        case 0:
                        case 1:
                        case 10:
                            HumanNowPoint[t] = 55;
                            break;
                        default:
                            HumanNowPoint[t] = 57;
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 4)
            {
                // From 4, goal 100 uses 50 and goal 3 uses 57, so going from 3 to 4 and back
                // passes 57 both ways. Other goals leave through 51.
                if (goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else if (goal == 3)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    HumanNowPoint[t] = 51;
                }
            }
            else if (HumanNowPoint[t] == 10)
            {
                // From 10, goals 1 and 2 are direct neighbours. Example: goal 0 runs 10, 53, 60,
                // 0.
                if (goal == 1 || goal == 2)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 3 || goal == 100)
                {
                    HumanNowPoint[t] = 54;
                }
                else
                {
                    HumanNowPoint[t] = 53;
                }
            }
            else if (HumanNowPoint[t] == 50)
            {
                // 50 reaches 3 and 4 directly and is the last stop before 66 on the way to 100.
                if (goal == 3 || goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = 55;
                }
                else if (goal == 100)
                {
                    if (HumanSyurui[t] == 0)
                    {
                        CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                    }
                    HumanNowPoint[t] = 66;
                }
                else
                {
                    HumanNowPoint[t] = 51;
                }
            }
            else if (HumanNowPoint[t] == 51)
            {
                // 51 links 4 and 50. Goals 3 and 100 turn back to 50; all others go on to 52.
                if (goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 3 || goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    HumanNowPoint[t] = 52;
                }
            }
            else if (HumanNowPoint[t] == 52)
            {
                // From 52, goal 0 goes straight to 60, as it does from 2 and 53. Goals 3, 4 and
                // 100 go back toward 51, and the rest go on to 53.
                if (goal == 2)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (goal == 3 || goal == 4 || goal == 100)
                {
                    HumanNowPoint[t] = 51;
                }
                else
                {
                    HumanNowPoint[t] = 53;
                }
            }
            else if (HumanNowPoint[t] == 53)
            {
                // 53 sits between 52, 56 and 60. Its fallback, which covers 4 and 100, hands off
                // to 52.
                if (goal == 2 || goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 1 || goal == 3)
                {
                    HumanNowPoint[t] = 56;
                }
                else if (goal == 0)
                {
                    HumanNowPoint[t] = 60;
                }
                else
                {
                    HumanNowPoint[t] = 52;
                }
            }
            else if (HumanNowPoint[t] == 54)
            {
                if (goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0 || goal == 2)
                {
                    HumanNowPoint[t] = 56;
                }
                else if (goal == 4)
                {
                    HumanNowPoint[t] = 53;
                }
                else
                {
                    HumanNowPoint[t] = 55;
                }
            }
            else if (HumanNowPoint[t] == 55)
            {
                // From 55, goal 4 goes via 57 and goal 100 via 50; any other goal, including 0, 1
                // and 10, heads back to 54.
                if (goal == 3)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 4)
                {
                    HumanNowPoint[t] = 57;
                }
                else if (goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    HumanNowPoint[t] = 54;
                }
            }
            else if (HumanNowPoint[t] == 56)
            {
                // 56 directly reaches 1, 2 and 10. Goal 3 goes via 54, and everything else,
                // including 0 and 4, goes via 53.
                if (goal == 1 || goal == 2 || goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 3)
                {
                    HumanNowPoint[t] = 54;
                }
                else
                {
                    HumanNowPoint[t] = 53;
                }
            }
            else if (HumanNowPoint[t] == 57)
            {
                // From 57, goal 1 goes via 55 and goal 100 via 50; the fallback to 51 covers the
                // remaining goals, such as 0, 2 and 10.
                if (goal == 3 || goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else if (goal == 1)
                {
                    HumanNowPoint[t] = 55;
                }
                else
                {
                    HumanNowPoint[t] = 51;
                }
            }
            else if (HumanNowPoint[t] == 60)
            {
                // 60 is the only row that returns point 0. Every other goal goes back out through
                // 53.
                if (goal == 0)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    HumanNowPoint[t] = 53;
                }
            }
            else if (HumanNowPoint[t] == 66)
            {
                if (goal == 100)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    HumanNowPoint[t] = 50;
                    if (HumanSyurui[t] == 0)
                    {
                        CallFuki(t, 0, 40, 1, 0);
                    }
                }
            }
            else if (HumanNowPoint[t] == 100)
            {
                // At 100 in office 0, the listed goals keep the point at 100, so each call repeats
                // NextTarget with 100. Any other goal leaves through 66, and in this office that
                // exit makes no CallFuki call, unlike the 66-to-50 hop.
                switch (goal)
                {
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 11:
                    case 12:
                    case 101:
                        break;
                    default:
                        HumanNowPoint[t] = 66;
                        break;
                }
            }
        }
        else if (KaishaOffice == 1)
        {
            if (HumanNowPoint[t] == 0)
            {
                if (goal == 0)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    HumanNowPoint[t] = 55;
                }
            }
            else if (HumanNowPoint[t] == 1)
            {
                // From 1, the range test covers goals 3, 4, 5 and 6, which all go through 53. All
                // other goals, including 0 and 100, go through 54.
                if (goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal >= 3 && goal <= 6)
                {
                    HumanNowPoint[t] = 53;
                }
                else
                {
                    HumanNowPoint[t] = 54;
                }
            }
            else if (HumanNowPoint[t] == 2)
            {
                // From 2, goal 33 is a direct neighbour and appears in no other row of this table.
                // The listed goals turn toward 54; the rest, such as 4, 6 and 100, go via 50.
                if (goal == 33)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 1 || goal == 0 || goal == 10 || goal == 3 || goal == 5)
                {
                    HumanNowPoint[t] = 54;
                }
                else
                {
                    HumanNowPoint[t] = 50;
                }
            }
            else if (HumanNowPoint[t] == 3)
            {
                // 3 and 5 both reach 5 and 6 directly. Goals 0, 1 and 10 go via 57; every other
                // goal, such as 4 or 100, goes via 60.
                if (goal == 5 || goal == 6)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0 || goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    HumanNowPoint[t] = 60;
                }
            }
            else if (HumanNowPoint[t] == 4)
            {
                // From 4, goal 3 goes via 60 together with 0, 1 and 10, while the remaining goals
                // (for example 11, 12, 15 and 100) go via 56.
                if (goal == 5 || goal == 6)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0 || goal == 1 || goal == 3 || goal == 10)
                {
                    HumanNowPoint[t] = 60;
                }
                else
                {
                    HumanNowPoint[t] = 56;
                }
            }
            else if (HumanNowPoint[t] == 5)
            {
                // 5 mirrors 3 but reaches 3 and 4 directly. Example: from 3 to goal 10 the route
                // is 3, 57, 53, 10.
                if (goal == 3 || goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0 || goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    HumanNowPoint[t] = 60;
                }
            }
            else if (HumanNowPoint[t] == 6)
            {
                // From 6, goals 15, 100 and 2 go via 58, and goals 5, 0, 10 and 1 via 60. The
                // innermost else, which covers 11 and 12, goes via 51.
                if (goal == 3 || goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    switch (goal)
                    {
                        case 15:
                        case 100:
                        case 2:
                            HumanNowPoint[t] = 58;
                            break;
                        default:
                            if (goal == 5 || goal == 0 || goal == 10 || goal == 1)
                            {
                                HumanNowPoint[t] = 60;
                            }
                            else
                            {
                                HumanNowPoint[t] = 51;
                            }
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 8)
            {
            }
            else if (HumanNowPoint[t] == 10)
            {
                // 10 mirrors 1: goal 1 is direct, goals 3 to 6 go via 53, and all other goals via
                // 54.
                if (goal == 1)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 3 || goal == 4 || goal == 5 || goal == 6)
                {
                    HumanNowPoint[t] = 53;
                }
                else
                {
                    HumanNowPoint[t] = 54;
                }
            }
            else if (HumanNowPoint[t] == 11 || HumanNowPoint[t] == 12)
            {
                // 11 and 12 share one row: goal 4 is direct, goals 3, 5 and 6 go via 51, and all
                // others via 58.
                if (goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    switch (goal)
                    {
                        case 3:
                        case 5:
                        case 6:
                            HumanNowPoint[t] = 51;
                            break;
                        default:
                            HumanNowPoint[t] = 58;
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 15)
            {
                // In office 1, point 15 leads to 66 whatever the goal is (goal 15 itself is caught
                // by the arrival branch first).
                HumanNowPoint[t] = 66;
            }
            else if (HumanNowPoint[t] == 50)
            {
                // From 50, goal 2 is direct, and goals 0, 10 and 1 head to 54.
                if (goal == 2)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    switch (goal)
                    {
                        case 0:
                        case 10:
                        case 1:
                            HumanNowPoint[t] = 54;
                            break;
                        default:
                            // In office 1, goal 100 is reached from 50 in one hop; office 0 goes
                            // through 66 first. The CallFuki call with 17 + Rndm(4) is kept for
                            // HumanSyurui 0.
                            if (goal == 100)
                            {
                                if (HumanSyurui[t] == 0)
                                {
                                    CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                                }
                                HumanNowPoint[t] = 100;
                            }
                            else if (goal == 15)
                            {
                                HumanNowPoint[t] = 66;
                            }
                            else
                            {
                                HumanNowPoint[t] = 58;
                            }
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 51)
            {
                // From 51, goals 4, 6, 11 and 12 are direct. Goals 3 and 5 go via 60, the listed
                // far goals via 58, and anything unlisted falls back to 50.
                switch (goal)
                {
                    case 4:
                    case 6:
                    case 11:
                    case 12:
                        HumanNowPoint[t] = goal;
                        break;
                    default:
                        if (goal == 3 || goal == 5)
                        {
                            HumanNowPoint[t] = 60;
                        }
                        else if (goal == 2 || goal == 1 || goal == 0 || goal == 10 || goal == 15 || goal == 100)
                        {
                            HumanNowPoint[t] = 58;
                        }
                        else
                        {
                            HumanNowPoint[t] = 50;
                        }
                        break;
                }
            }
            else if (HumanNowPoint[t] == 52)
            {
                // 52 reaches 3 and 5 directly. Goals on the 4/6/11/12/100 side go via 60, and all
                // others via 53.
                if (goal == 3 || goal == 5)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 4 || goal == 6 || goal == 11 || goal == 12 || goal == 100)
                {
                    HumanNowPoint[t] = 60;
                }
                else
                {
                    HumanNowPoint[t] = 53;
                }
            }
            else if (HumanNowPoint[t] == 53)
            {
                // From 53, goals 1 and 10 are direct; goals 3 to 6 go via 57 and the rest via 54.
                if (goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 3 || goal == 4 || goal == 5 || goal == 6)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    HumanNowPoint[t] = 54;
                }
            }
            else if (HumanNowPoint[t] == 54)
            {
                // 54 is the crossing between 55 (toward 0), 53, 50 and 61. Its fallback to 61
                // takes goals such as 4, 6, 11 and 12.
                if (goal == 1 || goal == 2 || goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0)
                {
                    HumanNowPoint[t] = 55;
                }
                else if (goal == 3 || goal == 5)
                {
                    HumanNowPoint[t] = 53;
                }
                else if (goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    HumanNowPoint[t] = 61;
                }
            }
            else if (HumanNowPoint[t] == 55)
            {
                // 55 only forwards: to 0 if that is the goal, otherwise to 54.
                if (goal == 0)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    HumanNowPoint[t] = 54;
                }
            }
            else if (HumanNowPoint[t] == 56)
            {
                // From 56, goals 4 and 6 are direct and 3 and 5 go via 60. Every remaining goal,
                // including 15 and 100, goes to 58.
                if (goal == 4 || goal == 6)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 3 || goal == 5)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 58;
                }
                else
                {
                    HumanNowPoint[t] = 58;
                }
            }
            else if (HumanNowPoint[t] == 57)
            {
                // From 57, goals 3 and 5 are direct. The case list sends 4, 6, 11, 12, 100 and 15
                // via 60; goals such as 0, 1, 2 and 10 go via 53.
                if (goal == 3 || goal == 5)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    switch (goal)
                    {
                        case 4:
                        case 6:
                        case 11:
                        case 12:
                        case 100:
                        case 15:
                            HumanNowPoint[t] = 60;
                            break;
                        default:
                            HumanNowPoint[t] = 53;
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 58)
            {
                if (goal == 11 || goal == 12)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0 || goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = 61;
                }
                else if (goal == 100)
                {
                    HumanNowPoint[t] = 100;
                }
                else if (goal == 15)
                {
                    HumanNowPoint[t] = 66;
                }
                else if (goal == 2 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    // The goals still left here are sorted: 3, 5 and 6 go through 51, and anything
                    // else (4, for example) through 56.
                    switch (goal)
                    {
                        case 3:
                        case 5:
                        case 6:
                            HumanNowPoint[t] = 51;
                            break;
                        default:
                            HumanNowPoint[t] = 56;
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 59)
            {
                // From 59, goals 0, 1, 2 and 10 go via 61 and all others via 50.
                if (goal == 1 || goal == 2 || goal == 0 || goal == 10)
                {
                    HumanNowPoint[t] = 61;
                }
                else
                {
                    HumanNowPoint[t] = 50;
                }
            }
            else if (HumanNowPoint[t] == 60)
            {
                // 60 reaches goals 3 to 6 directly. Goals 0, 1 and 10 go via 57; the rest, such as
                // 2, 11, 12 and 100, go via 51.
                if (goal >= 3 && goal <= 6)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0 || goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    HumanNowPoint[t] = 51;
                }
            }
            else if (HumanNowPoint[t] == 61)
            {
                // From 61, goal 2 is direct and goals 15 and 100 go through 50.
                if (goal == 2)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    // The remaining goals split by side: 4, 6, 11 and 12 go toward 58, and
                    // everything else (0, 1, 3, 5, 10) goes toward 54.
                    switch (goal)
                    {
                        case 4:
                        case 6:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 58;
                            break;
                        default:
                            HumanNowPoint[t] = 54;
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 66)
            {
                // 66 is a direct neighbour of both 15 and 100; any other goal is sent back to 50.
                if (goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    HumanNowPoint[t] = 50;
                }
            }
            else if (HumanNowPoint[t] == 100)
            {
                // At 100 in office 1, goals 7, 8, 12 and 101 keep the point at 100. Every other
                // goal first calls CallFuki with 0 for HumanSyurui 0, then leaves to 66 for goal
                // 15, to 58 for goals 3, 4, 5, 6 and 11, and to 50 otherwise.
                switch (goal)
                {
                    case 7:
                    case 8:
                    case 12:
                    case 101:
                        break;
                    default:
                        if (goal == 15)
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 66;
                        }
                        else if (goal == 3 || goal == 4 || goal == 5 || goal == 6 || goal == 11)
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 58;
                        }
                        else
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 50;
                        }
                        break;
                }
            }
        }
        else if (KaishaOffice == 2)
        {
            if (HumanNowPoint[t] == 0)
            {
                if (goal == 0)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    HumanNowPoint[t] = 59;
                }
            }
            else if (HumanNowPoint[t] == 1)
            {
                // From 1, no goal is reached directly; the listed goals go via 50 and all others
                // via 57. Example: goal 10 runs 1, 57, 10.
                if (goal == 50 || goal == 2 || goal == 4 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    HumanNowPoint[t] = 57;
                }
            }
            else if (HumanNowPoint[t] == 2)
            {
                // 2 also has no direct neighbour: the listed goals go via 51 and everything else
                // via 50.
                if (goal == 51 || goal == 4 || goal == 6 || goal == 8 || goal == 11 || goal == 12 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 51;
                }
                else
                {
                    HumanNowPoint[t] = 50;
                }
            }
            else if (HumanNowPoint[t] == 3)
            {
                // 3 is a junction of many exits, tested in order. Goals 5 and 6 are direct; 0 goes
                // via 58, 4, 2, 11 and 12 via 60, 7 and 8 via 64, 1 and 10 via 63, and 15 and 100
                // via 52. Anything left over goes via 56.
                if (goal == 5 || goal == 6)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0)
                {
                    HumanNowPoint[t] = 58;
                }
                else if (goal == 4 || goal == 2 || goal == 11 || goal == 12)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (goal == 7 || goal == 8)
                {
                    HumanNowPoint[t] = 64;
                }
                else if (goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = 63;
                }
                else if (goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 52;
                }
                else
                {
                    HumanNowPoint[t] = 56;
                }
            }
            else if (HumanNowPoint[t] == 4)
            {
                if (goal == 5 || goal == 6)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 1 || goal == 2)
                {
                    HumanNowPoint[t] = 62;
                }
                else
                {
                    // Goals 8, 11 and 12 go through 61, goals 15 and 100 through 52, and any other
                    // goal (0, 3, 10, ...) through 60.
                    switch (goal)
                    {
                        case 8:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 61;
                            break;
                        default:
                            if (goal == 15 || goal == 100)
                            {
                                HumanNowPoint[t] = 52;
                            }
                            else
                            {
                                HumanNowPoint[t] = 60;
                            }
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 5)
            {
                // From 5, goals 3 and 4 are direct, and goals 33 and 31 have their own hops to 64
                // and 58. No other row of this table tests 33 or 31 as a goal.
                if (goal == 3 || goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = 63;
                }
                else if (goal == 2)
                {
                    HumanNowPoint[t] = 62;
                }
                else if (goal == 33)
                {
                    HumanNowPoint[t] = 64;
                }
                else if (goal == 31)
                {
                    HumanNowPoint[t] = 58;
                }
                else
                {
                    // Goals 6, 11 and 12 go through 60, goals 7 and 8 through 64, and 15 and 100
                    // through 52. All remaining goals go through 56.
                    switch (goal)
                    {
                        case 6:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 60;
                            break;
                        default:
                            if (goal == 7 || goal == 8)
                            {
                                HumanNowPoint[t] = 64;
                            }
                            else if (goal == 2 || goal == 15 || goal == 100)
                            {
                                HumanNowPoint[t] = 52;
                            }
                            else
                            {
                                HumanNowPoint[t] = 56;
                            }
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 6)
            {
                // From 6, goals 3 and 4 are direct and goal 5 goes via 60.
                if (goal == 3 || goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 5)
                {
                    HumanNowPoint[t] = 60;
                }
                else
                {
                    // Goals 8, 11 and 12 go through 61, goals 2, 15 and 100 through 52, and goal
                    // 10 through 63. Any other goal (0, 1, 7) goes through 56.
                    switch (goal)
                    {
                        case 8:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 61;
                            break;
                        default:
                            if (goal == 2 || goal == 15 || goal == 100)
                            {
                                HumanNowPoint[t] = 52;
                            }
                            else if (goal == 10)
                            {
                                HumanNowPoint[t] = 63;
                            }
                            else
                            {
                                HumanNowPoint[t] = 56;
                            }
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 7)
            {
                // 7 reaches neither neighbour as a goal here: the listed goals go to 54 and the
                // rest to 55. Example: goal 3 runs 7, 55, 64, 3.
                if (goal == 54 || goal == 2 || goal == 4 || goal == 6 || goal == 8 || goal == 11 || goal == 12 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 54;
                }
                else
                {
                    HumanNowPoint[t] = 55;
                }
            }
            else if (HumanNowPoint[t] == 8)
            {
                // 8 works the same way, sending the listed goals to 53 and all others to 54.
                if (goal == 53 || goal == 2 || goal == 4 || goal == 6 || goal == 11 || goal == 12 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 53;
                }
                else
                {
                    HumanNowPoint[t] = 54;
                }
            }
            else if (HumanNowPoint[t] == 10)
            {
                // 10 never returns the goal itself: goals 1 and 2 go via 57, goal 0 via 58, and
                // every other goal via 63. Example: goal 3 runs 10, 63, 3.
                if (goal == 1 || goal == 2)
                {
                    HumanNowPoint[t] = 57;
                }
                else if (goal == 0)
                {
                    HumanNowPoint[t] = 58;
                }
                else
                {
                    HumanNowPoint[t] = 63;
                }
            }
            else if (HumanNowPoint[t] == 11 || HumanNowPoint[t] == 12)
            {
                // In office 2, points 11 and 12 always lead to 61 whatever the goal.
                HumanNowPoint[t] = 61;
            }
            else if (HumanNowPoint[t] == 15)
            {
                // Point 15 always leads to 66; goal 15 itself is caught by the arrival branch.
                HumanNowPoint[t] = 66;
            }
            else if (HumanNowPoint[t] == 50)
            {
                // From 50, goals 1 and 2 are direct. The listed goals move on to 51, and every
                // other goal falls back to 57.
                if (goal == 1 || goal == 2)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 4 || goal == 11 || goal == 12 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 51;
                }
                else
                {
                    HumanNowPoint[t] = 57;
                }
            }
            else if (HumanNowPoint[t] == 51)
            {
                // From 51, goal 2 is direct, and goals 4, 11 and 12 head to 62.
                if (goal == 2)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    switch (goal)
                    {
                        case 4:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 62;
                            break;
                        default:
                            // Goal 1, or any goal from 30 to 49 inclusive (for example 31 or 33),
                            // goes back through 50. All other goals go on to 52.
                            if (goal == 1 || (30 <= goal && goal <= 49))
                            {
                                HumanNowPoint[t] = 50;
                            }
                            else
                            {
                                HumanNowPoint[t] = 52;
                            }
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 52)
            {
                // 52 is the main hub of office 2, reaching goals 3 to 6 directly. The checks run
                // in order: goal 0 and goals 30 to 49 go via 56, and goals 7 and 8 via 53. Goal 10
                // goes via 60, 11 and 12 via 61, and goal 15 via 66.
                if (goal == 3 || goal == 4 || goal == 5 || goal == 6)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0 || (30 <= goal && goal <= 49))
                {
                    HumanNowPoint[t] = 56;
                }
                else if (7 <= goal && goal <= 8)
                {
                    HumanNowPoint[t] = 53;
                }
                else if (goal == 10)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (goal == 11 || goal == 12)
                {
                    HumanNowPoint[t] = 61;
                }
                else if (goal == 15)
                {
                    HumanNowPoint[t] = 66;
                }
                else if (goal == 100)
                {
                    // 52 is the only row in this table that reaches 100, so every route to 100
                    // passes here. CallFuki gets 17 + Rndm(4) for HumanSyurui 0 before the move.
                    if (HumanSyurui[t] == 0)
                    {
                        CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                    }
                    HumanNowPoint[t] = 100;
                }
                else
                {
                    // The fallback to 51 takes goals such as 1 and 2 back toward 50 and 62.
                    HumanNowPoint[t] = 51;
                }
            }
            else if (HumanNowPoint[t] == 53)
            {
                // From 53, goal 8 is direct.
                if (goal == 8)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    // Goals 6, 10, 11 and 12 go through 61. Goals 15, 100 and 1 to 5 go through
                    // 52, and anything else, such as 0 or 7, goes toward 54.
                    switch (goal)
                    {
                        case 6:
                        case 10:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 61;
                            break;
                        default:
                            if (goal == 15 || goal == 100 || (1 <= goal && goal <= 5))
                            {
                                HumanNowPoint[t] = 52;
                            }
                            else
                            {
                                HumanNowPoint[t] = 54;
                            }
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 54)
            {
                // From 54, goals 7 and 8 are direct; the listed goals go via 53 and every
                // remaining goal via 55.
                if (goal == 7 || goal == 8)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 2 || goal == 4 || goal == 6 || goal == 8 || goal == 11 || goal == 12 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 53;
                }
                else
                {
                    HumanNowPoint[t] = 55;
                }
            }
            else if (HumanNowPoint[t] == 55)
            {
                // From 55, goal 7 is direct and goals 3 and 5 go via 64. The listed goals go back
                // to 54, and anything else via 56.
                if (goal == 7)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 3 || goal == 5)
                {
                    HumanNowPoint[t] = 64;
                }
                else if (goal == 8 || goal == 11 || goal == 12 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 54;
                }
                else
                {
                    HumanNowPoint[t] = 56;
                }
            }
            else if (HumanNowPoint[t] == 56)
            {
                // 56 reaches 3, 5, 6 and 10 directly. The nested switch splits the other goals: 4,
                // 11 and 12 go to 60, 0 to 58, 1 and 2 to 57, 7 and 8 to 55, and the rest to 52.
                switch (goal)
                {
                    case 3:
                    case 5:
                    case 6:
                    case 10:
                        HumanNowPoint[t] = goal;
                        break;
                    default:
                        switch (goal)
                        {
                            case 4:
                            case 11:
                            case 12:
                                HumanNowPoint[t] = 60;
                                break;
                            default:
                                if (goal == 0)
                                {
                                    HumanNowPoint[t] = 58;
                                }
                                else if (goal == 1 || goal == 2)
                                {
                                    HumanNowPoint[t] = 57;
                                }
                                else if (goal == 7 || goal == 8)
                                {
                                    HumanNowPoint[t] = 55;
                                }
                                else
                                {
                                    HumanNowPoint[t] = 52;
                                }
                                break;
                        }
                        break;
                }
            }
            else if (HumanNowPoint[t] == 57)
            {
                // From 57, goals 1 and 10 are direct.
                if (goal == 1 || goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    // Goals 3, 6, 11 and 12 go through 63, goal 0 through 58 and goal 2 through
                    // 50. All others, such as 4, 5 or 100, go through 56.
                    switch (goal)
                    {
                        case 3:
                        case 6:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 63;
                            break;
                        default:
                            if (goal == 0)
                            {
                                HumanNowPoint[t] = 58;
                            }
                            else if (goal == 2)
                            {
                                HumanNowPoint[t] = 50;
                            }
                            else
                            {
                                HumanNowPoint[t] = 56;
                            }
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 58)
            {
                // From 58, goals 3 and 10 are direct and goal 0 goes through 59. Goals 1 and 2 use
                // 57; goals 4, 6, 11 and 12 go via 60 and anything else via 56.
                if (goal == 3 || goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 0)
                {
                    HumanNowPoint[t] = 59;
                }
                else if (goal == 1 || goal == 2)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    switch (goal)
                    {
                        case 4:
                        case 6:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 60;
                            break;
                        default:
                            HumanNowPoint[t] = 56;
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 59)
            {
                // 59 forwards only: to 0 if that is the goal, otherwise to 58.
                if (goal == 0)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    HumanNowPoint[t] = 58;
                }
            }
            else if (HumanNowPoint[t] == 60)
            {
                // From 60, the range test covers goals 3 to 6, all of them direct. Goal 2 then
                // goes via 62, goals 8, 15 and 100 via 52, and goal 0 via 58. Goal 10 goes via 63,
                // goals 11 and 12 via 61, and the rest via 56.
                if (3 <= goal && goal <= 6)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 2)
                {
                    HumanNowPoint[t] = 62;
                }
                else if (goal == 8 || goal == 15 || goal == 100)
                {
                    HumanNowPoint[t] = 52;
                }
                else if (goal == 0)
                {
                    HumanNowPoint[t] = 58;
                }
                else if (goal == 10)
                {
                    HumanNowPoint[t] = 63;
                }
                else if (goal == 11 || goal == 12)
                {
                    HumanNowPoint[t] = 61;
                }
                else
                {
                    HumanNowPoint[t] = 56;
                }
            }
            else if (HumanNowPoint[t] == 61)
            {
                // From 61, goals 6, 11 and 12 are direct. Goals 7 and 8 go via 53, goal 10 via 60,
                // and any other goal via 52.
                switch (goal)
                {
                    case 6:
                    case 11:
                    case 12:
                        HumanNowPoint[t] = goal;
                        break;
                    default:
                        if (goal == 7 || goal == 8)
                        {
                            HumanNowPoint[t] = 53;
                        }
                        else if (goal == 10)
                        {
                            HumanNowPoint[t] = 60;
                        }
                        else
                        {
                            HumanNowPoint[t] = 52;
                        }
                        break;
                }
            }
            else if (HumanNowPoint[t] == 62)
            {
                // 62 links 4 with 51: goal 4 is direct, and goals 1 and 2 go via 51. Goals 11 and
                // 12 go via 61, and every other goal via 52.
                if (goal == 4)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 1 || goal == 2)
                {
                    HumanNowPoint[t] = 51;
                }
                else if (goal == 11 || goal == 12)
                {
                    HumanNowPoint[t] = 61;
                }
                else
                {
                    HumanNowPoint[t] = 52;
                }
            }
            else if (HumanNowPoint[t] == 63)
            {
                // From 63, goals 3 and 10 are direct and goals 1 and 2 go via 57. Goals 4, 6, 11
                // and 12 go via 60, and every other goal via 56.
                if (goal == 3 || goal == 10)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 1 || goal == 2)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    switch (goal)
                    {
                        case 4:
                        case 6:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 60;
                            break;
                        default:
                            HumanNowPoint[t] = 56;
                            break;
                    }
                }
            }
            else if (HumanNowPoint[t] == 64)
            {
                // From 64, goals 3 and 5 are direct and goals 7 and 8 go via 55; everything else
                // goes via 56.
                if (goal == 3 || goal == 5)
                {
                    HumanNowPoint[t] = goal;
                }
                else if (goal == 7 || goal == 8)
                {
                    HumanNowPoint[t] = 55;
                }
                else
                {
                    HumanNowPoint[t] = 56;
                }
            }
            else if (HumanNowPoint[t] == 65)
            {
                // 65 never returns its goal: goals 7 and 8 go via 55 and every other goal via 64.
                if (goal == 7 || goal == 8)
                {
                    HumanNowPoint[t] = 55;
                }
                else
                {
                    HumanNowPoint[t] = 64;
                }
            }
            else if (HumanNowPoint[t] == 66)
            {
                // In office 2, 66 reaches only 15 directly; every other goal, including 100, goes
                // back to 52, which is the way into 100.
                if (goal == 15)
                {
                    HumanNowPoint[t] = goal;
                }
                else
                {
                    HumanNowPoint[t] = 52;
                }
            }
            else if (HumanNowPoint[t] == 100)
            {
                // At 100 in office 2, only goal 101 keeps the point at 100. Any other goal makes
                // the CallFuki call with 0 for HumanSyurui 0 and then leaves: to 66 for goals 15
                // and 66, to 52 otherwise.
                if (goal == 101)
                {
                }
                else if (goal == 15 || goal == 66)
                {
                    if (HumanSyurui[t] == 0)
                    {
                        CallFuki(t, 0, 40, 1, 0);
                    }
                    HumanNowPoint[t] = 66;
                }
                else
                {
                    if (HumanSyurui[t] == 0)
                    {
                        CallFuki(t, 0, 40, 1, 0);
                    }
                    HumanNowPoint[t] = 52;
                }
            }
        }
        // Runs on every path, including arrival, a failed distance test and an unmatched
        // KaishaOffice or point. It gets whatever HumanNowPoint[t] now holds, with t and a fixed
        // 1.
        NextTarget(HumanNowPoint[t], t, 1);
    }
}
}
