using UnityEngine;

/// <summary>
/// Sits on the bat's trigger collider; when the ball enters, it picks a run value, launches the
/// ball along the current shot's direction and schedules the HUD and run callbacks.
/// </summary>
public class BallThrow : MonoBehaviour 
{
	public Vector3 direction;

	public float force = 1f;

	private NGUI_Manager nguiManager;

	bool hit=true;

	public delegate void ONERun();

	public static ONERun onerun;

	public delegate void  TWORun();

	public static TWORun twoRun;

	public delegate void  THREERun();

	public static THREERun threeRun;

	public static float shotForce=0.04f;

	GameObject ballcol;

	AudioManager audiomanager;

	float timer = 0;

	// Use this for initialization
	void Start () 
	{
		// Speeds the whole game up by 30 percent, so every Invoke delay and the four-second timer
		// below run in scaled time.
		Time.timeScale = 1.3f;
		nguiManager = GameObject.Find("NGUI_Manager").GetComponent<NGUI_Manager>();
		NGUI_Manager.endgame += EndGame;
		// Spins until the AudioManager object is found; if it is absent from the scene this loop
		// never exits.
		while(audiomanager == null)
		{
			audiomanager = GameObject.Find("AudioManager").GetComponent<AudioManager>();
		}
	}

	void OnDestroy()
	{
		NGUI_Manager.endgame -= EndGame;
	}

	void EndGame()
	{
		// Stops a pending HUD refresh and ball completion so no ball completes after the game has
		// ended.
		CancelInvoke ("DealyshowHud");
		CancelInvoke ("CompleteBall");
	}


	/// <summary>
	/// Switches to the overhead view and lets fielders start chasing the ball.
	/// </summary>
	void ShowTopCam()
	{
		Fielder.isCheck = true;
		nguiManager._3dObject.TopCamera.SetActive(true);
		nguiManager._3dObject.MainCamera.SetActive(false);
		audiomanager.Play_HitSound_1 ();
	}

	void StopBall()
	{
	}

	void CallOneRun()
	{
		onerun ();
	}

	void CallTwoRun()
	{
		twoRun ();
	}

	void CallThreeRun()
	{
		threeRun ();
	}

	void Update()
	{
		timer+=Time.deltaTime;

	}

	public void CompleteBall()
	{
		nguiManager.BowlComplete ();
	}

	public void DealyshowHud()
	{
		            nguiManager.showrun ();
					nguiManager.Refresh_HUD ();
					Invoke ("CompleteBall", 1f);
	}

	/// <summary>
	/// The trigger may fire more than once per delivery; the ball-count check and the four-second
	/// timer keep only the first contact.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		hit = false;

		// The ball count still matches the last recorded one, so this delivery has already been
		// handled.
		if (NGUI_Manager.tempLastBallCount == LiveMatchData.currentBalls) 
		{
				return ;
		}

		int shotPower;

		// shotPower is both the run value and the force multiplier: 1 to 4 normally, 10 for a six
		// with a one-in-twelve chance, and -2 when no shot is being played.
		if (Batsman.CurrentShotType != string.Empty) 
		{
			if(Random.Range(0, 12) == 3){
				shotPower = 10;
			}else{
				// Random.Range with ints excludes the upper bound, so this yields 1 to 4.
				shotPower = Random.Range(1, 5);
			}

		} 
		else 
		{	
			shotPower = -2;
		}

