// Stand-in for the Unity engine's built-in components (not Unity's code): no physics solver, renderer
// or sound output; values are kept and read back, and a played sound is reported on Engine.Out.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public float mass = 1f;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class CapsuleCollider : Collider
	{
	}

	public struct SoftJointLimit
	{
		public float limit;

		public override string ToString()
		{
			return limit.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public bool autoConfigureConnectedAnchor = true;
		public Vector3 anchor;
		public Vector3 connectedAnchor;
		public Vector3 axis = new Vector3(1f, 0f, 0f);
	}

	public class HingeJoint : Joint
	{
	}

	public class ConfigurableJoint : Joint
	{
		public Vector3 targetAngularVelocity;
		public SoftJointLimit lowAngularXLimit;
		public SoftJointLimit highAngularXLimit;
		public SoftJointLimit angularYLimit;
		public SoftJointLimit angularZLimit;
	}

	public class AudioSource : Behaviour
	{
		float level = 1f;

		/// <summary>
		/// Kept within 0..1.
		/// </summary>
		public float volume
		{
			get { return level; }
			set { level = Math.Clamp(value, 0f, 1f); }
		}

		public void Play()
		{
			Engine.Out.WriteLine(name + ": sound plays");
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class GUITexture : Behaviour
	{
		public Color color;
		public Rect pixelInset;

		/// <summary>
		/// True where the screen position falls in the texture's rectangle, shown or not.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Collision
	{
		public readonly GameObject gameObject;
		public readonly Collider collider;
		public readonly Rigidbody rigidbody;
		public readonly Vector3 relativeVelocity;

		public Collision(GameObject other, Vector3 relativeVelocity)
		{
			gameObject = other;
			collider = other.collider;
			rigidbody = other.rigidbody;
			this.relativeVelocity = relativeVelocity;
		}
	}
}
