// Stand-in for NGUI's TweenPosition (not NGUI's code): moves its object's localPosition between
// from and to over duration, on real time, so it still slides while the game is frozen.
using AnimationOrTween;
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;

	/// <summary>Called at the end of each play; the scene wires it.</summary>
	public System.Action onFinished;

	float factor;

	public Direction direction { get; private set; } = Direction.Forward;

	public void Play() => PlayForward();

	public void PlayForward() => Begin(Direction.Forward);

	public void PlayReverse() => Begin(Direction.Reverse);

	/// <summary>Puts the object back at the start of the current direction.</summary>
	public void ResetToBeginning()
	{
		factor = direction == Direction.Forward ? 0f : 1f;
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}

	void Begin(Direction towards)
	{
		direction = towards;
		enabled = true;
	}

	void Update()
	{
		factor = Mathf.Clamp(factor + (int)direction * Time.unscaledDeltaTime / duration, 0f, 1f);
		transform.localPosition = Vector3.Lerp(from, to, factor);
		if (factor == (direction == Direction.Forward ? 1f : 0f))
		{
			enabled = false;
			onFinished?.Invoke();
		}
	}
}
