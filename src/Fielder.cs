/*
 * Moves whichever fielder is closest to the ball toward it after a hit, and puts every fielder
 * back in its start pose between balls. Each instance writes its ground-plane distance into the
 * shared static array at index id and picks the smallest entry, so one fielder chases at a time.
 * BallThrow sets isCheck to start the chase, and ResetFieldes clears it.
 */
using UnityEngine;


public class Fielder : MonoBehaviour 
{
	public static bool isCheck;
	public static GameObject Ball=null;

	public int id;
	
	public static  float[] distance;

	Vector3 initPostion;
	
	Quaternion initRotation;
	
	Animator FieldAnimator;

	Transform FielderTransform;

	// Use this for initialization
	void Start()
	{
		FielderTransform = this.transform.FindChild ("TopSphere");
		initPostion = FielderTransform.localPosition;
		initRotation = FielderTransform.localRotation;
		// Each fielder's Start reallocates this shared nine-slot array, so id must lie from 0 to
		// 8.
		distance = new float[9];
		Ball = GameObject.FindGameObjectWithTag ("MainBall");

		NGUI_Manager.resetFieler += ResetFieldes;

		throwScript.dotball += DotBallEvent;

		NGUI_Manager.ballStart += BallStartEvent;

		FieldAnimator = this.transform.FindChild ("Filder_Run_Update").GetComponent<Animator>();
		FieldAnimator.applyRootMotion = false;
	}

	void OnDestroy()
	{
		NGUI_Manager.resetFieler -= ResetFieldes;
		throwScript.dotball -= DotBallEvent;
		NGUI_Manager.ballStart -= BallStartEvent;
	}

	void BallStartEvent()
	{
		if(FieldAnimator !=null)
		{
			FieldAnimator.SetBool("isWalk", true);
			FieldAnimator.applyRootMotion = false;
			Invoke("ResetWalk", 2f);
		}
	}

	void DotBallEvent()
	{
		if(FieldAnimator !=null)
		{
			FieldAnimator.SetBool("isDotBall", true);
			FieldAnimator.applyRootMotion = false;
			Invoke("ResetDotball", 2f);
		}
	}

	void ResetWalk()
	{
		if(FieldAnimator !=null)
		{
			FieldAnimator.applyRootMotion = false;
			FieldAnimator.SetBool("isWalk", false);
		}
	}

	void ResetDotball()
	{
		if(FieldAnimator !=null)
		{
			FieldAnimator.applyRootMotion = false;
			FieldAnimator.SetBool("isDotBall", false);
			FieldAnimator.SetBool("isWalk", false);
		}
	}

	int GetNeareset()
	{
		int nearest=0;
		float nearestDistance=distance [0];
		// Strict less-than keeps the lowest index on ties; with all zeros at first, fielder 0 wins
		// until distances are written.
		for (int i=0; i<distance.Length; i++) 
		{
			if(distance[i]<nearestDistance)
			{
				nearest=i;
				nearestDistance=distance[i];
			}
		}

		return nearest;
	}

	public void ResetFieldes()
	{
		isCheck = false;
		FielderTransform.localPosition=initPostion;
		FielderTransform.localRotation = initRotation;
	}

	

	// Update is called once per frame
	void Update()
	{

		if (isCheck) 
		{
			// The nearest fielder is picked before this fielder stores its own distance, so the
			// choice uses values from earlier frames.
			int nearest=GetNeareset();
			distance[id]= Vector3.Distance( new Vector3(FielderTransform.position.x,0,FielderTransform.position.z),
			              new Vector3(Ball.transform.position.x,0, Ball.transform.position.z));

			if(id==nearest)
			{
				// Each frame this covers Time.deltaTime*0.5 of the remaining gap, which at 60 fps
				// is about 0.8 percent.
				FielderTransform.position = Vector3.Lerp(FielderTransform.position,
				                                         Ball.transform.position, Time.deltaTime*0.5f);
				FielderTransform.position = new Vector3(FielderTransform.position.x, 0, FielderTransform.position.z);
			}
		}
	}
}
