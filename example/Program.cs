using System;
using UnityEngine;

/// <summary>
/// The start: plays the host's part. It loads the first scene, MenuPage, then reads one player action
/// a line until the input ends, printing what the game logs as it comes and what "show" shows.
/// </summary>
public static class Program
{
	static string last;
	static int repeats;

	public static void Main()
	{
		Host.Output += line =>
		{
			if (line == last) { repeats++; return; }
			Flush();
			last = line;
			Console.WriteLine(line);
		};
		Scenes.Start();
		Console.WriteLine(Player.Help);
		string input;
		while ((input = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected && input.Trim() != "") Console.WriteLine("> " + input.Trim());
			string shown = Player.Do(input);
			Flush();
			last = null;
			Console.Write(shown);
		}
	}

	/// <summary>A line logged again and again (every frame, say) is printed once, with its count.</summary>
	static void Flush()
	{
		if (repeats > 0) Console.WriteLine("  (the line above {0} more times)", repeats);
		repeats = 0;
	}
}
