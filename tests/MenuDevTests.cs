using System.Text.RegularExpressions;
using Xunit;

// The main menu's 開発 jobs and the office screen's own keys.
public class MenuDevTests
{
	[Fact]
	public void NewPlanTakesGenreContentAndPolicyAndPaysOnDecide()
	{
		using var game = GameProcess.NewGame();
		// 開発, 新規企画: the first time, the secretary explains the sheet.
		game.Keys("soft2", "fire", "fire");
		string screen = game.Talk();
		Assert.Contains("新規企画書", screen);
		// ｼﾞｬﾝﾙ: the second genre; 内容: the fourth content; 方針: the third policy.
		game.Keys("down", "fire", "down", "fire");
		game.Keys("down", "fire", "down", "down", "down", "fire");
		screen = game.Keys("down", "fire", "down", "down", "fire");
		Assert.Contains("text 126,112 パズル", screen);
		Assert.Contains("text 126,131 ロボット", screen);
		Assert.Contains("text 126,150 じっくり開発", screen);
		int cost = int.Parse(Regex.Match(screen, @"text \d+,70 (\d+)万").Groups[1].Value);
		// 決定: the cost is paid and the direction points open with their eight directions.
		screen = game.Keys("down", "fire");
		Assert.Equal(500 - cost, GameProcess.Funds(screen));
		Assert.Contains("残りの方向性ポイント", screen);
		Assert.Contains("マニアック", screen);
		// Back returns the money to the sheet; 決定 again and 決定 on the points starts the first game.
		Assert.Equal(500, GameProcess.Funds(game.Keys("soft2")));
		game.Keys("fire", "up", "fire");
		Assert.Contains("一作目の開発", game.Screen());
	}

	[Fact]
	public void ContractAcceptedIsTheOfferShown()
	{
		using var game = GameProcess.NewGame();
		// The offers stay for their months: a month on, each of the first month's is still listed at its fee.
		MatchCollection offers = Regex.Matches(game.Menu(0, 1), @"text 31,(\d+) .+\ntext 179,\1 .+");
		Assert.NotEmpty(offers);
		game.ToOffice();
		game.RunUntil("1年 2月");
		string later = game.Menu(0, 1);
		foreach (Match offer in offers)
		{
			Assert.Contains(offer.Value, later);
		}
		// The second offer is accepted.
		string shown = Regex.Match(game.AcceptOffer(1), @"text \d+,71 (.+)").Groups[1].Value;
		// The info bar's cursor is on the contract; fire opens it.
		string screen = game.Keys("fire");
		Assert.Contains("受注開発中", screen);
		Assert.Contains(shown, screen);
	}

	[Fact]
	public void InfoBarScrollsAndOpensTheRowUnderItsCursor()
	{
		using var game = GameProcess.NewGame();
		game.AcceptOffer(1);
		// Up scrolls to the company row; a tap on the bar opens the market research.
		game.Keys("up");
		game.Send("frames 10");
		Assert.Contains("年間販売", game.Screen());
		game.Send("tap 120 220");
		Assert.Contains("市場リサーチ", game.Screen());
		// Back, down to the contract, a tap: the contract in development.
		game.Keys("soft2", "down");
		game.Send("frames 10");
		Assert.Contains("納期", game.Screen());
		game.Send("tap 120 220");
		Assert.Contains("受注開発中", game.Screen());
	}

	[Fact]
	public void QuickSaveIsLoadedFromTheTitle()
	{
		string dir;
		using (var game = GameProcess.NewGame())
		{
			dir = game.DataDir;
			game.Send("frames 300");
			Assert.Contains("1年 1月 4週", game.Screen());
			game.Keys("soft1");
		}
		using (var again = new GameProcess(dir))
		{
			// ゲームロード: the quick save is the only slot and loads at once.
			again.Keys("down", "fire");
			again.Send("frames 5");
			Assert.Contains("1年 1月 4週", again.Screen());
		}
	}

