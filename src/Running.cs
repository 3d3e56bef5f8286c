/*
 * Runs the striker and non-striker between the creases for one, two or three runs. A run event
 * from BallThrow sets the target and starts both position tweens forward. Each StrikeFinish call
 * counts one finished leg and plays the next leg the other way until the target is reached. At
 * that point the HUD is updated, and the ball is completed through NGUI_Manager a second later.
 * ResetBatsman snaps both players to fixed start points and rebuilds the tween endpoints before
 * each run.
 */
using UnityEngine;

public class Running : MonoBehaviour
{
	public GameObject Striker;
	public GameObject NonStriker;
	private TweenPosition StrikerTween;
	private TweenPosition NonStrikerTween;
	private int Targetrun;
	private int count;
	private Vector3 strikerinitpos;
	Vector3 nonStrikerinitPos;
	NGUI_Manager nguiManager;

	// Use this for initialization
	void Start ()
	{
		nguiManager = GameObject.Find ("NGUI_Manager").GetComponent<NGUI_Manager> ();
		strikerinitpos = Striker.transform.localPosition;
		nonStrikerinitPos = NonStriker.transform.localPosition;	

		// These static events are unsubscribed in OnDestroy, because a subscription left in place
		// would keep calling into a destroyed object.
		BallThrow.onerun += oneRun_Fun;
		BallThrow.twoRun += twoRun_Fun;
		BallThrow.threeRun += threeRun_Fun;
		NGUI_Manager.resetFieler += ResetBatsman_After;
		NGUI_Manager.endgame += EndGame;

		StrikerTween = Striker.GetComponent<TweenPosition> ();
		NonStrikerTween = NonStriker.GetComponent<TweenPosition> ();
	}

	void OnDestroy ()
	{
		BallThrow.onerun -= oneRun_Fun;
		BallThrow.twoRun -= twoRun_Fun;
		BallThrow.threeRun -= threeRun_Fun;
		NGUI_Manager.resetFieler -= ResetBatsman_After;
		NGUI_Manager.endgame -= EndGame;
	}

	void EndGame ()
	{
		ResetBatsman();
		StrikerTween.enabled = false;
		NonStrikerTween.enabled = false;
		CancelInvoke ("CompleteBall");
	}
	public void oneRun_Fun ()
	{	
		ResetBatsman ();
		count = 0;
		Targetrun = 1;
		StrikerTween.PlayForward ();
		NonStrikerTween.PlayForward ();
	}
	public void twoRun_Fun ()
	{	
		ResetBatsman ();
		count = 0;
		Targetrun = 2;
		StrikerTween.PlayForward ();
		NonStrikerTween.PlayForward ();
	}
	public void threeRun_Fun ()
	{	
		ResetBatsman ();
		count = 0;
		Targetrun = 3;
		StrikerTween.PlayForward ();
		NonStrikerTween.PlayForward ();
	}

	/// <summary>
	/// Legs alternate by parity. With Targetrun 3, count 1 plays both tweens in reverse, count 2
	/// plays them forward, and count 3 ends the run.
	/// </summary>
	public void StrikeFinish ()
	{
		count++;
		if (count != Targetrun) {
			if (count % 2 == 0) {
				StrikerTween.PlayForward ();
				NonStrikerTween.PlayForward ();
			} else {
				StrikerTween.PlayReverse ();
				NonStrikerTween.PlayReverse ();
			}
		} else {
			Debug.Log("completeing run with count "+count);
			nguiManager.showrun();
			nguiManager.Refresh_HUD();
			// EndGame cancels this pending call if the game ends within that second.
			Invoke("CompleteBall",1f);
		}

	}
	public void CompleteBall()
	{
		nguiManager.BowlComplete();
	}

	/// <summary>
	/// Snaps both batsmen to the start points without touching their tweens.
	/// </summary>
	public void ResetBatsman_After ()
	{
		Striker.transform.localPosition = new Vector3 (-0.7329214f, -0.008578255f, -1.01978f);
		NonStriker.transform.localPosition = new Vector3 (-0.4456943f, 0.000000f, 0.7605025f);
	}
	public void ResetBatsman ()
	{
		Debug.Log("Stiker Tween Direction"+StrikerTween.direction);
		// Only a tween last played forward is rewound; the positions are then set directly either
		// way.
		if(StrikerTween.direction == AnimationOrTween.Direction.Forward)
		{
		StrikerTween.ResetToBeginning ();
		NonStrikerTween.ResetToBeginning ();
		}
		

		Striker.transform.localPosition = new Vector3 (-0.7329214f, -0.008578255f, -1.01978f);
		NonStriker.transform.localPosition = new Vector3 (-0.4456943f, 0.000000f, 0.7605025f);

		NonStrikerTween.from.Set (-0.4456943f, 0.000000f, 0.7605025f);
		NonStrikerTween.to.Set (-0.4456943f, 0.000000f, 3.319905f);

		StrikerTween.from.Set (-0.7329214f, -0.008578255f, -1.01978f);
		StrikerTween.to.Set (-0.9931474f, -0.008578255f, -3.636053f);

		
	}
}
