using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The match, played from the start's scene as a player would.</summary>
public class MatchTests
{
	readonly Scene scene = new Scene();
	NGUI_Manager.GamePlay_HUD Hud => scene.Manager.gamePlay_HUD;

	public MatchTests()
	{
		// The menus take a while, as BallThrow counts 4 s of play before its first contact.
		scene.Play("wait 2");
		scene.Play(Driver.QuickMatch);
	}

	// The tap starts the walk and the clip; its release shows the shadow and throws the ball on a line.
	[Fact]
	public void TapBowlsTheBallAtTheClipsRelease()
	{
		scene.Play("click TaptoBowl");
		Assert.Equal(1, LiveMatchData.currentBalls);
		Assert.Contains(" walking", scene.Show());
		Assert.False(scene.Ball.renderer.enabled);

		scene.Play("wait 2");

		Assert.True(scene.Ball.renderer.enabled);
		Assert.True(scene.Manager._3dObject.ShadowBall.renderer.enabled);
		Assert.True(scene.Ball.rigidbody.velocity.z > 0);
		Assert.Equal(LiveMatchData.indicatorPos[LiveMatchData.ChoosedBallNumber], scene.Manager._3dObject.BallIndicator.transform.localPosition);
	}

	// 1 to 3 runs are run leg by leg, the HUD shows them after the last leg, and the next ball comes by itself.
	[Fact]
	public void ThreeRunsAreRunLegByLegBeforeTheHudShowsThem()
	{
		scene.Play("click TaptoBowl", "wait 2", "seed 6", "click controll_StraightDrive", "ball bat", "wait 2.5");
		Assert.Equal("0 / 0", Hud.score.text);
		Assert.True(scene.NonStriker.transform.position.z > 0.8f);

		scene.Play("wait 0.6");
		Assert.Equal("3 / 0", Hud.score.text);
		Assert.Equal("3", Hud.run.text);
		Assert.Equal("0.1", Hud.overs.text);
		Assert.StartsWith((LiveMatchData.target_Score - 3) + "  Runs Require from 29 Balls", Hud.requried.text);
		Assert.Equal(2, LiveMatchData.StrikePlayer);

		scene.Play("wait 2");
		Assert.Equal(2, LiveMatchData.currentBalls);
		Assert.Contains("camera: main", scene.Show());
		Assert.Contains("striker: (-0.73, -0.01, -1.02)  non-striker: (-0.45, 0.00, 0.76)", scene.Show());
	}

	// A shot plays the hit sound, turns the top camera on and only the nearest fielder chases the ball.
	[Fact]
	public void AShotSendsTheNearestFielderAfterTheBall()
	{
		string log = scene.Logged("click TaptoBowl", "wait 2", "seed 6", "click controll_StraightDrive", "ball bat", "wait 0.1");
		Assert.Contains("AudioSource HitSound_1 plays", log);
		Assert.Contains("camera: top", scene.Show());
		Vector3[] before = scene.Fielders.Select(f => f.transform.position).ToArray();

		scene.Play("wait 1");

		int[] moved = Enumerable.Range(0, 9).Where(i => !scene.Fielders[i].transform.position.Equals(before[i])).ToArray();
		Assert.Single(moved);
		Vector3 step = scene.Fielders[moved[0]].transform.position - before[moved[0]];
		Vector3 toBall = scene.Ball.transform.position - before[moved[0]];
		Assert.True(step.x * toBall.x + step.z * toBall.z > 0);
	}

	// A four or a six shows 2 s after the hit, and no one runs.
	[Theory]
	[InlineData(4, 4)]
	[InlineData(3, 6)]
	public void BoundaryShowsAfterTwoSeconds(int seed, int runs)
	{
		scene.Play("click TaptoBowl", "wait 2", "seed " + seed, "key Alpha1", "ball bat", "wait 1.4");
		Assert.Equal("0 / 0", Hud.score.text);
		Assert.Contains("striker: (-0.73, -0.01, -1.02)", scene.Show());

		scene.Play("wait 0.2");

		Assert.Equal(runs + " / 0", Hud.score.text);
		Assert.Equal(runs + "", Hud.run.text);
	}

	// No shot, or a shot with no branch in BallThrow, is a dot ball.
	[Fact]
	public void NoShotOrAShotWithoutABranchIsADotBall()
	{
		scene.Play("click TaptoBowl", "wait 2", "ball bat", "wait 1");
		Assert.Equal("0", Hud.run.text);
		scene.Play("wait 3", "key Alpha8", "ball bat", "wait 1");
		Assert.Equal("0 / 0", Hud.score.text);
		Assert.Equal("0.2", Hud.overs.text);
		Assert.Equal(2, LiveMatchData.playerdata[0].Balls);
	}

