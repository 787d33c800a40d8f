/*
 * Uploads locally stored save data to a server in parts, packs and unpacks that save format, draws
 * the office scene's objects in depth order with their popups, and maps touch-UI value codes to
 * form state. SendSaveData runs its own blocking loop: a wait state is polled until a key pulse
 * (checked both there and inside Draw_) moves sendState_ to connecting. Correct_SaveData then
 * builds a length-prefixed buffer, which is split into SIZE-byte parts and posted one by one
 * through Post. DrawObj keeps ObjecUpDown as a draw order that persists across frames and
 * insertion-sorts it on each call. The nested NameEntryHandler applies a name entry result
 * according to the shared PanelMode.
 */
using java.lang;
using java.util;
using kairo.unity.ui;
using kairo.unity.io;
using kairo.unity.util;
using snd;

namespace form{
	public partial class GameForm : MyFormBase{

		/// <summary>
		/// Returns a new array holding length bytes of data starting at offset; the source is not
		/// changed, and offset plus length must stay within data.
		/// </summary>
		public byte[] GetBytePart(byte[] data, int offset, int length)
		{
			byte[] part = new byte[length];
			JSystem.Arraycopy(data, offset, part, 0, length);
			return part;
		}

		public void SendSaveData(string text)
		{
			this.SendSaveData(text, false);		}
		
		/// <summary>
		/// Blocks in its own loop until a completion dialog is shown or an error dialog returns 8,
		/// so the caller resumes only afterwards. The text is prefixed with platform and version
		/// lines and later sent, together with KaishaName, as the first "info" part.
		/// </summary>
		public void SendSaveData(string text, bool allSp)
		{
			text = "dev=" + main.NetSystem.PLATFROM_NAME + "\nver" + main.AppData.APPLI_VERSION + "\n" + text;
			Canvas canvas = Canvas.GetInstance();
			// Both soft labels are blanked while this loop owns the screen.
			canvas.SetSoftLabel(0, string.Empty);
			canvas.SetSoftLabel(1, string.Empty);
			// Calendar fields 1, 2, 5, 11, 12 and 13 are read and each single-digit value is
			// zero-padded, e.g. a 7 becomes "07"; the value from field 2 gets 1 added before
			// padding. The same date value is sent with every part of one upload.
			JCalendar calendar = JCalendar.GetInstance();
			calendar.SetTime(new JDate(JSystem.CurrentTimeMillis()));
			string year = string.Empty + calendar.Get(1);
			string month = string.Empty + (calendar.Get(2) + 1);
			if (StringEx.Length(month) == 1)
			{
				month = "0" + month;
			}
			string day = string.Empty + calendar.Get(5);
			if (StringEx.Length(day) == 1)
			{
				day = "0" + day;
			}
			string hour = string.Empty + calendar.Get(11);
			if (StringEx.Length(hour) == 1)
			{
				hour = "0" + hour;
			}
			string minute = string.Empty + calendar.Get(12);
			if (StringEx.Length(minute) == 1)
			{
				minute = "0" + minute;
			}
			string second = string.Empty + calendar.Get(13);
			if (StringEx.Length(second) == 1)
			{
				second =  "0" + second;
			}
			// The result has the shape year.month.day_hour.minute.second, with the year left
			// unpadded.
			string date = string.Empty + year + "." + month + "." + day + "_" + hour + "." + minute + "." + second + string.Empty;
			// Only the first save-read failure is appended to text. If a later step throws, the
			// outer catch can bring the loop back into the connecting state, where
			// Correct_SaveData may fail again.
			bool causeException = false;
			// Starting in WAIT means nothing is sent until the key pulse checked below arrives.
			this.sendState_ = SENDSTATE_WAIT;
			canvas.ClearKeyBuffer();
			while (true)
			{
				// Key state is refreshed on every pass, before CheckKeyPulse is read below and
				// inside Draw_.
				canvas.DecideKeyState();
				try
				{
					int part;
					if (this.sendState_ == SENDSTATE_WAIT)
					{
						this.Draw_(0, 0);
						// Draw_ checks the same pulse and may already have switched to CONNECTING;
						// either path leads to the next pass uploading.
						if (canvas.CheckKeyPulse(2 << 19))
						{
							this.sendState_ = SENDSTATE_CONNECTING;
						}
					}
					else if (this.sendState_ == SENDSTATE_CONNECTING)
					{
						this.Draw_(0, 0);
						// Stays empty if reading the record store fails, so only the info part is
						// sent, carrying the error text.
						sbyte[] buffer = new sbyte[0];
						try
						{
							buffer = this.Correct_SaveData();
						}
						catch (System.Exception exception)
						{
							Log.Info(exception);
							if (!causeException)
							{
								text = text + "\nRecordStore[" + exception.ToString() + "]";
							}
							causeException = true;
						}
						string url = main.NetSystem.SP_OUT_URL + "save.php?uid=1&sid=PL91&gm=" + cfg.MyConfig.PID + "&ver=" + main.AppData.APPLI_VERSION;

						// One slot per SIZE-sized piece of the save, rounded up, plus slot 0 for
						// the info text. For example, a 2500-byte save with SIZE 1000 gives
						// (2500+999)/1000+1 = 4 slots, and an empty buffer gives 1.
						byte[][] buffers = new byte[(buffer.Length + this.SIZE - 1) / this.SIZE + 1][];
						string[] fileName = new string[buffers.Length];
						string[] fileIdx = new string[fileName.Length];
						// Slot 0 carries KaishaName and the prefixed text; its file name "info"
						// sets it apart from the "save" parts.
						buffers[0] = StringEx.GetBytes(GameForm.KaishaName + "\n" + text);
						fileName[0] = "info";
						fileIdx[0] = "0";
						int arg = 0;
						// arg is the read position in buffer. Every part is SIZE bytes except the
						// last, which takes the remainder (500 bytes in the 2500-byte example).
						// Save parts are numbered from 0 in fileIdx, independent of their slot
						// number.
						for (part = 0; part < (buffers.Length - 1); part++)
						{
							int length = buffer.Length - arg;
							if (length > this.SIZE)
							{
								length = this.SIZE;
							}
							int entry = part + 1;
							buffers[entry] = new byte[length];
							JSystem.Arraycopy(buffer, arg, buffers[entry], 0, length);
							fileName[entry] = "save";
							fileIdx[entry] = JString.ValueOf(part);
							arg += length;
						}
						bool aborted = false;
						// Parts go out strictly in slot order, info first. A failed post repeats
						// the same part until it succeeds or the dialog answer is 8, which sets
						// aborted and stops all later parts.
						for (int entry = 0; (entry < buffers.Length) && !aborted; entry++)
						{
							while (true)
							{
								this.Draw_(entry, buffers.Length);
								try
								{
									this.Post(url, fileName[entry], fileIdx[entry], date, buffers[entry]);
									break;
								}
								catch (System.Exception)
								{
									Dialog dialog = new Dialog(3, "ｴﾗｰ");
									dialog.SetText("エラーが発生しました。リトライしますか？");
									if (dialog.Show() == 8)
									{
										aborted = true;
										break;
									}
								}
							}
						}
						// An aborted upload leaves the method without the completion dialog; parts
						// already posted stay sent.
						if (aborted)
						{
							break;
						}
						Dialog finished = new Dialog(0, "完了");
						finished.SetText("送信を完了しました。\nご協力ありがとうございます。\n今後もホシノネットを宜しくお願い致します。");
						finished.Show();
						// Success also ends the outer loop, so the connecting step runs once
						// unless an exception escapes to the outer catch.
						break;
					}
					// Only the WAIT state reaches this sleep, giving a poll about every 100 ms.
					JThread.Sleep(100L);
				}
				catch (System.Exception)
				{
					// Exceptions outside the per-part retry land here. Any answer but 8 keeps
					// sendState_ as it was, so the same step runs again on the next pass.
					Dialog dialog = new Dialog(3, "ｴﾗｰ");
					dialog.SetText("エラーが発生しました。リトライしますか？");
					if (dialog.Show() == 8)
					{
						break;
					}
				}
			}
		}
		
