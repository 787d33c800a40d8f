namespace form {
public partial class GameForm : MyFormBase
{
    public void NextPoint(int t)
    {
        int num = HumanGoalPoint[t];
        if (HumanNowPoint[t] == num)
        {
            if (this.Distan(HumanX[t], HumanY[t], HumanPX[t], HumanPY[t]) <= HumanWidthDistan)
            {
                if (HumanMeetMode[t] == 1 || HumanMeetMode[t] == 2)
                {
                    HumanMeetMode[t] = 0;
                }
                HumanStop[t] = 1;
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
                if (num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 3 || num == 100)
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
                if (num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (num == 2 || num == 4 || num == 100)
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
                if (num == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    switch (num)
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
                if (num == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else if (num == 3)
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
                if (num == 1 || num == 2)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 3 || num == 100)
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
                if (num == 3 || num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 1 || num == 10)
                {
                    HumanNowPoint[t] = 55;
                }
                else if (num == 100)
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
                if (num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 3 || num == 100)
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
                if (num == 2)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (num == 3 || num == 4 || num == 100)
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
                if (num == 2 || num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 1 || num == 3)
                {
                    HumanNowPoint[t] = 56;
                }
                else if (num == 0)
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
                if (num == 1 || num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0 || num == 2)
                {
                    HumanNowPoint[t] = 56;
                }
                else if (num == 4)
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
                if (num == 3)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 4)
                {
                    HumanNowPoint[t] = 57;
                }
                else if (num == 100)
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
                if (num == 1 || num == 2 || num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 3)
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
                if (num == 3 || num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else if (num == 1)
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
                if (num == 0)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    HumanNowPoint[t] = 53;
                }
            }
            else if (HumanNowPoint[t] == 66)
            {
                if (num == 100)
                {
                    HumanNowPoint[t] = num;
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
                switch (num)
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
                if (num == 0)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    HumanNowPoint[t] = 55;
                }
            }
            else if (HumanNowPoint[t] == 1)
            {
                if (num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num >= 3 && num <= 6)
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
                if (num == 33)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 1 || num == 0 || num == 10 || num == 3 || num == 5)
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
                if (num == 5 || num == 6)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0 || num == 1 || num == 10)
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
                if (num == 5 || num == 6)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0 || num == 1 || num == 3 || num == 10)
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
                if (num == 3 || num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0 || num == 1 || num == 10)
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
                if (num == 3 || num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    switch (num)
                    {
                        case 15:
                        case 100:
                        case 2:
                            HumanNowPoint[t] = 58;
                            break;
                        default:
                            if (num == 5 || num == 0 || num == 10 || num == 1)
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
                if (num == 1)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 3 || num == 4 || num == 5 || num == 6)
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
                if (num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    switch (num)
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
                HumanNowPoint[t] = 66;
            }
            else if (HumanNowPoint[t] == 50)
            {
                if (num == 2)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    switch (num)
                    {
                        case 0:
                        case 10:
                        case 1:
                            HumanNowPoint[t] = 54;
                            break;
                        default:
                            if (num == 100)
                            {
                                if (HumanSyurui[t] == 0)
                                {
                                    CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                                }
                                HumanNowPoint[t] = 100;
                            }
                            else if (num == 15)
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
                switch (num)
                {
                    case 4:
                    case 6:
                    case 11:
                    case 12:
                        HumanNowPoint[t] = num;
                        break;
                    default:
                        if (num == 3 || num == 5)
                        {
                            HumanNowPoint[t] = 60;
                        }
                        else if (num == 2 || num == 1 || num == 0 || num == 10 || num == 15 || num == 100)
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
                if (num == 3 || num == 5)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 4 || num == 6 || num == 11 || num == 12 || num == 100)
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
                if (num == 1 || num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 3 || num == 4 || num == 5 || num == 6)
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
                if (num == 1 || num == 2 || num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0)
                {
                    HumanNowPoint[t] = 55;
                }
                else if (num == 3 || num == 5)
                {
                    HumanNowPoint[t] = 53;
                }
                else if (num == 15 || num == 100)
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
                if (num == 0)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    HumanNowPoint[t] = 54;
                }
            }
            else if (HumanNowPoint[t] == 56)
            {
                if (num == 4 || num == 6)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 3 || num == 5)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (num == 15 || num == 100)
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
                if (num == 3 || num == 5)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    switch (num)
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
                if (num == 11 || num == 12)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0 || num == 1 || num == 10)
                {
                    HumanNowPoint[t] = 61;
                }
                else if (num == 100)
                {
                    HumanNowPoint[t] = 100;
                }
                else if (num == 15)
                {
                    HumanNowPoint[t] = 66;
                }
                else if (num == 2 || num == 15 || num == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    switch (num)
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
                if (num == 1 || num == 2 || num == 0 || num == 10)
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
                if (num >= 3 && num <= 6)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0 || num == 1 || num == 10)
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
                if (num == 2)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 15 || num == 100)
                {
                    HumanNowPoint[t] = 50;
                }
                else
                {
                    switch (num)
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
                if (num == 15 || num == 100)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    HumanNowPoint[t] = 50;
                }
            }
            else if (HumanNowPoint[t] == 100)
            {
                switch (num)
                {
                    case 7:
                    case 8:
                    case 12:
                    case 101:
                        break;
                    default:
                        if (num == 15)
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 66;
                        }
                        else if (num == 3 || num == 4 || num == 5 || num == 6 || num == 11)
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
                if (num == 0)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    HumanNowPoint[t] = 59;
                }
            }
            else if (HumanNowPoint[t] == 1)
            {
                if (num == 50 || num == 2 || num == 4 || num == 15 || num == 100)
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
                if (num == 51 || num == 4 || num == 6 || num == 8 || num == 11 || num == 12 || num == 15 || num == 100)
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
                if (num == 5 || num == 6)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0)
                {
                    HumanNowPoint[t] = 58;
                }
                else if (num == 4 || num == 2 || num == 11 || num == 12)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (num == 7 || num == 8)
                {
                    HumanNowPoint[t] = 64;
                }
                else if (num == 1 || num == 10)
                {
                    HumanNowPoint[t] = 63;
                }
                else if (num == 15 || num == 100)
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
                if (num == 5 || num == 6)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 1 || num == 2)
                {
                    HumanNowPoint[t] = 62;
                }
                else
                {
                    switch (num)
                    {
                        case 8:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 61;
                            break;
                        default:
                            if (num == 15 || num == 100)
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
                if (num == 3 || num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 1 || num == 10)
                {
                    HumanNowPoint[t] = 63;
                }
                else if (num == 2)
                {
                    HumanNowPoint[t] = 62;
                }
                else if (num == 33)
                {
                    HumanNowPoint[t] = 64;
                }
                else if (num == 31)
                {
                    HumanNowPoint[t] = 58;
                }
                else
                {
                    switch (num)
                    {
                        case 6:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 60;
                            break;
                        default:
                            if (num == 7 || num == 8)
                            {
                                HumanNowPoint[t] = 64;
                            }
                            else if (num == 2 || num == 15 || num == 100)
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
                if (num == 3 || num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 5)
                {
                    HumanNowPoint[t] = 60;
                }
                else
                {
                    switch (num)
                    {
                        case 8:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 61;
                            break;
                        default:
                            if (num == 2 || num == 15 || num == 100)
                            {
                                HumanNowPoint[t] = 52;
                            }
                            else if (num == 10)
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
                if (num == 54 || num == 2 || num == 4 || num == 6 || num == 8 || num == 11 || num == 12 || num == 15 || num == 100)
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
                if (num == 53 || num == 2 || num == 4 || num == 6 || num == 11 || num == 12 || num == 15 || num == 100)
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
                if (num == 1 || num == 2)
                {
                    HumanNowPoint[t] = 57;
                }
                else if (num == 0)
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
                HumanNowPoint[t] = 61;
            }
            else if (HumanNowPoint[t] == 15)
            {
                HumanNowPoint[t] = 66;
            }
            else if (HumanNowPoint[t] == 50)
            {
                if (num == 1 || num == 2)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 4 || num == 11 || num == 12 || num == 15 || num == 100)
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
                if (num == 2)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    switch (num)
                    {
                        case 4:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 62;
                            break;
                        default:
                            if (num == 1 || (30 <= num && num <= 49))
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
                if (num == 3 || num == 4 || num == 5 || num == 6)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0 || (30 <= num && num <= 49))
                {
                    HumanNowPoint[t] = 56;
                }
                else if (7 <= num && num <= 8)
                {
                    HumanNowPoint[t] = 53;
                }
                else if (num == 10)
                {
                    HumanNowPoint[t] = 60;
                }
                else if (num == 11 || num == 12)
                {
                    HumanNowPoint[t] = 61;
                }
                else if (num == 15)
                {
                    HumanNowPoint[t] = 66;
                }
                else if (num == 100)
                {
                    if (HumanSyurui[t] == 0)
                    {
                        CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                    }
                    HumanNowPoint[t] = 100;
                }
                else
                {
                    HumanNowPoint[t] = 51;
                }
            }
            else if (HumanNowPoint[t] == 53)
            {
                if (num == 8)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    switch (num)
                    {
                        case 6:
                        case 10:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 61;
                            break;
                        default:
                            if (num == 15 || num == 100 || (1 <= num && num <= 5))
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
                if (num == 7 || num == 8)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 2 || num == 4 || num == 6 || num == 8 || num == 11 || num == 12 || num == 15 || num == 100)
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
                if (num == 7)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 3 || num == 5)
                {
                    HumanNowPoint[t] = 64;
                }
                else if (num == 8 || num == 11 || num == 12 || num == 15 || num == 100)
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
                switch (num)
                {
                    case 3:
                    case 5:
                    case 6:
                    case 10:
                        HumanNowPoint[t] = num;
                        break;
                    default:
                        switch (num)
                        {
                            case 4:
                            case 11:
                            case 12:
                                HumanNowPoint[t] = 60;
                                break;
                            default:
                                if (num == 0)
                                {
                                    HumanNowPoint[t] = 58;
                                }
                                else if (num == 1 || num == 2)
                                {
                                    HumanNowPoint[t] = 57;
                                }
                                else if (num == 7 || num == 8)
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
                if (num == 1 || num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    switch (num)
                    {
                        case 3:
                        case 6:
                        case 11:
                        case 12:
                            HumanNowPoint[t] = 63;
                            break;
                        default:
                            if (num == 0)
                            {
                                HumanNowPoint[t] = 58;
                            }
                            else if (num == 2)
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
                if (num == 3 || num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 0)
                {
                    HumanNowPoint[t] = 59;
                }
                else if (num == 1 || num == 2)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    switch (num)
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
                if (num == 0)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    HumanNowPoint[t] = 58;
                }
            }
            else if (HumanNowPoint[t] == 60)
            {
                if (3 <= num && num <= 6)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 2)
                {
                    HumanNowPoint[t] = 62;
                }
                else if (num == 8 || num == 15 || num == 100)
                {
                    HumanNowPoint[t] = 52;
                }
                else if (num == 0)
                {
                    HumanNowPoint[t] = 58;
                }
                else if (num == 10)
                {
                    HumanNowPoint[t] = 63;
                }
                else if (num == 11 || num == 12)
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
                switch (num)
                {
                    case 6:
                    case 11:
                    case 12:
                        HumanNowPoint[t] = num;
                        break;
                    default:
                        if (num == 7 || num == 8)
                        {
                            HumanNowPoint[t] = 53;
                        }
                        else if (num == 10)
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
                if (num == 4)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 1 || num == 2)
                {
                    HumanNowPoint[t] = 51;
                }
                else if (num == 11 || num == 12)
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
                if (num == 3 || num == 10)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 1 || num == 2)
                {
                    HumanNowPoint[t] = 57;
                }
                else
                {
                    switch (num)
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
                if (num == 3 || num == 5)
                {
                    HumanNowPoint[t] = num;
                }
                else if (num == 7 || num == 8)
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
                if (num == 7 || num == 8)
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
                if (num == 15)
                {
                    HumanNowPoint[t] = num;
                }
                else
                {
                    HumanNowPoint[t] = 52;
                }
            }
            else if (HumanNowPoint[t] == 100)
            {
                if (num == 101)
                {
                }
                else if (num == 15 || num == 66)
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
        NextTarget(HumanNowPoint[t], t, 1);
    }
}
}
