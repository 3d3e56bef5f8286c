using System;
using System.IO;
using System.Linq;

static class Driver
{
	/// <summary>Runs the start's commands in turn and returns what they print.</summary>
	public static string Play(this Scene scene, params string[] lines) => string.Concat(lines.Select(scene.Run));

	/// <summary>Runs the commands and returns what the game logged meanwhile.</summary>
	public static string Logged(this Scene scene, params string[] lines)
	{
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		scene.Play(lines);
		Console.SetOut(console);
		return log.ToString();
	}

	/// <summary>Lets the six balls of an over pass to the keeper; the batting card then opens.</summary>
	public static void KeeperOver(this Scene scene)
	{
		for (int ball = 0; ball < 6; ball++)
			scene.Play("wait 2.5", "ball keeper");
		scene.Play("wait 2");
	}

	public static readonly string[] QuickMatch =
	{
		"click MainMenu_QuickMatch_Click", "click MainMenu_TeamSelection_Next_Click",
		"click MainMenu_TeamList_Next_Click", "click MainMenu_Target_Next_Click"
	};
}
