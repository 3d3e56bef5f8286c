using UnityEngine;


public class ShadowScript : MonoBehaviour {

	private Transform this_transform;
	public Transform Target;
	
	// Use this for initialization
	void Start () {
		this_transform= transform;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the target in X and Z only, keeping its own height.
		this_transform.position=new Vector3(Target.position.x,this_transform.position.y,Target.position.z);
		
		
		
	}
}
