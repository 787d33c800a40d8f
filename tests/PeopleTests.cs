using System.Text.RegularExpressions;
using Xunit;

public class PeopleTests
{
	static void Keys(GameProcess game, params string[] keys)
	{
		foreach (string k in keys)
		{
			game.Send(k);
			game.Send("frames 3");
		}
	}

	// Pages through dialogues and backs out of whatever an event opened, until the office shows again.
	static void ToOffice(GameProcess game)
	{
		for (int i = 0; i < 30; i++)
		{
			string screen = game.Screen();
			if (screen.Contains("[セーブ] [メニュー]"))
			{
				return;
			}
			// A dialogue pages on; 雇用を終了します (ending the hiring) is answered はい.
			Keys(game, screen.Contains("会話ウィンドウ") || screen.Contains("雇用を終了します") ? "key fire" : "key soft2");
		}
	}

	// Menu, 情報, 社員一覧, the stamina tab.
	static string StaffStamina(GameProcess game)
	{
		Keys(game, "key soft2");
		game.TapValue(0x190003);
		Keys(game, "key down", "key fire", "key right");
		string screen = game.Screen();
		ToOffice(game);
		return screen;
	}

	[Fact]
	public void TrainedStaffWalksToTheDeskAndRestsBackToFullStamina()
	{
		using var game = new GameProcess();
		game.Send("key fire");
		game.Send("text テスト社");
		game.Send("frames 10");
		ToOffice(game);
		// Menu, 社員, 雇用, 知人の紹介; the candidates come two weeks later: hire the first, end hiring.
		Keys(game, "key soft2");
		game.TapValue(0x190001);
		Keys(game, "key down", "key down", "key fire", "key fire");
		ToOffice(game);
		game.Send("frames 250");
		for (int i = 0; i < 10 && !game.Screen().Contains("雇用する"); i++)
		{
			Keys(game, "key fire");
		}
		Keys(game, "key fire");
		ToOffice(game);
		Assert.Contains("100%", StaffStamina(game));
		// Menu, 社員, 教育する: the first course costs 20 of the member's 400 stamina.
		Keys(game, "key soft2");
		game.TapValue(0x190001);
		Keys(game, "key fire", "key fire", "key fire", "frames 60", "key fire");
		ToOffice(game);
		Assert.Contains("95%", StaffStamina(game));
		// The new member walks in from the door to the desk and rests there.
		for (int i = 0; i < 4; i++)
		{
			game.Send("frames 100");
			ToOffice(game);
		}
		Assert.Contains("100%", StaffStamina(game));
	}

	// The staff list's stamina of the member of this short name (the development's choices go on); -1 when not listed.
	static int StaminaOf(GameProcess game, string name)
	{
		game.RunUntil("kind 4 at 0,-50", 800, ".");
		game.Keys("soft2");
		game.TapValue(0x190003);
		string screen = game.Keys("down", "fire", "right");
		game.ToOffice();
		Match row = Regex.Match(screen, @"text 47,(\d+) " + name + "\n");
		return row.Success ? GameProcess.Number(screen, @"text \d+," + row.Groups[1].Value + @" (\d+)%") : -1;
	}

	[Fact]
	public void ReceivedVisitorTakesTheMemberAwayAndSendsThemBackRested()
	{
		using var game = GameProcess.NewGame();
		game.HireAndDevelopFirstGame();
		// A visitor at the reception asks for a member at the desk; はい (the first choice) lets them meet.
		string ask = game.RunUntil("少し休ませてあげますか", 800, ".");
		string name = Regex.Match(ask, @"text 36,16\d (\S{2})").Groups[1].Value;
		game.Keys("fire");
		int last = StaminaOf(game, name);
		// Away from the desk the member does not tire, whatever the game in development asks; back, they are rested.
		for (int i = 0; i < 20 && last < 100; i++)
		{
			game.Send("frames 25");
			int now = StaminaOf(game, name);
			Assert.True(now >= last, name + " tired while away: " + last + "% -> " + now + "%");
			last = now;
		}
		Assert.Equal(100, last);
	}
}
