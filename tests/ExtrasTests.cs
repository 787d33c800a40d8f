using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using kairo.unity.ui;
using ThirdPartyAPI_Gamenext;
using Xunit;

// Sharing, save upload, links, notifications, purchase, analytics and debug flags.
public class ExtrasTests
{
	static string Temp()
	{
		return Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
	}

	[Fact]
	public void ShareAsksAndSharesTheCapturedPicture()
	{
		using var game = GameProcess.NewGame();
		game.Send("key soft1"); // quick save: the share's save writes the game block
		game.Send("frames 20");
		game.Send("key soft2");
		game.Send("frames 5");
		game.TapValue(0x190005); // 撮影
		game.Send("frames 3");
		Assert.Contains("はい", game.Screen());
		Assert.DoesNotContain("(shared:", game.Send("key fire")); // the prompt starts on いいえ
		game.Send("frames 5");
		game.Send("key soft2");
		game.Send("frames 5");
		game.TapValue(0x190005);
		game.Send("frames 3");
		game.Send("key left");
		string shared = game.Send("key fire") + game.Send("frames 3"); // capture starts once the prompt is gone
		string picture = Path.Combine(game.DataDir, "welmelia", "_share_screenshot.bmp");
		Assert.Contains("(shared: text [] url [https://share.example/?gid=8] image [" + picture.Replace('\\', '/') + "])", shared);
		Assert.True(File.Exists(picture));
	}

	[Fact]
	public void SaveUploadPostsThePartsAndOffersARetryWhenTheServerIsDown()
	{
		string dir = Temp(), saves = Path.Combine(dir, "saves");
		UnityEngine.Application.persistentDataPath = Path.Combine(dir, "Android", "data", "x", "files");
		var rs = kairo.unity.io.RecordStore.OpenRecordStore(0);
		rs.AddRecord(new byte[] { 1, 2, 3 });
		rs.AddRecord(Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray());
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		main.NetSystem.SP_OUT_URL = "http://127.0.0.1:" + port + "/";
		form.GameForm.KaishaName = "テスト社";
		int keys = 0;
		Canvas.InputHook = c => c.SetKey(Canvas.KEY_FIRE, keys++ % 2 == 0);
		string dialogs = "";
		Dialog.Answer = d => { dialogs += d.GetTitle() + ";"; return d.GetButtons().Length - 1; }; // OK, or No
		var gf = new form.GameForm();
		try {
			HttpListener server = SaveServer.Start(port, saves);
			gf.SendSaveData("テスト");
			server.Stop();
			Assert.Equal("完了;", dialogs);
			string[] parts = Directory.GetFiles(saves).OrderBy(f => f).ToArray();
			Assert.Equal(3, parts.Length); // info, then 5011 bytes in two 4096-byte parts
			Assert.StartsWith("テスト社\ndev=android", File.ReadAllText(parts.Single(p => p.EndsWith("_info_0.bin"))));
			byte[] joined = parts.Where(p => !p.EndsWith("_info_0.bin")).SelectMany(File.ReadAllBytes).ToArray();
			byte[][] records = gf.Div_SaveData(joined);
			Assert.Equal(rs.ReadRecord(0), records[0]);
			Assert.Equal(rs.ReadRecord(1), records[1]);
			// Server down: the retry dialog, and No gives up.
			dialogs = "";
			gf.SendSaveData("テスト");
			Assert.Equal("ｴﾗｰ;", dialogs);
		} finally {
			Canvas.InputHook = null;
			Dialog.Answer = null;
		}
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		using (var game = new GameProcess()) {
			game.Send("frames 40");
			Assert.Contains("(browser: " + main.AppData.SITE_URL + ")", game.Send("key soft1"));
			Assert.Matches(@"\(browser: market://details\?id=[^)]+utm_campaign%3Dbanner\)", game.TapValue(0x180001));
		}
		// The store and the licence page: no full-version path reaches them, so they are called here.
		int n = Canvas.OpenedUrls.Count;
		form.GameForm.Isyoku_Go_Store();
		Assert.Equal("market://details?id=com.example.gam", Canvas.OpenedUrls[n]);
		var licence = form.SubForm.MakeNoMymenu("?");
		form.FormManager.GetInstance().Push(licence);
		Canvas.GetInstance().SetKey(Canvas.KEY_FIRE, true);
		Canvas.GetInstance().DecideKeyState();
		licence.Update();
		Canvas.GetInstance().SetKey(Canvas.KEY_FIRE, false);
		Assert.Equal("http://support.example/android/faq.html#licence", Canvas.OpenedUrls[n + 1]);
	}

