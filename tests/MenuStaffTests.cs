using System.Text.RegularExpressions;
using Xunit;

// The main menu's 社員 and 行動 jobs.
public class MenuStaffTests
{
	// 開発, 新規企画 with the defaults; the office runs until the game is done, and it ships.
	static void DevelopAndShip(GameProcess game)
	{
		game.DevelopGame();
		// The work's own windows (を頼む人, まとめ中, デザイン中, 制作中) go on with confirm.
		game.RunUntil("ゲームソフトが完成", confirm: "を頼む人|まとめ中|デザイン中|制作中");
		Assert.Contains("雑誌レビュー", game.Keys("fire"));
		game.ToOffice();
	}

	// The members' names in the order form 19 page 0 (ﾚﾍﾞﾙｱｯﾌﾟ) shows them.
	static string[] Members(GameProcess game)
	{
		string screen = game.Menu(1, 1);
		int count = int.Parse(Regex.Match(screen, @"社員選択 1/(\d+)").Groups[1].Value);
		var names = new string[count];
		for (int i = 0; i < count; i++)
		{
			names[i] = Regex.Match(screen, @"text \d{1,2},70 (.+)").Groups[1].Value;
			screen = game.Keys("right");
		}
		game.ToOffice();
		return names;
	}

	[Fact]
	public void TrainingPaysTheCourseAndRaisesTheStat()
	{
		using var game = GameProcess.NewGame();
		game.HireAcquaintances(1);
		// 教育する: the member's card, then the courses with the member's stats.
		Assert.Contains("教育する人を選びます", game.Menu(1, 0));
		string screen = game.Keys("fire");
		Assert.Contains("教育方法", screen);
		int funds = GameProcess.Funds(screen);
		var stat = new Regex(@"^text 1[89]\d,94 (\d+)$", RegexOptions.Multiline);
		int before = int.Parse(stat.Match(screen).Groups[1].Value);
		// プログラム研修 (20万): the animation shows the gain; confirm returns to the courses.
		game.Keys("fire");
		game.Send("frames 60");
		Assert.Contains("了解", game.Screen());
		screen = game.Keys("fire");
		Assert.Contains("教育方法", screen);
		Assert.Equal(funds - 20, GameProcess.Funds(screen));
		Assert.True(int.Parse(stat.Match(screen).Groups[1].Value) > before, screen);
	}

	[Fact]
	public void LevelUpSpendsResearchDataAndRaisesTheSalary()
	{
		using var game = GameProcess.NewGame();
		game.HireAcquaintances(2);
		// Research data comes from development: a game at a time until one member can level up.
		var price = new Regex(@"研究ﾃﾞｰﾀを(\d+)使います");
		string screen = null;
		int paid = 0;
		for (int round = 0; round < 4 && screen == null; round++)
		{
			DevelopAndShip(game);
			string card = game.Menu(1, 1);
			for (int i = 0; i < 2 && screen == null; i++)
			{
				string after = game.Keys("fire");
				if (after.Contains("になります"))
				{
					screen = after;
					paid = int.Parse(price.Match(card).Groups[1].Value);
				}
				else
				{
					Assert.True(after.Contains("研究データが足りません"), after);
					game.Talk();
					card = game.Keys("right");
				}
			}
			if (screen == null)
			{
				game.ToOffice();
			}
		}
		Assert.NotNull(screen);
		game.Send("frames 100");
		Match raise = Regex.Match(game.Screen(), @"年俸 20%ｱｯﾌﾟ ([\d,]+万) → ([\d,]+万)");
		Assert.True(raise.Success, game.Screen());
		game.Keys("fire");
		Assert.Contains("社員のレベルアップを行", game.Screen());
		// Back on the card: the new salary and the next level's price.
		screen = game.Talk();
		Assert.Contains("社員選択", screen);
		Assert.Contains(",70 " + raise.Groups[2].Value, screen);
		Assert.True(int.Parse(price.Match(screen).Groups[1].Value) > paid, screen);
	}

