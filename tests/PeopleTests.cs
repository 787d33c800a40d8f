using System.Text.RegularExpressions;
using Xunit;

public class PeopleTests
{
	// Menu, 情報, 社員一覧, the stamina tab.
	static string StaffStamina(GameProcess game)
	{
		game.Keys("soft2");
		game.TapValue(0x190003);
		string screen = game.Keys("down", "fire", "right");
		game.ToOffice();
		return screen;
	}

	[Fact]
	public void TrainedStaffWalksToTheDeskAndRestsBackToFullStamina()
	{
		using var game = GameProcess.NewGame();
		// The first candidate from 知人の紹介 is hired.
		game.HireAcquaintances(1);
		Assert.Contains("100%", StaffStamina(game));
		// Menu, 社員, 教育する: the first course costs 20 of the member's 400 stamina.
		game.Menu(1, 0);
		game.Keys("fire", "fire");
		game.Send("frames 60");
		game.Keys("fire");
		game.ToOffice();
		Assert.Contains("95%", StaffStamina(game));
		// The new member walks in from the door to the desk and rests there.
		for (int i = 0; i < 4; i++)
		{
			game.Send("frames 100");
			game.ToOffice();
		}
		Assert.Contains("100%", StaffStamina(game));
	}

	// The staff list's stamina of the member of this short name (the development's choices go on); -1 when not listed.
	static int StaminaOf(GameProcess game, string name)
	{
		game.RunUntil("kind 4 at 0,-50", 800, ".");
		string screen = StaffStamina(game);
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

	[Fact]
	public void AnsweredQuestionIsNotAnsweredAgainLater()
	{
		using var game = GameProcess.NewGame();
		game.HireAcquaintances();
		game.RunUntil("1年 6月");
		game.RunUntil("少し休ませてあげますか");
		// One confirm answers the visitor; the office does not take that key again a thousand frames on.
		game.Send("key fire");
		game.Send("frames 1100");
		Assert.DoesNotContain("市場リサーチ", game.Screen());
	}
}
