// Starts Unstoppaball on the stand-in engine: reads a person's lines from standard input, plays them,
// and prints the screen after each, until the game quits or the input ends.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Play.start();
		Console.Write(Play.screen());
		string text;
		while (!Engine.quit && (text = Console.ReadLine()) != null)
		{
			string answer = Play.line(text);
			if (answer != "") Console.WriteLine(answer);
			Console.Write(Play.screen());
		}
	}
}