	[Fact]
	public void HiringUntilTheOfficeIsFullAsksWhoToFire()
	{
		using var game = GameProcess.NewGame();
		// 雇用, 求人サイト (80万, four weeks): the secretary posts on a job site; its results come under that name.
		game.Menu(1, 2);
		Assert.Equal(420, GameProcess.Funds(game.Keys("down", "down", "fire")));
		game.Talk();
		Assert.Contains("先日の『求人サイト』", game.RunUntil("で募った"));
		string screen = game.RunUntil("新規雇用");
		// The first is hired; key 5 shows the company's staff and back returns to the candidates.
		game.Keys("fire");
		screen = game.Talk();
		Assert.Contains("新規雇用", screen);
		game.Keys("soft1");
		Assert.Contains("社員情報 1/1", game.Talk());
		game.Keys("soft2");
		Assert.Contains("新規雇用", game.Talk());
		// Every seat (four) taken, the next candidate needs someone fired; a second ad if the first runs out.
		string newcomer = null;
		for (int round = 0; round < 2 && newcomer == null; round++)
		{
			if (round > 0)
			{
				game.Menu(1, 2);
				game.Keys("down", "down", "fire");
				game.Talk();
				game.RunUntil("新規雇用");
			}
			for (int i = 0; i < 6 && newcomer == null && game.Screen().Contains("新規雇用"); i++)
			{
				string name = Regex.Match(game.Screen(), @"text \d{1,2},70 (.+)").Groups[1].Value;
				screen = game.Keys("fire");
				if (screen.Contains("人数がいっぱいです"))
				{
					newcomer = name;
				}
				else
				{
					game.Talk();
				}
			}
			if (newcomer == null)
			{
				game.ToOffice();
			}
		}
		Assert.NotNull(newcomer);
		screen = game.Talk();
		Assert.Contains("社員解雇 1/4", screen);
		string fired = Regex.Match(screen, @"text \d{1,2},70 (.+)").Groups[1].Value;
		Assert.Contains("解雇しますか", game.Keys("fire"));
		game.Keys("left", "fire");
		Assert.Contains(fired, game.Screen());
		game.Talk();
		game.ToOffice();
		string[] members = Members(game);
		Assert.Equal(4, members.Length);
		Assert.Contains(newcomer, members);
		Assert.DoesNotContain(fired, members);
	}

	[Fact]
	public void FiringAsksAndKeepsTheLastMember()
	{
		using var game = GameProcess.NewGame();
		game.HireAcquaintances(2);
		// 解雇する: the first member, はい.
		string screen = game.Menu(1, 3);
		Assert.Contains("社員解雇 1/2", screen);
		string fired = Regex.Match(screen, @"text \d{1,2},70 (.+)").Groups[1].Value;
		screen = game.Keys("fire");
		Assert.Contains(fired + "さんを", screen);
		Assert.Contains("解雇しますか", screen);
		game.Keys("left", "fire");
		game.Talk();
		string[] members = Members(game);
		Assert.Single(members);
		Assert.NotEqual(fired, members[0]);
		// The last one cannot be fired.
		Assert.Contains("社員解雇 1/1", game.Menu(1, 3));
		Assert.Contains("解雇できません", game.Keys("fire"));
	}

	[Fact]
	public void StaffListShowsTheMembersAndOpensTheirCard()
	{
		using var game = GameProcess.NewGame();
		game.HireAcquaintances(2);
		string[] members = Members(game);
		// 情報, 社員一覧: names (short), jobs and salaries; the other tab the stamina.
		string screen = game.Menu(3, 1);
		Assert.Contains("社員一覧 1/2", screen);
		Assert.Matches(",198 2人", screen);
		string first = Regex.Match(screen, @"text 47,94 (.+)").Groups[1].Value;
		Assert.StartsWith(first, members[0]);
		Assert.Contains("体力", game.Keys("right"));
		Assert.Contains("text 189,94 100%", game.Screen());
		// Confirm on the first row: that member's card; further down, the job history.
		screen = game.Keys("fire");
		Assert.Contains("社員選択 1/2", screen);
		Assert.Contains(",70 " + members[0], screen);
		Assert.Contains(members[0] + " 職務履歴", game.Keys("down"));
	}

	[Fact]
	public void JobChangeBookMakesTheMemberAnotherJob()
	{
		using var game = GameProcess.NewGame();
		// The item seller calls now and then: 転職の教科書, the last of the list, is bought.
		game.RunUntil("アイテム一覧");
		Assert.Contains("転職の教科書", game.Keys("left"));
		game.Keys("fire");
		game.Talk();
		game.ToOffice();
		game.HireAcquaintances(1);
		// ｱｲﾃﾑ使用: the book, the member, the first job offered.
		string screen = game.Menu(2, 1);
		Assert.Contains("転職の教科書", screen);
		Assert.Contains("転職する人を選びます", game.Keys("fire"));
		screen = game.Keys("fire");
		Assert.Contains("転職職業", screen);
		string job = Regex.Match(screen, @"text 27,110 (.+)").Groups[1].Value;
		Assert.Contains("今後は" + job, game.Keys("fire").Replace("\ntext 36,106 ", ""));
		game.Talk();
		// The list shows the new job; the book is used up.
		Assert.Contains("text 83,94 " + job, game.Menu(3, 1));
		Assert.Contains("アイテムをひとつも持って", game.Menu(2, 1));
	}

