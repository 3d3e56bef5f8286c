using UnityEngine;
using Xunit;

/// <summary>The world cup, used from the start's scene as a player would.</summary>
public class WorldcupTests
{
	readonly Scene scene = new Scene();

	// The carousel picks a team; Next lists its group's matches and fixes the later opponents; Back returns.
	[Fact]
	public void EntryListsTheGroupMatchesAndGoesBack()
	{
		Assert.StartsWith("[mainMenu_WorldCup_TeamSelection]\n", scene.Play("click MainMenu_WorldCup_Click", "show"));
		string screen = scene.Play("click MainMenu_WorldCup_TeamSelection_Team_Next_Click", "wait 0.6",
			"click MainMenu_WorldCup_TeamSelection_Team_Next_Click", "wait 0.6", "click MainMenu_Worldcup_TeamSelection_Next_Click", "show");
		Assert.StartsWith("[mainMenu_WorldCup_Groupstage]\n  Header: Group Stage Matches\n  PlaybtnText: Play Next Game\n"
			+ "  Status1: To Be Played\n  Status2: To Be Played\n  Status3: To Be Played\n"
			+ "  Match1: Australia Vs India\n  Match2: Australia Vs Bangladesh\n  Match3: Australia Vs Pakistan\n", screen);
		Assert.Equal("West Indies", Worldcup.opp_Team4);
		Assert.Equal("England", Worldcup.opp_Team5);

		Assert.StartsWith("[mainMenu_WorldCup_TeamSelection]\n", scene.Play("click MainMenu_Worldcup_GroupStage_Back_Click", "show"));
		Assert.StartsWith("[mainMenu_MainButtons]\n", scene.Play("click MainMenu_Worldcup_TeamSelection_Back_Click", "show"));
	}

	// Group rule: the other three of the team's group, then the semi-final and final opponents from the other group.
	[Theory]
	[InlineData(0, new[] { 1, 2, 3, 5, 6 })]
	[InlineData(6, new[] { 4, 5, 7, 2, 3 })]
	public void GroupOpponents(int team, int[] opponents)
	{
		scene.Manager.mainMenu_WorldCup_TeamSelection.i_Team = team;
		scene.Play("click MainMenu_WorldCup_Click", "click MainMenu_Worldcup_TeamSelection_Next_Click");
		Assert.Equal(opponents, new[] { Worldcup.opp_id1, Worldcup.opp_id2, Worldcup.opp_id3, Worldcup.opp_id4, Worldcup.opp_id5 });
	}

	// Play gives the team list against the next opponent; the result is recorded, saved and shown on the stage,
	// which World Cup brings back after leaving.
	[Fact]
	public void PlayedMatchIsRecordedOnTheStage()
	{
		scene.Play("click MainMenu_WorldCup_Click", "click MainMenu_Worldcup_TeamSelection_Next_Click");
		Assert.StartsWith("[mainMenu_TeamList]\n  Team_A: India\n  Team_B: Bangladesh\n", scene.Play("click WorldCup_PlayClick", "show"));
		scene.Play("click MainMenu_TeamList_Next_Click", "click MainMenu_Target_Next_Click", "click TaptoBowl");
		for (int over = 1; over < 5; over++)
		{
			scene.KeeperOver();
			scene.Play("click GamePlay_Pause_Batting_Back_Click", "click StopCounter");
		}
		scene.KeeperOver();
		Assert.StartsWith("[gamePlay_Result]\n  TeamsName: India vs Bangladesh\n  Result: India Lost By " + LiveMatchData.target_Score + " Runs\n",
			scene.Show());

		Assert.StartsWith("[mainMenu_WorldCup_Groupstage]\n  Header: Group Stage Matches\n  PlaybtnText: Play Next Game\n"
			+ "  Status1: Lost\n  Status2: To Be Played\n", scene.Play("click GamePlay_GameResult_OK_Click", "show"));
		Assert.Equal(0, PlayerPrefs.GetInt("WC_Match_1", -1));
		Assert.StartsWith("[mainMenu_MainButtons]\n", scene.Play("click MainMenu_Worldcup_GroupStage_Back_Click", "show"));
		// A new start reads the saved tournament back.
		Worldcup.WC_Match_1 = -1;
		new GameObject("Worldcup").AddComponent<Worldcup>();
		scene.Play("wait 0.02");
		Assert.StartsWith("[mainMenu_WorldCup_Groupstage]\n", scene.Play("click MainMenu_WorldCup_Click", "show"));
		Assert.Equal(0, Worldcup.WC_Match_1);
	}

