/*
 * Knocks the stumps out on a wicket and puts them back. On each wicket event an object named Bail
 * gets a push of (125, 125, 25). Every stump then returns 1.5 seconds later to its starting local
 * position with identity rotation.
 */
using UnityEngine;

public class Stump : MonoBehaviour
{

	// Use this for initialization
	private Vector3 initPos;
	void Start ()
	{
		initPos = transform.localPosition;
		throwScript.wicket +=GotWicket;
	}

	void OnDestroy ()
	{
		throwScript.wicket -=GotWicket;
	}

	void GotWicket()
	{	
		if (gameObject.name == "Bail") {
			rigidbody.isKinematic = false;
			rigidbody.AddForce ((new Vector3 (5f, 5f, 1f)) * 25f);

		}
		Invoke ("ResetStump", 1.5f);
	}
	void ResetStump ()
	{

		rigidbody.isKinematic = true;
		transform.localPosition = initPos;
		transform.rotation = Quaternion.identity;
		if (gameObject.name == "Bail") {
			rigidbody.isKinematic = true;
		}
	}
}
