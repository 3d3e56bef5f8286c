/*
 * Throws the ball and ends the delivery when it hits the stumps or a WCBall trigger. ResetBall
 * hides the ball and parks it, kinematic, at a fixed start point. ThrowCricketBall shows it and
 * applies an impulse chosen by LiveMatchData.ChoosedBallNumber. The first contact raises the
 * static wicket or dotball event, sets LiveMatchData.lastballrun, refreshes the HUD through
 * NGUI_Manager and completes the ball 1.5 seconds later.
 */
using UnityEngine;

public class throwScript : MonoBehaviour
{
	public float force = 1f;
	public Vector3 forceDir;
	
	public delegate void Wicket ();
	/// <summary>
	/// These static delegates are invoked directly, so each needs at least one subscriber when it
	/// fires or the call throws.
	/// </summary>
	public static Wicket wicket;

	public delegate void Dotball ();
	public static Dotball dotball;
	
	private Transform initTranform;
	private NGUI_Manager nguiManager;
	// Set by the first stump or keeper contact of a delivery and cleared when the ball is reset, so
	// that delivery ends only once.
	private bool isBallDone;

	// Use this for initialization
	void Start ()
	{
		initTranform = transform;
		rigidbody.isKinematic = true;
		nguiManager = GameObject.Find ("NGUI_Manager").GetComponent<NGUI_Manager> ();
		
	}

	public void ResetBall ()
	{
		renderer.enabled = false;
		rigidbody.isKinematic = true;
		// Also ends a ball completion still pending when the game is left from pause.
		CancelInvoke ("CompleteBall");
		isBallDone = false;
		transform.position = new Vector3 (-9.156383f, 19.76864f, -77.19728f);

	}

	public void ThrowCricketBall ()
	{
		renderer.enabled = true;

		
		Vector3[] forces = new Vector3[10];


		

		forces [0] = new Vector3 (1.2f, -4.1f, 31.04f);
		forces [1] = new Vector3 (0.4f, -4.1f, 34.86f);
		forces [2] = new Vector3 (0.4f, -6.8f, 40.04f);
		forces [3] = new Vector3 (1.66f, -6.77f, 34.93f);
		forces [4] = new Vector3 (1.2f, -4.1f, 31.04f);
		forces [5] = new Vector3 (1.87f, -4.23f, 30.04f);
		forces [6] = new Vector3 (1.87f, -4.23f, 38.8f);
		forces [7] = new Vector3 (0.88f, -4.23f, 38.8f);
		forces [8] = new Vector3 (3.26f, -5.84f, 43.5f);

		rigidbody.isKinematic = false;
		// The chosen vector is tripled; for example, index 2 gives (1.2, -20.4, 120.12). The index
		// must lie from 0 to 9.
		rigidbody.AddForce (forces [LiveMatchData.ChoosedBallNumber] * 3f, ForceMode.Impulse);
	}
	
	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "Stump" && !isBallDone) {
			isBallDone = true;
			// The hit stump is handed to physics before the wicket event fires.
			col.rigidbody.isKinematic = false;
			wicket.Invoke ();
			LiveMatchData.lastballrun=-4;
			
			nguiManager.showrun();
			nguiManager.Refresh_HUD();
			Debug.Log("Hittin Stimp");
			Invoke("CompleteBall",1.5f);
		}
	}
	

	public void CompleteBall()
	{
		nguiManager.BowlComplete();
		
	}

	
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "WCBall" && !isBallDone) {
			isBallDone = true;
			dotball.Invoke ();
			LiveMatchData.lastballrun=0;
			this.renderer.enabled=false;
			// Besides being hidden, the ball is moved far off the field.
			this.transform.position=new Vector3(500000f,500000f,5000f);
			nguiManager.showrun();
			nguiManager.Refresh_HUD();
			Invoke("CompleteBall",1.5f);
		}
	}
	
	
}
