/*
 * The console player: it does Unity's part for the game. It registers the three scenes, loads
 * "Engine", then reads one command a line from standard input (see Commands.cs).
 */
using System;

public static class Program
{
	public static void Main ()
	{
		Commands player = new Commands ();
		player.Boot ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (line.Trim () == "quit")
				break;
			player.Execute (line);
		}
	}
}
