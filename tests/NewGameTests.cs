using Xunit;

public class NewGameTests
{
	[Fact]
	public void NewGameShowsCompanyNameAndStartingFunds()
	{
		using var game = new GameProcess();
		game.Send("key fire");
		game.Send("text テスト社");
		game.Send("frames 5");
		string screen = game.Screen();
		Assert.Contains("500万円", screen);
		Assert.DoesNotContain("最初から", screen);
		// The greeting names the company on its second page.
		for (int i = 0; i < 10 && !screen.Contains("テスト社"); i++) {
			game.Send("key fire");
			game.Send("frames 10");
			screen = game.Screen();
		}
		Assert.Contains("これからテスト社の秘書", screen);
		Assert.Contains("500万円", screen);
	}

	[Fact]
	public void CompanyNameIsCutTo14Characters()
	{
		using var game = new GameProcess();
		game.Send("key fire");
		game.Send("text ABCDEFGHIJKLMNOPQRSTUVWXYZ1234");
		game.Send("frames 30");
		game.Send("key fire");
		game.Send("frames 20");
		Assert.Contains("これからABCDEFGHIJKLMNの秘書", game.Screen());
	}

	[Fact]
	public void BannedNameIsRefusedAndNoGameStarts()
	{
		using var game = new GameProcess();
		game.Send("key fire");
		Assert.Contains("不可使用禁用词，请重试", game.Send("text バカ会社"));
		game.Send("text 0");
		game.Send("frames 5");
		string screen = game.Screen();
		Assert.Contains("最初から", screen);
		Assert.DoesNotContain("万円", screen);
	}
}
