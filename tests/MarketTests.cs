using System.Text.RegularExpressions;
using Xunit;

public class MarketTests
{
	[Fact]
	public void ReleasedGameSellsAndTheFundsRiseByItsIncome()
	{
		using var game = GameProcess.NewGame();
		// Staff from 知人の紹介, then 開発, 新規企画 with the defaults: development starts.
		game.HireAndDevelopFirstGame();
		// Through development, release and review: idle weeks pass, dialogues and choices are answered.
		string screen = game.RunUntilFirstSale(out int fundsAtRelease, out int copies);
		Assert.True(fundsAtRelease >= 0, "no release: " + screen);
		Assert.True(copies > 0, "no sales: " + screen);
		// One copy brings 1000円: the first week's income is copies / 10 万円.
		Assert.Equal(fundsAtRelease + copies / 10, GameProcess.Number(screen, @"text \d+,5 ([\d,]+)万円"));
		// The first week's report (event 11), after the first fans (event 28), tells the same copies.
		game.RunUntil(string.Format("{0:#,0}本でした", copies), 60);
		// With the first game out, the news tells how contents are found (event 21 case 8).
		game.RunUntil("内容の発見方法", 60);
		// 市場ﾘｻｰﾁ's share list: 過去開発 is the highlighted console's own (ホームステーション, none), not the PC's one.
		game.ToOffice();
		string shares = Consoles(game);
		Assert.Contains("text 26,94 ホームステーション\n", shares);
		Assert.Contains(" 0回\n", shares);
	}

	// The office's main menu: 情報, 市場ﾘｻｰﾁ, 収支一覧表: the 人件費 row's expense this week (週間) and this month (月間).
	static string[] StaffCost(GameProcess game)
	{
		game.Keys("soft2");
		game.TapValue(0x190003);
		game.Keys("down", "down", "fire");
		var row = new Regex(@"人件費\ntext \d+,164 \S+\ntext \d+,164 (\S+)");
		string week = game.Keys("down", "fire");
		Assert.Contains("週間", week);
		string month = game.Keys("right");
		Assert.Contains("月間", month);
		game.ToOffice();
		return new[] { row.Match(week).Groups[1].Value, row.Match(month).Groups[1].Value };
	}

	[Fact]
	public void IncomeTableWeekColumnStartsAgainEachWeek()
	{
		using var game = GameProcess.NewGame();
		// A member from the debug menu's candidates: the signing fee (契約金 50万) is a staff cost of this week and month.
		game.Debug(8);
		game.Keys("fire");
		game.Talk();
		game.Keys("soft2", "fire");
		Assert.Equal(new[] { "50万", "50万" }, StaffCost(game));
		// The next week: the week's column starts from 0, the month's keeps it.
		game.Send("frames 100");
		Assert.Contains("1年 1月 2週", game.Screen());
		Assert.Equal(new[] { "0万", "50万" }, StaffCost(game));
	}

	// 情報, 市場ﾘｻｰﾁ, its third page: the consoles on sale with their shares; back to the office.
	static string Consoles(GameProcess game)
	{
		game.Keys("soft2");
		game.TapValue(0x190003);
		game.Keys("down", "down", "fire");
		string screen = game.Keys("right", "right");
		Assert.Contains("市場シェア", screen);
		game.ToOffice();
		return screen;
	}

	[Fact]
	public void ConsolesComeAndGoAtTheirDates()
	{
		using var game = GameProcess.NewGame();
		// para.txt: ホームステーション2 is announced in year 3, month 4.
		Assert.DoesNotContain("ホームステーション2", Consoles(game));
		Assert.Contains("3年 4月 1週", game.RunUntil("新しいハードを発表"));
		game.ToOffice();
		Assert.Contains("ホームステーション2", Consoles(game));
		// ﾌｧﾐｵﾝ (year 6, month 4) is the fourth with unit figures, told of in the magazine, and ships its millionth unit.
		Assert.Contains("6年 4月", game.RunUntil("ｹﾞｰﾑ戦国時代の幕開け", 1500));
		Assert.Contains("ﾌｧﾐｵﾝ", game.RunUntil("ついに100万台突破", 1500));
		// ホームステーション's sale ends in year 9, month 1: told three months before, then gone from the share list.
		Assert.Contains("8年 10月 1週", game.RunUntil("ホームステーションの販売が", 1500));
		game.RunUntil("9年 1月 2週", 1500);
		Assert.DoesNotContain(" ホームステーション\n", Consoles(game));
	}

	[Fact]
	public void GenreGrowsALevelAtTheReleaseOfAGameThatGatheredItsDirectionPoints()
	{
		using var game = GameProcess.NewGame();
		// Staff from 知人の紹介, then the first game with the 10 direction points on the first one, which the default
		// genre (アクション) needs: the genre is at Lv 1 after it.
		game.HireAndDevelopFirstGame(10);
		game.RunUntilFirstSale(out int funds, out int copies);
		// The second game of the same genre gathers the 10 points Lv 1 needs: at its release the genre grows (event 23);
		// its planner, release and review go on with confirm.
		game.DevelopGame();
		Assert.Contains("Lv2に成長しました", game.RunUntil("に成長しました", 1500, ""));
	}

	[Fact]
	public void BrainTrainingGameGetsItsOwnFanLetter()
	{
		// A fan writes a month after a release one time in three: with these random numbers the game gets a letter.
		using var game = GameProcess.NewGame(null, "seed=6");
		// Every genre open (the debug menu's 6th grant), staff from 知人の紹介, then 新規企画 with the genre 脳トレ.
		game.Debug(7, 0, 5);
		game.HireAcquaintances();
		game.Keys("soft2", "up", "fire", "fire");
		game.Talk();
		Assert.Contains("脳トレ", game.Keys("down", "fire", "down", "down", "down", "down", "fire"));
		game.Keys("down", "down", "down", "fire");
		game.Talk();
		game.Keys("down", "down", "down", "down", "down", "down", "down", "down", "fire");
		game.RunUntilFirstSale(out _, out _);
		// A month on, the fan writes of the brain training (event 21 case 41), not the general letter.
		game.RunUntil("御社の脳トレのゲーム", 1500, "");
	}
}