		if (col.gameObject.name == "CricketBall") 
		{
			// Also rejects contacts within four seconds of the last accepted one; the timer is
			// only reset once a ball is accepted.
			if (timer < 4)
				return;
			timer = 0;

			ballcol = col.gameObject;
			col.gameObject.rigidbody.velocity = Vector3.zero;
			
			if (Batsman.CurrentShotType == "StraightShot") 
			{
				hit = true;
				Debug.Log(" Shot SuccessStraight Shot");
				// Impulse is direction times 15 times shotPower times shotForce; with shotPower = 4
				// and shotForce 0.04 that is 2.4 times the direction, so (0, 0, -60).
				col.gameObject.rigidbody.AddForce(new Vector3(0,0,-25)*15*shotPower*shotForce, ForceMode.Impulse);
				ShowTopCam ();
				LiveMatchData.lastballrun = Random.Range(1, 5);
				// Only shotPower is kept; the random value on the line above is always overwritten.
				LiveMatchData.lastballrun = shotPower;
				
			}else if (Batsman.CurrentShotType == "CoverDrive") 
			{
				hit = true;
				col.gameObject.rigidbody.AddForce(new Vector3(-25,0,-25)*15*shotPower*shotForce, ForceMode.Impulse);
				ShowTopCam ();
				LiveMatchData.lastballrun = Random.Range(1, 5);
				LiveMatchData.lastballrun = shotPower;
				
			}else if (Batsman.CurrentShotType == "SquareDrive") 
			{
				hit = true;

				Debug.Log(" Shot SquareDrive");
				col.gameObject.rigidbody.AddForce(new Vector3(-25,0,-10)*15*shotPower*shotForce, ForceMode.Impulse);
				ShowTopCam ();
				LiveMatchData.lastballrun = Random.Range(1, 5);
				LiveMatchData.lastballrun = shotPower;
				
			}else if (Batsman.CurrentShotType == "SquareCut") 
			{
				hit = true;
				Debug.Log(" Shot SqureCut");
				col.gameObject.rigidbody.AddForce(new Vector3(-25,0,0)*15*shotPower*shotForce, ForceMode.Impulse);		
				ShowTopCam ();	
				LiveMatchData.lastballrun = Random.Range(1, 5);
				LiveMatchData.lastballrun = shotPower;
				
			}else if (Batsman.CurrentShotType == "OnDrive") 
			{
				hit = true;
				col.gameObject.rigidbody.AddForce(new Vector3(25,0,-25)*15*shotPower*shotForce, ForceMode.Impulse);
				ShowTopCam ();
				LiveMatchData.lastballrun = Random.Range(1, 5);
				LiveMatchData.lastballrun = shotPower;
				
			}else if (Batsman.CurrentShotType == "HookShot") 
			{
				hit = true;
				Debug.Log(" Shot Hookshot");
				col.gameObject.rigidbody.AddForce(new Vector3(25,0,0)*15*shotPower*shotForce, ForceMode.Impulse);
				ShowTopCam ();
				LiveMatchData.lastballrun = Random.Range(1, 5);
				LiveMatchData.lastballrun = shotPower;
			} 
			else {
				Debug.Log("Called Times");
				LiveMatchData.lastballrun = 0;
				Invoke ("DealyshowHud", 0.75f);
			}

			if (hit) 
			{
				// Runs of one to three raise their event; four and six refresh the HUD after two
				// seconds instead.
				if (LiveMatchData.lastballrun == 1) 
				{
					CallOneRun ();
					Invoke ("StopBall", 1f);
				} 
				else if (LiveMatchData.lastballrun == 2) 
				{
					Invoke ("StopBall", 2f);
					CallTwoRun ();
				} 
				else if (LiveMatchData.lastballrun == 3) 
				{
					Invoke ("StopBall", 3f);
					CallThreeRun ();
				} 
				else if (LiveMatchData.lastballrun == 4) 
				{
					// A six also lands here only if lastballrun was 4, which never happens with
					// shotPower = 10, so sixes are handled by the block below.
					Invoke ("DealyshowHud", 2f);
				} 
				// Adds an upward kick and records six runs.
				if(shotPower == 10)
				{
					col.gameObject.rigidbody.AddForce(new Vector3(0, 10, 0)*2, ForceMode.Impulse);
					LiveMatchData.lastballrun = 6;
					Invoke("DealyshowHud", 2f);
				}
			}
		}
	}
}
