// The engine's part: the next issue makes it create main.Main and drive it frame by frame.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		Console.WriteLine("The game cannot start yet: main.Main is not written.");
		return 0;
	}
}
