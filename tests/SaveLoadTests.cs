using System.Text.RegularExpressions;
using Xunit;

// Saves survive a restart: a second GameProcess on the same data folder is the program started again.
public class SaveLoadTests
{
	// The date and the funds of the status bar.
	static string DateAndFunds(string screen)
	{
		Match d = Regex.Match(screen, @"text 8,5 (\d+年 \d+月 \d+週)");
		Match f = Regex.Match(screen, @"text \d+,5 ([\d,-]+万円)");
		Assert.True(d.Success && f.Success, "no status bar: " + screen);
		return d.Groups[1].Value + " " + f.Groups[1].Value;
	}

	[Fact]
	public void SystemSaveThenRestartLoadsTheSameCompany()
	{
		string before;
		string dir;
		using (var game = GameProcess.NewGame())
		{
			dir = game.DataDir;
			// The first candidate from 知人の紹介 is hired.
			game.HireAcquaintances(1);
			// Menu, ｼｽﾃﾑ, セーブ.
			game.Send("key soft2");
			game.Send("frames 3");
			game.TapValue(0x190004);
			before = DateAndFunds(game.Keys("fire"));
			Assert.DoesNotContain("500万円", before);
		}
		using (var game = new GameProcess(dir))
		{
			// Only the manual slot exists: ゲームロード loads it at once.
			game.Keys("down", "fire");
			string screen = game.ToOffice();
			Assert.Equal(before, DateAndFunds(screen));
			// 情報, 社員一覧: the president's hire is there.
			game.Send("key soft2");
			game.Send("frames 3");
			game.TapValue(0x190003);
			screen = game.Keys("down", "fire");
			Assert.Contains("社員一覧", screen);
			Assert.Contains("1人", screen);
			// 市場ﾘｻｰﾁ names the company.
			game.Keys("soft2");
			screen = game.Keys("down", "fire");
			Assert.Contains("テスト社 会社情報", screen);
		}
	}

	[Fact]
	public void AutoSaveResumesAndBothSlotsAreOffered()
	{
		string dir;
		using (var game = GameProcess.NewGame())
		{
			dir = game.DataDir;
			// A month goes by: the month's end writes the auto slot.
			game.Send("frames 420");
			Assert.Contains("1年 2月 1週", game.Screen());
		}
		using (var game = new GameProcess(dir))
		{
			// Only the auto slot: ゲームロード resumes it at once, on the week it was saved before.
			game.Keys("down", "fire");
			string screen = game.ToOffice();
			Assert.Equal("1年 2月 1週 500万円", DateAndFunds(screen));
			game.Send("frames 200");
			game.ToOffice();
			// A quick save (key 5) makes the second slot, the manual one, at this date.
			screen = game.Keys("soft1");
			Assert.Equal("1年 2月 3週 500万円", DateAndFunds(screen));
		}
		using (var game = new GameProcess(dir))
		{
			// Both slots: form 101 shows each one's company, date and funds.
			string screen = game.Keys("down", "fire");
			Assert.Contains("セーブデータを選んで下さい", screen);
			Assert.Contains("中断データから再開", screen);
			Assert.Contains("1年 2月 1週", screen);
			Assert.Contains("1年 2月 3週", screen);
			// Row 0 is the auto slot (row 1, the manual one, HighScoreIsKeptAcrossARestart loads).
			game.Keys("fire");
			screen = game.ToOffice();
			Assert.Equal("1年 2月 1週 500万円", DateAndFunds(screen));
		}
	}

	[Fact]
	public void HighScoreIsKeptAcrossARestart()
	{
		string dir;
		int copies = -1;
		using (var game = GameProcess.NewGame())
		{
			dir = game.DataDir;
			// Hire from 知人の紹介, plan a game with the defaults, and answer everything until it has sold.
			game.HireAndDevelopFirstGame();
			string screen = game.RunUntilFirstSale(out _, out copies, atOffice: true);
			Assert.True(copies > 0, "no sales: " + screen);
			// Quick save: HiScoreSave keeps the best-selling game with the system data.
			game.Keys("soft1");
		}
		using (var game = new GameProcess(dir))
		{
			// Title, ハイスコア (form 100): the record is the game and its copies.
			string screen = game.Keys("down", "down", "fire");
			Assert.Contains("最高売上本数", screen);
			Assert.Contains("ゲーム 第1作", screen);
			Assert.Contains(string.Format("{0:#,0}本", copies), screen);
			// The game on sale comes back with the manual slot (form 101's second row).
			game.Keys("soft2");
			game.Keys("up", "fire", "down", "fire");
			screen = game.ToOffice();
			Assert.Contains(string.Format("{0:#,0}本\ntext 24,206 ゲーム 第1作", copies), screen);
		}
	}

	[Fact]
	public void LoadWithNoSaveShowsTheNoDataCaption()
	{
		using var game = new GameProcess();
		string screen = game.Keys("down", "fire");
		Assert.Contains("ロードできるデータ", screen);
		screen = game.Keys("fire");
		Assert.Contains("最初から", screen);
		Assert.DoesNotContain("万円", screen);
	}
}
