// Stand-in for the Unity engine's static services (not Unity's code): Input, Physics, Application
// and Debug. Input holds what the host pressed or touched for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		/// <summary>
		/// Unity's KeyCode lists many more keys; this stub has only these eight.
		/// </summary>
		E, W, R, Q, T, Alpha4, LeftArrow, RightArrow
	}

	public enum TouchPhase
	{
		/// <summary>
		/// Unity's TouchPhase also has Moved and Canceled, which this stub lacks.
		/// </summary>
		Began, Stationary, Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		internal static readonly List<Touch> fingers = new List<Touch>();

		/// <summary>
		/// True only in the frame of the press.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		public static int touchCount
		{
			get { return fingers.Count; }
		}

		public static Touch[] touches
		{
			get { return fingers.ToArray(); }
		}

		public static Touch GetTouch(int index)
		{
			return fingers[index];
		}

		internal static void Clear()
		{
			down.Clear();
			up.Clear();
			fingers.Clear();
		}
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> colliders = new HashSet<(Collider, Collider)>();
		static readonly HashSet<(int, int)> layers = new HashSet<(int, int)>();

		static void Keep<T>(HashSet<(T, T)> pairs, T a, T b, bool ignore)
		{
			if (ignore)
			{
				pairs.Add((a, b));
				pairs.Add((b, a));
			}
			else
			{
				pairs.Remove((a, b));
				pairs.Remove((b, a));
			}
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
		{
			Keep(colliders, collider1, collider2, ignore);
		}

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			Keep(layers, layer1, layer2, ignore);
		}

		public static bool GetIgnoreCollision(Collider collider1, Collider collider2)
		{
			return colliders.Contains((collider1, collider2));
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return layers.Contains((layer1, layer2));
		}

		internal static void Clear(bool all)
		{
			colliders.Clear();
			if (all)
			{
				layers.Clear();
			}
		}
	}

	public static class Application
	{
		internal static int next = -1;

		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level is loaded at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			next = index;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// Writes to the engine's output, not to Unity's console.
			Engine.Out.WriteLine(message);
		}
	}
}