	[Fact]
	public void LicenceIsRefusedBeforeTheFirstGameAndBoughtAfterIt()
	{
		using var game = GameProcess.NewGame();
		// The plan sheet's hardware, the second console: no game released yet, so no licence.
		game.Keys("soft2", "fire", "fire");
		game.Talk();
		game.Keys("fire", "right");
		game.Send("frames 20");
		Assert.Contains("ライセンス交渉", game.Screen());
		game.Keys("fire");
		game.Send("frames 20");
		Assert.Contains("まだゲームを発売したこと", game.Screen());
		game.Talk();
		game.Keys("soft2", "soft2");
		// With funds, every console on sale and a released game (the debug menu's), the fifth console's licence is bought.
		game.Debug(7);
		game.Debug(7, 0, 6);
		game.Debug(0, 1);
		int funds = GameProcess.Funds(game.Screen());
		game.Keys("soft2", "fire", "fire", "fire", "right", "right", "right", "right");
		Assert.Contains("2,000万", game.Screen());
		Assert.Contains("ライセンス交渉に向かいます", game.Keys("fire"));
		game.Keys("fire");
		Assert.Contains("開発ができるよ", game.RunUntil("ﾌｧﾐｵﾝでゲーム開発ができるよ", 300));
		string screen = game.Keys("fire");
		Assert.Contains("text 108,198 決定", screen);
		Assert.Equal(funds - 2000, GameProcess.Funds(screen));
		// ﾌｧﾐｵﾝ's cost factor is 250%: 300万 + (30万 + 170万) × 250% is 800万 on the sheet, and 決定 pays it.
		screen = game.Keys("fire");
		Assert.Contains("text 126,93 ﾌｧﾐｵﾝ", screen);
		Assert.Contains("text 178,70 800万", screen);
		Assert.Equal(funds - 2800, GameProcess.Funds(game.Keys("down", "down", "down", "down", "fire")));
	}

	[Fact]
	public void SequelOfAHallOfFameGameStartsFromItsSheet()
	{
		using var game = GameProcess.NewGame();
		// Funds, a released hall-of-fame game and the third office, from the debug menu.
		game.Debug(7);
		game.Debug(0, 1);
		game.Debug(10, 0, 2);
		game.RunUntil("[セーブ] [メニュー]", 300);
		// 開発, 続編開発: the sheet without a previous title; 前作 lists the game, confirm takes it.
		game.Keys("soft2", "fire", "down", "down", "fire");
		Assert.Contains("続編企画書", game.Screen());
		Assert.Contains("どの続編か選択", game.Keys("down", "fire"));
		Assert.Contains("text 114,119 てすとう1", game.Keys("fire"));
		// 決定 pays the plan; 決定 on the direction points starts the sequel.
		int funds = GameProcess.Funds(game.Screen());
		string screen = game.Keys("down", "down", "fire");
		Assert.True(GameProcess.Funds(screen) < funds, screen);
		game.Keys("up", "fire");
		game.Send("frames 20");
		Assert.Contains("てすとう1の続編", game.Screen());
	}

	[Fact]
	public void OwnConsoleIsDesignedBuiltShippedAndShownFromTheInfoBar()
	{
		using var game = GameProcess.NewGame();
		// Funds and the third office from the debug menu; its hiring list gives the hardware engineer.
		game.Debug(7);
		game.Debug(10, 0, 2);
		game.RunUntil("[セーブ] [メニュー]", 300);
		game.Debug(8);
		for (int i = 0; i < 12 && !game.Screen().Contains("ハードエンジニア"); i++)
		{
			game.Keys("right");
		}
		game.Keys("fire");
		game.RunUntil("[セーブ] [メニュー]", 300);
		// 開発, ﾊｰﾄﾞ開発: CPU 16ビット, メディア CD, 形態 携帯, 決定.
		game.Keys("soft2", "fire", "up", "fire");
		Assert.Contains("自社ハード開発", game.Screen());
		game.Keys("fire", "down", "fire");
		game.Keys("down", "fire", "down", "down", "fire");
		string screen = game.Keys("down", "fire", "down", "fire");
		Assert.Contains("16ビット", screen);
		Assert.Contains("text 114,119 CD", screen);
		Assert.Contains("携帯", screen);
		game.Keys("down", "fire");
		game.Send("frames 20");
		Assert.Contains("ハードの開発に着手", game.Screen());
		// The two halves of the work, then the finished console is named and ships.
		screen = game.RunUntil("text 72,50 自社ハードが完成", 300);
		Assert.Contains("1台目のｹﾞｰﾑ機", screen);
		game.Keys("left", "fire");
		game.Send("text マイハード");
		game.Keys("right", "fire");
		game.RunUntil("[セーブ] [メニュー]", 300);
		// The info bar's last row is the console; fire shows its card.
		game.Keys("down", "down", "down");
		game.Send("frames 10");
		screen = game.Keys("fire");
		Assert.Contains("ハード情報", screen);
		Assert.Contains("マイハード", screen);
		Assert.Contains("text 186,94 自社", screen);
	}
}
