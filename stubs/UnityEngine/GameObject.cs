// Stand-in for the Unity engine (not Unity's code): game objects, components and behaviours,
// with only the members that the game's scripts and the start call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();

		/// <summary>
		/// Only sets the flag. Unity's SetActive also calls OnEnable or OnDisable on the object's
		/// behaviours; this stub does not.
		/// </summary>
		public void SetActive(bool value) => active = value;

		/// <summary>
		/// Calls no Awake or OnEnable. Unity calls Awake as soon as a MonoBehaviour is added to an
		/// active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		/// <summary>Like Unity, sees only objects that are active in the hierarchy.</summary>
		public static GameObject Find(string name) => all.Find(g => g.name == name && g.activeInHierarchy);

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A child's position is its parent's plus its localPosition; rotations are only kept.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Quaternion rotation
		{
			get => localRotation;
			set => localRotation = value;
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public Transform FindChild(string name) => children.Find(c => c.gameObject.name == name);
	}

	/// <summary>
	/// Invoke and coroutines run on scaled time (Time.time), so nothing of theirs moves at a
	/// timeScale of 0.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		class Pending
		{
			public string method;
			public float due;
			public IEnumerator routine;
		}

		internal bool started;
		readonly List<Pending> invokes = new List<Pending>();
		readonly List<Pending> routines = new List<Pending>();

		public void Invoke(string methodName, float time) => invokes.Add(new Pending { method = methodName, due = Time.time + time });

		public void CancelInvoke(string methodName) => invokes.RemoveAll(p => p.method == methodName);

		public void StartCoroutine(string methodName)
		{
			Pending routine = new Pending { method = methodName, routine = (IEnumerator)GetType().GetMethod(methodName, Engine.Any).Invoke(this, null) };
			if (Resume(routine))
				routines.Add(routine);
		}

		public void StopCoroutine(string methodName) => routines.RemoveAll(p => p.method == methodName);

		bool Resume(Pending routine)
		{
			if (!routine.routine.MoveNext())
				return false;
			WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
			routine.due = Time.time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		internal void Tick()
		{
			foreach (Pending p in invokes.ToArray())
				if (p.due <= Time.time && invokes.Remove(p))
					Engine.Send(this, p.method);
			foreach (Pending p in routines.ToArray())
				if (p.due <= Time.time && routines.Contains(p) && !Resume(p))
					routines.Remove(p);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute
	{
	}
}
