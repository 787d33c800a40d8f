using System.Text.RegularExpressions;
using Xunit;

public class CalendarTests
{
	[Fact]
	public void HiringAdBringsCandidatesAfterItsWeeks()
	{
		using var game = GameProcess.NewGame();
		Assert.Contains("1年 1月 1週", game.Screen());
		// Menu, 社員, 雇用, 知人の紹介 (10万円, 2 weeks).
		game.Menu(1, 2);
		game.Keys("fire");
		Assert.Contains("490万円", game.Talk());
		game.Send("frames 150");
		Assert.Contains("1年 1月 2週", game.Screen());
		game.Send("frames 100");
		string screen = game.Screen();
		Assert.Contains("1年 1月 3週", screen);
		Assert.Contains("入社希望者の結果", screen);
	}

	[Fact]
	public void SalariesArePaidInMarchsLastWeek()
	{
		using var game = GameProcess.NewGame();
		// The debug menu's salary event (its 14th) spends the first year's, which the state pays.
		game.Debug(9, 0, 13);
		game.Talk();
		// A member from the debug menu's candidates, with the card's salary (年俸); back ends the hiring.
		string card = game.Debug(8);
		int salary = int.Parse(Regex.Match(card, @"text \d+,70 (\d+)万").Groups[1].Value);
		game.Keys("fire");
		game.Talk();
		game.Keys("soft2", "fire");
		int funds = GameProcess.Funds(game.RunUntil("1年 3月 3週"));
		string screen = game.RunUntil("年度末になりました");
		Assert.Contains("1年 3月 4週", screen);
		Assert.Equal(funds, GameProcess.Funds(screen));
		Assert.Equal(funds - salary, GameProcess.Funds(game.Talk()));
	}

	[Fact]
	public void YearsEndHoldsTheAwardsForTheYearsGame()
	{
		using var game = GameProcess.NewGame();
		// This year's game: the debug menu's test release.
		game.Debug(0, 1);
		Assert.Contains("1年 12月 4週", game.RunUntil("いよいよ日本ゲーム発展大賞"));
		game.RunUntil("1作がエントリー");
	}

	[Fact]
	public void PowerCutIsToldTheWeekAfter()
	{
		using var game = GameProcess.NewGame();
		// The debug menu's power cut (its 9th event) darkens the office; within a week event 16 tells of it.
		game.Debug(9, 0, 8);
		Assert.Contains("1年 1月 2週", game.RunUntil("停電が発生しました", 30));
	}

	[Fact]
	public void SpecialHireComesOnceTheNewsOfThemIsOut()
	{
		using var game = GameProcess.NewGame();
		// Funds from the debug menu, then its office-move offer (its 8th event), taken: the medium office opens 専門学校.
		game.Debug(7);
		game.Debug(9, 0, 7);
		game.RunUntil("新しい事務所に引っ越しました", 30, ".");
		game.RunUntil("謎の覆面男", 30);
		// Menu, 社員, 雇用, 専門学校 (four weeks): the masked man comes last among the candidates.
		game.Menu(1, 2);
		game.Keys("down", "down", "down", "fire");
		game.Talk();
		game.RunUntil("新規雇用", 20);
		Assert.Contains("覆面男", game.Keys("left"));
	}
}
