/*
 * Keeps a five-match tournament in static fields that PlayerPrefs mirrors under the same key
 * names. Start loads them with defaults equal to the field initializers and resets everything
 * unless match one has a result. Match slots hold -1 until played and are filled strictly in
 * order. The first negative slot therefore gives the current opponent's name and ID and receives
 * the next result, after which WorldcupGameOver saves all fields. isWorlcup is not read from or
 * written to PlayerPrefs.
 */
using UnityEngine;

public class Worldcup : MonoBehaviour {

	public static bool isWorlcup = false;
	public static int WC_CurrentTeam=0;
	public static string WC_CurrentTeamName =string.Empty;
	/// <summary>
	/// Opponent IDs default to -1 and opponent names to empty, both when unset in PlayerPrefs and
	/// after a reset.
	/// </summary>
	public static int opp_id1 =-1;
	public static int opp_id2 =-1;	
	public static int opp_id3 =-1;
	public static int opp_id4 =-1;
	public static int opp_id5 =-1;
	
	public static string opp_Team1 = string.Empty;
	public static string opp_Team2 = string.Empty;
	public static string opp_Team3 = string.Empty;
	public static string opp_Team4 = string.Empty;
	public static string opp_Team5 = string.Empty;
	
	/// <summary>
	/// A result of -1 means the match is unplayed; any value of 0 or above counts as played.
	/// </summary>
	public static int WC_Match_1 = -1;
	public static int WC_Match_2 = -1;
	public static int WC_Match_3 = -1;
	public static int WC_Match_4 = -1;
	public static int WC_Match_5 = -1;
	
	
	// Use this for initialization
	void Start () {
		WC_CurrentTeam= PlayerPrefs.GetInt("WC_CurrentTeam",0);
		opp_id1 =PlayerPrefs.GetInt("opp_id1",-1);
		opp_id2 =PlayerPrefs.GetInt("opp_id2",-1);	
		opp_id3 =PlayerPrefs.GetInt("opp_id3",-1);
		opp_id4 =PlayerPrefs.GetInt("opp_id4",-1);
		opp_id5 =PlayerPrefs.GetInt("opp_id5",-1);
		
		opp_Team1 = PlayerPrefs.GetString("opp_Team1",string.Empty);
		opp_Team2 = PlayerPrefs.GetString("opp_Team2",string.Empty);
		opp_Team3 = PlayerPrefs.GetString("opp_Team3",string.Empty);
		opp_Team4 = PlayerPrefs.GetString("opp_Team4",string.Empty);
		opp_Team5 = PlayerPrefs.GetString("opp_Team5",string.Empty);
		WC_CurrentTeamName = PlayerPrefs.GetString("WC_CurrentTeamName",string.Empty);
		
		WC_Match_1 = PlayerPrefs.GetInt("WC_Match_1",-1);
		WC_Match_2 = PlayerPrefs.GetInt("WC_Match_2",-1);
		WC_Match_3 = PlayerPrefs.GetInt("WC_Match_3",-1);
		WC_Match_4 = PlayerPrefs.GetInt("WC_Match_4",-1);
		WC_Match_5 = PlayerPrefs.GetInt("WC_Match_5",-1);
		// A tournament whose first match has a result is kept; otherwise the reset puts all statics
		// and prefs at their defaults.
		if(!CheckWorlcupStatus())
			ResetWCStats ();
	}

	/// <summary>
	/// Writes defaults to PlayerPrefs first and then to the statics, so both agree after a reset.
	/// </summary>
	public void ResetWCStats()
	{
		PlayerPrefs.SetInt("WC_CurrentTeam",0);
		PlayerPrefs.SetInt("opp_id1",-1);
		PlayerPrefs.SetInt("opp_id2",-1);	
		PlayerPrefs.SetInt("opp_id3",-1);
		PlayerPrefs.SetInt("opp_id4",-1);
		PlayerPrefs.SetInt("opp_id5",-1);
		
		PlayerPrefs.SetString("opp_Team1", string.Empty);
		PlayerPrefs.SetString("opp_Team2",	string.Empty);
		PlayerPrefs.SetString("opp_Team3", string.Empty);
		PlayerPrefs.SetString("opp_Team4", string.Empty);
		PlayerPrefs.SetString("opp_Team5", string.Empty);
		PlayerPrefs.SetString("WC_CurrentTeamName", string.Empty);
		
		PlayerPrefs.SetInt("WC_Match_1", -1);
		PlayerPrefs.SetInt("WC_Match_2", -1);
		PlayerPrefs.SetInt("WC_Match_3", -1);
		PlayerPrefs.SetInt("WC_Match_4", -1);
		PlayerPrefs.SetInt("WC_Match_5", -1);


		WC_CurrentTeam=0;
		opp_id1 =-1;
		opp_id2 =-1;	
		opp_id3 =-1;
		opp_id4 =-1;
		opp_id5 =-1;
		
		opp_Team1 = string.Empty;
		opp_Team2 = string.Empty;
		opp_Team3 = string.Empty;
		opp_Team4 = string.Empty;
		opp_Team5 = string.Empty;
		WC_CurrentTeamName = string.Empty;
		
		WC_Match_1 = -1;
		WC_Match_2 =-1 ;
		WC_Match_3 =-1 ;
		WC_Match_4 =-1 ;
		WC_Match_5 =-1 ;


	}

