using UnityEngine;
using Xunit;

public class StartTests
{
	// The start: a quick match from the main menu to the first ball, through the example's scene.
	[Fact]
	public void QuickMatchFromTheMenuThrowsTheFirstBall()
	{
		Scene scene = new Scene();
		Assert.StartsWith("[mainMenu_MainButtons]\ncamera: main", scene.Run("show"));
		string screen = scene.Play("click MainMenu_QuickMatch_Click", "click MainMenu_TeamSelection_Team2_Next_Click", "wait 2",
			"click MainMenu_TeamSelection_Next_Click", "click MainMenu_TeamList_Next_Click", "click MainMenu_Target_Next_Click", "show");
		Assert.Contains("[gamePlay_HUD]\n  TaptoContinue\n  teamName: India\n  score: 0 / 0\n  overs: 0.0\n", screen);
		Vector3 release = scene.Ball.transform.position;

		scene.Play("click TaptoBowl", "wait 5");

		Assert.True(scene.Ball.renderer.enabled);
		Assert.NotEqual(release, scene.Ball.transform.position);
	}
}
