// The start: loads the menu, then plays a player's commands from standard input until the input
// ends or the game quits. Commands: click NAME, tap X Y, back, wait S, show.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.reported = Console.WriteLine;
		Player.Boot("game.prefs");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			string output = Player.Run(line);
			if (output != "") Console.WriteLine(output.TrimEnd());
		}
	}
}