	public void SaveStats()
	{
		PlayerPrefs.SetInt("WC_CurrentTeam",WC_CurrentTeam);
		PlayerPrefs.SetInt("opp_id1",opp_id1);
		PlayerPrefs.SetInt("opp_id2",opp_id2);
		PlayerPrefs.SetInt("opp_id3",opp_id3);
		PlayerPrefs.SetInt("opp_id4",opp_id4);
		PlayerPrefs.SetInt("opp_id5",opp_id5);
		
		PlayerPrefs.SetString("opp_Team1",opp_Team1);
		PlayerPrefs.SetString("opp_Team2",opp_Team2);
		PlayerPrefs.SetString("opp_Team3",opp_Team3);
		PlayerPrefs.SetString("opp_Team4",opp_Team4);
		PlayerPrefs.SetString("opp_Team5",opp_Team5);
		PlayerPrefs.SetString("WC_CurrentTeamName", WC_CurrentTeamName);
		
		PlayerPrefs.SetInt("WC_Match_1",WC_Match_1);
		PlayerPrefs.SetInt("WC_Match_2",WC_Match_2);
		PlayerPrefs.SetInt("WC_Match_3",WC_Match_3);
		PlayerPrefs.SetInt("WC_Match_4",WC_Match_4);
		PlayerPrefs.SetInt("WC_Match_5",WC_Match_5);


	}


	/// <summary>
	/// Only match one is checked, so a tournament counts as under way once that slot holds 0 or
	/// more.
	/// </summary>
	public bool CheckWorlcupStatus()
	{	if(WC_Match_1 >=0)
		{
			return true;
		}
		return false;
	}

	public static string GetCurrentOppName()
	{
		

		// Example: with WC_Match_1 = 2 and WC_Match_2 = -1 this returns opp_Team2. Once all five
		// slots are 0 or more, it returns an empty string.
		if(WC_Match_1 <0)
		{			
			return opp_Team1;
		}
		else if(WC_Match_2 <0)
		{			
			return opp_Team2;
		}
		else if(WC_Match_3 <0)
		{			
			return opp_Team3;
		}
		else if(WC_Match_4 <0)
		{			
			return opp_Team4;
		}
		else if(WC_Match_5 <0)
		{			
			return opp_Team5;
		}
		return string.Empty;
	}


	public static int GetCurrentOppID()
	{
		// Uses the same slot order as GetCurrentOppName and returns -1 after the fifth match.
		if(WC_Match_1 <0)
		{			
			return opp_id1;
		}
		else if(WC_Match_2 <0)
		{			
			return opp_id2;
		}
		else if(WC_Match_3 <0)
		{			
			return opp_id3;
		}
		else if(WC_Match_4 <0)
		{			
			return opp_id4;
		}
		else if(WC_Match_5 <0)
		{			
			return opp_id5;
		}
		return -1;
	}

	/// <summary>
	/// A negative Result leaves its slot unplayed, so the same match is taken as current again. If
	/// all five slots are full, the result is dropped, but the fields are still saved.
	/// </summary>
	public void WorldcupGameOver(int Result)
	{
		if(WC_Match_1 <0)
		{			
			WC_Match_1=Result;
		}
		else if(WC_Match_2 <0)
		{			
			WC_Match_2=Result;
		}
		else if(WC_Match_3 <0)
		{			
			WC_Match_3=Result;
		}
		else if(WC_Match_4 <0)
		{			
			WC_Match_4=Result;
		}
		else if(WC_Match_5 <0)
		{			
			WC_Match_5=Result;
		}
		SaveStats ();
	}
}
