using System.Text.RegularExpressions;
using Xunit;

// The main menu's 情報 and ｼｽﾃﾑ jobs, the debug menu and the sprite viewer.
public class MenuInfoTests
{
	static bool AtOffice(string screen)
	{
		return screen.Contains("[セーブ] [メニュー]") && !screen.Contains("大賞");
	}

	// Weeks the office's clock runs in 100 frames that no event interrupts.
	static int WeeksIn100Frames(GameProcess game)
	{
		for (int i = 0; i < 5; i++)
		{
			int weeks = GameProcess.Weeks(game.ToOffice());
			game.Send("frames 100");
			string screen = game.Screen();
			if (AtOffice(screen))
			{
				return GameProcess.Weeks(screen) - weeks;
			}
		}
		return -1;
	}

	[Fact]
	public void PastProductsListTheReleasedGameAndOpenItsDetail()
	{
		using var game = GameProcess.NewGame();
		Assert.Contains("まだ発売した製品がありません", game.Menu(3, 0));
		game.Talk();
		// The debug menu's first entry on its second page releases a test game.
		game.Debug(0, 1);
		game.Send("frames 100");
		string screen = game.Menu(3, 0);
		Assert.Contains("過去製品 1/1", screen);
		Assert.Contains("てすとう1", screen);
		screen = game.Keys("fire");
		Assert.Contains("製品詳細 1/1", screen);
		Assert.Contains("text 30,70 てすとう1", screen);
	}

	[Fact]
	public void MarketResearchPagesOpenTheYearbookAndTheHardwareCard()
	{
		using var game = GameProcess.NewGame();
		string screen = game.Menu(3, 2);
		Assert.Contains("市場リサーチ 1/3", screen);
		Assert.Contains("テスト社 会社情報", screen);
		Assert.Contains("歴代売上ﾄｯﾌﾟ10", game.Keys("fire"));
		Assert.Contains("市場リサーチ 1/3", game.Keys("soft2"));
		screen = game.Keys("down", "fire");
		Assert.Contains("収支一覧表 1/3", screen);
		Assert.Contains("週間", screen);
		Assert.Contains("月間", game.Keys("right"));
		Assert.Contains("年間", game.Keys("right"));
		game.Keys("soft2", "right");
		Assert.Contains("テスト社のファン", game.Screen());
		screen = game.Keys("right");
		Assert.Contains("市場リサーチ 3/3", screen);
		// The share list from its top (the yearbook's period does not scroll it); its first row opens the card.
		string top = Regex.Match(screen, @"text 26,94 (\S+)").Groups[1].Value;
		Assert.NotEqual("", top);
		game.TapValue(0xE0000);
		screen = game.Screen();
		Assert.Contains("ハード情報 1/", screen);
		Assert.Contains(top, screen);
		Assert.Contains("市場リサーチ 3/3", game.Keys("soft2"));
	}

	[Fact]
	public void TrophiesShowTheAwardWon()
	{
		using var game = GameProcess.NewGame();
		Assert.Contains("まだ受賞していません", game.Menu(3, 3));
		game.Keys("soft2");
		// A released test game, then the debug menu's awards (event 12): it wins a prize.
		game.Debug(0, 1);
		game.Send("frames 100");
		game.ToOffice();
		game.Debug(9, 0, 12);
		game.ToOffice();
		string screen = game.Menu(3, 3);
		int won = 0;
		for (int i = 0; i < 5; i++, screen = game.Keys("right"))
		{
			Assert.Contains("受賞トロフィー " + (i + 1) + "/5", screen);
			if (screen.Contains("過去 1回 受賞しました"))
			{
				won++;
				Assert.Contains("1年目", screen);
				Assert.Contains("てすとう1", screen);
			}
		}
		Assert.Equal(1, won);
	}

	[Fact]
	public void SettingsChangeSpeedAndVolumesAndTheVolumesAreStored()
	{
		string dir;
		using (var game = GameProcess.NewGame())
		{
			dir = game.DataDir;
			Assert.Contains("設定変更", game.Menu(4, 1));
			// 高速; BGM two up (its plus button); 効果音 one up by key.
			game.TapValue(0x70001);
			game.TapValue(0x150001);
			game.TapValue(0x150002);
			string screen = game.Keys("down", "right");
			Assert.Contains("text 79,95 2", screen);
			Assert.Contains("text 79,127 1", screen);
			// At 高速 the clock runs two weeks in 100 frames (tried again if an event stops it).
			Assert.Equal(2, WeeksIn100Frames(game));
			game.Menu(4, 0);
		}
		// Stored with the system data (the save row): the volumes at the next start.
		using (var again = GameProcess.NewGame(dir))
		{
			string screen = again.Menu(4, 1);
			Assert.Contains("text 79,95 2", screen);
			Assert.Contains("text 79,127 1", screen);
		}
	}

	[Fact]
	public void HowToPlayPagesThroughAllItsPages()
	{
		using var game = GameProcess.NewGame();
		string screen = game.Menu(4, 2);
		Assert.Contains("遊び方 1/29", screen);
		for (int i = 2; i <= 29; i++)
		{
			screen = game.Keys("right");
			Assert.Contains("遊び方 " + i + "/29", screen);
			Assert.Matches(@"text 48,67 ▼|このゲームについて", screen);
		}
		// A tap on the page turns it; left goes back round.
		game.TapValue(0);
		Assert.Contains("遊び方 1/29", game.Screen());
		Assert.Contains("遊び方 29/29", game.Keys("left"));
	}

	[Fact]
	public void HighScoreRecordsTheFunds()
	{
		using var game = GameProcess.NewGame();
		// The debug menu's funds increase (10億).
		game.Debug(7);
		string screen = game.Menu(4, 3);
		Assert.Contains("ハイスコア 1/2", screen);
		Assert.Contains("記録がありません", screen);
		screen = game.Keys("right");
		Assert.Contains("20年までの最高資産", screen);
		Assert.Contains("テスト社", screen);
		Assert.Contains("100,500万円", screen);
	}

	[Fact]
	public void QuitAsksAndEndsTheProgram()
	{
		using var game = GameProcess.NewGame();
		string screen = game.Menu(4, 4);
		Assert.Contains("ゲームを終了します", screen);
		// いいえ (the cursor's first place) goes back to the office; はい ends the program.
		Assert.True(AtOffice(game.Keys("fire")));
		game.Menu(4, 4);
		game.Keys("left");
		game.Send("key fire");
		Assert.True(game.Ended);
	}

	[Fact]
	public void DebugMenuOpensAndLeadsToTheSpriteViewer()
	{
		using var game = GameProcess.NewGame();
		string screen = game.Keys("1");
		Assert.Contains("资金增加", screen);
		Assert.True(AtOffice(game.Keys("soft2")));
		// The sprite viewer: face and body pick.
		screen = game.Debug(6);
		Assert.Contains("顔 0", screen);
		screen = game.Keys("down", "right", "right", "down", "right");
		Assert.Contains("顔 2", screen);
		Assert.Contains("体 1", screen);
		Assert.True(AtOffice(game.Keys("soft2")));
	}
}