	[Fact]
	public void StaminaDrinkIsBoughtAndUsedUp()
	{
		using var game = GameProcess.NewGame();
		// The item seller: 栄養ドリンク (100万), the second last of the list.
		game.RunUntil("アイテム一覧");
		string screen = game.Keys("left", "left");
		Assert.Contains("栄養ドリンク", screen);
		int funds = GameProcess.Funds(screen);
		Assert.Equal(funds - 100, GameProcess.Funds(game.Keys("fire")));
		Assert.Contains("アイテム一覧", game.Talk());
		game.Keys("soft2");
		game.Talk();
		// ｱｲﾃﾑ使用: one held; used, its event has no yes/no and the drink is gone.
		screen = game.Menu(2, 1);
		Assert.Contains("栄養ドリンク", screen);
		Assert.Contains("1個", screen);
		// No member yet: ﾚﾍﾞﾙｱｯﾌﾟ shows the president, whatever list was open before.
		Assert.Contains(",70 社長", game.Menu(1, 1));
		game.Menu(2, 1);
		Assert.Contains("栄養ドリンクを使いました", game.Keys("fire"));
		screen = game.Talk();
		Assert.Contains("全社員の体力が回復しました", screen);
		Assert.DoesNotContain("いいえ", screen);
		game.Keys("fire");
		Assert.Contains("アイテムをひとつも持って", game.Menu(2, 1));
	}

	[Fact]
	public void AdvertisingPaysAndBringsFans()
	{
		using var game = GameProcess.NewGame();
		DevelopAndShip(game);
		// 宣伝広告, チラシ配布 (20万): the fans it brought, then the ads again.
		string screen = game.Menu(2, 0);
		Assert.Contains("宣伝方法", screen);
		int funds = GameProcess.Funds(screen);
		screen = game.Keys("fire");
		Assert.Contains("チラシ配布を行いました", screen);
		Assert.Equal(funds - 20, GameProcess.Funds(screen));
		game.Talk();
		game.Send("frames 100");
		screen = game.Screen();
		Assert.Contains("自社ファンの変化", screen);
		Assert.True(int.Parse(Regex.Match(screen, @"\+ (\d+)人").Groups[1].Value) > 0, screen);
		string total = Regex.Match(screen, @"のファン 合計 (\S+)").Groups[1].Value;
		Assert.Contains("宣伝方法", game.Keys("fire"));
		// 市場ﾘｻｰﾁ's fans page tells the same company total at once.
		game.Menu(3, 2);
		Assert.Contains("テスト社のファン 合計 " + total + "\n", game.Keys("right"));
		// The first radio ad (the third row; the debug menu's funds pay it) is talked of the week after (event 15).
		game.Debug(7);
		game.Menu(2, 0);
		game.Keys("down", "down", "fire");
		game.RunUntil("ラジオ広告が好評", 30);
	}

	[Fact]
	public void SeatSwapExchangesTwoDesks()
	{
		using var game = GameProcess.NewGame();
		game.HireAcquaintances(2);
		string[] members = Members(game);
		// 席替え: the desks with their members' short names.
		string screen = game.Menu(2, 2);
		Assert.Contains("誰を移動しますか", screen);
		int a = int.Parse(Regex.Match(screen, @"text \d+,(\d+) " + members[0].Substring(0, 2) + "\n").Groups[1].Value);
		int b = int.Parse(Regex.Match(screen, @"text \d+,(\d+) " + members[1].Substring(0, 2) + "\n").Groups[1].Value);
		Assert.NotEqual(a, b);
		// The cursor's desk, then the other of the pair: they change places.
		Assert.Contains("どの席と交換しますか", game.Keys("fire"));
		game.Keys("right", "fire");
		game.Send("frames 20");
		screen = game.Screen();
		Assert.Contains("誰を移動しますか", screen);
		Assert.Contains(members[0].Substring(0, 2), screen);
		Assert.Equal(b, int.Parse(Regex.Match(screen, @"text \d+,(\d+) " + members[0].Substring(0, 2) + "\n").Groups[1].Value));
		Assert.Equal(a, int.Parse(Regex.Match(screen, @"text \d+,(\d+) " + members[1].Substring(0, 2) + "\n").Groups[1].Value));
	}
}
