// Stand-in for the Unity engine's object model (not Unity's code): Object, GameObject, Component,
// Behaviour, MonoBehaviour and Transform, with the Unity 4 shortcut properties that the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unity overloads == so that a destroyed object equals null; this stub does not, so only the
	/// bool conversion notices destruction.
	/// </summary>
	public class Object
	{
		public string name;

		internal bool destroyed;

		/// <summary>
		/// False for null and for a destroyed object, as in Unity.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// A GameObject goes with its children and components, a Component leaves its object; both at once.
		/// </summary>
		public static void Destroy(Object o)
		{
			// Unity delays destruction until after the current Update loop and refuses a Transform
			// with an error; this stub acts at once and ignores a Transform silently.
			GameObject go = o as GameObject;
			Component c = o as Component;
			if (go)
			{
				foreach (Transform child in go.transform.children.ToArray())
				{
					Destroy(child.gameObject);
				}
				go.transform.SetParent(null, false);
				foreach (Component part in go.components)
				{
					part.destroyed = true;
				}
				Engine.objects.Remove(go);
			}
			else if (c && !(c is Transform))
			{
				c.gameObject.components.Remove(c);
			}
			else
			{
				return;
			}
			o.destroyed = true;
		}

		public override string ToString()
		{
			// Unity gives the name followed by the type in parentheses; this stub gives the name
			// alone.
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		public int layer;

		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// The first live object of that name, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			// Unity also reads slashes in the name as a path through the hierarchy; this stub
			// matches whole names only.
			return Engine.objects.Find(o => o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// The object's own components of that type, then its descendants', depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) where T : Component
		{
			found.AddRange(t.gameObject.GetComponents<T>());
			foreach (Transform child in t.children)
			{
				Collect(child, found);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	/// <summary>
	/// Local values are kept; world position and rotation are derived through the parents.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get; private set; }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (parent != null)
			{
				parent.children.Remove(this);
			}
			parent = newParent;
			if (parent != null)
			{
				parent.children.Add(this);
			}
			// Unity's SetParent also keeps the world scale here by changing localScale; this stub
			// keeps only position and rotation.
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
			}
		}

		public Vector3 lossyScale
		{
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.rotation * Vector3.Scale(parent.lossyScale, localPosition) + parent.position; }
			set
			{
				if (parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 s = parent.lossyScale;
				localPosition = Vector3.Scale(Quaternion.Inverse(parent.rotation) * (value - parent.position), new Vector3(1 / s.x, 1 / s.y, 1 / s.z));
			}
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}
}
