using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene, then runs one typed command a line from standard input until the
/// input ends or the game asks to quit. An error in a command is printed and the next one runs.
/// </summary>
public static class Program
{
	public static int Main()
	{
		Scene scene = new Scene();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			try
			{
				Console.Write(scene.Run(line));
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
		return 0;
	}
}
