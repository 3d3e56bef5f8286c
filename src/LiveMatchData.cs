/*
 * Holds the match state in static fields, so any script can read and change the score, balls,
 * batsmen and last-ball result without a reference. Start fills the indicator positions, zeroes
 * the counters and allocates eleven PlayerData records. ResetData later restores the same counters
 * for a new match.
 */
using UnityEngine;

public class LiveMatchData : MonoBehaviour 
{
	public class PlayerData
	{
		public int runs;
		public int Balls;
		public int fours;
		public int sixes;
	}

	/// <summary>
	/// This array is allocated only in Start, so Start must have run before ResetData, or its loop
	/// meets a null array.
	/// </summary>
	public static PlayerData[] playerdata;

	public static int target_Score=0;

	public static int current_Score = 0;

	public static int current_Wicket = 0;

	public static int currentBalls=0;

	public static int TotalBalls = 0;

	public static int lastballrun=0;

	public static int[] playerScore = new int[11]; 

	public static int StrikePlayer = 1;

	public static int NonStrikePlayer = 2;

	public static int ChoosedBallNumber = 0;

	/// <summary>
	/// There are ten slots, and Start fills indices 0 to 8, so index 9 keeps Vector3.zero.
	/// </summary>
	public static Vector3[] indicatorPos = new Vector3[10];



	// Use this for initialization
	void Start () 
	{
		indicatorPos [0] = new Vector3(-0.1043161f, 0.006461024f, 0.4260775f);
		indicatorPos [1] = new Vector3(-0.1582042f, 0.002743621f, 0.6894017f);
		indicatorPos [2] = new Vector3(-0.1299f, 0.0064f, 0.1365f);
		indicatorPos [3] = new Vector3(-0.0913834f, 0.006461024f, -0.004993591f);
		indicatorPos [4] = new Vector3(-0.1132173f, 0.006461024f, 0.1818175f);
		indicatorPos [5] = new Vector3(-0.08275798f, 0.006461024f, 0.1500162f);
		indicatorPos [6] = new Vector3(-0.05522167f, 0.006461024f, 0.7344565f);
		indicatorPos [7] = new Vector3(-0.1151173f, 0.0f, 0.7056888f);
		indicatorPos [8] = new Vector3(-0.004745234f, 0.006461024f, 0.4590682f);

		target_Score=0;
		
		current_Score = 0;
		
		current_Wicket = 0;
		
		currentBalls=0;
		
		TotalBalls = 0;
		
		// -1 marks that no ball has been played yet, distinct from 0, which BallThrow writes for a
		// dot ball.
		lastballrun=-1;
		
		StrikePlayer = 1;
		
		NonStrikePlayer = 2;

		playerdata = new PlayerData[11];

		for (int i=0; i<playerdata.Length; i++) 
		{
			playerdata[i]= new PlayerData();
			playerdata[i].runs=0;
			playerdata[i].Balls =0;
			playerdata[i].fours=0;
			playerdata[i].sixes=0;
		}

	}

	public static void ResetData()
	{
		target_Score=0;
		
		current_Score = 0;
		
		current_Wicket = 0;
		
		currentBalls=0;
		
		TotalBalls = 0;
		
		lastballrun=-1;

		for (int i=0; i<playerdata.Length; i++) 
		{
			playerdata[i]= new PlayerData();
			playerdata[i].runs=0;
			playerdata[i].Balls =0;
			playerdata[i].fours=0;
			playerdata[i].sixes=0;
		}

		StrikePlayer = 1;
		
		NonStrikePlayer = 2;

		// Unlike Start, ResetData also clears the chosen ball number.
		ChoosedBallNumber = 0;
	}
}
