// The Unity player's part for this game: registers the scenes and prefabs, loads scene 0, then runs the
// player loop and reads the user's input, one command a line on stdin (see Commands).
using System;
using UnityEngine;

public static class Program
{
	/// <summary>Game time the loop runs after each command, so the game reacts (about a tap's pace).</summary>
	public const float StepSeconds = 0.25f;

	public static int Main(string[] args)
	{
		bool echo = Console.IsInputRedirected;

		Scenes.Register();
		Host.LoadFirstScene();
		Host.Run(StepSeconds);

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (echo && line.Trim().Length > 0)
				Console.WriteLine("> " + line.Trim());

			if (!Commands.Execute(line, Console.Out))
				return 0;

			try
			{
				Host.Run(StepSeconds);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
			}

			// The game asked to close (the back key's "close app" dialog answered yes).
			if (Host.QuitRequested)
			{
				Host.Quit();
				Console.WriteLine("the app closed");
				return 0;
			}
		}

		Host.Quit();
		return 0;
	}
}
