using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

public class DevelopmentTests
{
	[Fact]
	public void PlannedGameRunsThroughItsPhasesToTheFinishedGame()
	{
		using var game = GameProcess.NewGame();
		// Menu, 開発, 新規企画: the sheet's first choices (パソコン, アクション, 忍者, 標準), 決定;
		// the direction points as they are, 決定; then the outside planner.
		game.Keys("soft2", "fire", "fire");
		game.Send("frames 10");
		game.Talk();
		game.Keys("down", "down", "down", "down", "fire");
		game.Send("frames 10");
		game.Keys("up", "fire");
		game.Send("frames 10");
		string screen = game.Screen();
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
					game.Keys("up");
					game.Send("frames 10");
					screen = game.Screen();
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
				game.Keys("fire");
				game.Send("frames 40");
			}
			else
			{
				game.Keys("soft2");
				game.Send("frames 10");
			}
			screen = game.Screen();
		}
		Assert.Contains("α版", seen);
		Assert.Contains("β版", seen);
		// kumi.txt rates アクション with 忍者 a masterpiece (傑作です): the finished game's report tells of it.
		Assert.Contains("組み合わせの良さは", seen);
		Assert.True(progress.Count >= 3 && progress[0] < progress[progress.Count - 1], string.Join(",", progress));
		// Form 17 with the finished game: 出荷する releases it to the magazine review.
		Assert.Contains("ゲームソフトが完成", screen);
		game.Keys("fire");
		game.Send("frames 20");
		Assert.Contains("雑誌レビュー", game.Screen());
	}

	[Fact]
	public void ContractDoneInTimeIsDeliveredAndPaid()
	{
		using var game = GameProcess.NewGame();
		// Funds, the third office and eight members (every seat) from the debug menu; back ends the hiring.
		game.Debug(7);
		game.Debug(10, 0, 2);
		game.ToOffice();
		game.Debug(8);
		for (int i = 0; i < 8; i++)
		{
			game.Keys("fire");
			game.Talk();
		}
		game.Keys("soft2", "fire");
		int fee = int.Parse(Regex.Match(game.AcceptOffer(), @"text \d+,177 (\d+)万").Groups[1].Value);
		// Form 52 shows the fee (報酬); 受け取る pays it.
		string screen = game.RunUntil("納品完了");
		Assert.Contains("+" + fee + "万円", screen);
		Assert.Equal(GameProcess.Funds(screen) + fee, GameProcess.Funds(game.Keys("fire")));
		Assert.Contains("新規開発なし", game.Screen());
	}

	[Fact]
	public void MissedContractFailsAtItsDeadlineAndIsGone()
	{
		using var game = GameProcess.NewGame();
		// No staff: nothing is made before the deadline (event 4), which comes the offer's weeks (納期) on.
		string offer = game.AcceptOffer();
		string name = Regex.Match(offer, @"text \d+,71 (.+)").Groups[1].Value;
		int deadline = GameProcess.Weeks(game.Screen()) + int.Parse(Regex.Match(offer, @"text \d+,160 (\d+)週").Groups[1].Value);
		Assert.Equal(deadline, GameProcess.Weeks(game.RunUntil(name + "の納期がきてしまいました")));
		game.RunUntil("間に合ってないじゃないか");
		game.RunUntil("受注開発に失敗しました");
		// The work is dropped and the offer is no longer listed.
		Assert.Contains("新規開発なし", game.ToOffice());
		Assert.DoesNotContain(name, game.Keys("soft2", "fire", "down", "fire"));
	}

	[Fact]
	public void TrainingThatFindsAContentMakesItSelectable()
	{
		using var game = GameProcess.NewGame();
		// 開発, 新規企画, the content list: 恐竜 (para.txt: found by a programmer's プログラム研修) is not there yet.
		game.Keys("soft2", "fire", "fire");
		game.Talk();
		Assert.DoesNotContain("恐竜", game.Keys("down", "down", "fire"));
		game.ToOffice();
		// The debug menu's first candidate is a programmer; 社員, 教育する, the member, プログラム研修.
		Assert.Contains("プログラマー", game.Debug(8));
		game.Keys("fire");
		game.Talk();
		game.Menu(1, 0);
		game.Keys("fire", "fire");
		game.Send("frames 60");
		Assert.Contains("恐竜", game.Screen());
		game.Keys("fire");
		// 開発, 新規企画, the content list: 恐竜 is there and taken.
		game.Menu(0, 0);
		game.Talk();
		string list = game.Keys("down", "down", "fire");
		Assert.Contains("恐竜", list);
		Assert.Contains("text 126,131 恐竜", game.Keys("down", "down", "down", "down", "fire"));
	}
}

