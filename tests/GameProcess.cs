using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Drives the game the way a person does at the example: one process, typed commands, printed frames.
public sealed class GameProcess : IDisposable
{
	readonly Process proc;
	public readonly string DataDir;

	// options: the example's further arguments (notify=off, keys=N).
	public GameProcess(string dataDir = null, params string[] options)
	{
		DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
		var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Example.dll") + "\" \"" + DataDir + "\" " + string.Join(" ", options)) {
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
			StandardOutputEncoding = Encoding.UTF8,
		};
		proc = Process.Start(psi);
		proc.StandardInput.AutoFlush = true;
		ReadToPrompt();
	}

	// Output up to the next prompt, or to the end of the program.
	string ReadToPrompt()
	{
		var sb = new StringBuilder();
		int c;
		while ((c = proc.StandardOutput.Read()) >= 0) {
			sb.Append((char)c);
			if (c == ' ' && sb.Length >= 2 && sb[sb.Length - 2] == '>' && (sb.Length == 2 || sb[sb.Length - 3] == '\n'))
				return sb.ToString(0, sb.Length - 2);
		}
		return sb.ToString();
	}

	public string Send(string command)
	{
		proc.StandardInput.WriteLine(command);
		return ReadToPrompt();
	}

	public bool Ended { get { return proc.WaitForExit(5000); } }

	public string Screen() { return Send("screen"); }

	// Taps the middle of the first touch area whose value is given.
	public string TapValue(int value)
	{
		var m = Regex.Match(Screen(), @"touch kind \d+ at (-?\d+),(-?\d+) size (\d+)x(\d+) value 0x" + value.ToString("X") + "\\b");
		Assert.True(m.Success, "no touch area with value 0x" + value.ToString("X"));
		int x = int.Parse(m.Groups[1].Value) + int.Parse(m.Groups[3].Value) / 2;
		int y = int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[4].Value) / 2;
		return Send("tap " + x + " " + y);
	}

	// A new game (company テスト社) past the secretary's greeting, on the office screen.
	public static GameProcess NewGame(string dataDir = null)
	{
		var game = new GameProcess(dataDir);
		game.Send("key fire");
		game.Send("text テスト社");
		game.Send("frames 30");
		game.Talk();
		return game;
	}

	// Each key ("up", "fire", ...) pressed and released, then 3 frames; gives the last screen.
	public string Keys(params string[] keys)
	{
		foreach (string k in keys)
		{
			Send("key " + k);
			Send("frames 3");
		}
		return Screen();
	}

	// Pages through the dialogue window until it closes; gives the screen after it.
	public string Talk()
	{
		string screen = Screen();
		for (int i = 0; i < 40 && screen.Contains("会話ウィンドウ"); i++)
		{
			Send("key fire");
			Send("frames 20");
			screen = Screen();
		}
		return screen;
	}

	public void Dispose()
	{
		if (!proc.HasExited) {
			try { proc.StandardInput.WriteLine("quit"); proc.WaitForExit(5000); } catch (IOException) { }
			if (!proc.HasExited) proc.Kill();
		}
		proc.Dispose();
	}
}
