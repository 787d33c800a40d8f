using Xunit;

public class CalendarTests
{
	// Pages through the dialogue window until it closes.
	static string Talk(GameProcess game)
	{
		string screen = game.Screen();
		for (int i = 0; i < 20 && screen.Contains("会話ウィンドウ"); i++)
		{
			game.Send("key fire");
			game.Send("frames 20");
			screen = game.Screen();
		}
		return screen;
	}

	[Fact]
	public void HiringAdBringsCandidatesAfterItsWeeks()
	{
		using var game = new GameProcess();
		game.Send("key fire");
		game.Send("text テスト社");
		game.Send("frames 30");
		Assert.Contains("1年 1月 1週", Talk(game));
		// Menu, 社員, 雇用, 知人の紹介 (10万円, 2 weeks).
		foreach (string c in new[] { "key soft2", "key down", "key fire", "key down", "key down", "key fire", "key fire" })
		{
			game.Send(c);
			game.Send("frames 3");
		}
		Assert.Contains("490万円", Talk(game));
		game.Send("frames 150");
		Assert.Contains("1年 1月 2週", game.Screen());
		game.Send("frames 100");
		string screen = game.Screen();
		Assert.Contains("1年 1月 3週", screen);
		Assert.Contains("入社希望者の結果", screen);
	}
}
