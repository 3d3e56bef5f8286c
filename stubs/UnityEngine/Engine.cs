// Stand-in for the Unity engine (not Unity's code): the host's side of the player loop. There is
// no physics engine; the host reports each contact.
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Forgets every object, the player prefs, the time and the keys, as a new process would; the
		/// objects' behaviours get OnDestroy first, as when Unity unloads a scene.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject g in GameObject.all.ToArray())
				SendAll(g, "OnDestroy");
			GameObject.all.Clear();
			PlayerPrefs.values.Clear();
			Input.keys.Clear();
			Time.timeScale = 1f;
			Time.time = 0f;
			Application.quitRequested = false;
		}

		/// <summary>
		/// One frame of the given real time: bodies move, Start then Update reach the live
		/// behaviours, due Invokes and coroutines run, clips advance; then the keys are released.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			GameObject[] objects = GameObject.all.Where(g => g.activeInHierarchy).ToArray();
			foreach (Rigidbody body in objects.SelectMany(Components<Rigidbody>))
				if (!body.isKinematic)
					body.transform.position += body.velocity * Time.deltaTime;
			MonoBehaviour[] behaviours = GameObject.all.SelectMany(Components<MonoBehaviour>).ToArray();
			foreach (MonoBehaviour b in behaviours)
				if (Live(b) && !b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in behaviours)
				if (Live(b) && b.started)
					Send(b, "Update");
			foreach (MonoBehaviour b in behaviours)
				b.Tick();
			foreach (Animation clip in objects.SelectMany(Components<Animation>))
				clip.Advance(Time.deltaTime);
			Input.keys.Clear();
		}

		/// <summary>
		/// Both objects' behaviours get OnTriggerEnter when either collider is a trigger, else
		/// OnCollisionEnter.
		/// </summary>
		public static void Contact(GameObject a, GameObject b)
		{
			Collider colliderA = a.GetComponent<Collider>();
			Collider colliderB = b.GetComponent<Collider>();
			if (colliderA.isTrigger || colliderB.isTrigger)
			{
				SendAll(a, "OnTriggerEnter", colliderB);
				SendAll(b, "OnTriggerEnter", colliderA);
			}
			else
			{
				SendAll(a, "OnCollisionEnter", new Collision(b));
				SendAll(b, "OnCollisionEnter", new Collision(a));
			}
		}

		static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

		static T[] Components<T>(GameObject g) => g.components.OfType<T>().ToArray();

		internal static void SendAll(GameObject target, string method, params object[] args)
		{
			foreach (MonoBehaviour b in Components<MonoBehaviour>(target))
				Send(b, method, args);
		}

		/// <summary>Calls a message by name, public or private; like Unity, an exception is logged and the frame goes on.</summary>
		internal static void Send(Component target, string method, params object[] args)
		{
			MethodInfo found = target.GetType().GetMethod(method, Any);
			if (found == null)
				return;
			try
			{
				found.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
		}
	}
}
