/*
 * Runs one frame of the sub screen. It may first skip the frame to slow a held pad, then
 * dispatches keys through KeyRepeat, runs the game form's event, list, total and soft-key updates,
 * and clamps KaishaNinki to 0 to 100.
 */
namespace form
{
	public partial class SubForm : MyFormBase
	{
		public void  MainProcess()
		{
			if (GameForm.ModeForm == 14 || GameForm.ModeForm == 25 || GameForm.ModeForm == 27 || GameForm.ModeForm == 43 || (GameForm.ModeForm == 47 && GameForm.FormPageNow == 1) || GameForm.ModeForm == 49 || GameForm.ModeForm == 7)
			{
			}
			else
			{
				if (GameForm.ModeForm > 0 || GameForm.ModeMenu == 1)
				{
					if (pad_.CheckTouch(6) || pad_.CheckTouch(7) || pad_.CheckTouch(9) || pad_.CheckTouch(8))
					{
						if (GameForm.KeyFlag == 1 || GameForm.KeyFlag == 2 || GameForm.KeyFlag == 3 || GameForm.KeyFlag == 4)
						{
							// -1 means no held run is tracked, so the first held frame records its
							// counter.
							if (_patCheckCounter == -1)
							{
								_patCheckCounter = loopCounter_;
							}
							// Only frames matching that first frame's parity go on, halving the
							// rate; starting at 10, frames 11 and 13 return early.
							if (loopCounter_ % 2 != _patCheckCounter % 2)
							{
								return ;
							}
						}
						else
						{
							_patCheckCounter = -1;
						}
					}
					else
					{
						_patCheckCounter = -1;
					}
				}
			}

			KeyRepeat(SubKeyEvent);

			apdat_.frmGame_.DoEvent();

			apdat_.frmGame_.BuildInfoList();
			apdat_.frmGame_.FanTotal();

			if (GameForm.KaishaNinki < 0)
			{
				GameForm.KaishaNinki = 0;
			}
			if (GameForm.KaishaNinki > 100)
			{
				GameForm.KaishaNinki = 100;
			}

			apdat_.frmGame_.SoftKeyChange();
		}

		// A key acts on its press; the arrows repeat from its tenth frame. The office screen's game step runs it too.
		public static void KeyRepeat(System.Action subKeyEvent)
		{
			int cnt;
			int L1;

			// KeyFlag 107 or a non-zero PanelMode suppresses key handling.
			if (GameForm.KeyFlag > 0 && GameForm.KeyFlag != 107 && GameForm.PanelMode == 0)
			{
				GameForm.KeyTime++;
				L1 = 0;
				cnt = 0;
				// KeyFlag 5 to 7 run only on KeyTime 1.
				if (GameForm.KeyTime == 1 || (GameForm.KeyTime >= 10 && GameForm.KeyFlag != 5 && GameForm.KeyFlag != 6 && GameForm.KeyFlag != 7))
				{
					cnt = 1;
				}
				if (cnt == 1)
				{
					GameForm.KeyRunOK++;
					subKeyEvent();
				}
				// After release, clearing KeyFlag and KeyTime lets the next press start at KeyTime
				// 1.
				if (GameForm.KeyPress <= 0 && GameForm.KeyRunOK > 0)
				{
					GameForm.KeyFlag = 0;
					GameForm.KeyTime = 0;
				}
			}
		}
	}
}
