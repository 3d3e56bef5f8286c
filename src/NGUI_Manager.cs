/*
 * Drives the menus and the live match of a cricket batting game through NGUI button handlers that
 * switch windows on and off, fill labels from the Teams dictionaries and write the chosen match
 * into the static LiveMatchData and Worldcup state. A quick match goes from team selection to the
 * team list and a random target, while a world cup picks a group of opponents and then loops
 * between the group stage screen and matches until loadWorldcupData reports a final outcome.
 * MainMenu_Target_Next_Click swaps the NonGamePlay root for the GamePlay root and sets
 * Time.timeScale to 1.3. Each delivery then runs TaptoBowl, showrun and BowlComplete, and
 * BowlComplete either ends the match, shows the scoreboard at an over's end with time frozen, or
 * schedules the next ball. The static delegates ballStart, resetFieler and endgame are invoked
 * without a null check, so other components must assign them before the first ball.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NGUI_Manager : MonoBehaviour {

	/// <summary>
	/// Root of all menu windows, hidden while a match is running and shown again when it ends.
	/// </summary>
	public GameObject NonGamePlay;
	/// <summary>
	/// Root of the 3D match scene and HUD, active only between MainMenu_Target_Next_Click and the
	/// result or end-game handlers.
	/// </summary>
	public GameObject GamePlay;

	// Use this for initialization
	void Start () {
		// ClothTeamColor is indexed by the same 0-based team index (0–7) as i_Team1, i_Team2,
		// i_Team and WC_CurrentTeam, so it must be filled before SetClothcolor or SetWCClothcolor
		// runs.
		ClothTeamColor[0]=new Color(0.36078432f,0.47058824f,1);
		ClothTeamColor[1]=new Color(0.18039216f,0.85490197f,0.1882353f);
		ClothTeamColor[2]=new Color(0.9843137f,1,0);
		ClothTeamColor[3]=new Color(0.20784314f,0.5137255f,0.13333334f);
		ClothTeamColor[4]=new Color(0.1882353f,0.15686275f,0.9764706f);
		ClothTeamColor[5]=new Color(0.68235296f,0.18431373f,0);
		ClothTeamColor[6]=new Color(0.68235296f,0.77254903f,0.95686275f);
		ClothTeamColor[7]=new Color(0.16470589f,0.21960784f,0.32156864f);
		_3dObject.WhiteCloth_Batsman.color=new Color(0.6666667f,0.5568628f,1f);
		// GameObject.Find returns null when no object has that name, and GetComponent on null
		// throws, so objects named Teams, Batsman and Bowler must exist when Start runs.
		throwobjScript=_3dObject.CricketBall.GetComponent<throwScript>();
		teams=GameObject.Find("Teams").GetComponent<Teams>();
		batsman=GameObject.Find("Batsman").GetComponent<Batsman>();
		bowler=GameObject.Find("Bowler").GetComponent<Bowler>();
		// Starting on two different indices lets the quick match Next button pass its same-team
		// check without the player touching either carousel.
		mainMenu_TeamSelection.i_Team1=0;
		mainMenu_TeamSelection.i_Team2=1;
		// Requests the interstitial and then asks to show it straight away.
		customAdmob.RequestFullAd();
		customAdmob.ShowFullAd();
	}
	
	/// <summary>
	/// One shirt colour per team index, 0 to 7.
	/// </summary>
	private Color[] ClothTeamColor=new Color[8];
	/// <summary>
	/// The currentBalls value that BowlComplete last handled; -1 can never match a real ball count,
	/// so the first ball of a match is always processed.
	/// </summary>
	public static int tempLastBallCount=-1;
	
	public void MainMenu_QuickMatch_Click(){
		// Clearing the flag sends later shared handlers (team list back, kit colours, results,
		// result OK) down their quick match branch.
		Worldcup.isWorlcup=false;
		mainMenu_MainButtons.Window.SetActive(false);
		mainMenu_TeamSelection.Window.SetActive(true);
	}
	
	public void MainMenu_Setting_Click(){
		mainMenu_MainButtons.Window.SetActive(false);
		setting.Window.SetActive(true);
	}
	
	public void MainMenu_Quit_Click(){
		// Quit only opens the rate window; the app exits from RateWindow_Not_Click. The Escape key
		// in Update also lands here.
		globalDialog.RateWindow.SetActive(true);
	}
	
	public void RateWindow_Rate_Click(){
		EtceteraAndroid.askForReviewNow("Please rate my app!","It will really make me happy if you do...",false);
	}
	
	public void RateWindow_Not_Click(){
		Application.Quit();
	}
	 
	public void RateWindow_Back_Click(){
		globalDialog.RateWindow.SetActive(false);
	}
	
	/*Setting Controls*/
	
	public void MainMenu_Setting_Back_Click(){
		mainMenu_MainButtons.Window.SetActive(true);
		setting.Window.SetActive(false);
	}
	
	/*END of Setting Controls*/
	
	
	
	/*World Cup Team Selection Control*/
	
	public void MainMenu_WorldCup_TeamSelection_Team_Next_Click(){
		// The flag is cleared when a slide starts and set back by
		// MainMenu_WorldCup_TeamSelection_Team_TweenOver, so clicks during the animation are
		// ignored and i_Team stays in step with what is on screen.
		if(!mainMenu_WorldCup_TeamSelection.isTeamTweenAvailble)
			return;
		// 7 is the highest of the eight team indices, matching ClothTeamColor.
		if(mainMenu_WorldCup_TeamSelection.i_Team==7)
			return;
		// ResetToBeginning comes before from and to are rewritten so that Play starts from the new
		// from position.
		mainMenu_WorldCup_TeamSelection.Tween_Team.ResetToBeginning();
		// The carousel's x position is -index * tween_offset; with offset 484 and i_Team 2, the
		// slide runs from x = -968 to x = -1452.
		mainMenu_WorldCup_TeamSelection.Tween_Team.from.Set(0-mainMenu_WorldCup_TeamSelection.i_Team*mainMenu_WorldCup_TeamSelection.tween_offset,0,0);
		mainMenu_WorldCup_TeamSelection.i_Team+=1;
		mainMenu_WorldCup_TeamSelection.Tween_Team.to.Set(0-mainMenu_WorldCup_TeamSelection.i_Team*mainMenu_WorldCup_TeamSelection.tween_offset,0,0);
		mainMenu_WorldCup_TeamSelection.Tween_Team.Play();
		mainMenu_WorldCup_TeamSelection.isTeamTweenAvailble=false;
	}
	
	public void MainMenu_WorldCup_TeamSelection_Team_Previous_Click(){
		if(!mainMenu_WorldCup_TeamSelection.isTeamTweenAvailble)
			return;
		// 0 is the lowest index, so Previous does nothing on the first team.
		if(mainMenu_WorldCup_TeamSelection.i_Team==0)
			return;
		mainMenu_WorldCup_TeamSelection.Tween_Team.ResetToBeginning();
		mainMenu_WorldCup_TeamSelection.Tween_Team.from.Set(0-mainMenu_WorldCup_TeamSelection.i_Team*mainMenu_WorldCup_TeamSelection.tween_offset,0,0);
		mainMenu_WorldCup_TeamSelection.i_Team-=1;
		mainMenu_WorldCup_TeamSelection.Tween_Team.to.Set(0-mainMenu_WorldCup_TeamSelection.i_Team*mainMenu_WorldCup_TeamSelection.tween_offset,0,0);
		mainMenu_WorldCup_TeamSelection.Tween_Team.Play();
		mainMenu_WorldCup_TeamSelection.isTeamTweenAvailble=false;
	}
	/// <summary>
	/// Must be called when Tween_Team finishes; otherwise isTeamTweenAvailble stays false and every
	/// later Next or Previous click returns early.
	/// </summary>
	public void MainMenu_WorldCup_TeamSelection_Team_TweenOver(){
		mainMenu_WorldCup_TeamSelection.isTeamTweenAvailble=true;
	}
	
	/*END of World Cup Team Selection Control*/
	
	
	
	/*Quick Match Team Selection Controll*/
	
	
	 public void MainMenu_TeamSelection_Team1_TweenOver(){
		// Each carousel has its own flag, so team 1 and team 2 can slide at the same time.
		mainMenu_TeamSelection.isTeam1TweenAvailble=true;
	}
	
	public void MainMenu_TeamSelection_Team2_TweenOver(){
		mainMenu_TeamSelection.isTeam2TweenAvailble=true;
	}
	/// <summary>
	/// Same guarded slide as the world cup carousel, applied to Tween_Team1 and i_Team1.
	/// </summary>
	public void MainMenu_TeamSelection_Team1_Next_Click(){
		if(!mainMenu_TeamSelection.isTeam1TweenAvailble)
			return;
		if(mainMenu_TeamSelection.i_Team1==7)
			return;
		mainMenu_TeamSelection.Tween_Team1.ResetToBeginning();
		// Example: i_Team1 0 to 1 slides from x = 0 to x = -484 with the default offset.
		mainMenu_TeamSelection.Tween_Team1.from.Set(0-mainMenu_TeamSelection.i_Team1*mainMenu_TeamSelection.tween_offset,0,0);
		mainMenu_TeamSelection.i_Team1+=1;
		mainMenu_TeamSelection.Tween_Team1.to.Set(0-mainMenu_TeamSelection.i_Team1*mainMenu_TeamSelection.tween_offset,0,0);
		mainMenu_TeamSelection.Tween_Team1.Play();
		mainMenu_TeamSelection.isTeam1TweenAvailble=false;
	}
	
	
	public void MainMenu_TeamSelection_Team1_Previous_Click(){
		if(!mainMenu_TeamSelection.isTeam1TweenAvailble)
			return;
		if(mainMenu_TeamSelection.i_Team1==0)
			return;
		mainMenu_TeamSelection.Tween_Team1.ResetToBeginning();
		mainMenu_TeamSelection.Tween_Team1.from.Set(0-mainMenu_TeamSelection.i_Team1*mainMenu_TeamSelection.tween_offset,0,0);
		mainMenu_TeamSelection.i_Team1-=1;
		mainMenu_TeamSelection.Tween_Team1.to.Set(0-mainMenu_TeamSelection.i_Team1*mainMenu_TeamSelection.tween_offset,0,0);
		mainMenu_TeamSelection.Tween_Team1.Play();
		mainMenu_TeamSelection.isTeam1TweenAvailble=false;
	}
	
	
	
	/// <summary>
	/// Same guarded slide for Tween_Team2 and i_Team2.
	/// </summary>
	public void MainMenu_TeamSelection_Team2_Next_Click(){
		if(!mainMenu_TeamSelection.isTeam2TweenAvailble)
			return;
		if(mainMenu_TeamSelection.i_Team2==7)
			return;
		mainMenu_TeamSelection.Tween_Team2.ResetToBeginning();
		mainMenu_TeamSelection.Tween_Team2.from.Set(0-mainMenu_TeamSelection.i_Team2*mainMenu_TeamSelection.tween_offset,0,0);
		mainMenu_TeamSelection.i_Team2+=1;
		mainMenu_TeamSelection.Tween_Team2.to.Set(0-mainMenu_TeamSelection.i_Team2*mainMenu_TeamSelection.tween_offset,0,0);
		mainMenu_TeamSelection.Tween_Team2.Play();
		mainMenu_TeamSelection.isTeam2TweenAvailble=false;
	}
	
	
	public void MainMenu_TeamSelection_Team2_Previous_Click(){
		if(!mainMenu_TeamSelection.isTeam2TweenAvailble)
			return;
		if(mainMenu_TeamSelection.i_Team2==0)
			return;
		mainMenu_TeamSelection.Tween_Team2.ResetToBeginning();
		mainMenu_TeamSelection.Tween_Team2.from.Set(0-mainMenu_TeamSelection.i_Team2*mainMenu_TeamSelection.tween_offset,0,0);
		mainMenu_TeamSelection.i_Team2-=1;
		mainMenu_TeamSelection.Tween_Team2.to.Set(0-mainMenu_TeamSelection.i_Team2*mainMenu_TeamSelection.tween_offset,0,0);
		mainMenu_TeamSelection.Tween_Team2.Play();
		mainMenu_TeamSelection.isTeam2TweenAvailble=false;
	}
	
	/// <summary>
	/// Overs cycle between 5 and 10: 5 steps up to 10, and 10 wraps back to 5.
	/// </summary>
	public void MainMenu_TeamSelection_Over_Next_Click(){
		if(mainMenu_TeamSelection.over==10)
			mainMenu_TeamSelection.over=5;
		else
			mainMenu_TeamSelection.over+=5;
		mainMenu_TeamSelection.overText.text=mainMenu_TeamSelection.over.ToString();
	}
	/// <summary>
	/// Mirror of the Next handler: 10 steps down to 5, and 5 wraps up to 10.
	/// </summary>
	public void MainMenu_TeamSelection_Over_Previous_Click(){
		if(mainMenu_TeamSelection.over==5)
			mainMenu_TeamSelection.over=10;
		else
			mainMenu_TeamSelection.over-=5;
		mainMenu_TeamSelection.overText.text=mainMenu_TeamSelection.over.ToString();
	}
	
	/*END of Quick Matchh Team Selection Controll*/
	
	/*World Cup Group Stage Control(WC_F)*/
	
	public void MainMenu_Worldcup_TeamSelection_Back_Click(){
		mainMenu_MainButtons.Window.SetActive(true);
		mainMenu_WorldCup_TeamSelection.Window.SetActive(false);
	}
	
	/// <summary>
	/// Three cases: a finished or quit tournament (label "Main Menu") goes home and restores the
	/// label for the next visit; once WC_Match_1 holds a result the team is locked, so Back also
	/// goes home; with WC_Match_1 still -1 the player goes back to pick a different team.
	/// </summary>
	public void MainMenu_Worldcup_GroupStage_Back_Click(){
		if(mainMenu_WorldCup_Groupstage.PlaybtnText.text=="Main Menu"){
			mainMenu_WorldCup_Groupstage.Window.SetActive(false);
			mainMenu_MainButtons.Window.SetActive(true);
			mainMenu_WorldCup_Groupstage.PlaybtnText.text="Play Next Game";
		}else if(Worldcup.WC_Match_1!=-1){
			mainMenu_WorldCup_Groupstage.Window.SetActive(false);
			mainMenu_MainButtons.Window.SetActive(true);
		}else{
			mainMenu_WorldCup_Groupstage.Window.SetActive(false);
			mainMenu_WorldCup_TeamSelection.Window.SetActive(true);
		}
	}
	
	/// <summary>
	/// Only opens the dialog; the quit itself happens in Global_confirm_Yes, which checks that the
	/// group stage window is still active.
	/// </summary>
	public void MainMenu_Worldcup_GroupStage_QuitWorldcup_Click(){
		globalDialog.YesNo_message.text="Are you Sure you want to Quit worldcup";
		globalDialog.YesNoWindow.SetActive(true);
	}
	
	
	public void MainMenu_Worldcup_GroupStage_Next_Click(){
		mainMenu_MainButtons.Window.SetActive(true);
		mainMenu_WorldCup_Groupstage.Window.SetActive(false);
	}
	
	/*END of World cup Group Stage Control*/
	
	
	/*Team List Controll*/
	
	public void MainMenu_TeamList_Next_Click(){
		mainMenu_TeamList.Window.SetActive(false);
		mainMenu_Target.Window.SetActive(true);
		// over is only changed on the quick match screen, so a world cup match uses whatever value
		// it last held (5 by default).
		if(mainMenu_TeamSelection.over==5){
			// Unity's integer Random.Range excludes its upper bound, so 5 overs gives a target of
			// 40–59 over 30 balls and 10 overs gives 65–89 over 60 balls.
			LiveMatchData.target_Score=Random.Range(40,60);
			LiveMatchData.TotalBalls=30;
		}else if(mainMenu_TeamSelection.over==10){
			LiveMatchData.target_Score=Random.Range(65,90);
			LiveMatchData.TotalBalls=60;
		}
		// With currentBalls at 0 and a target of 52 in a 5-over game this reads "52 Runs Required
		// from 30 Balls".
		mainMenu_Target.Required_Text.text=LiveMatchData.target_Score+" Runs Required from "+(LiveMatchData.TotalBalls-LiveMatchData.currentBalls)+" Balls";
	}
	
	public void Worlcup_Next_Click(){
		mainMenu_TeamList.Window.SetActive(true);
		mainMenu_WorldCup_Groupstage.Window.SetActive(false);
		// Team IDs in Teams are 1-based strings. The expression is evaluated left to right, so the
		// integer sum comes first: WC_CurrentTeam 2 gives 3 and then "3". A missing key such as
		// "P11" would throw KeyNotFoundException.
		Dictionary<string,string> teamInfo=teams.GetTeamByID(Worldcup.WC_CurrentTeam+1+"");
		// The HUD and the batting scorecard both use team A, so the selected team is always the
		// batting side.
		gamePlay_HUD.teamName.text=teamInfo["Name"];
		mainMenu_TeamList.Team_A.text=teamInfo["Name"];
		mainMenu_TeamList.T1_Player[0].text=teamInfo["P1"];
		mainMenu_TeamList.T1_Player[1].text=teamInfo["P2"];
		mainMenu_TeamList.T1_Player[2].text=teamInfo["P3"];
		mainMenu_TeamList.T1_Player[3].text=teamInfo["P4"];
		mainMenu_TeamList.T1_Player[4].text=teamInfo["P5"];
		mainMenu_TeamList.T1_Player[5].text=teamInfo["P6"];
		mainMenu_TeamList.T1_Player[6].text=teamInfo["P7"];
		mainMenu_TeamList.T1_Player[7].text=teamInfo["P8"];
		mainMenu_TeamList.T1_Player[8].text=teamInfo["P9"];
		mainMenu_TeamList.T1_Player[9].text=teamInfo["P10"];
		mainMenu_TeamList.T1_Player[10].text=teamInfo["P11"];
		// gamePlay_Batting.player needs at least 11 entries, in the same order as playerdata.
		gamePlay_Batting.player[0].Playername.text=teamInfo["P1"];
		gamePlay_Batting.player[1].Playername.text=teamInfo["P2"];
		gamePlay_Batting.player[2].Playername.text=teamInfo["P3"];
		gamePlay_Batting.player[3].Playername.text=teamInfo["P4"];
		gamePlay_Batting.player[4].Playername.text=teamInfo["P5"];
		gamePlay_Batting.player[5].Playername.text=teamInfo["P6"];
		gamePlay_Batting.player[6].Playername.text=teamInfo["P7"];
		gamePlay_Batting.player[7].Playername.text=teamInfo["P8"];
		gamePlay_Batting.player[8].Playername.text=teamInfo["P9"];
		gamePlay_Batting.player[9].Playername.text=teamInfo["P10"];
		gamePlay_Batting.player[10].Playername.text=teamInfo["P11"];
		
		
		// GetCurrentOppID returns a 0-based index, converted to a 1-based ID the same way as the
		// player's team.
		Dictionary<string,string> teamInfo2=teams.GetTeamByID(Worldcup.GetCurrentOppID()+1+"");
		mainMenu_TeamList.Team_B.text=teamInfo2["Name"];
		mainMenu_TeamList.T2_Player[0].text=teamInfo2["P1"];
		mainMenu_TeamList.T2_Player[1].text=teamInfo2["P2"];
		mainMenu_TeamList.T2_Player[2].text=teamInfo2["P3"];
		mainMenu_TeamList.T2_Player[3].text=teamInfo2["P4"];
		mainMenu_TeamList.T2_Player[4].text=teamInfo2["P5"];
		mainMenu_TeamList.T2_Player[5].text=teamInfo2["P6"];
		mainMenu_TeamList.T2_Player[6].text=teamInfo2["P7"];
		mainMenu_TeamList.T2_Player[7].text=teamInfo2["P8"];
		mainMenu_TeamList.T2_Player[8].text=teamInfo2["P9"];
		mainMenu_TeamList.T2_Player[9].text=teamInfo2["P10"];
		mainMenu_TeamList.T2_Player[10].text=teamInfo2["P11"];
	}
	
	public void MainMenu_TeamSelection_Next_Click(){
		// Equal indices would pit a team against itself, so a confirmation dialog is shown and no
		// window changes.
		if(mainMenu_TeamSelection.i_Team1==mainMenu_TeamSelection.i_Team2){
			globalDialog.confirmation_message.text="Please Select Two Different Teams";
			globalDialog.confirmation_Window.SetActive(true);
			return;
		}
		mainMenu_TeamList.Window.SetActive(true);
		mainMenu_TeamSelection.Window.SetActive(false);
		// Same 1-based lookup and label filling as the world cup path, but driven by the two quick
		// match carousel indices.
		Dictionary<string,string> teamInfo=teams.GetTeamByID(mainMenu_TeamSelection.i_Team1+1+"");
		gamePlay_HUD.teamName.text=teamInfo["Name"];
		mainMenu_TeamList.Team_A.text=teamInfo["Name"];
		mainMenu_TeamList.T1_Player[0].text=teamInfo["P1"];
		mainMenu_TeamList.T1_Player[1].text=teamInfo["P2"];
		mainMenu_TeamList.T1_Player[2].text=teamInfo["P3"];
		mainMenu_TeamList.T1_Player[3].text=teamInfo["P4"];
		mainMenu_TeamList.T1_Player[4].text=teamInfo["P5"];
		mainMenu_TeamList.T1_Player[5].text=teamInfo["P6"];
		mainMenu_TeamList.T1_Player[6].text=teamInfo["P7"];
		mainMenu_TeamList.T1_Player[7].text=teamInfo["P8"];
		mainMenu_TeamList.T1_Player[8].text=teamInfo["P9"];
		mainMenu_TeamList.T1_Player[9].text=teamInfo["P10"];
		mainMenu_TeamList.T1_Player[10].text=teamInfo["P11"];
		gamePlay_Batting.player[0].Playername.text=teamInfo["P1"];
		gamePlay_Batting.player[1].Playername.text=teamInfo["P2"];
		gamePlay_Batting.player[2].Playername.text=teamInfo["P3"];
		gamePlay_Batting.player[3].Playername.text=teamInfo["P4"];
		gamePlay_Batting.player[4].Playername.text=teamInfo["P5"];
		gamePlay_Batting.player[5].Playername.text=teamInfo["P6"];
		gamePlay_Batting.player[6].Playername.text=teamInfo["P7"];
		gamePlay_Batting.player[7].Playername.text=teamInfo["P8"];
		gamePlay_Batting.player[8].Playername.text=teamInfo["P9"];
		gamePlay_Batting.player[9].Playername.text=teamInfo["P10"];
		gamePlay_Batting.player[10].Playername.text=teamInfo["P11"];
		
		
		Dictionary<string,string> teamInfo2=teams.GetTeamByID(mainMenu_TeamSelection.i_Team2+1+"");
		mainMenu_TeamList.Team_B.text=teamInfo2["Name"];
		mainMenu_TeamList.T2_Player[0].text=teamInfo2["P1"];
		mainMenu_TeamList.T2_Player[1].text=teamInfo2["P2"];
		mainMenu_TeamList.T2_Player[2].text=teamInfo2["P3"];
		mainMenu_TeamList.T2_Player[3].text=teamInfo2["P4"];
		mainMenu_TeamList.T2_Player[4].text=teamInfo2["P5"];
		mainMenu_TeamList.T2_Player[5].text=teamInfo2["P6"];
		mainMenu_TeamList.T2_Player[6].text=teamInfo2["P7"];
		mainMenu_TeamList.T2_Player[7].text=teamInfo2["P8"];
		mainMenu_TeamList.T2_Player[8].text=teamInfo2["P9"];
		mainMenu_TeamList.T2_Player[9].text=teamInfo2["P10"];
		mainMenu_TeamList.T2_Player[10].text=teamInfo2["P11"];
	}
	
	
	/*End of Team List Controll*/
	
	public void MainMenu_Worldcup_TeamSelection_Next_Click(){
		// Resetting all three statuses keeps a previous tournament's results from showing against
		// the new fixtures.
		mainMenu_WorldCup_Groupstage.Status1.text="To Be Played";
		mainMenu_WorldCup_Groupstage.Status3.text="To Be Played";
		mainMenu_WorldCup_Groupstage.Status2.text="To Be Played";
		mainMenu_WorldCup_Groupstage.Header.text="Group Stage Matches";
		mainMenu_WorldCup_Groupstage.Window.SetActive(true);
		mainMenu_WorldCup_TeamSelection.Window.SetActive(false);
		// Worldcup keeps the 0-based index, and later lookups add 1 again.
		Worldcup.WC_CurrentTeam=mainMenu_WorldCup_TeamSelection.i_Team;
		Dictionary<string,string> teamsdata=teams.GetTeamByID(mainMenu_WorldCup_TeamSelection.i_Team+1+"");
		string curTeam=teamsdata["Name"];
		Worldcup.WC_CurrentTeamName=curTeam;
		// A fresh array per selection; setWorldopp reads names back out of it.
		oppTeam=new string[3];
		// Indices 0–3 and 4–7 form two groups of four, and the opponents are the other three teams
		// in the player's group. Example: i_Team 2 visits i = 0, 1, 3 and fills slots 0, 1, 2, so
		// opp_id1 = 0, opp_id2 = 1 and opp_id3 = 3.
		if(mainMenu_WorldCup_TeamSelection.i_Team<4){
			int slot=0;
			// slot counts only the opponents added, so oppTeam ends up with exactly three entries
			// wherever the player's team sits in its group.
			for(int i=0;i<4;i++){
				if(i!=mainMenu_WorldCup_TeamSelection.i_Team){
					teamsdata=teams.GetTeamByID(i+1+"");
					oppTeam[slot]=teamsdata["Name"];
					// Has to run after oppTeam[slot] is filled, because setWorldopp copies the name
					// out of oppTeam.
					setWorldopp(slot,i);
					slot++;
				}
			}
			// The semi-final and final opponents are fixed teams from the other group, whatever
			// the group results: indices 5 and 6 here, looked up as IDs "6" and "7".
			teamsdata=teams.GetTeamByID("6");
			Worldcup.opp_id4=5;
			Worldcup.opp_Team4=teamsdata["Name"];
			teamsdata=teams.GetTeamByID("7");
			Worldcup.opp_id5=6;
			Worldcup.opp_Team5=teamsdata["Name"];
		}else{
			int slot=0;
			for(int i=4;i<8;i++){
				if(i!=mainMenu_WorldCup_TeamSelection.i_Team){
					teamsdata=teams.GetTeamByID(i+1+"");
					oppTeam[slot]=teamsdata["Name"];
					setWorldopp(slot,i);
					slot++;
				}
			}
			// For the second group the later opponents are indices 2 and 3, looked up as IDs "3"
			// and "4".
			teamsdata=teams.GetTeamByID("3");
			Worldcup.opp_id4=2;
			Worldcup.opp_Team4=teamsdata["Name"];
			teamsdata=teams.GetTeamByID("4");
			Worldcup.opp_id5=3;
			Worldcup.opp_Team5=teamsdata["Name"];
		}
		// The labels are filled from oppTeam directly; loadWorldcupData rebuilds them later from
		// the Worldcup name fields.
		mainMenu_WorldCup_Groupstage.Match1.text=curTeam+" Vs "+oppTeam[0];
		mainMenu_WorldCup_Groupstage.Match2.text=curTeam+" Vs "+oppTeam[1];
		mainMenu_WorldCup_Groupstage.Match3.text=curTeam+" Vs "+oppTeam[2];
		
	}
	
	/// <summary>
	/// Filled only by MainMenu_Worldcup_TeamSelection_Next_Click; setWorldopp depends on its
	/// entries being set before it is called.
	/// </summary>
	string[] oppTeam;
	
	void Update(){
		// GetKey is true on every frame the key is held, so the handler runs repeatedly. It only
		// reactivates the rate window, which is already active after the first frame.
		if(Input.GetKey(KeyCode.Escape))
			MainMenu_Quit_Click();
	}
	
	/// <summary>
	/// Maps group slot 0, 1 or 2 to the matching Worldcup id and name pair; any other slot is
	/// ignored.
	/// </summary>
	void setWorldopp(int i,int teamid){
		if(i==0){
			Worldcup.opp_id1=teamid;
			Worldcup.opp_Team1=oppTeam[0];
		}else if(i==1){
			Worldcup.opp_id2=teamid;
			Worldcup.opp_Team2=oppTeam[1];
		}else if(i==2){
			Worldcup.opp_id3=teamid;
			Worldcup.opp_Team3=oppTeam[2];
		}
	}
	/// <summary>
	/// Quick match only: the fielding side wears team 2's colour and the batsman wears team 1's.
	/// WhitePart_Batsman is left unchanged.
	/// </summary>
	private void SetClothcolor(){
		if(!Worldcup.isWorlcup){
			_3dObject.WhiteCap_Fielder.color=ClothTeamColor[mainMenu_TeamSelection.i_Team2];
			_3dObject.WhiteCloth_Fielder.color=ClothTeamColor[mainMenu_TeamSelection.i_Team2];
			_3dObject.WhiteCloth_Batsman.color=ClothTeamColor[mainMenu_TeamSelection.i_Team1];
			_3dObject.WhitePart_Fielder.color=ClothTeamColor[mainMenu_TeamSelection.i_Team2];
		}
	}
	/// <summary>
	/// In a world cup the opponent fields and the player's team bats. WhitePart_Fielder is not set
	/// here and keeps whatever colour it last had.
	/// </summary>
	private void SetWCClothcolor(int oppid){
		_3dObject.WhiteCap_Fielder.color=ClothTeamColor[oppid];
		_3dObject.WhiteCloth_Fielder.color=ClothTeamColor[oppid];
		_3dObject.WhiteCloth_Batsman.color=ClothTeamColor[Worldcup.WC_CurrentTeam];
	}
	/// <summary>
	/// Converts a 0-based team index into the 1-based string ID that Teams expects and returns that
	/// team's name.
	/// </summary>
	private string GetTeamName(int id){
		return teams.GetTeamByID(id+1+"")["Name"];
	}
	
	/// <summary>
	/// Result codes are read as 1 = won, 0 = lost and any negative value = not played. Stages are
	/// checked from the furthest (semi-final, WC_Match_4) back to the group, so the screen always
	/// shows the latest stage reached.
	/// </summary>
	void loadWorldcupData(){
		MainMenu_WorldCup_Groupstage stage=mainMenu_WorldCup_Groupstage;
		if(Worldcup.WC_Match_4>=0){
			// Semi-final won, so the single middle row shows the final; once WC_Match_5 holds a
			// result the outcome replaces it and the stats are reset.
			if(Worldcup.WC_Match_4==1){
				stage.Status1.text="";
				stage.Status3.text="";
				stage.Match1.text="";
				stage.Match3.text="";
				stage.Header.text="Final";
				stage.Match2.text=Worldcup.WC_CurrentTeamName+" Vs "+Worldcup.opp_Team5;
				if(Worldcup.WC_Match_5==1){
					stage.Header.text="You Won the Worldcup";
					stage.Status2.text="Won";
					stage.Match2.text="";
					stage.PlaybtnText.text="Main Menu";
					worldcup.ResetWCStats();
				}else if(Worldcup.WC_Match_5==0){
					stage.Header.text="You Lost the Worldcup";
					stage.PlaybtnText.text="Main Menu";
					stage.Status2.text="Lost";
					stage.Match2.text="";
					worldcup.ResetWCStats();
				}
			}else{
				// Semi-final lost: every row is cleared and only the loss header remains.
				stage.Status1.text="";
				stage.Status2.text="";
				stage.Status3.text="";
				stage.Match1.text="";
				stage.Match2.text="";
				stage.Match3.text="";
				stage.Header.text="You Lost the Worldcup";
				stage.PlaybtnText.text="Main Menu";
				worldcup.ResetWCStats();
			}
		}else if(Worldcup.WC_Match_3>=0){
			// The group is complete once WC_Match_3 holds a result. At least two wins out of three
			// reach the semi-final; for example W, L, W gives wins = 2 and a match against
			// opp_Team4.
			int wins=0;
			if(Worldcup.WC_Match_1==1)
				wins++;
			if(Worldcup.WC_Match_2==1)
				wins++;
			if(Worldcup.WC_Match_3==1)
				wins++;
			stage.Status1.text="";
			stage.Status3.text="";
			stage.Match1.text="";
			stage.Match3.text="";
			if(wins<2){
				stage.Status2.text="";
				stage.Match2.text="";
				stage.Header.text="You Lost the Worldcup";
				stage.PlaybtnText.text="Main Menu";
			}else{
				stage.Header.text="Semi Final";
				stage.Match2.text=Worldcup.WC_CurrentTeamName+" Vs "+Worldcup.opp_Team4;
				stage.Status2.text="To Be Played";
			}
		}else{
			// Still in the group: each fixture shows its own status through MatchStatus.
			stage.Header.text="Group Stage Matches";
			stage.Match1.text=Worldcup.WC_CurrentTeamName+" Vs "+Worldcup.opp_Team1;
			stage.Match2.text=Worldcup.WC_CurrentTeamName+" Vs "+Worldcup.opp_Team2;
			stage.Match3.text=Worldcup.WC_CurrentTeamName+" Vs "+Worldcup.opp_Team3;
			stage.Status1.text=MatchStatus(Worldcup.WC_Match_1);
			stage.Status2.text=MatchStatus(Worldcup.WC_Match_2);
			stage.Status3.text=MatchStatus(Worldcup.WC_Match_3);
		}
	}
	
	/// <summary>
	/// 1 maps to "Won", 0 to "Lost", and every other value, including -1, to "To Be Played".
	/// </summary>
	private string MatchStatus(int result){
		if(result==1)
			return "Won";
		if(result==0)
			return "Lost";
		return "To Be Played";
	}

	/// <summary>
	/// Scene references assigned in the Inspector. Setting color on these Material assets changes
	/// every renderer that shares them.
	/// </summary>
	[System.Serializable]
	public class _3DObject {

		public GameObject ShadowBall;
		public GameObject Ball;
		public GameObject CricketBallDummy;
		public GameObject BallJointParent;
		public GameObject BatJointParent;
		public GameObject Batsman;
		public GameObject MainParent;
		public GameObject CricketBall;
		public GameObject BallIndicator;
		public Material WhiteCloth_Batsman;
		public Material WhitePart_Batsman;
		public Material WhiteCloth_Fielder;
		public Material WhitePart_Fielder;
		public Material WhiteCap_Fielder;
		public GameObject Bowler;

		public GameObject TopCamera;
		public GameObject MainCamera;

	}
	[System.Serializable]
	public class Setting{
		public GameObject Window;
	}
	[System.Serializable]
	public class MainMenu_TeamSelection{
		public GameObject Window;
		public TweenPosition Tween_Team1;
		[HideInInspector]
		public int i_Team1;
		[HideInInspector]
		public bool isTeam1TweenAvailble=true;
		public TweenPosition Tween_Team2;
		[HideInInspector]
		public int i_Team2=1;
		[HideInInspector]
		public bool isTeam2TweenAvailble=true;
		[HideInInspector]
		public int over=5;
		public UILabel overText;
		public float tween_offset=484;
	}
	[System.Serializable]
	public class GlobalDialog{
		public GameObject confirmation_Window;
		public UILabel confirmation_message;
		public GameObject YesNoWindow;
		public UILabel YesNo_message;
		public GameObject RateWindow;
	}
	
	[System.Serializable]
	public class MainMenu_MainButtons{
		public GameObject Window;
	}
	[System.Serializable]
	public class MainMenu_TeamList{
		public GameObject Window;
		public UILabel Team_A;
		public UILabel Team_B;
		/// <summary>
		/// Each array needs at least 11 labels, one per player key P1–P11.
		/// </summary>
		public UILabel[] T1_Player;
		public UILabel[] T2_Player;
	}
	[System.Serializable]
	public class MainMenu_WorldCup_TeamSelection{
		public GameObject Window;
		public TweenPosition Tween_Team;
		[HideInInspector]
		public int i_Team;
		[HideInInspector]
		public bool isTeamTweenAvailble=true;
		public float tween_offset=484;
	}
	[System.Serializable]
	public class MainMenu_WorldCup_Groupstage{
		public GameObject Window;
		public UILabel Header;
		public UILabel PlaybtnText;
		/// <summary>
		/// Rows 1–3 hold the group fixtures; the knockout stages reuse only row 2.
		/// </summary>
		public UILabel Status1,Status2,Status3;
		public UILabel Match1,Match2,Match3;
	}
	[System.Serializable]
	public class MainMenu_Target{
		public GameObject Window;
		public UILabel Required_Text;
	
	}
	[System.Serializable]
	public class GamePlay_HUD{
		public GameObject Window;
		public GameObject TaptoContinue;
		public GameObject OverComplete;
		public UILabel teamName;
		public UILabel score;
		public UILabel overs;
		public UILabel requried;
		public UILabel run;
		public UILabel Counter;
	}
	
	[System.Serializable]
	public class GamePlay_Pause{
		
		public GameObject Window;
	}
	[System.Serializable]
	public class GamePlay_Result{
		public GameObject Window;
		public UILabel TeamsName;
		public UILabel Result;
	}
	[System.Serializable]
	public class GamePlay_Batting{
		public GameObject Window;
		public UILabel TotalScore;
		/// <summary>
		/// GamePlay_Pause_Batting_Click loops over 11 entries, so at least 11 are required.
		/// </summary>
		public Player[] player;
		
		[System.Serializable]
		public class Player{
			
			public UILabel Playername;
			public UILabel strikeRate;
			public UILabel sixes;
			public UILabel runs;
			public UILabel fours;
			public UILabel Balls;
		}
	}
	[System.Serializable]
	public class GamePlay_Bowling{
		public GameObject Window;
	}


	/// <summary>
	/// Callbacks for other components. Invoking one that has no subscriber throws
	/// NullReferenceException, so they must be assigned before TaptoBowl, BowlComplete or
	/// GamePlay_Pause_EndGame_Click runs.
	/// </summary>
	public delegate void BallStart();
	public delegate void EndGame();
	public delegate void ResetFielder();


	public static ResetFielder resetFieler;
	public static BallStart ballStart;
	public static EndGame endgame;

	/// <summary>
	/// Cached in Start by object name.
	/// </summary>
	private Teams teams;
	private Batsman batsman;
	private Bowler bowler;
	private throwScript throwobjScript;

	///////////////CONTROLS/////////////////
	public Worldcup worldcup;
	public CustomAdmob customAdmob;
	public _3DObject _3dObject;
	public Setting setting;
	public MainMenu_TeamSelection mainMenu_TeamSelection;
	public GlobalDialog globalDialog;
	public MainMenu_MainButtons mainMenu_MainButtons;
	public MainMenu_TeamList mainMenu_TeamList;
	public MainMenu_WorldCup_TeamSelection mainMenu_WorldCup_TeamSelection;
	public MainMenu_WorldCup_Groupstage mainMenu_WorldCup_Groupstage;
	public MainMenu_Target mainMenu_Target;
	public GamePlay_HUD gamePlay_HUD;
	public GamePlay_Pause gamePlay_Pause;
	public GamePlay_Result gamePlay_Result;
	public GamePlay_Batting gamePlay_Batting;
	public GamePlay_Bowling gamePlay_Bowling;
	///////////////END OF CONTROLS/////////
	
	private bool isAutomaticScoreBoard = false;
	/// <summary>
	/// A tournament already in progress (CheckWorlcupStatus true) resumes at the group stage screen
	/// rebuilt from saved results; otherwise the player picks a team first. Both branches set world
	/// cup mode.
	/// </summary>
	public void MainMenu_WorldCup_Click(){
		if(worldcup.CheckWorlcupStatus()){
			Worldcup.isWorlcup=true;
			mainMenu_MainButtons.Window.SetActive(false);
			mainMenu_WorldCup_Groupstage.Window.SetActive(true);
			loadWorldcupData();
		}else{
			Worldcup.isWorlcup=true;
			mainMenu_MainButtons.Window.SetActive(false);
			mainMenu_WorldCup_TeamSelection.Window.SetActive(true);
		}
	}
	public void MainMenu_TeamSelection_Back_Click()
	{
		mainMenu_MainButtons.Window.SetActive(true);
		mainMenu_TeamSelection.Window.SetActive(false);
	}
	public void MainMenu_TeamList_Back_Click()
	{
		// Back goes to whichever screen led here, chosen by mode.
		if(Worldcup.isWorlcup)
		{
			mainMenu_TeamList.Window.SetActive(false);
			mainMenu_WorldCup_Groupstage.Window.SetActive(true);
		}
		else
		{
		mainMenu_TeamList.Window.SetActive(false);
			mainMenu_TeamSelection.Window.SetActive(true);
		}
	}
	public void MainMenu_Target_Back_Click()
	{
		mainMenu_TeamList.Window.SetActive(true);
		mainMenu_Target.Window.SetActive(false);
	}
	/// <summary>
	/// Starts the match. The 1.3 time scale speeds up all scaled time and is restored to the same
	/// value on resume.
	/// </summary>
	public void MainMenu_Target_Next_Click()
	{
		customAdmob.RequestFullAd();
		customAdmob.CreateTopBanner();
		customAdmob.ShowTopBanner();
		Time.timeScale = 1.3f;
		// Reset so that BowlComplete's duplicate guard cannot match a ball count from the previous
		// match.
		tempLastBallCount=-1;
		// Acts only in a quick match; world cup colours were already applied in
		// WorldCup_PlayClick.
		SetClothcolor();
		// The main buttons are activated now so that they show when NonGamePlay returns after the
		// match.
		mainMenu_MainButtons.Window.SetActive(true);
		mainMenu_Target.Window.SetActive(false);
		NonGamePlay.SetActive(false);
		GamePlay.SetActive(true);
		gamePlay_HUD.Window.SetActive(true);
		gamePlay_Result.Window.SetActive(false);
		// Fills score, overs and required runs before the first ball.
		Refresh_HUD();
    
	}

	public void WorldCup_PlayClick()
	{
		// "Main Menu" marks a finished tournament, so Play resets the stats and goes home through
		// the Back handler instead of starting a match.
		if(mainMenu_WorldCup_Groupstage.PlaybtnText.text=="Main Menu")
		{
			worldcup.ResetWCStats();
			MainMenu_Worldcup_GroupStage_Back_Click();
		}else{
			// Kit colours are set before the team list opens, because MainMenu_Target_Next_Click
			// only recolours in quick match mode.
			SetWCClothcolor(Worldcup.GetCurrentOppID());
			mainMenu_WorldCup_Groupstage.Window.SetActive(false);
			Worlcup_Next_Click();
		}
	}
	
	public void Global_confirm_Yes()
	{
		// Acts only if the group stage is still showing. The label is set first so that
		// MainMenu_Worldcup_GroupStage_Back_Click takes its main-menu branch and restores the
		// label to "Play Next Game".
		if(mainMenu_WorldCup_Groupstage.Window.activeSelf)
		{
			mainMenu_WorldCup_Groupstage.PlaybtnText.text="Main Menu";
			worldcup.ResetWCStats();
			MainMenu_Worldcup_GroupStage_Back_Click();
		}
		globalDialog.YesNoWindow.SetActive(false);
	}
	public void Global_confirm_NO()
	{
		globalDialog.YesNoWindow.SetActive(false);
	}
	
	public void Global_confirm_OK()
	{
		globalDialog.confirmation_Window.SetActive(false);
	}
	
	/*END OF All button Controll*/
	/*Other Controll */
	
	
	
	public void TaptoBowl()
	{
		// ballStart is invoked before the bowler's animation starts. currentBalls is raised at the
		// start of a delivery, so showrun and BowlComplete see the ball in progress: the sixth
		// ball reads 6.
		ballStart();
		batsman.Play_idle();
		bowler.Bowl();
		LiveMatchData.currentBalls++;
		// The integer Random.Range gives 0–8, so indicatorPos needs at least nine positions.
		LiveMatchData.ChoosedBallNumber=Random.Range(0,9);
		gamePlay_HUD.TaptoContinue.SetActive(false);
		gamePlay_HUD.OverComplete.SetActive(false);
		_3dObject.BallIndicator.SetActive(true);
		_3dObject.Bowler.SetActive(true);
		_3dObject.BallIndicator.transform.localPosition=LiveMatchData.indicatorPos[LiveMatchData.ChoosedBallNumber];
    
	}
	public void CancelInvokeBowl()
	{
	}
	public void CancelInvokeHUd()
	{
	}
	/// <summary>
	/// Passes the throw through to the ball's throwScript.
	/// </summary>
	public void ThrowBall(){
		throwobjScript.ThrowCricketBall();
	}
	
	/// <summary>
	/// Skips the countdown. Stopping by name only works because StartCounter was started with its
	/// string name, and TaptoBowl is then scheduled as it would be at the end of the countdown.
	/// </summary>
	public void StopCounter()
	{
		gamePlay_HUD.Counter.gameObject.SetActive(false);
		StopCoroutine("StartCounter");
		Invoke("TaptoBowl",0.5f);
	}    
	
	
	/// <summary>
	/// WaitForSeconds and Invoke use scaled time, so at timeScale 1.3 each count lasts about 0.77
	/// real seconds and the whole countdown about 3.85 seconds.
	/// </summary>
	IEnumerator StartCounter(){
		gamePlay_HUD.Counter.gameObject.SetActive(true);
		gamePlay_HUD.Counter.text="5";
		yield return new WaitForSeconds(1);
		gamePlay_HUD.Counter.text="4";
		yield return new WaitForSeconds(1);
		gamePlay_HUD.Counter.text="3";
		yield return new WaitForSeconds(1);
		gamePlay_HUD.Counter.text="2";
		yield return new WaitForSeconds(1);
		gamePlay_HUD.Counter.text="1";
		yield return new WaitForSeconds(1);
		gamePlay_HUD.Counter.gameObject.SetActive(false);
		Invoke("TaptoBowl",0.5f);
	}
	
	/// <summary>
	/// Shows the interstitial and hides the top banner whenever a match ends, by result or from
	/// pause.
	/// </summary>
	void FullAdControl(){
		customAdmob.ShowFullAd();
		customAdmob.HideTopBanner();
	}
	void ShowResult()
	{
		FullAdControl();
		gamePlay_HUD.Window.SetActive(false);
		gamePlay_HUD.run.gameObject.SetActive(false);
		gamePlay_Result.Window.SetActive(true);
		gamePlay_Result.TeamsName.text=mainMenu_TeamList.Team_A.text+" vs "+mainMenu_TeamList.Team_B.text;
		// The target is checked first, so reaching it on the last ball or with the last wicket is
		// a win. Example: 3 wickets down gives "win by 7 Wickets".
		if(LiveMatchData.target_Score<=LiveMatchData.current_Score)
		{
			gamePlay_Result.Result.text=mainMenu_TeamList.Team_A.text+" win by "+(10-LiveMatchData.current_Wicket)+" Wickets";
			if(Worldcup.isWorlcup)
			{
				worldcup.WorldcupGameOver(1);
			}
		}
		else if(LiveMatchData.currentBalls==LiveMatchData.TotalBalls || LiveMatchData.current_Wicket==10)
		{
			if(Worldcup.isWorlcup)
			{
				worldcup.WorldcupGameOver(0);
			}
			gamePlay_Result.Result.text=mainMenu_TeamList.Team_A.text+" Lost By "+(LiveMatchData.target_Score-LiveMatchData.current_Score)+" Runs";
		}
	}
	
	public void showrun()
	{
		
		// A negative lastballrun marks a dismissal. The new striker is current_Wicket + 2 in
		// 1-based numbering: after the first wicket it is 3, so playerdata[2], the third batter,
		// comes in. The dismissed batter's Balls count is not increased.
		if(LiveMatchData.lastballrun<0)
		{
			LiveMatchData.current_Wicket++;
			LiveMatchData.StrikePlayer=LiveMatchData.current_Wicket+2;
			gamePlay_HUD.run.text="OUT";
			
		}
		else
		{
			// The runs go to the team total and to the striker's playerdata entry at StrikePlayer
			// - 1.
			LiveMatchData.current_Score+=LiveMatchData.lastballrun;
			LiveMatchData.playerdata[LiveMatchData.StrikePlayer-1].runs+=LiveMatchData.lastballrun;
			LiveMatchData.playerdata[LiveMatchData.StrikePlayer-1].Balls+=1;
			gamePlay_HUD.run.text=LiveMatchData.lastballrun+"";
		}
		// Fours and sixes are counted on top of the runs already added above.
		if(LiveMatchData.lastballrun==4)
		{
			LiveMatchData.playerdata[LiveMatchData.StrikePlayer-1].fours+=1;
		}
		if(LiveMatchData.lastballrun==6)
		{	
			LiveMatchData.playerdata[LiveMatchData.StrikePlayer-1].sixes+=1;
		}
		// Odd runs swap ends. In C# an odd negative value leaves a remainder of -1, so it also
		// swaps here.
		if(LiveMatchData.lastballrun%2!=0)
		{
			int temp=LiveMatchData.NonStrikePlayer;
			LiveMatchData.NonStrikePlayer=LiveMatchData.StrikePlayer;
			LiveMatchData.StrikePlayer=temp;
		}
		// The last ball of an over swaps ends again, because currentBalls was already raised in
		// TaptoBowl. A single off the sixth ball therefore swaps twice and the same batter keeps
		// strike.
		if(LiveMatchData.currentBalls%6==0)
		{	int temp=LiveMatchData.NonStrikePlayer;
			LiveMatchData.NonStrikePlayer=LiveMatchData.StrikePlayer;
			LiveMatchData.StrikePlayer=temp;
		}
		gamePlay_HUD.run.gameObject.SetActive(true);
	}
	
	public void BowlComplete()
	{
		// Stops a second call for the same delivery from resetting fielders or scheduling another
		// ball.
		if(tempLastBallCount==LiveMatchData.currentBalls)
			return;
		resetFieler();
		_3dObject.ShadowBall.renderer.enabled=false;
		throwobjScript.ResetBall();
		// The target is checked before balls and wickets, in the same order as ShowResult.
		if(LiveMatchData.target_Score<=LiveMatchData.current_Score)
		{
			ShowResult();
			gamePlay_HUD.run.gameObject.SetActive(false);
		}
		else if(LiveMatchData.currentBalls==LiveMatchData.TotalBalls || LiveMatchData.current_Wicket==10)
		{
			ShowResult();
			gamePlay_HUD.run.gameObject.SetActive(false);
		}
		else
		{
			// At an over's end the scoreboard opens automatically with time frozen.
			// isAutomaticScoreBoard makes its Back button resume play with a countdown. The
			// Batting handler skips everything if the countdown label is visible.
			if(LiveMatchData.currentBalls%6==0 && LiveMatchData.currentBalls!=0)
			{
				isAutomaticScoreBoard = true;
				GamePlay_Pause_Batting_Click();
				gamePlay_HUD.Window.SetActive(false);
				gamePlay_Batting.Window.SetActive(true);
				Time.timeScale=0;
			}
			else
			{
				// Mid-over, the next ball follows after 0.5 scaled seconds.
				Invoke("TaptoBowl",0.5f);
			}
			gamePlay_HUD.run.gameObject.SetActive(false);
		}
		tempLastBallCount=LiveMatchData.currentBalls;
		HideTopCam();
		// Cleared so that a delivery without a recorded shot adds 0 runs the next time showrun
		// runs.
		LiveMatchData.lastballrun=0;
		Batsman.CurrentShotType="";
	}
	
	private void HideTopCam()
	{
		_3dObject.TopCamera.SetActive(false);
		_3dObject.MainCamera.SetActive(true);
	}
	public void Refresh_HUD(){
		gamePlay_HUD.score.text=LiveMatchData.current_Score+" / "+LiveMatchData.current_Wicket;
		// Overs are shown as completed overs dot balls; for example 14 balls gives "2.2".
		gamePlay_HUD.overs.text=(LiveMatchData.currentBalls/6)+"."+(LiveMatchData.currentBalls%6);
		int  runsRequired=LiveMatchData.target_Score-LiveMatchData.current_Score;
		// Required runs are clamped to 0 once the score passes the target. Example: target 52,
		// score 40 after 14 of 30 balls gives "12  Runs Require from 16 Balls".
		if(runsRequired<0)
			gamePlay_HUD.requried.text="0 Runs Require from "+(LiveMatchData.TotalBalls-LiveMatchData.currentBalls)+" Balls";
		else
			gamePlay_HUD.requried.text=""+runsRequired+"  Runs Require from "+(LiveMatchData.TotalBalls-LiveMatchData.currentBalls)+" Balls";
	}
	
	public void GamePlay_Pause_Click()
	{
		// A time scale of 0 halts scaled timers, pending Invoke calls, WaitForSeconds and
		// animations until resume sets 1.3 again.
		Time.timeScale=0;
		gamePlay_HUD.Window.SetActive(false);
		gamePlay_Pause.Window.SetActive(true);
	}
	public void ResetGame()
	{
	}
	public void GamePlay_GameResult_OK_Click()
	{
		// In a world cup the group stage is rebuilt from the Worldcup fields and saved before
		// LiveMatchData is reset for the next match.
		if(Worldcup.isWorlcup)
		{

			gamePlay_Result.Window.SetActive(false);
			gamePlay_HUD.Window.SetActive(true);
			gamePlay_HUD.TaptoContinue.SetActive(true);
			mainMenu_MainButtons.Window.SetActive(false);
			mainMenu_WorldCup_Groupstage.Window.SetActive(true);
			GamePlay.SetActive(false);
			NonGamePlay.SetActive(true);
			loadWorldcupData();
			worldcup.SaveStats();
			ResetGame();
			LiveMatchData.ResetData();
			
		}
		else
		{
			gamePlay_Result.Window.SetActive(false);
			gamePlay_HUD.TaptoContinue.SetActive(true);
			GamePlay.SetActive(false);
			NonGamePlay.SetActive(true);
			LiveMatchData.ResetData();
		}
	}
	public void GamePlay_Pause_Resume_Click()
	{
		Time.timeScale=1.3f;
		gamePlay_HUD.Window.SetActive(true);
		gamePlay_Pause.Window.SetActive(false);
	}
	public void GamePlay_Pause_EndGame_Click()
	{
		FullAdControl();
		// Stops the bowling animation and resets the ball mid-delivery before endgame notifies the
		// other components.
		_3dObject.Bowler.GetComponent<Animation>().Stop();
		gamePlay_Pause.Window.SetActive(false);
		throwobjScript.ResetBall();
		_3dObject.ShadowBall.renderer.enabled=false;
		endgame();
		HideTopCam();
		// Leaving through pause in a world cup does not call WorldcupGameOver, so the abandoned
		// match records no result.
		if(Worldcup.isWorlcup)
		{
			
			gamePlay_Result.Window.SetActive(false);
			gamePlay_HUD.Window.SetActive(true);
			gamePlay_HUD.TaptoContinue.SetActive(true);
			mainMenu_MainButtons.Window.SetActive(false);
			mainMenu_WorldCup_Groupstage.Window.SetActive(true);
			GamePlay.SetActive(false);
			NonGamePlay.SetActive(true);
			loadWorldcupData();
			worldcup.SaveStats();
			ResetGame();
			LiveMatchData.ResetData();
			
		}
		else
		{
			gamePlay_Result.Window.SetActive(false);
			gamePlay_HUD.TaptoContinue.SetActive(true);
			GamePlay.SetActive(false);
			NonGamePlay.SetActive(true);
			LiveMatchData.ResetData();
		}
	}
	public void GamePlay_Pause_Batting_Click()
	{
		// Returns while the countdown is running, so the scoreboard cannot open over it.
		if(gamePlay_HUD.Counter.gameObject.activeSelf)
			return;
		gamePlay_Pause.Window.SetActive(false);
		gamePlay_Batting.Window.SetActive(true);
		gamePlay_Batting.TotalScore.text=LiveMatchData.current_Score+" / "+LiveMatchData.current_Wicket;
		for(int i=0;i<11;i++){
			gamePlay_Batting.player[i].Balls.text=LiveMatchData.playerdata[i].Balls+"";
			gamePlay_Batting.player[i].runs.text=LiveMatchData.playerdata[i].runs+"";
			gamePlay_Batting.player[i].sixes.text=LiveMatchData.playerdata[i].sixes+"";
			gamePlay_Batting.player[i].fours.text=LiveMatchData.playerdata[i].fours+"";
			if(LiveMatchData.playerdata[i].Balls!=0)
			{
				// Strike rate is runs per ball times 100, cast to int and so cut toward zero: 7
				// off 5 balls gives 140, and 2 off 3 gives 66. A batter with 0 balls shows "0",
				// which avoids dividing by zero.
				float runsPerBall=LiveMatchData.playerdata[i].runs/(LiveMatchData.playerdata[i].Balls*1f);
				float strikeRate=(int)(runsPerBall*100);
				gamePlay_Batting.player[i].strikeRate.text=""+strikeRate;
			}else{
				gamePlay_Batting.player[i].strikeRate.text="0";
			}
		}
	}
	public void GamePlay_Pause_Bowling_Click()
	{
		
		gamePlay_Pause.Window.SetActive(false);
		gamePlay_Bowling.Window.SetActive(true);
		
	}
	public void GamePlay_Pause_Batting_Back_Click()
	{
		// Opened from the pause menu, Back returns to that menu. Opened automatically at an over's
		// end, Back restores the 1.3 time scale, hides the bowler until TaptoBowl shows it again,
		// and starts the countdown to the next ball.
		if(!isAutomaticScoreBoard)
		{
			gamePlay_Pause.Window.SetActive(true);
			gamePlay_Batting.Window.SetActive(false);
			isAutomaticScoreBoard = false;
		}
		else
		{
			Time.timeScale = 1.3f;
			gamePlay_Pause.Window.SetActive(false);
			gamePlay_Batting.Window.SetActive(false);
			gamePlay_HUD.Window.SetActive(true);
			_3dObject.Bowler.SetActive(false);
			isAutomaticScoreBoard = false;
			StartCoroutine("StartCounter");
		}
	}
	
	public void GamePlay_Pause_Bowling_Back_Click()
	{
		gamePlay_Pause.Window.SetActive(true);
		gamePlay_Bowling.Window.SetActive(false);
	}

	
	/*Actual Controls*/
	public void controll_Right()
	{
		// Each press moves the batsman 0.03 along local x and then clamps x to between -0.8829213
		// and -0.6129215; for example, -0.62 becomes -0.59 and is clamped back to -0.6129215.
		_3dObject.Batsman.transform.localPosition+=new Vector3(0.03f,0,0);
		float x=Mathf.Clamp(_3dObject.Batsman.transform.localPosition.x,-0.8829213f,-0.6129215f);
		_3dObject.Batsman.transform.localPosition=new Vector3(x,_3dObject.Batsman.transform.localPosition.y,_3dObject.Batsman.transform.localPosition.z);
	}
	public void controll_Left()
	{
		// Each press moves the batsman 0.03 the other way and then clamps x; for example, -0.87
		// becomes -0.90 and is clamped to -0.8829213.
		_3dObject.Batsman.transform.localPosition-=new Vector3(0.03f,0,0);
		float x=Mathf.Clamp(_3dObject.Batsman.transform.localPosition.x,-0.8829213f,-0.5229216f);
		_3dObject.Batsman.transform.localPosition=new Vector3(x,_3dObject.Batsman.transform.localPosition.y,_3dObject.Batsman.transform.localPosition.z);
	}
	public void controll_Defence()
	{
		// The shot buttons from here down each pass straight to one Batsman animation;
		// controll_OffDrive plays Play_CoverDrive.
		batsman.Play_NormalPlayed();
	}
	public void controll_SquareDrive()
	{
		batsman.Play_SquareDrive();
	}
	public void controll_StraightDrive()
	{
		batsman.Play_StraightShot();
	}
	public void controll_OnDrive()
	{
		batsman.Play_OnDrive();
	}
	public void controll_OffDrive()
	{
		batsman.Play_CoverDrive();
	}
	public void controll_HookShot()
	{
		batsman.Play_HookShot();
	}
	
	public void controll_PullShot()
	{
		batsman.Play_PullShot();
	}
	
	public void controll_LegGlance()
	{
		batsman.Play_LegGlance();
	}
}
