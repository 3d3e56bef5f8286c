// Stand-in for the Unity engine (not Unity's code): bodies, colliders, renderers, clips and
// sound, with only the members that the game's scripts and the start call. Nothing is drawn or
// heard; a sound is logged.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force,
		Impulse
	}

	/// <summary>
	/// A moving body's position follows its velocity each frame (no gravity); a kinematic body
	/// keeps no velocity and takes no force.
	/// </summary>
	public class Rigidbody : Component
	{
		bool kinematic;
		Vector3 speed;
		public float mass = 1f;

		public bool isKinematic
		{
			get => kinematic;
			set
			{
				kinematic = value;
				if (value)
					speed = Vector3.zero;
			}
		}

		public Vector3 velocity
		{
			get => speed;
			set => speed = kinematic ? Vector3.zero : value;
		}

		/// <summary>An impulse adds force/mass to the velocity; a force acts for one physics step of 0.02 s.</summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (!kinematic)
				speed += force / mass * (mode == ForceMode.Impulse ? 1f : 0.02f);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		internal Collision(GameObject other)
		{
			gameObject = other;
		}

		public Rigidbody rigidbody => gameObject.rigidbody;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Material
	{
		public Color color;
	}

	public class AnimationState
	{
		public string name;
		public float length;
		public float speed = 1f;
		public float time;
		internal string eventFunction;
		internal float eventTime;
	}

	/// <summary>
	/// Named clips with a length and at most one event, which calls its method on the object when
	/// the playing clip passes its time. A clip plays once, and only while its object is active.
	/// </summary>
	public class Animation : Behaviour
	{
		readonly List<AnimationState> clips = new List<AnimationState>();
		AnimationState playing;

		public AnimationState this[string name] => clips.Find(c => c.name == name);

		public void AddClip(string name, float length, string eventFunction = null, float eventTime = 0f) =>
			clips.Add(new AnimationState { name = name, length = length, eventFunction = eventFunction, eventTime = eventTime });

		/// <summary>Plays the first clip.</summary>
		public void Play() => Begin(clips[0]);

		public void CrossFade(string name)
		{
			if (this[name] != null)
				Begin(this[name]);
		}

		public void Stop() => playing = null;

		void Begin(AnimationState clip)
		{
			clip.time = 0f;
			playing = clip;
		}

		internal void Advance(float deltaTime)
		{
			if (playing == null)
				return;
			AnimationState clip = playing;
			float before = clip.time;
			clip.time += deltaTime * clip.speed;
			if (clip.time >= clip.length)
				playing = null;
			if (clip.eventFunction != null && before < clip.eventTime && clip.time >= clip.eventTime)
				Engine.SendAll(gameObject, clip.eventFunction);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public bool applyRootMotion;

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public class AudioSource : Behaviour
	{
		public void Play() => Debug.Log("AudioSource " + gameObject.name + " plays");
	}
}
