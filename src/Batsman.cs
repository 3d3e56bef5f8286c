/*
 * Turns number-key presses into batting shots. Each Play_ method crossfades the named animation
 * and sets the static CurrentShotType, which BallThrow reads when the ball enters its trigger. The
 * shot stays set for resetDuration seconds after the latest press, then ResetShot clears it to
 * empty, which BallThrow scores as no shot.
 */
using UnityEngine;

public class Batsman : MonoBehaviour
{
	Animation anim;
	float resetDuration = 1f;
	/// <summary>
	/// Static, so BallThrow reads it without a reference; every Batsman instance shares it.
	/// </summary>
	static public string CurrentShotType = string.Empty;

	// Use this for initialization
	void Start ()
	{
		// A static keeps its value beyond any one instance, so it is cleared on start.
		CurrentShotType = string.Empty;
		anim = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Alpha1))
		{
			Play_StraightShot();
		}
		if(Input.GetKeyDown(KeyCode.Alpha2))
		{
			Play_CoverDrive();
		}
		if(Input.GetKeyDown(KeyCode.Alpha3))
		{
			Play_SquareDrive();
		}
		if(Input.GetKeyDown(KeyCode.Alpha4))
		{
			Play_SquareCut();
		}
		if(Input.GetKeyDown(KeyCode.Alpha5))
		{
			Play_HookShot();
		}
		// Keys 6 and 7 repeat the cover drive and straight shot of keys 2 and 1, and no key plays
		// LegGlance or PullShot.
		if(Input.GetKeyDown(KeyCode.Alpha6))
		{
			Play_CoverDrive();
		}
		if(Input.GetKeyDown(KeyCode.Alpha7))
		{
			Play_StraightShot();
		}
		if(Input.GetKeyDown(KeyCode.Alpha8))
		{
			Play_NormalPlayed();
		}
		if(Input.GetKeyDown(KeyCode.Alpha9))
		{
			Play_OnDrive();
		}
	}
	void ResetShot()
	{
		CurrentShotType = string.Empty;
	}
	public void Play_idle()
	{
		anim.CrossFade("idle");
	}
	public void Play_LegGlance()
	{
		CurrentShotType = "LegGlance";
		anim.CrossFade("LegGlance");
		// Cancelling first restarts the window: a second press 0.8 s after the first keeps the
		// shot set until 1.8 s.
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
		
	}
	public void Play_PullShot()
	{
		CurrentShotType = "PullShot";
		anim.CrossFade("PullShot");
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
		
	}
	public void Play_SquareCut()
	{
		CurrentShotType = "SquareCut";
		anim.CrossFade("SquareCut");
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
	
	}
	public void Play_SquareDrive()
	{
		CurrentShotType = "SquareDrive";
		anim.CrossFade("SquareDrive");
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
		
	}
	public void Play_HookShot()
	{
		CurrentShotType = "HookShot";
		anim.CrossFade("HookShot");
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
		
	}
	public void Play_CoverDrive()
	{
		CurrentShotType = "CoverDrive";
		anim.CrossFade("CoverDrive");
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
		
	}
	public void Play_OnDrive()
	{
		CurrentShotType = "OnDrive";
		anim.CrossFade("OnDrive");
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
		
	}
	public void Play_StraightShot()
	{
		CurrentShotType = "StraightShot";
		anim.CrossFade("StraightShot");
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
		
	}
	public void Play_NormalPlayed()
	{
		// BallThrow has no branch for NormalPlayed, LegGlance or PullShot, so a ball meeting them
		// is scored as zero runs.
		CurrentShotType = "NormalPlayed";
		anim.CrossFade("NormalPlayed");
		CancelInvoke("ResetShot");
		Invoke("ResetShot",resetDuration);
		
	}
}