	// Stage rule: what the stage shows after each result; the end's Main Menu resets the tournament.
	[Theory]
	[InlineData(new[] { 1, 0, -1, -1, -1 }, "Group Stage Matches", "India Vs Bangladesh", "Lost", "Play Next Game")]
	[InlineData(new[] { 1, 0, 0, -1, -1 }, "You Lost the Worldcup", "", "", "Main Menu")]
	[InlineData(new[] { 0, 1, 1, -1, -1 }, "Semi Final", "India Vs Sri Lanka", "To Be Played", "Play Next Game")]
	[InlineData(new[] { 0, 1, 1, 0, -1 }, "You Lost the Worldcup", "", "", "Main Menu")]
	[InlineData(new[] { 0, 1, 1, 1, -1 }, "Final", "India Vs West Indies", "", "Play Next Game")]
	[InlineData(new[] { 0, 1, 1, 1, 1 }, "You Won the Worldcup", "", "Won", "Main Menu")]
	[InlineData(new[] { 0, 1, 1, 1, 0 }, "You Lost the Worldcup", "", "Lost", "Main Menu")]
	public void StageAfterEachResult(int[] results, string header, string match2, string status2, string button)
	{
		Worldcup.WC_CurrentTeamName = "India";
		Worldcup.opp_Team2 = "Bangladesh";
		Worldcup.opp_Team4 = "Sri Lanka";
		Worldcup.opp_Team5 = "West Indies";
		Worldcup.WC_Match_1 = results[0];
		Worldcup.WC_Match_2 = results[1];
		Worldcup.WC_Match_3 = results[2];
		Worldcup.WC_Match_4 = results[3];
		Worldcup.WC_Match_5 = results[4];
		scene.Play("click MainMenu_WorldCup_Click");
		NGUI_Manager.MainMenu_WorldCup_Groupstage stage = scene.Manager.mainMenu_WorldCup_Groupstage;
		Assert.Equal(new[] { header, match2, status2, button }, new[] { stage.Header.text, stage.Match2.text, stage.Status2.text, stage.PlaybtnText.text });

		if (button == "Main Menu")
		{
			Assert.StartsWith("[mainMenu_MainButtons]\n", scene.Play("click WorldCup_PlayClick", "show"));
			Assert.Equal(-1, Worldcup.WC_Match_1);
			Assert.Equal("Play Next Game", stage.PlaybtnText.text);
		}
	}

	// Quit Worldcup asks; No keeps the tournament, Yes resets it and leaves.
	[Fact]
	public void QuitWorldcupAsksThenResetsOnYesOnly()
	{
		scene.Play("click MainMenu_WorldCup_Click", "click MainMenu_Worldcup_TeamSelection_Next_Click");
		Assert.StartsWith("[YesNoWindow]\n  YesNo_message: Are you Sure you want to Quit worldcup\n[mainMenu_WorldCup_Groupstage]\n",
			scene.Play("click MainMenu_Worldcup_GroupStage_QuitWorldcup_Click", "show"));
		Assert.StartsWith("[mainMenu_WorldCup_Groupstage]\n", scene.Play("click Global_confirm_NO", "show"));
		Assert.Equal("Bangladesh", Worldcup.opp_Team1);

		scene.Play("click MainMenu_Worldcup_GroupStage_QuitWorldcup_Click", "click Global_confirm_Yes");
		Assert.StartsWith("[mainMenu_MainButtons]\n", scene.Show());
		Assert.Equal("", Worldcup.opp_Team1);
	}
}
