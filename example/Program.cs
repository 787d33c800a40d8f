// The engine's part and no more: creates main.Main, calls Awake and Start, then Update once a frame,
// feeds it the commands typed on standard input and prints what the frame drew.
using System;
using System.IO;
using form;
using kairo.unity.ui;
using surface;

public static class Program
{
	static readonly TextReader input = Console.In;

	// Arguments: the data folder, then any of: notify=off (the device refuses notifications),
	// keys=N (key mask held while the game starts: the debug flags).
	public static int Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		string root = args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), ".gamedata");
		UnityEngine.Application.persistentDataPath = Path.Combine(Path.GetFullPath(root), "Android", "data", UnityEngine.Application.identifier, "files");
		Dialog.Answer = AnswerDialog;
		Canvas.InputHook = BlockingInput;
		int startKeys = 0;
		for (int i = 1; i < args.Length; i++) {
			string[] kv = args[i].Split('=', 2);
			if (kv[0] == "notify")
				kairo.unity.native.KairoPlugin.NotificationEnabled = kv[1] != "off";
			else if (kv[0] == "keys")
				startKeys = int.Parse(kv[1]);
			else if (kv[0] == "seed") {
				java.util.Rnd.SetSeed(int.Parse(kv[1]));
				UnityEngine.Random.InitState(int.Parse(kv[1]));
			}
		}
		main.Main game = new main.Main();
		game.Awake();
		Canvas.GetInstance().SetKey(startKeys, true);
		game.Start();
		Canvas.GetInstance().SetKey(startKeys, false);
		testButton button = new testButton();
		Frame(game, 1);
		Console.WriteLine("Commands: tap X Y | key up/down/left/right/fire/soft1/soft2 | text WORDS | frames N | button | screen | quit");
		while (!Ended()) {
			Console.Write("> ");
			string line = input.ReadLine();
			if (line == null || line.Trim() == "quit")
				break;
			string[] w = line.Trim().Split(' ', 2);
			Canvas canvas = Canvas.GetInstance();
			switch (w[0]) {
			case "tap":
				string[] xy = w[1].Split(' ');
				int x = int.Parse(xy[0]), y = int.Parse(xy[1]);
				canvas.SetTouch(x, y, true);
				Frame(game, 1);
				canvas.SetTouch(x, y, false);
				Frame(game, 2);
				break;
			case "key":
				int mask = KeyMask(w[1]);
				canvas.SetKey(mask, true);
				Frame(game, 1);
				canvas.SetKey(mask, false);
				Frame(game, 2);
				break;
			case "text":
				if (panel.MainPanel.open_ == null) {
					Console.WriteLine("(no panel is open)");
					break;
				}
				panel.MainPanel.open_.Answer(w.Length > 1 ? w[1] : null);
				Frame(game, 1);
				break;
			case "frames":
				Frame(game, w.Length > 1 ? int.Parse(w[1]) : 1);
				break;
			case "button":
				button.OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
				break;
			case "screen":
				PrintScreen();
				break;
			case "":
				break;
			default:
				Console.WriteLine("(unknown command)");
				break;
			}
			Report();
		}
		Console.WriteLine(Ended() ? "(the program has ended)" : "(bye)");
		return 0;
	}

	static bool Ended()
	{
		return FormManager.GetInstance().GetFormsNum() == 0 || IApplication.TerminateRequested;
	}

	static void Frame(main.Main game, int n)
	{
		for (int i = 0; i < n && !Ended(); i++) {
			decides = 0;
			game.Update();
			if (panel.MainPanel.open_ != null && i == n - 1)
				Console.WriteLine("(panel open: " + panel.MainPanel.open_.description_ + " [" + panel.MainPanel.open_.initText_ + "]; answer with: text NAME, or text alone to cancel)");
		}
	}

	static int decides;
	static int heldKey;

	// A loop inside one frame (the save upload waits for fire) decides keys again: each time, the person types the key.
	static void BlockingInput(Canvas canvas)
	{
		if (++decides == 1)
			return;
		canvas.SetKey(heldKey, false);
		heldKey = 0;
		PrintScreen();
		while (true) {
			Console.Write("(waiting: key NAME, or frames) > ");
			string line = input.ReadLine();
			if (line == null)
				Environment.Exit(0);
			string[] w = line.Trim().Split(' ', 2);
			if (w[0] == "frames")
				return;
			if (w[0] == "key" && w.Length > 1) {
				heldKey = KeyMask(w[1]);
				canvas.SetKey(heldKey, true);
				return;
			}
		}
	}

	// Keys held together are joined by "+": key 512+down.
	static int KeyMask(string name)
	{
		if (name.Contains('+')) {
			int mask = 0;
			foreach (string part in name.Split('+'))
				mask |= KeyMask(part);
			return mask;
		}
		switch (name) {
		case "up": return Canvas.KEY_UP;
		case "down": return Canvas.KEY_DOWN;
		case "left": return Canvas.KEY_LEFT;
		case "right": return Canvas.KEY_RIGHT;
		case "fire": return Canvas.KEY_FIRE;
		case "soft1": return Canvas.KEY_SOFT1;
		case "soft2": return Canvas.KEY_SOFT2;
		}
		return int.Parse(name);
	}

	static void PrintScreen()
	{
		foreach (Graphics.DrawnString s in Graphics.Drawn)
			if (s.screen)
				Console.WriteLine("text " + s.x + "," + s.y + " " + s.text.Replace("\n", "\\n"));
		foreach (GameView.TouchArea a in GameView.GetInstance().touches_)
			Console.WriteLine("touch kind " + a.kind + " at " + a.x + "," + a.y + " size " + a.w + "x" + a.h + " value 0x" + a.value.ToString("X"));
		Canvas canvas = Canvas.GetInstance();
		Console.WriteLine("soft keys: [" + canvas.GetSoftLabel(0) + "] [" + canvas.GetSoftLabel(1) + "]");
	}

	// What the program handed outside since the last report: browser addresses, shares, native plugin calls.
	static int urls_, shares_, calls_;
	static void Report()
	{
		for (; urls_ < Canvas.OpenedUrls.Count; urls_++)
			Console.WriteLine("(browser: " + Canvas.OpenedUrls[urls_] + ")");
		for (; shares_ < SocialConnector.Shared.Count; shares_++)
			Console.WriteLine("(shared: text [" + SocialConnector.Shared[shares_].Text + "] url [" + SocialConnector.Shared[shares_].Url + "] image [" + SocialConnector.Shared[shares_].ImagePath + "])");
		for (; calls_ < kairo.unity.native.KairoPlugin.Calls.Count; calls_++)
			Console.WriteLine("(plugin: " + kairo.unity.native.KairoPlugin.Calls[calls_] + ")");
	}

	// A modal dialog blocks until the person picks a button: "text N" (number) or "text LABEL".
	static int AnswerDialog(Dialog d)
	{
		Report();
		string[] buttons = d.GetButtons();
		Console.WriteLine("(dialog: " + d.GetTitle() + " / " + d.GetText() + " / buttons: " + string.Join(", ", buttons) + "; answer with: text N or text LABEL)");
		while (true) {
			Console.Write("> ");
			string line = input.ReadLine();
			if (line == null)
				Environment.Exit(0);
			line = line.Trim();
			if (!line.StartsWith("text "))
				continue;
			string a = line.Substring(5).Trim();
			int i = Array.IndexOf(buttons, a);
			if (i < 0 && !int.TryParse(a, out i))
				continue;
			return i;
		}
	}
}
