using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menus, used from the start's scene as a player would.</summary>
public class MenuTests
{
	readonly Scene scene = new Scene();
	NGUI_Manager.MainMenu_TeamSelection Selection => scene.Manager.mainMenu_TeamSelection;

	// The settings window opens, and Back returns to the main buttons.
	[Fact]
	public void SettingsOpenAndGoBack()
	{
		Assert.StartsWith("[setting]\ncamera", scene.Play("click MainMenu_Setting_Click", "show"));
		Assert.StartsWith("[mainMenu_MainButtons]\ncamera", scene.Play("click MainMenu_Setting_Back_Click", "show"));
	}

	// Escape and Quit open the rate window; Rate asks for a review, Back closes it, Not quits.
	[Fact]
	public void QuitOpensTheRateWindow()
	{
		Assert.StartsWith("[RateWindow]\n[mainMenu_MainButtons]\n", scene.Play("key Escape", "show"));
		Assert.Contains("Review prompt: Please rate my app!", scene.Logged("click RateWindow_Rate_Click"));
		Assert.StartsWith("[mainMenu_MainButtons]\n", scene.Play("click RateWindow_Back_Click", "show"));

		scene.Play("click MainMenu_Quit_Click", "click RateWindow_Not_Click");
		Assert.True(Application.quitRequested);
	}

	// One team a click, nothing past 0 or 7, no click taken while a slide runs.
	[Fact]
	public void CarouselMovesOneTeamAClickWithinTheEnds()
	{
		scene.Play("click MainMenu_QuickMatch_Click", "click MainMenu_TeamSelection_Team1_Previous_Click");
		Assert.Equal(0, Selection.i_Team1);
		scene.Play("click MainMenu_TeamSelection_Team1_Next_Click", "click MainMenu_TeamSelection_Team1_Next_Click");
		Assert.Equal(1, Selection.i_Team1);
		scene.Play("wait 0.3");
		Assert.Equal(-290.4f, Selection.Tween_Team1.transform.localPosition.x, 1);
		for (int i = 0; i < 8; i++)
			scene.Play("wait 0.6", "click MainMenu_TeamSelection_Team2_Next_Click");
		Assert.Equal(7, Selection.i_Team2);
		scene.Play("wait 0.6", "click MainMenu_TeamSelection_Team2_Previous_Click");
		Assert.Equal(6, Selection.i_Team2);
	}

	// Overs go 5, 10, 5 both ways.
	[Fact]
	public void OversCycleBetweenFiveAndTen()
	{
		scene.Play("click MainMenu_TeamSelection_Over_Next_Click");
		Assert.Equal("10", Selection.overText.text);
		scene.Play("click MainMenu_TeamSelection_Over_Next_Click");
		Assert.Equal("5", Selection.overText.text);
		scene.Play("click MainMenu_TeamSelection_Over_Previous_Click");
		Assert.Equal("10", Selection.overText.text);
	}

	// The same team twice is refused with a message that OK closes.
	[Fact]
	public void SameTeamTwiceIsRefused()
	{
		string screen = scene.Play("click MainMenu_QuickMatch_Click", "click MainMenu_TeamSelection_Team1_Next_Click", "wait 1",
			"click MainMenu_TeamSelection_Next_Click", "show");
		Assert.StartsWith("[mainMenu_TeamSelection]\n  overText: 5\n[confirmation_Window]\n  confirmation_message: Please Select Two Different Teams\n", screen);
		Assert.StartsWith("[mainMenu_TeamSelection]\n", scene.Play("click Global_confirm_OK", "show"));
	}

	// Two teams fill the team list from the team data; the target follows the overs; each Back goes one step.
	[Fact]
	public void TeamListAndTargetThenBackStepByStep()
	{
		string screen = scene.Play("click MainMenu_QuickMatch_Click", "click MainMenu_TeamSelection_Over_Next_Click",
			"click MainMenu_TeamSelection_Team2_Next_Click", "wait 1", "click MainMenu_TeamSelection_Next_Click", "show");
		Assert.StartsWith("[mainMenu_TeamList]\n  Team_A: India\n  Team_B: Australia\n  T1_Player[0]: Arjun Mehra\n", screen);
		Assert.Contains("  T1_Player[10]: Sunil Gokhale\n  T2_Player[0]: Liam Carter\n", screen);
		Assert.Contains("  T2_Player[10]: Tom Keane\n", screen);

		scene.Play("click MainMenu_TeamList_Next_Click");
		Assert.InRange(LiveMatchData.target_Score, 65, 89);
		Assert.Equal(LiveMatchData.target_Score + " Runs Required from 60 Balls", scene.Manager.mainMenu_Target.Required_Text.text);

		Assert.StartsWith("[mainMenu_TeamList]\n", scene.Play("click MainMenu_Target_Back_Click", "show"));
		Assert.StartsWith("[mainMenu_TeamSelection]\n", scene.Play("click MainMenu_TeamList_Back_Click", "show"));
		Assert.StartsWith("[mainMenu_MainButtons]\n", scene.Play("click MainMenu_TeamSelection_Back_Click", "show"));
	}

	// The match starts with the HUD, the two teams' kits and the banner.
	[Fact]
	public void MatchStartShowsTheHudKitsAndBanner()
	{
		scene.Play("click MainMenu_QuickMatch_Click", "click MainMenu_TeamSelection_Team2_Next_Click", "wait 1");
		scene.Play(Driver.QuickMatch.Skip(1).ToArray());
		Assert.StartsWith("[gamePlay_HUD]\n  TaptoContinue\n  teamName: India\n  score: 0 / 0\n  overs: 0.0\n  requried: "
			+ LiveMatchData.target_Score + "  Runs Require from 30 Balls\n", scene.Show());
		NGUI_Manager._3DObject world = scene.Manager._3dObject;
		Assert.Equal(new Color(0.36078432f, 0.47058824f, 1), world.WhiteCloth_Batsman.color);
		Assert.Equal(new Color(0.9843137f, 1, 0), world.WhiteCloth_Fielder.color);
		Assert.Equal(new Color(0.9843137f, 1, 0), world.WhiteCap_Fielder.color);
		Assert.True(AdMobAndroid.bannerCreated && !AdMobAndroid.bannerHidden);
	}

	// At start TeamManager writes its sample team file to the path it builds from Application.dataPath.
	[Fact]
	public void TeamManagerWritesItsSampleFile()
	{
		string path = Path.Combine(Application.dataPath, "Teams.xml");
		File.Delete(path);
		new Scene();
		string xml = File.ReadAllText(path);
		Assert.Contains("<TeamName>India</TeamName><Player1>Sachin</Player1>", xml);
	}
}
