using java.lang;
using java.util;
using kairo.unity.ui;
using kairo.unity.io;
using kairo.unity.util;
using snd;

namespace form{
	public partial class GameForm : MyFormBase{

		public byte[] GetBytePart(byte[] data, int offset, int length)
		{
			byte[] part = new byte[length];
			JSystem.Arraycopy(data, offset, part, 0, length);
			return part;
		}

		public void SendSaveData(string text)
		{
			this.SendSaveData(text, false);		}
		
		public void SendSaveData(string text, bool allSp)
		{
			text = "dev=" + main.NetSystem.PLATFROM_NAME + "\nver" + main.AppData.APPLI_VERSION + "\n" + text;
			Canvas canvas = Canvas.GetInstance();
			canvas.SetSoftLabel(0, string.Empty);
			canvas.SetSoftLabel(1, string.Empty);
			JCalendar calendar = JCalendar.GetInstance();
			calendar.SetTime(new JDate(JSystem.CurrentTimeMillis()));
			string jString = string.Empty + calendar.Get(1);
			string text3 = string.Empty + (calendar.Get(2) + 1);
			if (StringEx.Length(text3) == 1)
			{
				text3 = "0" + text3;
			}
			string text4 = string.Empty + calendar.Get(5);
			if (StringEx.Length(text4) == 1)
			{
				text4 = "0" + text4;
			}
			string text5 = string.Empty + calendar.Get(11);
			if (StringEx.Length(text5) == 1)
			{
				text5 = "0" + text5;
			}
			string text6 = string.Empty + calendar.Get(12);
			if (StringEx.Length(text6) == 1)
			{
				text6 = "0" + text6;
			}
			string text7 = string.Empty + calendar.Get(13);
			if (StringEx.Length(text7) == 1)
			{
				text7 =  "0" + text7;
			}
			string date = string.Empty + jString + "." + text3 + "." + text4 + "_" + text5 + "." + text6 + "." + text7 + string.Empty;
			bool causeException = false;
			this.sendState_ = SENDSTATE_WAIT;
			canvas.ClearKeyBuffer();
			while (true)
			{
				canvas.DecideKeyState();
				try
				{
					int num8;
					if (this.sendState_ == SENDSTATE_WAIT)
					{
						this.Draw_(0, 0);
						if (canvas.CheckKeyPulse(2 << 19))
						{
							this.sendState_ = SENDSTATE_CONNECTING;
						}
					}
					else if (this.sendState_ == SENDSTATE_CONNECTING)
					{
						this.Draw_(0, 0);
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

						byte[][] buffers = new byte[(buffer.Length + this.SIZE - 1) / this.SIZE + 1][];
						string[] fileName = new string[buffers.Length];
						string[] fileIdx = new string[fileName.Length];
						buffers[0] = StringEx.GetBytes(GameForm.KaishaName + "\n" + text);
						fileName[0] = "info";
						fileIdx[0] = "0";
						int arg = 0;
						for (num8 = 0; num8 < (buffers.Length - 1); num8++)
						{
							int length = buffer.Length - arg;
							if (length > this.SIZE)
							{
								length = this.SIZE;
							}
							int index2 = num8 + 1;
							buffers[index2] = new byte[length];
							JSystem.Arraycopy(buffer, arg, buffers[index2], 0, length);
							fileName[index2] = "save";
							fileIdx[index2] = JString.ValueOf(num8);
							arg += length;
						}
						bool aborted = false;
						for (int num9 = 0; (num9 < buffers.Length) && !aborted; num9++)
						{
							while (true)
							{
								this.Draw_(num9, buffers.Length);
								try
								{
									this.Post(url, fileName[num9], fileIdx[num9], date, buffers[num9]);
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
						if (aborted)
						{
							break;
						}
						Dialog dialog2 = new Dialog(0, "完了");
						dialog2.SetText("送信を完了しました。\nご協力ありがとうございます。\n今後もホシノネットを宜しくお願い致します。");
						dialog2.Show();
						break;
					}
					JThread.Sleep(100L);
				}
				catch (System.Exception)
				{
					Dialog dialog3 = new Dialog(3, "ｴﾗｰ");
					dialog3.SetText("エラーが発生しました。リトライしますか？");
					if (dialog3.Show() == 8)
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
				if (canvas.CheckKeyPulse(2 << 19))
				{
					this.sendState_ = SENDSTATE_CONNECTING;
				}
			}
			else if (this.sendState_ == SENDSTATE_CONNECTING)
			{
				Font font2 = g.GetFont(null);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 0x40));
				g.FillRect(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(0xff, 0xff, 0xff));
				str = "セーブデータの送信中...";
				g.DrawString(str, 120 - (font2.StringWidth(str) / 2), 100f);
				str = "電源キーを押さないでください。";
				g.DrawString(str, 120 - (font2.StringWidth(str) / 2), 116f);
			}
		}

		private void Post(string url, string file, string index, string date, byte[] data)
		{
			Http.Connect(url + "&file=" + file + "&index=" + index + "&date=(" + date + ")", data, true);
		}		
		
		public sbyte[] Correct_SaveData()
		{
			byte[] b1 = null;
			byte[] b2 = null;
			RecordStore record = RecordStore.OpenRecordStore(0);
			try
			{
				b1 = record.ReadRecord(0);
				b2 = record.ReadRecord(1);
			}
			finally
			{
				record.CloseRecordStore();
			}
			int length = 0;
			sbyte[] buffer = new sbyte[4 + b1.Length + 4 + b2.Length];
			for (int index = 0; index < 4; index++)
			{
				buffer[length + index] = (sbyte) ((b1.Length >> (8 * index)) & 0xff);
			}
			length += 4;
			JSystem.Arraycopy(b1, 0, buffer, length, b1.Length);
			length += b1.Length;
			for (int i = 0; i < 4; i++)
			{
				buffer[length + i] = (sbyte) ((b2.Length >> (8 * i)) & 0xff);
			}
			length += 4;
			JSystem.Arraycopy(b2, 0, buffer, length, b2.Length);
			return buffer;
		}
		
		public byte[][] Div_SaveData(byte[] data)
		{
			byte[][] numArray = new byte[2][];
			int sourceIndex = 0;
			int length = 0;
			for (int i = 0; i < 4; i++)
			{
				length |= (data[sourceIndex + i] & 0xff) << ((8 * i) & 0x1f);
			}
			sourceIndex += 4;
			numArray[0] = new byte[length];
			JSystem.Arraycopy(data, sourceIndex, numArray[0], 0, numArray[0].Length);
			sourceIndex += numArray[0].Length;
			int num3 = 0;
			for (int j = 0; j < 4; j++)
			{
				num3 |= (data[sourceIndex + j] & 0xff) << ((8 * j) & 0x1f);
			}
			sourceIndex += 4;
			numArray[1] = new byte[num3];
			JSystem.Arraycopy(data, sourceIndex, numArray[1], 0, numArray[1].Length);
			return numArray;
		}


		
		public void DrawObj(Graphics g){
			int i;
			int j;
			int k;
			int num5;
			int num6;
			int num7;
			int num11;
			int num17;
			int num18;
			int num24;
			int num25;
			if (GameForm.ObjecRefresh != 0)
			{
				for (i = 0; i < GameForm.ObjecMax; i++)
				{
					GameForm.ObjecUpDown[i] = (short) i;
				}
				GameForm.ObjecRefresh = 0;
			}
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
			int num2 = 0;
			GameForm.DebugDrawMax = 0;
			for (j = 0; j < GameForm.ObjecMax; j++)
			{
				if (((((GameForm.ObjecEnabled[GameForm.ObjecUpDown[j]] == 1) && (GameForm.ObjecVisible[GameForm.ObjecUpDown[j]] == 1)) && ((((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) + GameForm.ObjecWX[GameForm.ObjecUpDown[j]]) > 0) && ((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) < 240))) && (((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) + GameForm.ObjecWY[GameForm.ObjecUpDown[j]]) > 0)) && ((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) < 240))
				{
					if ((((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 0) || (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 3)) || ((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 4) || (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 5))) || (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 6))
					{
						if ((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 4) && (GameForm.ObjecPoint[GameForm.ObjecUpDown[j]] >= 0))
						{
							num5 = GameForm.ObjecPoint[GameForm.ObjecUpDown[j]];
							if (((GameForm.HumanBallMode[num5] == 2) && (GameForm.HumanBallTime[num5] > 0)) && (GameForm.HumanBallTime[num5] <= 0x5f))
							{
								this.DrawImage(g, imgMain, ((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) + 6) - 0x11, (GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) - 0x24, 0x6c + (((GameForm.HumanBallTime[num5] / 2) % 4) * 0x21), 0xaf, 0x21, 0x41);
								GameForm.DebugDrawMax++;
							}
						}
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
						if ((GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 3) && (GameForm.ObjecPoint[GameForm.ChairMainObjec[GameForm.ObjecPoint[GameForm.ObjecUpDown[j]]]] >= 0))
						{
							num6 = GameForm.ObjecPoint[GameForm.ChairMainObjec[GameForm.ObjecPoint[GameForm.ObjecUpDown[j]]]];
							if (((GameForm.HumanStop[num6] == 1) && ((((GameForm.HumanNowPoint[num6] == 3) || (GameForm.HumanNowPoint[num6] == 4)) || (GameForm.HumanNowPoint[num6] == 7)) || (GameForm.HumanNowPoint[num6] == 8))) && (((GameForm.HumanDevProcess[num6] / 200) > 0) && (((GameForm.PCImgData[GameForm.KaishaPC][11] > 0) && (GameForm.PCImgData[GameForm.KaishaPC][12] > 0)))))
							{
								this.DrawImage(g, imgBihin_[0], (GameForm.ObjecX[GameForm.PCObjec[GameForm.HumanNowPoint[num6]]] + GameForm.ObjecZX[GameForm.PCObjec[GameForm.HumanNowPoint[num6]]]) + GameForm.PCImgData[GameForm.KaishaPC][11], (GameForm.ObjecY[GameForm.PCObjec[GameForm.HumanNowPoint[num6]]] + GameForm.ObjecZY[GameForm.PCObjec[GameForm.HumanNowPoint[num6]]]) + GameForm.PCImgData[GameForm.KaishaPC][12], GameForm.PCImgData[GameForm.KaishaPC][13], GameForm.PCImgData[GameForm.KaishaPC][14] + (((GameForm.HumanDevProcess[num6] / 200) - 1) * GameForm.PCImgData[GameForm.KaishaPC][0x10]), GameForm.PCImgData[GameForm.KaishaPC][15], GameForm.PCImgData[GameForm.KaishaPC][0x10]);
								GameForm.DebugDrawMax++;
							}
							if (GameForm.HumanBallTime[num6] > 0)
							{
								num7 = GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]];
								int num9 = (GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) - 12;
								int[] numArray = null;
								if ((GameForm.HumanNowPoint[num6] >= 0) && (GameForm.HumanNowPoint[num6] <= 8))
								{
									numArray = new int[9]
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
										numArray[0] = 1;
									}
									if (numArray[GameForm.HumanNowPoint[num6]] == 1)
									{
										num7 = GameForm.DeskZahyou[GameForm.KaishaOffice][GameForm.HumanNowPoint[num6]][0] + 0xf;
										num9 = GameForm.DeskZahyou[GameForm.KaishaOffice][GameForm.HumanNowPoint[num6]][1] - 10;
									}
									else
									{
										num7 = GameForm.DeskZahyou[GameForm.KaishaOffice][GameForm.HumanNowPoint[num6]][0] + 20;
										num9 = GameForm.DeskZahyou[GameForm.KaishaOffice][GameForm.HumanNowPoint[num6]][1] - 8;
									}
								}
								int num10 = 0;
								int num12 = 0;
								if (GameForm.HumanBallIndex[num6] == 4)
								{
									num12 = 1;
								}
								if (main.Anim.TUp_1 == null)
								{
									main.Anim.TUp_1 = new int[] {
										0,
										4,
										8,
										12,
										16,
										0x12,
										20,
										0x16,
										0x17,
										0x18,
										0x18,
										0x17,
										0x16,
										0x15,
										20,
										0x13
									};
								}
								int num13 = font.StringWidth(HumanBallNumber[num6] + string.Empty) / 6 * 7;
								int num14 = 0;
								if ((GameForm.HumanBallNumber[num6] > 1) && (GameForm.HumanBallMode[num6] <= 1))
								{
									num14 = -10;
								}
								if (((((num7 + 2) + 2) + 15) + num13) + num14 + 7 >= 240)
								{
									num14 -= -240 + (((num7 + 2) + 2) + 15) + num13 + num14 + 7;
								}
								if (GameForm.HumanBallMode[num6] <= 1)
								{
									if (HumanBallTime[num6] < main.Anim.TUp_1.Length)
									{
										num10 = -main.Anim.TUp_1[GameForm.HumanBallTime[num6]];
									}
									else
									{
										num10 = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
									}
									if (GameForm.HumanBallIndex[num6] == 5)
									{
										if (GameForm.HumanBallTime[num6] <= 8)
										{
											this.DrawImage(g, imgMain, (num7 + 2) + num14, (num9 + num10) + 2, 0xcc, 0x6f, 0x12, 0x12);
										}
										else if (GameForm.HumanBallTime[num6] <= 12)
										{
											this.DrawImage(g, imgMain, (num7 + 2) + num14, (num9 + num10) + 2, 0xde, 0x6f, 0x12, 0x12);
										}
										else if (GameForm.HumanBallTime[num6] <= 15)
										{
											this.DrawImage(g, bugEff_, ((num7 + 2) - 7) + num14, (num9 + num10) - 2, 0, 0, 0x21, 0x1a);
										}
										else if (GameForm.HumanBallTime[num6] <= 0x12)
										{
											this.DrawImage(g, bugEff_, ((num7 + 2) - 7) + num14, (num9 + num10) - 2, 0x21, 0, 0x21, 0x1a);
										}
										else if (GameForm.HumanBallTime[num6] <= 0x15)
										{
											this.DrawImage(g, bugEff_, ((num7 + 2) - 7) + num14, (num9 + num10) - 2, 0x42, 0, 0x21, 0x1a);
										}
										GameForm.DebugDrawMax++;
									}
									else
									{
										this.DrawImage(g, imgMain, (num7 + 2) + num14, (num9 + num10) + 2, 0x84 + ((GameForm.HumanBallIndex[num6] % 6) * 0x12), 0x6f + ((GameForm.HumanBallIndex[num6] / 6) * 0x12), 0x12, 0x12);
										GameForm.DebugDrawMax++;
									}
									num11 = 0;
									if (HumanBallTime[num6] - 1 < main.Anim.TUp_1.Length)
									{
										if (GameForm.HumanBallTime[num6] - 1 < 0)
										{
											num11 = -main.Anim.TUp_1[0];
										}
										else
										{
											num11 = -main.Anim.TUp_1[GameForm.HumanBallTime[num6] - 1];
										}
									}
									else
									{
										num11 = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
									}
									if (GameForm.HumanBallNumber[num6] > 1)
									{
										this.DrawImage(g, imgMain, ((num7 + 2) + 0x11) + num14, (((num9 + num11) + 2) + 4) + 2, 0x59 + (num12 * 14), 0x57, 7, 7);
										GameForm.DebugDrawMax++;
										num11 = 0;
										if (HumanBallTime[num6] - 2 < main.Anim.TUp_1.Length)
										{
											if (GameForm.HumanBallTime[num6] - 2 < 0)
											{
												num11 = -main.Anim.TUp_1[0];
											}
											else
											{
												num11 = -main.Anim.TUp_1[GameForm.HumanBallTime[num6] - 2];
											}
										}
										else
										{
											num11 = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
										}
										this.DrawImage(g, imgMain, ((((num7 + 2) + 2) + 15) + num13) + num14, ((num9 + num11) + 2) + 4, 0xa8 + ((HumanBallNumber[num6] % 10) * 7), 0x5b + (10 * num12), 7, 10);
										GameForm.DebugDrawMax++;
										if (GameForm.HumanBallNumber[num6] >= 10)
										{
											this.DrawImage(g, imgMain, (((((num7 + 2) + 2) + 15) - 7) + num13) + num14, ((num9 + num11) + 2) + 4, 0xa8 + (((GameForm.HumanBallNumber[num6] / 10) % 10) * 7), 0x5b + (10 * num12), 7, 10);
											GameForm.DebugDrawMax++;
										}
									}
								}
								else
								{
									if (HumanBallTime[num6] < main.Anim.TUp_1.Length)
									{
										num10 = -main.Anim.TUp_1[GameForm.HumanBallTime[num6]];
									}
									else
									{
										num10 = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
									}
									this.DrawImage(g, imgMain, ((num7 + 2) + num14) - 2, (num9 + num10) + 2, 0x84 + ((GameForm.HumanBallIndex[num6] % 6) * 0x12), 0x6f + ((GameForm.HumanBallIndex[num6] / 6) * 0x12), 0x12, 0x12);
									GameForm.DebugDrawMax++;
									num24 = 0;
									if (HumanBallTime[num6] - 2 < main.Anim.TUp_1.Length)
									{
										if (GameForm.HumanBallTime[num6] - 2 < 0)
										{
											num24 = -main.Anim.TUp_1[0];
										}
										else
										{
											num24 = -main.Anim.TUp_1[GameForm.HumanBallTime[num6] - 2];
										}
									}
									else
									{
										num24 = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
									}
									this.DrawImage(g, imgMain, ((num7 + 2) + 0x11) + num14, (((num9 + num24) + 2) + 4) + 2, 0x59 + (num12 * 14), 0x55 + 2, 7, 7);
									GameForm.DebugDrawMax++;
									this.DrawImage(g, imgMain, ((((num7 + 2) + 2) + 15) + num13) + num14, ((num9 + num24) + 2) + 4, 0xa8 + ((HumanBallNumber[num6] % 10) * 7), 0x5b + (10 * num12), 7, 10);
									GameForm.DebugDrawMax++;
									if (GameForm.HumanBallNumber[num6] >= 10)
									{
										this.DrawImage(g, imgMain, (((((num7 + 2) + 2) + 15) - 7) + num13) + num14, ((num9 + num24) + 2) + 4, 0xa8 + (((GameForm.HumanBallNumber[num6] / 10) % 10) * 7), 0x5b + (10 * num12), 7, 10);
										GameForm.DebugDrawMax++;
									}
								}
							}
						}
					}
					else if (GameForm.ObjecSyurui[GameForm.ObjecUpDown[j]] == 1)
					{
						num2++;
						num17 = GameForm.ObjecPoint[GameForm.ObjecUpDown[j]];
						if (GameForm.HumanFukiTime[num17] > 0)
						{
							num18 = GameForm.HumanFukiIndex[num17];
							GameForm.DrawFukidashi(g, ((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) + GameForm.ObjecWX[GameForm.ObjecUpDown[j]]) - 7, GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]], num18, GameForm.HumanFukiTime[num17], 0);
						}
						int num23 = GameForm.HumanBodyG[num17];
						num24 = GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]];
						num25 = GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]];
						if (((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) < 199) && (((GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]]) > 15) || ((GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]]) > 50)))
						{
							this.DrawHuman(g, GameForm.ObjecX[GameForm.ObjecUpDown[j]] + GameForm.ObjecZX[GameForm.ObjecUpDown[j]], GameForm.ObjecY[GameForm.ObjecUpDown[j]] + GameForm.ObjecZY[GameForm.ObjecUpDown[j]], GameForm.HumanFaceG[num17], GameForm.HumanBodyG[num17], GameForm.ObjecAnime[GameForm.ObjecUpDown[j]]);
						}
					}
				}
			}
		}

		public override int GetTouchValue(int type, int index)
		{
			type = (int) (type & 0xffff0000L);
			int num = type;
			switch (num)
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

		public override void SetTouchValue(int type, int value)
		{
			type = (int) (type & 0xffff0000L);
			int num = type;
			switch (num)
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

		public static void Isyoku_Go_Store()
		{
			string str = IApplication.GetCurrentApp().GetPackageName();
			str = StringEx.SubstringJ(str, 0, StringEx.Length(str) - 1);
			Canvas.OpenBrowser("market://details?id=" + str);
		}

		public void CaptureMode(int unlock_type)
		{
			this.captured_ = false;
			GameForm context = this;
			context.unlockShare_ = unlock_type != 0;
			this.ChangeState(1);
		}
		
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
			string str = Language.LT(fukiList[fukidashiId], string.Empty).Trim();
			kairo.unity.ui.Balloon balloon = new Balloon(str, -0xf3ba05);
			balloon.Draw(g, x, y);
		}

	    private sealed class NameEntryHandler
	    {
		    internal panel.MainPanel panel;

		    internal GameForm form;

		    public NameEntryHandler()
		    {
		    }
		    
		    internal void OnNameEntered(string result)
		    {
				if (result != null)
				{
					data.StreamingData i = data.StreamingData.GetInstance();
					if (i.CheckIfHaveBanWord(this.panel.result_))
					{
						ModeFormZenkai = -1;
						PanelMode = 0;
						Dialog dialog = new Dialog(0, "重试");
						dialog.SetText("不可使用禁用词，请重试");
						dialog.Show();
					}
					else if (PanelMode == 1)
					{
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
