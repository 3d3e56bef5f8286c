using UnityEngine;

/// <summary>
/// Plays the game's sounds. BallThrow finds it as the object "AudioManager" and plays the hit
/// sound when a shot meets the ball.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public AudioSource HitSound_1;

	public void Play_HitSound_1 ()
	{
		HitSound_1.Play ();
	}
}
