using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Drives the game the way a person does at the example: one process, typed commands, printed frames.
public sealed class GameProcess : IDisposable
{
	readonly Process proc;
	public readonly string DataDir;

	// options: the example's further arguments (notify=off, keys=N, seed=N in place of seed 1); the random numbers are seeded, so a run repeats.
	public GameProcess(string dataDir = null, params string[] options)
	{
		DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
		var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Example.dll") + "\" \"" + DataDir + "\" seed=1 " + string.Join(" ", options)) {
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
			StandardOutputEncoding = Encoding.UTF8,
		};
		proc = Process.Start(psi);
		proc.StandardInput.AutoFlush = true;
		ReadToPrompt();
	}

	// Output up to the next prompt, or to the end of the program.
	string ReadToPrompt()
	{
		var sb = new StringBuilder();
		int c;
		while ((c = proc.StandardOutput.Read()) >= 0) {
			sb.Append((char)c);
			if (c == ' ' && sb.Length >= 2 && sb[sb.Length - 2] == '>' && (sb.Length == 2 || sb[sb.Length - 3] == '\n'))
				return sb.ToString(0, sb.Length - 2);
		}
		return sb.ToString();
	}

	public string Send(string command)
	{
		proc.StandardInput.WriteLine(command);
		return ReadToPrompt();
	}

	public bool Ended { get { return proc.WaitForExit(5000); } }

	public string Screen() { return Send("screen"); }

	// Taps the middle of the first touch area whose value is given.
	public string TapValue(int value)
	{
		var m = Regex.Match(Screen(), @"touch kind \d+ at (-?\d+),(-?\d+) size (\d+)x(\d+) value 0x" + value.ToString("X") + "\\b");
		Assert.True(m.Success, "no touch area with value 0x" + value.ToString("X"));
		int x = int.Parse(m.Groups[1].Value) + int.Parse(m.Groups[3].Value) / 2;
		int y = int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[4].Value) / 2;
		return Send("tap " + x + " " + y);
	}

	// A new game (company テスト社) past the secretary's greeting, on the office screen (options: as the constructor's).
	public static GameProcess NewGame(string dataDir = null, params string[] options)
	{
		var game = new GameProcess(dataDir, options);
		game.Send("key fire");
		game.Send("text テスト社");
		game.Send("frames 30");
		game.Talk();
		return game;
	}

	// Each key ("up", "fire", ...) pressed and released, then 3 frames; gives the last screen.
	public string Keys(params string[] keys)
	{
		foreach (string k in keys)
		{
			Send("key " + k);
			Send("frames 3");
		}
		return Screen();
	}

	// Pages through the dialogue window until it closes; gives the screen after it.
	public string Talk()
	{
		string screen = Screen();
		for (int i = 0; i < 40 && screen.Contains("会話ウィンドウ"); i++)
		{
			Send("key fire");
			Send("frames 20");
			screen = Screen();
		}
		return screen;
	}

	// The debug menu (key 1 on the office screen): page 0 or 1, its row, right presses, confirm; gives the screen.
	public string Debug(int row, int page = 0, int right = 0)
	{
		ToOffice();
		Keys("1");
		for (int i = 0; i < row + 11 * page; i++)
		{
			Keys("down");
		}
		for (int i = 0; i < right; i++)
		{
			Keys("right");
		}
		Keys("fire");
		Send("frames 5");
		return Screen();
	}

	// The funds in the header (万円).
	public static int Funds(string screen)
	{
		return int.Parse(Regex.Match(screen, @"text \d+,5 (-?[\d,]+)万円").Groups[1].Value.Replace(",", ""));
	}

	// Runs the office until the screen (a dialogue's lines read as one) shows what is awaited: idle weeks pass a week
	// at a time, a member's paid challenge is declined, the seller's and the candidates' lists are closed, dialogues,
	// events and invitations go on with confirm (the expo's first row declines), and so do screens matching confirm;
	// anything else is backed out of.
	public string RunUntil(string awaited, int steps = 800, string confirm = null)
	{
		string screen = Screen();
		for (int i = 0; i < steps && !Regex.Replace(screen, @"\ntext 36,(106|122|138) ", "").Contains(awaited); i++)
		{
			if (screen.Contains("[セーブ] [メニュー]") && screen.Contains("kind 4 at 0,-50"))
			{
				Send("frames 100");
			}
			else if (screen.Contains("アップに挑戦"))
			{
				Keys("right", "fire");
			}
			else if (Regex.IsMatch(screen, "アイテム一覧|新規雇用"))
			{
				Keys("soft2");
			}
			else if (Regex.IsMatch(screen, "会話ウィンドウ|イベント|大賞|発表会|ゲームデックス|ファンの|雇用を終了します|雑誌レビュー") || (confirm != null && Regex.IsMatch(screen, confirm)) || Keys("soft2") == screen)
			{
				Keys("fire");
				Send("frames 10");
			}
			screen = Screen();
		}
		Assert.True(Regex.Replace(screen, @"\ntext 36,(106|122|138) ", "").Contains(awaited), "not reached: " + awaited + "\n" + screen);
		return screen;
	}

	// The main menu's entry (0x190000 + entry), then the row of its submenu; from the office, gives the screen.
	public string Menu(int entry, int row)
	{
		ToOffice();
		Keys("soft2");
		TapValue(0x190000 + entry);
		for (int i = 0; i < row; i++)
		{
			Keys("down");
		}
		return Keys("fire");
	}

	// Menu, 社員, 雇用, 知人の紹介: when the candidates come (two weeks on), the first count (all by default) are hired
	// on fire and back ends the hiring; back on the office.
	public void HireAcquaintances(int count = 5)
	{
		Menu(1, 2);
		Keys("fire");
		Talk();
		RunUntil("新規雇用");
		for (int i = 0; i < count && Screen().Contains("新規雇用"); i++)
		{
			Keys("fire");
			Talk();
		}
		if (Screen().Contains("新規雇用"))
		{
			Assert.Contains("雇用を終了します", Keys("soft2"));
			Keys("fire");
		}
		ToOffice();
	}

	// 開発, 新規企画: the sheet's defaults, 決定; the direction points as they stand (rights: right presses first add
	// points to the first direction), 決定: the game's development starts.
	public void DevelopGame(int rights = 0)
	{
		Menu(0, 0);
		Talk();
		Keys("up", "fire");
		Talk();
		for (int i = 0; i < rights; i++)
		{
			Keys("right");
		}
		Keys("up", "fire");
	}

	// Staff from 知人の紹介 (each candidate hired), then the first game's development (DevelopGame).
	public void HireAndDevelopFirstGame(int rights = 0)
	{
		HireAcquaintances();
		DevelopGame(rights);
	}

	// 開発, 受注開発, the offer's detail (next: right presses from the first), 受注決定: gives the detail.
	public string AcceptOffer(int next = 0)
	{
		Menu(0, 1);
		string offer = Keys("fire");
		for (int i = 0; i < next; i++)
		{
			offer = Keys("right");
		}
		Assert.Contains("受注開発-詳細 " + (next + 1) + "/", offer);
		string name = Regex.Match(offer, @"text \d+,71 (.+)").Groups[1].Value;
		Keys("fire");
		Send("frames 20");
		Assert.Contains(name + "を受注しました", Screen().Replace("\ntext 36,106 ", ""));
		Talk();
		return offer;
	}

	// Weeks since 1年 1月 1週 of the header's date.
	public static int Weeks(string screen)
	{
		Match m = Regex.Match(screen, @"text 8,5 (\d+)年 (\d+)月 (\d+)週");
		return ((int.Parse(m.Groups[1].Value) - 1) * 12 + int.Parse(m.Groups[2].Value) - 1) * 4 + int.Parse(m.Groups[3].Value) - 1;
	}

	// The first group of the pattern as a number (its commas dropped), or -1 where it does not match.
	public static int Number(string screen, string pattern)
	{
		Match m = Regex.Match(screen, pattern);
		return m.Success ? int.Parse(m.Groups[1].Value.Replace(",", "")) : -1;
	}

	// Runs the office through development, release and review until the first game has sold (idle weeks pass,
	// a member's challenge is declined, the item seller is closed, anything else goes on with confirm).
	// fundsAtRelease: the funds on the office when the chart first shows (--位); copies: the info bar's first sales,
	// read on any screen, or with atOffice only on the office. Gives the screen that showed them.
	public string RunUntilFirstSale(out int fundsAtRelease, out int copies, bool atOffice = false)
	{
		fundsAtRelease = -1;
		copies = -1;
		string screen = "";
		for (int i = 0; i < 1500 && copies <= 0; i++)
		{
			screen = Screen();
			bool office = screen.Contains("soft keys: [セーブ] [メニュー]");
			if (office && fundsAtRelease < 0 && screen.Contains("ﾁｬｰﾄ --位"))
			{
				fundsAtRelease = Number(screen, @"text \d+,5 ([\d,]+)万円");
			}
			if ((fundsAtRelease >= 0 || atOffice) && (office || !atOffice))
			{
				// The info bar's game row: its copies, then its title.
				copies = Number(screen, @"([\d,]+)本\ntext \d+,\d+ ゲーム 第1作");
			}
			if (copies > 0)
			{
				break;
			}
			if (office)
			{
				Send("frames 50");
			}
			else if (screen.Contains("アイテム一覧"))
			{
				Send("key soft2");
			}
			else
			{
				// A member's challenge (event 5) is declined: いいえ, then confirm.
				if (screen.Contains("アップに挑戦"))
				{
					Send("key right");
				}
				Send("key fire");
			}
		}
		return screen;
	}

	// Backs out of menus and goes on through dialogues until the office shows.
	public string ToOffice()
	{
		return RunUntil("kind 4 at 0,-50");
	}

	public void Dispose()
	{
		if (!proc.HasExited) {
			try { proc.StandardInput.WriteLine("quit"); proc.WaitForExit(5000); } catch (IOException) { }
			if (!proc.HasExited) proc.Kill();
		}
		proc.Dispose();
	}
}
