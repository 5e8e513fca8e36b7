// The start: does the engine's part for the game's scripts. It registers the scenes by build index,
// loads the menu, then runs frames and reads one command a line from standard input (see Shell).
// It exits with 1 when a script threw an exception during the run.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Register();
		Engine.LoadScene(0);
		Engine.Step();
		var shell = new Shell();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			if (!shell.Execute(line)) break;
		PlayerPrefs.Save();
		return Engine.Exceptions.Count == 0 ? 0 : 1;
	}
}
