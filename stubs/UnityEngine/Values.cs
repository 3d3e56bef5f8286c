// Stand-in for the Unity engine (not Unity's code): values, time, input, randomness, logging,
// prefs and the application, with only the members that the game's scripts and the start call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public void Set(float newX, float newY, float newZ)
		{
			x = newX;
			y = newY;
			z = newZ;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0f, 1f);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	/// <summary>deltaTime is the frame's real time times timeScale; time adds up the scaled time.</summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode
	{
		Escape,
		Alpha1,
		Alpha2,
		Alpha3,
		Alpha4,
		Alpha5,
		Alpha6,
		Alpha7,
		Alpha8,
		Alpha9
	}

	/// <summary>A key that the host presses is down, and held, for one frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static void Press(KeyCode key) => keys.Add(key);

		public static bool GetKey(KeyCode key) => keys.Contains(key);

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		static int seedValue;

		public static int seed
		{
			get => seedValue;
			set
			{
				seedValue = value;
				generator = new System.Random(value);
			}
		}

		/// <summary>Leaves out the upper bound.</summary>
		public static int Range(int min, int max) => min < max ? generator.Next(min, max) : min;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object value) ? (int)value : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out object value) ? (string)value : defaultValue;

		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Application
	{
		/// <summary>The player's data folder, beside the program; like Unity's, it is there.</summary>
		public static string dataPath = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Data")).FullName;

		/// <summary>Set by Quit; the host ends when it sees it.</summary>
		public static bool quitRequested { get; internal set; }

		public static void Quit() => quitRequested = true;
	}

	public class TextAsset
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}
}