	[Fact]
	public void PushIntroAsksOnceNotificationsAreOff()
	{
		// The intro follows the greeting; it starts on いいえ, which closes it.
		using (var no = GameProcess.NewGame(null, "notify=off")) {
			Assert.Contains("プッシュ通知", no.Screen());
			Assert.DoesNotContain("jumpNotificationSettings", no.Send("key fire"));
			Assert.DoesNotContain("プッシュ通知", no.Screen());
		}
		using var yes = GameProcess.NewGame(null, "notify=off");
		yes.Send("key left");
		Assert.Contains("(plugin: jumpNotificationSettings)", yes.Send("key fire"));
	}

	[Fact]
	public void PurchaseUnpaidFailsAndOffersARetry()
	{
		using var game = new GameProcess();
		for (int i = 0; i < 3; i++)
			game.Send("key down");
		Assert.Contains("(dialog: 去广告", game.Send("key fire"));
		// An answer lets the blocked frame go on; the next dialog comes in it or in the next frames
		// (a dialog waiting for its answer ignores the frames command).
		Assert.Contains("(dialog: 购买失败", game.Send("text 购买") + game.Send("frames 3"));
		Assert.Contains("(dialog: 购买失败", game.Send("text 购买") + game.Send("frames 3"));
		game.Send("text 取消");
		Assert.Contains("付费去广告", game.Screen());
	}

	[Fact]
	public void PurchaseCancelledOffersAgainOnTheNextTry()
	{
		using var game = new GameProcess();
		game.Keys("down", "down", "down");
		Assert.Contains("(dialog: 去广告", game.Send("key fire"));
		game.Send("text 取消");
		Assert.Contains("(dialog: 去广告", game.Send("key fire")); // the login offers the price anew
	}

	[Fact]
	public void PurchasePaidRemovesTheRowAndKeepsIt()
	{
		string dir = Temp();
		UnityEngine.Application.persistentDataPath = Path.Combine(dir, "Android", "data", UnityEngine.Application.identifier, "files");
		Dialog.Answer = d => 0; // OK
		try {
			var game = new main.Main();
			game.Awake();
			game.Start();
			Canvas c = Canvas.GetInstance();
			foreach (int key in new[] { Canvas.KEY_DOWN, Canvas.KEY_DOWN, Canvas.KEY_DOWN, Canvas.KEY_FIRE }) {
				c.SetKey(key, true);
				game.Update();
				c.SetKey(key, false);
				game.Update();
			}
			// The billing stand-in never pays: the test itself sets the purchase's step to bought.
			ThirdPartyPlatform.iBuyGameNextPlayer = 5;
			for (int i = 0; i < 8; i++)
				game.Update();
			Assert.Equal(1, main.AppData.m_IsPaySuccess_removeAD);
		} finally {
			ThirdPartyPlatform.iBuyGameNextPlayer = 0;
			main.AppData.b_isClickToPurchase = false;
			Dialog.Answer = null;
		}
		using var again = new GameProcess(dir);
		Assert.DoesNotContain("付费去广告", again.Screen());
	}

	[Fact]
	public void TestButtonClickClearsTheFlagsTouch0x1D0000Sets()
	{
		UnityEngine.Application.persistentDataPath = Path.Combine(Temp(), "files");
		var game = new main.Main();
		game.Awake();
		game.Start();
		new form.SubForm().SetTouchValue(0x1D0000, 0);
		Assert.True(main.Main.QRCode && GameDefines.canclickbutton);
		new testButton().OnPointerClick(null);
		Assert.False(main.Main.QRCode);
		Assert.False(GameDefines.canclickbutton);
	}

	[Fact]
	public void PageViewsAreJoinedWithSlashes()
	{
		analytics.AnalyticsTracker.TrackPageView(false, "title", "start", "1");
		Assert.Equal(("UA-00000000-0", "title/start/1"), kairo.unity.analytics.AnalyticsTracker.PageViews.Last());
	}

	[Fact]
	public void DebugFlag8RunsTwoStepsAFrame()
	{
		// A week is 100 steps: after 60 frames only the doubled clock has turned it.
		using var normal = GameProcess.NewGame();
		normal.Send("frames 60");
		Assert.Contains("1週", normal.Screen());
		using var fast = GameProcess.NewGame(null, "keys=256");
		fast.Send("frames 60");
		Assert.Contains("2週", fast.Screen());
	}
}