	// The stumps: OUT, the bail knocked off and back 1.5 s later, the next batsman on strike.
	[Fact]
	public void BallOnTheStumpsIsAWicket()
	{
		Vector3 bail = scene.Bail.transform.position;
		scene.Play("click TaptoBowl", "wait 2", "ball stumps", "wait 0.5");
		Assert.Equal("OUT", Hud.run.text);
		Assert.Equal("0 / 1", Hud.score.text);
		Assert.NotEqual(bail, scene.Bail.transform.position);
		Assert.Equal(3, LiveMatchData.StrikePlayer);

		scene.Play("wait 0.7");
		Assert.Equal(bail, scene.Bail.transform.position);
	}

	// A delivery that hits the stumps twice, then reaches the keeper, takes one wicket.
	[Fact]
	public void OneDeliveryTakesOneWicket()
	{
		scene.Play("click TaptoBowl", "wait 2.5", "ball stumps", "ball stumps", "ball keeper", "wait 0.5");
		Assert.Equal("OUT", Hud.run.text);
		Assert.Equal("0 / 1", Hud.score.text);
	}

	// A scene loaded anew leaves the static hooks to its own runner and stumps.
	[Fact]
	public void NewSceneHooksOnlyItsOwnRunnerAndStumps()
	{
		new Scene();
		Assert.Single(BallThrow.onerun.GetInvocationList());
		Assert.Equal(4, throwScript.wicket.GetInvocationList().Length);
	}

	// The keeper's trigger is a dot ball, and the fielders play their dot-ball clip.
	[Fact]
	public void BallToTheKeeperIsADotBall()
	{
		scene.Play("click TaptoBowl", "wait 2", "ball keeper");
		Assert.Equal("0", Hud.run.text);
		Assert.Equal("0.1", Hud.overs.text);
		Assert.False(scene.Ball.renderer.enabled);
		Assert.Contains(" dot ball", scene.Show());
	}

	// The batsman moves 0.03 a click and stops at the crease limits.
	[Fact]
	public void BatsmanMovesWithinTheCrease()
	{
		scene.Play("click controll_Left");
		Assert.Equal(-0.7629214f, scene.Striker.transform.localPosition.x, 4);
		scene.Play(Enumerable.Repeat("click controll_Left", 9).ToArray());
		Assert.Equal(-0.8829213f, scene.Striker.transform.localPosition.x, 4);
		scene.Play(Enumerable.Repeat("click controll_Right", 20).ToArray());
		Assert.Equal(-0.6129215f, scene.Striker.transform.localPosition.x, 4);
	}

	// After the sixth ball the batting card opens and the game freezes; Back counts down and bowls.
	[Fact]
	public void OverBreakOpensTheCardThenCountsDownToTheNextBall()
	{
		scene.Play("click TaptoBowl");
		scene.KeeperOver();
		Assert.Contains("[gamePlay_Batting]\n  TotalScore: 0 / 0\n  player[0].Playername: Arjun Mehra\n  player[0].strikeRate: 0\n"
			+ "  player[0].sixes: 0\n  player[0].runs: 0\n  player[0].fours: 0\n  player[0].Balls: 6\n", scene.Show());
		Assert.Equal(0f, Time.timeScale);

		scene.Play("click GamePlay_Pause_Batting_Back_Click", "wait 1");
		Assert.Equal("4", Hud.Counter.text);
		scene.Play("wait 3.5");
		Assert.Equal(7, LiveMatchData.currentBalls);
	}

	// StopCounter skips the countdown.
	[Fact]
	public void StopCounterSkipsTheCountdown()
	{
		scene.Play("click TaptoBowl");
		scene.KeeperOver();
		scene.Play("click GamePlay_Pause_Batting_Back_Click", "click StopCounter", "wait 0.5");
		Assert.False(Hud.Counter.gameObject.activeSelf);
		Assert.Equal(7, LiveMatchData.currentBalls);
	}