		private void Draw(int now, int max, Graphics g){
			base.Draw(g);
		}
		
		private void Draw_(int now, int max)
		{
			string str;
			Canvas canvas = Canvas.GetInstance();
			Graphics g = canvas.BeginPaint();
			if (this.sendState_ == SENDSTATE_WAIT)
			{
				Font font = g.GetFont(null);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 0x40));
				g.FillRect(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(0xff, 0xff, 0xff));
				str = "決定キーを押すと送信を開始します。";
				g.DrawString(str, 120 - (font.StringWidth(str) / 2), 100f);
				int keyState = canvas.GetKeyState();
				// This check lets the WAIT screen itself move the state to CONNECTING during the
				// draw, before SendSaveData's own check.
				if (canvas.CheckKeyPulse(2 << 19))
				{
					this.sendState_ = SENDSTATE_CONNECTING;
				}
			}
			else if (this.sendState_ == SENDSTATE_CONNECTING)
			{
				Font font = g.GetFont(null);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 0x40));
				g.FillRect(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(0xff, 0xff, 0xff));
				str = "セーブデータの送信中...";
				g.DrawString(str, 120 - (font.StringWidth(str) / 2), 100f);
				str = "電源キーを押さないでください。";
				g.DrawString(str, 120 - (font.StringWidth(str) / 2), 116f);
			}
		}

		/// <summary>
		/// Adds file, index and the parenthesised date to the query and passes data to
		/// Http.Connect. Nothing is caught here, so failures reach SendSaveData's retry dialog.
		/// </summary>
		private void Post(string url, string file, string index, string date, byte[] data)
		{
			Http.Connect(url + "&file=" + file + "&index=" + index + "&date=(" + date + ")", data, true);
		}		
		
		/// <summary>
		/// Packs records 0 and 1 of record store 0 into one buffer: a 4-byte little-endian length,
		/// the first record, another 4-byte length, then the second record. Div_SaveData reads this
		/// layout back.
		/// </summary>
		public sbyte[] Correct_SaveData()
		{
			byte[] systemData = null;
			byte[] gameData = null;
			// The store is closed in finally even when a read throws; the exception then leaves
			// this method, and SendSaveData adds it to the info text.
			RecordStore record = RecordStore.OpenRecordStore(0);
			try
			{
				systemData = record.ReadRecord(0);
				gameData = record.ReadRecord(1);
			}
			finally
			{
				record.CloseRecordStore();
			}
			int pos = 0;
			sbyte[] buffer = new sbyte[4 + systemData.Length + 4 + gameData.Length];
			// Lowest byte first: a 300-byte record (0x12C) writes 0x2C, 0x01, 0x00, 0x00.
			for (int index = 0; index < 4; index++)
			{
				buffer[pos + index] = (sbyte) ((systemData.Length >> (8 * index)) & 0xff);
			}
			pos += 4;
			JSystem.Arraycopy(systemData, 0, buffer, pos, systemData.Length);
			pos += systemData.Length;
			for (int i = 0; i < 4; i++)
			{
				buffer[pos + i] = (sbyte) ((gameData.Length >> (8 * i)) & 0xff);
			}
			pos += 4;
			JSystem.Arraycopy(gameData, 0, buffer, pos, gameData.Length);
			return buffer;
		}
		
		/// <summary>
		/// Splits a buffer in the Correct_SaveData layout back into the two records. data must hold
		/// both length fields and the bytes they announce, or an Arraycopy runs past its end.
		/// </summary>
		public byte[][] Div_SaveData(byte[] data)
		{
			byte[][] parts = new byte[2][];
			int sourceIndex = 0;
			int length = 0;
			for (int i = 0; i < 4; i++)
			{
				// Rebuilds the little-endian length: 0x2C, 0x01, 0x00, 0x00 gives 0x2C + (0x01 <<
				// 8) = 300.
				length |= (data[sourceIndex + i] & 0xff) << ((8 * i) & 0x1f);
			}
			sourceIndex += 4;
			parts[0] = new byte[length];
			JSystem.Arraycopy(data, sourceIndex, parts[0], 0, parts[0].Length);
			sourceIndex += parts[0].Length;
			int secondLength = 0;
			for (int j = 0; j < 4; j++)
			{
				secondLength |= (data[sourceIndex + j] & 0xff) << ((8 * j) & 0x1f);
			}
			sourceIndex += 4;
			parts[1] = new byte[secondLength];
			JSystem.Arraycopy(data, sourceIndex, parts[1], 0, parts[1].Length);
			return parts;
		}


		
		/// <summary>
		/// Draws every enabled, visible object that overlaps the 240x240 screen, back to front by
		/// its Y + SY bottom. It adds icons, PC screens and number popups tied to the humans at
		/// desks, and DebugDrawMax is reset and then bumped after most image draws.
		/// </summary>
		public void DrawObj(Graphics g){
			int i;
			int j;
			int k;
			int ballHuman;
			int deskHuman;
			int ballX;
			int followRise;
			int walker;
			int bubble;
			int tailRise;
			// A nonzero ObjecRefresh rebuilds ObjecUpDown as 0..ObjecMax-1; otherwise last call's
			// order is kept and re-sorted.
			if (GameForm.ObjecRefresh != 0)
			{
				for (i = 0; i < GameForm.ObjecMax; i++)
				{
					GameForm.ObjecUpDown[i] = (short) i;
				}
				GameForm.ObjecRefresh = 0;
			}
			// Insertion sort of ObjecUpDown by ObjecY + ObjecSY, ascending, so objects lower on
			// screen are drawn later and cover those above. Equal keys never swap, so their order
			// stays stable, and an order that is already nearly sorted costs few swaps.
			for (i = 0; i < GameForm.ObjecMax; i++)
			{
				for (j = i; j > 0; j--)
				{
					if ((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecSY[GameForm.ObjecUpDown[j]]) < (GameForm.ObjecY[GameForm.ObjecUpDown[j - 1]] + GameForm.ObjecSY[GameForm.ObjecUpDown[j - 1]]))
					{
						k = GameForm.ObjecUpDown[j - 1];
						GameForm.ObjecUpDown[j - 1] = GameForm.ObjecUpDown[j];
						GameForm.ObjecUpDown[j] = (short) k;
					}
					else
					{
						break;
					}
				}
			}
			GameForm.DebugDrawMax = 0;
			for (j = 0; j < GameForm.ObjecMax; j++)
			{
				// The box from X+ZX and Y+ZY, sized WX by WY, must overlap 0..240 on both axes.
				// For example, an object at X+ZX = -30 with WX = 20 ends at -10 and is skipped.
				if (((((GameForm.ObjecEnabled[GameForm.ObjecUpDown[j]] == 1) && (GameForm.ObjecVisible[GameForm.ObjecUpDown[j]] == 1)) && ((((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) + GameForm.ObjecWX[GameForm.ObjecUpDown[j]]) > 0) && ((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) < 240))) && (((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) + GameForm.ObjecWY[GameForm.ObjecUpDown[j]]) > 0)) && ((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) < 240))
				{
					// Kinds 0, 3, 4, 5 and 6 take this branch and kind 1 takes the one further
					// down; any other ObjecSyurui value draws nothing.
					if ((((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 0) || (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 3)) || ((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 4) || (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 5))) || (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 6))
					{
						// For kind 4, a non-negative ObjecPoint indexes the Human arrays. In ball
						// mode 2 with time 1..95, a 33x65 frame is drawn from column (time/2)%4,
						// so time 7 picks column 3 at source x 108+99 = 207.
						if ((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 4) && (GameForm.ObjecPoint[GameForm.ObjecUpDown[j]] >= 0))
						{
							ballHuman = GameForm.ObjecPoint[GameForm.ObjecUpDown[j]];
							if (((GameForm.HumanBallMode[ballHuman] == 2) && (GameForm.HumanBallTime[ballHuman] > 0)) && (GameForm.HumanBallTime[ballHuman] <= 95))
							{
								this.DrawImage(g, imgMain, ((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) + 6) - 17, (GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) - 36, 108 + (((GameForm.HumanBallTime[ballHuman] / 2) % 4) * 33), 175, 33, 65);
								GameForm.DebugDrawMax++;
							}
						}
						// Kinds 4 and 5 use imgBihin_[1] and imgBihin_[2], kind 3 draws no image
						// of its own here, and kinds 0 and 6 take their CX, CY, WX, WY cell from
						// imgFloorParts.
						if ((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] >= 3) && (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] <= 5))
						{
							if (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] >= 4)
							{
								this.DrawImage(g, imgBihin_[GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] - 3], GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]], GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]], GameForm.ObjecCX[GameForm.ObjecUpDown[j]], GameForm.ObjecCY[GameForm.ObjecUpDown[j]], GameForm.ObjecWX[GameForm.ObjecUpDown[j]], GameForm.ObjecWY[GameForm.ObjecUpDown[j]]);
								GameForm.DebugDrawMax++;
							}
						}
						else
						{
							this.DrawImage(g, imgFloorParts, GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]], GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]], GameForm.ObjecCX[GameForm.ObjecUpDown[j]], GameForm.ObjecCY[GameForm.ObjecUpDown[j]], GameForm.ObjecWX[GameForm.ObjecUpDown[j]], GameForm.ObjecWY[GameForm.ObjecUpDown[j]]);
							GameForm.DebugDrawMax++;
						}
						// For kind 3 the human is found in two steps: this object's ObjecPoint
						// indexes ChairMainObjec, and that object's ObjecPoint is the human index,
						// with a negative value meaning no one.
						if ((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 3) && (GameForm.ObjecPoint[GameForm.ChairMainObjec[GameForm.ObjecPoint[GameForm.ObjecUpDown[j]]]] >= 0))
						{
							deskHuman = GameForm.ObjecPoint[GameForm.ChairMainObjec[GameForm.ObjecPoint[GameForm.ObjecUpDown[j]]]];
							// The PC screen overlay needs the human stopped at point 3, 4, 7 or 8,
							// HumanDevProcess of at least 200, and positive offsets in PCImgData
							// entries 11 and 12.
							if (((GameForm.HumanStop[deskHuman] == 1) && ((((GameForm.HumanNowPoint[deskHuman] == 3) || (GameForm.HumanNowPoint[deskHuman] == 4)) || (GameForm.HumanNowPoint[deskHuman] == 7)) || (GameForm.HumanNowPoint[deskHuman] == 8))) && (((GameForm.HumanDevProcess[deskHuman] / 200) > 0) && (((GameForm.PCImgData[GameForm.KaishaPC][11] > 0) && (GameForm.PCImgData[GameForm.KaishaPC][12] > 0)))))
							{
								// Drawn at the PC object plus offsets 11 and 12, with a cell 15
								// wide and 16 tall. The row advances by DevProcess/200 - 1, so 450
								// gives 450/200 = 2 and source y = entry 14 + entry 16.
								this.DrawImage(g, imgBihin_[0], (GameForm.ObjecX[GameForm.PCObjec[GameForm.HumanNowPoint[deskHuman]]] + GameForm.ObjecZX[GameForm.PCObjec[GameForm.HumanNowPoint[deskHuman]]]) + GameForm.PCImgData[GameForm.KaishaPC][11], (GameForm.ObjecY[GameForm.PCObjec[GameForm.HumanNowPoint[deskHuman]]] + GameForm.ObjecZY[GameForm.PCObjec[GameForm.HumanNowPoint[deskHuman]]]) + GameForm.PCImgData[GameForm.KaishaPC][12], GameForm.PCImgData[GameForm.KaishaPC][13], GameForm.PCImgData[GameForm.KaishaPC][14] + (((GameForm.HumanDevProcess[deskHuman] / 200) - 1) * GameForm.PCImgData[GameForm.KaishaPC][16]), GameForm.PCImgData[GameForm.KaishaPC][15], GameForm.PCImgData[GameForm.KaishaPC][16]);
								GameForm.DebugDrawMax++;
							}
							if (GameForm.HumanBallTime[deskHuman] > 0)
							{
								ballX = GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]];
								int ballY = (GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) - 12;
								// Desk points 0..8 move the popup to DeskZahyou for the current
								// office, and ballPlace selects offset +15,-10 for value 1 and
								// +20,-8 otherwise. Point 0 uses 1 in offices 0 and 1 and 2 in
								// others; any other point keeps the object position raised 12
								// pixels.
								int[] ballPlace = null;
								if ((GameForm.HumanNowPoint[deskHuman] >= 0) && (GameForm.HumanNowPoint[deskHuman] <= 8))
								{
									ballPlace = new int[9]
									{
										2,
										1,
										1,
										0,
										0,
										1,
										1,
										0,
										0
									};
									if ((GameForm.KaishaOffice == 0) || (GameForm.KaishaOffice == 1))
									{
										ballPlace[0] = 1;
									}
									if (ballPlace[GameForm.HumanNowPoint[deskHuman]] == 1)
									{
										ballX = GameForm.DeskZahyou[GameForm.KaishaOffice][GameForm.HumanNowPoint[deskHuman]][0] + 15;
										ballY = GameForm.DeskZahyou[GameForm.KaishaOffice][GameForm.HumanNowPoint[deskHuman]][1] - 10;
									}
									else
									{
										ballX = GameForm.DeskZahyou[GameForm.KaishaOffice][GameForm.HumanNowPoint[deskHuman]][0] + 20;
										ballY = GameForm.DeskZahyou[GameForm.KaishaOffice][GameForm.HumanNowPoint[deskHuman]][1] - 8;
									}
								}
								int rise = 0;
								int digitRow = 0;
								// Ball index 4 switches the sign and digit cells to their second
								// row.
								if (GameForm.HumanBallIndex[deskHuman] == 4)
								{
									digitRow = 1;
								}
								// Built once and shared through main.Anim: the popup rises from 0
								// to 24 pixels over the first frames, then settles back to 19, and
								// times past the end hold the last value.
								if (main.Anim.TUp_1 == null)
								{
									main.Anim.TUp_1 = new int[] {
										0,
										4,
										8,
										12,
										16,
										18,
										20,
										22,
										23,
										24,
										24,
										23,
										22,
										21,
										20,
										19
									};
								}
								// Integer math: a text width of 12 gives 12/6*7 = 14, the offset
								// of the ones digit.
								int numberWidth = font.StringWidth(HumanBallNumber[deskHuman] + string.Empty) / 6 * 7;
								int shiftX = 0;
								// Counts above 1 in modes 0 and 1 shift the whole popup 10 pixels
								// left.
								if ((GameForm.HumanBallNumber[deskHuman] > 1) && (GameForm.HumanBallMode[deskHuman] <= 1))
								{
									shiftX = -10;
								}
								// If the ones digit would reach x = 240, shiftX is reduced by the
								// overshoot so its right edge lands at 240. For example, ballX
								// 220, numberWidth 7 and shiftX -10 give 243, so shiftX becomes
								// -13.
								if (((((ballX + 2) + 2) + 15) + numberWidth) + shiftX + 7 >= 240)
								{
									shiftX -= -240 + (((ballX + 2) + 2) + 15) + numberWidth + shiftX + 7;
								}
								if (GameForm.HumanBallMode[deskHuman] <= 1)
								{
									// HumanBallTime is positive here, so this index is at least 1;
									// anything past the table holds its last entry.
									if (HumanBallTime[deskHuman] < main.Anim.TUp_1.Length)
									{
										rise = -main.Anim.TUp_1[GameForm.HumanBallTime[deskHuman]];
									}
									else
									{
										rise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
									}
									// Ball index 5 plays a timed sequence: two 18x18 imgMain
									// frames up to time 12, then three 33x26 bugEff_ frames up to
									// time 21, then nothing, though DebugDrawMax still counts one.
									if (GameForm.HumanBallIndex[deskHuman] == 5)
									{
										if (GameForm.HumanBallTime[deskHuman] <= 8)
										{
											this.DrawImage(g, imgMain, (ballX + 2) + shiftX, (ballY + rise) + 2, 204, 111, 18, 18);
										}
										else if (GameForm.HumanBallTime[deskHuman] <= 12)
										{
											this.DrawImage(g, imgMain, (ballX + 2) + shiftX, (ballY + rise) + 2, 222, 111, 18, 18);
										}
										else if (GameForm.HumanBallTime[deskHuman] <= 15)
										{
											this.DrawImage(g, bugEff_, ((ballX + 2) - 7) + shiftX, (ballY + rise) - 2, 0, 0, 33, 26);
										}
										else if (GameForm.HumanBallTime[deskHuman] <= 18)
										{
											this.DrawImage(g, bugEff_, ((ballX + 2) - 7) + shiftX, (ballY + rise) - 2, 33, 0, 33, 26);
										}
										else if (GameForm.HumanBallTime[deskHuman] <= 21)
										{
											this.DrawImage(g, bugEff_, ((ballX + 2) - 7) + shiftX, (ballY + rise) - 2, 66, 0, 33, 26);
										}
										GameForm.DebugDrawMax++;
									}
									else
									{
										// Icons come from a 6-column grid of 18x18 cells starting
										// at 132,111; index 7 is column 1, row 1, at source
										// 150,129.
										this.DrawImage(g, imgMain, (ballX + 2) + shiftX, (ballY + rise) + 2, 132 + ((GameForm.HumanBallIndex[deskHuman] % 6) * 18), 111 + ((GameForm.HumanBallIndex[deskHuman] / 6) * 18), 18, 18);
										GameForm.DebugDrawMax++;
									}
									// The sign uses the rise from one frame earlier and the digits
									// the rise from two frames earlier, so both trail the icon. At
									// time 1 the digits' index would be -1 and falls back to entry
									// 0.
									followRise = 0;
									if (HumanBallTime[deskHuman] - 1 < main.Anim.TUp_1.Length)
									{
										if (GameForm.HumanBallTime[deskHuman] - 1 < 0)
										{
											followRise = -main.Anim.TUp_1[0];
										}
										else
										{
											followRise = -main.Anim.TUp_1[GameForm.HumanBallTime[deskHuman] - 1];
										}
									}
									else
									{
										followRise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
									}
									// Only counts above 1 get a sign and digits. At most two
									// digits are drawn, ones on the right and tens 7 pixels left
									// for 10 and over, so 123 shows as 23.
									if (GameForm.HumanBallNumber[deskHuman] > 1)
									{
										this.DrawImage(g, imgMain, ((ballX + 2) + 17) + shiftX, (((ballY + followRise) + 2) + 4) + 2, 89 + (digitRow * 14), 87, 7, 7);
										GameForm.DebugDrawMax++;
										followRise = 0;
										if (HumanBallTime[deskHuman] - 2 < main.Anim.TUp_1.Length)
										{
											if (GameForm.HumanBallTime[deskHuman] - 2 < 0)
											{
												followRise = -main.Anim.TUp_1[0];
											}
											else
											{
												followRise = -main.Anim.TUp_1[GameForm.HumanBallTime[deskHuman] - 2];
											}
										}
										else
										{
											followRise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
										}
										this.DrawImage(g, imgMain, ((((ballX + 2) + 2) + 15) + numberWidth) + shiftX, ((ballY + followRise) + 2) + 4, 168 + ((HumanBallNumber[deskHuman] % 10) * 7), 91 + (10 * digitRow), 7, 10);
										GameForm.DebugDrawMax++;
										if (GameForm.HumanBallNumber[deskHuman] >= 10)
										{
											this.DrawImage(g, imgMain, (((((ballX + 2) + 2) + 15) - 7) + numberWidth) + shiftX, ((ballY + followRise) + 2) + 4, 168 + (((GameForm.HumanBallNumber[deskHuman] / 10) % 10) * 7), 91 + (10 * digitRow), 7, 10);
											GameForm.DebugDrawMax++;
										}
									}
								}
								else
								{
									// Modes 2 and above draw the icon 2 pixels further left and
									// always draw the sign and digits, both trailing by two
									// frames.
									if (HumanBallTime[deskHuman] < main.Anim.TUp_1.Length)
									{
										rise = -main.Anim.TUp_1[GameForm.HumanBallTime[deskHuman]];
									}
									else
									{
										rise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
									}
									this.DrawImage(g, imgMain, ((ballX + 2) + shiftX) - 2, (ballY + rise) + 2, 132 + ((GameForm.HumanBallIndex[deskHuman] % 6) * 18), 111 + ((GameForm.HumanBallIndex[deskHuman] / 6) * 18), 18, 18);
									GameForm.DebugDrawMax++;
									tailRise = 0;
									if (HumanBallTime[deskHuman] - 2 < main.Anim.TUp_1.Length)
									{
										if (GameForm.HumanBallTime[deskHuman] - 2 < 0)
										{
											tailRise = -main.Anim.TUp_1[0];
										}
										else
										{
											tailRise = -main.Anim.TUp_1[GameForm.HumanBallTime[deskHuman] - 2];
										}
									}
									else
									{
										tailRise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
									}
									this.DrawImage(g, imgMain, ((ballX + 2) + 17) + shiftX, (((ballY + tailRise) + 2) + 4) + 2, 89 + (digitRow * 14), 85 + 2, 7, 7);
									GameForm.DebugDrawMax++;
									this.DrawImage(g, imgMain, ((((ballX + 2) + 2) + 15) + numberWidth) + shiftX, ((ballY + tailRise) + 2) + 4, 168 + ((HumanBallNumber[deskHuman] % 10) * 7), 91 + (10 * digitRow), 7, 10);
									GameForm.DebugDrawMax++;
									if (GameForm.HumanBallNumber[deskHuman] >= 10)
									{
										this.DrawImage(g, imgMain, (((((ballX + 2) + 2) + 15) - 7) + numberWidth) + shiftX, ((ballY + tailRise) + 2) + 4, 168 + (((GameForm.HumanBallNumber[deskHuman] / 10) % 10) * 7), 91 + (10 * digitRow), 7, 10);
										GameForm.DebugDrawMax++;
									}
								}
							}
						}
					}
					else if (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 1)
					{
						// ObjecPoint of a kind 1 object gives the human index used with the Human
						// arrays for the bubble and the figure.
						walker = GameForm.ObjecPoint[GameForm.ObjecUpDown[j]];
						// The speech balloon sits at the object's right edge minus 7 and is drawn
						// before the figure, so the figure paints over any overlap.
						if (GameForm.HumanFukiTime[walker] > 0)
						{
							bubble = GameForm.HumanFukiIndex[walker];
							GameForm.DrawFukidashi(g, ((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) + GameForm.ObjecWX[GameForm.ObjecUpDown[j]]) - 7, GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]], bubble, GameForm.HumanFukiTime[walker], 0);
						}
						// Figures are hidden at a Y of 199 or more, and in the top-left corner
						// where X <= 15 and Y <= 50.
						if (((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) < 199) && (((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) > 15) || ((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) > 50)))
						{
							this.DrawHuman(g, GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]], GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]], GameForm.HumanFaceG[walker], GameForm.HumanBodyG[walker], GameForm.ObjecAnime[GameForm.ObjecUpDown[j]]);
						}
					}
				}
			}
		}

		/// <summary>
		/// The high 16 bits of type select the value and the low 16 bits are dropped, so 0xf0003
		/// reads like 0xf0000. Codes not listed go to the base form with the masked type.
		/// </summary>
		public override int GetTouchValue(int type, int index)
		{
			type = (int) (type & 0xffff0000L);
			switch (type)
			{
				case 0x20000:
					return this.select_;

				case 0x190000:
					return GameForm.MenuSubY;

				case 0xc0000:
					return GameForm.YesNoX;

				case 0xe0000:
					return GameForm.StatusY;

				case 0xd0000:
					return GameForm.StatusX;

				// This code returns StatusX for index 0 and StatusY for any other index.
				case 0xf0000:
					if (index != 0)
					{
						return GameForm.StatusY;
					}
					return GameForm.StatusX;

				case 0x100000:
					return GameForm.FormY;

				case 0x110000:
					return GameForm.EventYesNo;

				case 0x120000:
					return GameForm.ModeForm;

				case 0x130000:
					return GameForm.MenuSubY;

				// The bool is reported as 1 or 0.
				case 0x140000:
					if (!bottomBarScrollMode_)
					{
						return 0;
					}
					return 1;

				case 0x70000:
					return GameForm.GameSpeed;

				case 0x150000:
					return GameForm.SoundVolume[0];

				case 0x160000:
					return GameForm.SoundVolume[1];

				case 0x1b0000:
					return this.twitted_;
			}
			return base.GetTouchValue(type, index);
		}

		/// <summary>
		/// Uses the same high-16-bit codes as GetTouchValue, plus 0x10000, which sends a key click
		/// for bit value; for example, 3 clicks 1 &lt;&lt; 3 = 8.
		/// </summary>
		public override void SetTouchValue(int type, int value)
		{
			type = (int) (type & 0xffff0000L);
			switch (type)
			{
				case 0x20000:
					this.select_ = value;
					return;

				case 0x10000:
					this.canvas_.KeyClick(1 << value);
					return;

				case 0xc0000:
					GameForm.YesNoX = value;
					return;

				case 0xe0000:
					GameForm.StatusY = value;
					return;

				case 0xd0000:
					GameForm.StatusX = value;
					return;

				// Unpacks a combined value: bits 8..15 become StatusX and bits 0..7 become
				// StatusY, so 0x0305 sets X to 3 and Y to 5.
				case 0xf0000:
					GameForm.StatusX = (value & 0xff00) >> 8;
					GameForm.StatusY = value & 0xff;
					return;

				case 0x100000:
					GameForm.FormY = value;
					return;

				case 0x110000:
					GameForm.EventYesNo = value;
					return;

				case 0x120000:
					GameForm.ModeForm = value;
					return;

				case 0x130000:
					GameForm.MenuSubY = value;
					return;

				case 0x140000:
					this.bottomBarScrollMode_ = value == 1;
					return;

				case 0x70000:
					GameForm.GameSpeed = value;
					return;

				// Only a changed level reaches the player. The level applied is
				// SoundVolume[StatusY - 1] times 0x33 (5 gives 255), so StatusY must be at least
				// 1, and 0 mutes. ReflectVolumeAndMute is called after both setters.
				case 0x150000:
					if (GameForm.SoundVolume[0] != value)
					{
						GameForm.SoundVolume[0] = value;
						SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[GameForm.StatusY - 1] * 0x33);
						SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[GameForm.StatusY - 1] == 0);
						SoundPlayer.GetInstance().ReflectVolumeAndMute();
					}
					return;

				case 0x160000:
					if (GameForm.SoundVolume[1] != value)
					{
						GameForm.SoundVolume[1] = value;
						SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[GameForm.StatusY - 1] * 0x33);
						SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[GameForm.StatusY - 1] == 0);
						SoundPlayer.GetInstance().ReflectVolumeAndMute();
						this.SoundPlay(1, 3);
					}
					return;

				case 0x1b0000:
					this.twitted_ = value;
					return;
			}
			base.SetTouchValue(type, value);
		}

		/// <summary>
		/// Drops the package name's last character and opens the store details page for the trimmed
		/// id.
		/// </summary>
		public static void Isyoku_Go_Store()
		{
			string str = IApplication.GetCurrentApp().GetPackageName();
			str = StringEx.SubstringJ(str, 0, StringEx.Length(str) - 1);
			Canvas.OpenBrowser("market://details?id=" + str);
		}

		/// <summary>
		/// Resets captured_, marks a share unlock for any nonzero unlock_type and enters state 1;
		/// isCaptureState treats states 1 and 2 as capturing.
		/// </summary>
		public void CaptureMode(int unlock_type)
		{
			this.captured_ = false;
			this.unlockShare_ = unlock_type != 0;
			this.ChangeState(1);
		}
		
		/// <summary>
		/// Returns to state 0 and has formMan_ redraw all forms.
		/// </summary>
		public void FinishCapture(){
			this.ChangeState(0);
			this.formMan_.DrawAllForms();
		}
		
		private bool isCaptureState()
		{
			return ((this.state_ == 1) || (this.state_ == 2));
		}

		//----------------------------------------------------
		//フキダシ
		//----------------------------------------------------
		public static void DrawFukidashi(Graphics g, int x, int y, int fukidashiId, int time, int arg = 0) {
			// Looks up the balloon text from fukiList by id, localises it through Language.LT with
			// an empty fallback, trims it, and draws it at x, y in a fixed colour.
			string str = Language.LT(fukiList[fukidashiId], string.Empty).Trim();
			kairo.unity.ui.Balloon balloon = new Balloon(str, -0xf3ba05);
			balloon.Draw(g, x, y);
		}

	    /// <summary>
	    /// Applies a name typed into panel according to the shared PanelMode; form and panel must
	    /// be set before OnNameEntered runs.
	    /// </summary>
	    private sealed class NameEntryHandler
	    {
		    internal panel.MainPanel panel;

		    internal GameForm form;

		    public NameEntryHandler()
		    {
		    }
		    
		    /// <summary>
		    /// Every path ends with PanelMode 0 and a SoftKeyChange call. A null result is handled
		    /// as a cancel that also sets ModeFormZenkai to -1.
		    /// </summary>
		    internal void OnNameEntered(string result)
		    {
				if (result != null)
				{
					data.StreamingData streamingData = data.StreamingData.GetInstance();
					// The check and the values stored below read panel.result_, not the result
					// argument. A ban word resets the modes and shows a dialog instead of storing
					// anything.
					if (streamingData.CheckIfHaveBanWord(this.panel.result_))
					{
						ModeFormZenkai = -1;
						PanelMode = 0;
						Dialog dialog = new Dialog(0, "重试");
						dialog.SetText("不可使用禁用词，请重试");
						dialog.Show();
					}
					else if (PanelMode == 1)
					{
						// Mode 1 sets the company name, resets MainMode and ModeForm, sets
						// RefreshEvent[1] to 10, clears both floor image references and switches
						// to the game form before NewGame runs. Mode 2 fills GameTitle at
						// GameIndex, and mode 3 fills HardName at HardIndex.
						GameForm.KaishaName = this.panel.result_;
						GameForm.RefreshEvent[1] = 10;
						GameForm.MainMode = 0;
						GameForm.ModeForm = 0;
						if (imgFloorMain != null)
						{
							imgFloorMain = null;
						}
						if (imgFloorParts != null)
						{
							imgFloorParts = null;
						}
						this.form.formMan_.ChangeCurrentForm(this.form.apdat_.frmGame_, false);
						try
						{
							// A false return from NewGame shows the ban-word message through Push;
							// exceptions are only logged, and the game form stays current.
							if (!this.form.apdat_.NewGame(0, GameForm.KaishaName))
							{
								this.form.Push("不可使用禁用词，请重试");
							}
						}
						catch (System.Exception exception)
						{
							Log.Info(exception);
						}
					}
					else if (PanelMode == 2)
					{
						GameForm.GameTitle[GameForm.GameIndex] = this.panel.result_;
					}
					else if (PanelMode == 3)
					{
						GameForm.HardName[GameForm.HardIndex] = this.panel.result_;
					}
				}
				else
				{
					ModeFormZenkai = -1;
					PanelMode = 0;
				}
				PanelMode = 0;
				this.form.SoftKeyChange();
		    }
	    }
	}
}
