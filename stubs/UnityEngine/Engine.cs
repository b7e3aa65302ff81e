// Not part of Unity's API: the stand-in engine's side for the host (player/), which does Unity's part.
// It keeps the loaded scene, runs the frame loop, delivers input and contacts, and calls the scripts'
// messages by name in the order that the components were added.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		static Action<int> build;

		/// <summary>
		/// Where Debug.Log, played sounds, loaded levels and script exceptions are printed.
		/// </summary>
		public static TextWriter Out = Console.Out;

		public static int frameCount { get; private set; }

		/// <summary>
		/// Starts afresh at level 0; buildLevel makes a level's objects whenever one is loaded.
		/// </summary>
		public static void Start(TextWriter output, Action<int> buildLevel)
		{
			Out = output;
			build = buildLevel;
			frameCount = 0;
			Input.Clear();
			Physics.Clear(true);
			Load(0);
		}

		static void Load(int level)
		{
			Application.next = -1;
			foreach (GameObject go in objects.ToArray())
			{
				Object.Destroy(go);
			}
			Physics.Clear(false);
			Application.loadedLevel = level;
			build(level);
			Out.WriteLine("level " + level + " loaded");
		}

		/// <summary>
		/// Start once before a script's first frame, then FixedUpdate and Update on every script;
		/// the frame's input is then gone, and a level asked for is loaded.
		/// </summary>
		public static void Frame()
		{
			frameCount++;
			foreach (MonoBehaviour b in Scripts())
			{
				if (b && !b.started)
				{
					b.started = true;
					Send(b, "Start", null);
				}
			}
			foreach (MonoBehaviour b in Scripts())
			{
				Send(b, "FixedUpdate", null);
			}
			foreach (MonoBehaviour b in Scripts())
			{
				Send(b, "Update", null);
			}
			Input.Clear();
			if (Application.next >= 0)
			{
				Load(Application.next);
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		public static void Key(KeyCode key, bool down)
		{
			(down ? Input.down : Input.up).Add(key);
		}

		public static void Touch(Vector2 position, TouchPhase phase)
		{
			Input.fingers.Add(new Touch { position = position, phase = phase });
		}

		/// <summary>
		/// OnCollisionEnter on the scripts of both, each told of the other, unless a collider is off or
		/// Physics ignores the pair.
		/// </summary>
		public static void Collide(GameObject a, GameObject b, float speed)
		{
			if (Meet(a, b))
			{
				SendAll(a, "OnCollisionEnter", new Collision(b, new Vector3(0f, speed, 0f)));
				SendAll(b, "OnCollisionEnter", new Collision(a, new Vector3(0f, -speed, 0f)));
			}
		}

		/// <summary>
		/// OnTriggerEnter or OnTriggerExit on the scripts of both, each given the other's collider.
		/// </summary>
		public static void Trigger(GameObject a, GameObject b, string message)
		{
			if (Meet(a, b))
			{
				SendAll(a, message, b.collider);
				SendAll(b, message, a.collider);
			}
		}

		/// <summary>
		/// Whether the contact is delivered; if not, a line naming both says so.
		/// </summary>
		static bool Meet(GameObject a, GameObject b)
		{
			bool meet = a.collider.enabled && b.collider.enabled && !Physics.GetIgnoreCollision(a.collider, b.collider) && !Physics.GetIgnoreLayerCollision(a.layer, b.layer);
			if (!meet)
			{
				Out.WriteLine(a.name + " and " + b.name + ": no contact");
			}
			return meet;
		}

		static void SendAll(GameObject go, string message, object arg)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
			{
				Send(b, message, arg);
			}
		}

		/// <summary>
		/// Calls the script's method of that name, if it has one; an exception is printed and the frame goes on.
		/// </summary>
		static void Send(MonoBehaviour b, string message, object arg)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (!b || !b.enabled || m == null)
			{
				return;
			}
			try
			{
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Out.WriteLine(b.name + "." + b.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}
}