	// Pause freezes, the cards open and go back, Resume goes on, End Game leaves with the data cleared.
	[Fact]
	public void PauseFreezesAndEndGameLeavesTheMatch()
	{
		scene.Play("click TaptoBowl", "wait 2", "click GamePlay_Pause_Click");
		Vector3 ball = scene.Ball.transform.position;
		scene.Play("wait 1", "click GamePlay_Pause_Batting_Click", "click GamePlay_Pause_Batting_Back_Click",
			"click GamePlay_Pause_Bowling_Click");
		Assert.Equal(ball, scene.Ball.transform.position);
		Assert.StartsWith("[gamePlay_Bowling]\n", scene.Show());
		scene.Play("click GamePlay_Pause_Bowling_Back_Click");
		Assert.StartsWith("[gamePlay_Pause]\n", scene.Show());

		scene.Play("click GamePlay_Pause_Resume_Click", "wait 0.1");
		Assert.NotEqual(ball, scene.Ball.transform.position);

		scene.Play("click GamePlay_Pause_Click", "click GamePlay_Pause_EndGame_Click");
		Assert.StartsWith("[mainMenu_MainButtons]\ncamera: main\nball: hidden", scene.Show());
		Assert.Equal(0, LiveMatchData.currentBalls);
		Assert.Equal(0, LiveMatchData.target_Score);
	}

	// Reaching the target wins, with the full-screen ad and the banner hidden; OK returns to the menus.
	[Fact]
	public void ReachingTheTargetWins()
	{
		LiveMatchData.target_Score = 1;
		scene.Play("click TaptoBowl", "wait 2", "seed 1", "click controll_StraightDrive", "ball bat", "wait 2.5");
		Assert.StartsWith("[gamePlay_Result]\n  TeamsName: India vs Bangladesh\n  Result: India win by 10 Wickets\n", scene.Show());
		Assert.True(AdMobAndroid.bannerHidden);
		Assert.False(AdMobAndroid.interstitialRequested);

		scene.Play("click GamePlay_GameResult_OK_Click");
		Assert.StartsWith("[mainMenu_MainButtons]\ncamera", scene.Show());
	}

	// The tenth wicket ends the innings short of the target as a loss.
	[Fact]
	public void TenthWicketLoses()
	{
		scene.Play("click TaptoBowl");
		for (int wicket = 1; wicket <= 10; wicket++)
		{
			scene.Play("wait 2.5", "ball stumps");
			if (wicket == 6)
				scene.Play("wait 2", "click GamePlay_Pause_Batting_Back_Click", "click StopCounter");
		}
		scene.Play("wait 2");
		Assert.StartsWith("[gamePlay_Result]\n  TeamsName: India vs Bangladesh\n  Result: India Lost By " + LiveMatchData.target_Score + " Runs\n",
			scene.Show());
	}

	// Result rule: the target is checked before the ball count; the last ball short of it loses; else the next ball comes.
	[Theory]
	[InlineData(50, 30, "India win by 10 Wickets")]
	[InlineData(49, 30, "India Lost By 1 Runs")]
	[InlineData(49, 29, "")]
	public void ResultRule(int score, int balls, string result)
	{
		LiveMatchData.target_Score = 50;
		LiveMatchData.current_Score = score;
		LiveMatchData.currentBalls = balls;
		scene.Manager.BowlComplete();
		Assert.Equal(result, scene.Manager.gamePlay_Result.Result.text);
		Assert.Equal(result == "", Hud.Window.activeSelf);
	}

	// Strike rule: odd runs change ends, and so does the end of an over; both together cancel out.
	[Theory]
	[InlineData(1, 3, 2)]
	[InlineData(2, 3, 1)]
	[InlineData(1, 6, 1)]
	[InlineData(0, 6, 2)]
	public void StrikeRule(int runs, int balls, int striker)
	{
		LiveMatchData.lastballrun = runs;
		LiveMatchData.currentBalls = balls;
		scene.Manager.showrun();
		Assert.Equal(striker, LiveMatchData.StrikePlayer);
		Assert.Equal(3 - striker, LiveMatchData.NonStrikePlayer);
	}

	// Scorecard rule: strike rate is runs per 100 balls cut to a whole number, 0 before a ball is faced.
	[Fact]
	public void ScorecardStrikeRate()
	{
		LiveMatchData.playerdata[0].runs = 13;
		LiveMatchData.playerdata[0].Balls = 10;
		LiveMatchData.playerdata[1].runs = 1;
		LiveMatchData.playerdata[1].Balls = 3;
		scene.Manager.GamePlay_Pause_Batting_Click();
		NGUI_Manager.GamePlay_Batting.Player[] card = scene.Manager.gamePlay_Batting.player;
		Assert.Equal("130", card[0].strikeRate.text);
		Assert.Equal("33", card[1].strikeRate.text);
		Assert.Equal("0", card[2].strikeRate.text);
	}

	// The shadow ball keeps the ball's x and z, on the ground.
	[Fact]
	public void ShadowFollowsTheBall()
	{
		scene.Play("click TaptoBowl", "wait 2.5");
		Vector3 ball = scene.Ball.transform.position, shadow = scene.Manager._3dObject.ShadowBall.transform.position;
		Assert.Equal(new Vector3(ball.x, 0f, ball.z), shadow);
	}
}
