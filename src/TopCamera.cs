using UnityEngine;

/// <summary>
/// Only keeps a Ball reference set in the Inspector. Start and Update do nothing.
/// </summary>
public class TopCamera : MonoBehaviour {

	// Use this for initialization
	public GameObject Ball;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
