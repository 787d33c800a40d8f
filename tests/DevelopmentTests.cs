using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

public class DevelopmentTests
{
	static string Keys(GameProcess game, params string[] keys)
	{
		foreach (string k in keys)
		{
			game.Send(k);
			game.Send("frames 3");
		}
		return game.Screen();
	}

	// Pages through the dialogue window until it closes.
	static string Talk(GameProcess game)
	{
		string screen = game.Screen();
		for (int i = 0; i < 20 && screen.Contains("会話ウィンドウ"); i++)
		{
			screen = Keys(game, "key fire", "frames 10");
		}
		return screen;
	}

	[Fact]
	public void PlannedGameRunsThroughItsPhasesToTheFinishedGame()
	{
		using var game = new GameProcess();
		game.Send("key fire");
		game.Send("text テスト社");
		game.Send("frames 10");
		Talk(game);
		// Menu, 開発, 新規企画: the sheet's first choices (パソコン, アクション, 忍者, 標準), 決定;
		// the direction points as they are, 決定; then the outside planner.
		Keys(game, "key soft2", "key fire", "key fire", "frames 10");
		Talk(game);
		Keys(game, "key down", "key down", "key down", "key down", "key fire", "frames 10");
		string screen = Keys(game, "key up", "key fire", "frames 10");
		Assert.Contains("一作目の開発", screen);

		// The office runs; dialogues, the designer's and the composer's choice and the brainstorms go on with
		// confirm, anything else an event opens is closed.
		var progress = new List<int>();
		var seen = "";
		for (int i = 0; i < 150 && !screen.Contains("ゲームソフトが完成"); i++)
		{
			if (screen.Contains("[セーブ] [メニュー]"))
			{
				// The info bar's first row reads 新作開発中 NN%.
				if (!screen.Contains("新作開発中"))
				{
					screen = Keys(game, "key up", "frames 10");
				}
				Match m = Regex.Match(screen, @"(\d+)%");
				if (screen.Contains("新作開発中") && m.Success)
				{
					progress.Add(int.Parse(m.Groups[1].Value));
				}
				game.Send("frames 50");
			}
			else if (Regex.IsMatch(screen, "会話ウィンドウ|を頼む人|まとめ中|デザイン中|制作中|イベント"))
			{
				seen += screen;
				Keys(game, "key fire", "frames 40");
			}
			else
			{
				Keys(game, "key soft2", "frames 10");
			}
			screen = game.Screen();
		}
		Assert.Contains("α版", seen);
		Assert.Contains("β版", seen);
		Assert.True(progress.Count >= 3 && progress[0] < progress[progress.Count - 1], string.Join(",", progress));
		// Form 17 with the finished game: 出荷する releases it to the magazine review.
		Assert.Contains("ゲームソフトが完成", screen);
		Assert.Contains("雑誌レビュー", Keys(game, "key fire", "frames 20"));
	}
}
