using Xunit;

public class TitleTests
{
	[Fact]
	public void TitleShowsItsMenuWithTouchAreas()
	{
		using var game = new GameProcess();
		string screen = game.Screen();
		foreach (string row in new[] { "最初から", "ゲームロード", "ハイスコア", "付费去广告" })
			Assert.Contains(row, screen);
		for (int i = 0; i < 4; i++)
			Assert.Contains("touch kind 0 at 68," + (148 + 28 * i) + " size 104x22 value 0x" + i, screen);
	}

	[Fact]
	public void CursorWrapsAndFireDoesTheRowsAction()
	{
		using var game = new GameProcess();
		// Up from 最初から wraps to the last row, once more to ハイスコア: its form 100 opens.
		game.Send("key up");
		game.Send("key up");
		game.Send("key fire");
		Assert.Contains("最高売上", game.Screen());
	}

	[Fact]
	public void ExitAsksAndEndsOnYes()
	{
		using var game = new GameProcess();
		game.Send("key soft2");
		Assert.Contains("ゲームを終了します", game.Screen());
		// The dialog starts on いいえ, which returns to the title.
		game.Send("key fire");
		Assert.Contains("[終了]", game.Screen());
		game.Send("key soft2");
		game.Send("key left");
		Assert.Contains("(the program has ended)", game.Send("key fire"));
		Assert.True(game.Ended);
	}
}
