/*
 * Plays the bowler animation, with its Take 002 clip at half speed; TopArm then shows Shadowball's
 * renderer and calls ThrowCricketBall.
 */
using UnityEngine;

public class Bowler : MonoBehaviour 
{
	Animation anim;
	public GameObject Shadowball;

	public throwScript throwobjScript;
	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animation>();
		anim["Take 002"].speed = .5f;
	}

	public void Bowl()
	{
		anim.Play();
	}

	public void TopArm()
	{
		Shadowball.renderer.enabled = true;
		throwobjScript.ThrowCricketBall ();
	}
}
