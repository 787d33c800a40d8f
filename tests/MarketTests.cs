using System.Text.RegularExpressions;
using Xunit;

public class MarketTests
{
	static string Talk(GameProcess game)
	{
		string screen = game.Screen();
		for (int i = 0; i < 40 && screen.Contains("会話ウィンドウ"); i++)
		{
			game.Send("key fire");
			game.Send("frames 20");
			screen = game.Screen();
		}
		return screen;
	}

	static void Keys(GameProcess game, params string[] keys)
	{
		foreach (string k in keys)
		{
			game.Send("key " + k);
			game.Send("frames 3");
		}
	}

	static int Number(string screen, string pattern)
	{
		Match m = Regex.Match(screen, pattern);
		return m.Success ? int.Parse(m.Groups[1].Value.Replace(",", "")) : -1;
	}

	[Fact]
	public void ReleasedGameSellsAndTheFundsRiseByItsIncome()
	{
		using var game = new GameProcess();
		game.Send("key fire");
		game.Send("text テスト社");
		game.Send("frames 30");
		Talk(game);
		// Staff from 知人の紹介: the ad's two weeks, then each candidate's card (新規雇用) hires on fire.
		Keys(game, "soft2", "down", "fire", "down", "down", "fire", "fire");
		Talk(game);
		game.Send("frames 250");
		for (int i = 0; i < 5 && Talk(game).Contains("新規雇用"); i++)
		{
			Keys(game, "fire");
		}
		// 開発, 新規企画, 決定 on the plan sheet, 決定 on the direction points: development starts.
		Keys(game, "soft2", "up", "fire", "fire");
		Talk(game);
		Keys(game, "down", "down", "down", "down", "fire");
		Talk(game);
		Keys(game, "down", "down", "down", "down", "down", "down", "down", "down", "fire");

		// Through development, release and review: idle weeks pass, dialogues and choices are answered.
		int fundsAtRelease = -1;
		int copies = -1;
		string screen = "";
		for (int i = 0; i < 1500 && copies <= 0; i++)
		{
			screen = game.Screen();
			bool office = screen.Contains("soft keys: [セーブ] [メニュー]");
			if (office && fundsAtRelease < 0 && screen.Contains("ﾁｬｰﾄ --位"))
			{
				fundsAtRelease = Number(screen, @"text \d+,5 ([\d,]+)万円");
			}
			if (fundsAtRelease >= 0)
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
				game.Send("frames 50");
			}
			else if (screen.Contains("アイテム一覧"))
			{
				game.Send("key soft2");
			}
			else
			{
				// A member's challenge (event 5) is declined: いいえ, then confirm.
				if (screen.Contains("アップに挑戦"))
				{
					game.Send("key right");
				}
				game.Send("key fire");
			}
		}
		Assert.True(fundsAtRelease >= 0, "no release: " + screen);
		Assert.True(copies > 0, "no sales: " + screen);
		// One copy brings 1000円: the first week's income is copies / 10 万円.
		Assert.Equal(fundsAtRelease + copies / 10, Number(screen, @"text \d+,5 ([\d,]+)万円"));
		// The first week's report (event 11), after the first fans (event 28), tells the same copies.
		string sold = string.Format("{0:#,0}本でした", copies);
		bool report = false;
		for (int i = 0; i < 60 && !report; i++)
		{
			report = screen.Contains(sold);
			game.Send(screen.Contains("soft keys: [セーブ] [メニュー]") ? "frames 20" : "key fire");
			screen = game.Screen();
		}
		Assert.True(report, "no first-week report: " + screen);
	}
}
