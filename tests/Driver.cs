using System.Linq;

static class Driver
{
	/// <summary>Runs the start's commands in turn and returns what they print.</summary>
	public static string Play(this Scene scene, params string[] lines) => string.Concat(lines.Select(scene.Run));

	public static readonly string[] QuickMatch =
	{
		"click MainMenu_QuickMatch_Click", "click MainMenu_TeamSelection_Next_Click",
		"click MainMenu_TeamList_Next_Click", "click MainMenu_Target_Next_Click"
	};
}
