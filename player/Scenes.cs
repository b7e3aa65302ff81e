// The player's part of Unity: builds each level's objects, wired as the scripts' public fields expect.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Level 0 is the menu; levels 1 and 2 are the course.
	/// </summary>
	public static void Build(int level)
	{
		// Every level but 0 builds the same course, so levels 1 and 2 get identical objects.
		if (level == 0)
		{
			Button("e", 0, true);
			Button("w", 1, true);
			Make("menu", 0, 0, 0, null).AddComponent<menuu>();
		}
		else
		{
			Course();
		}
	}

	static GameObject Make(string name, float x, float y, float z, Transform parent)
	{
		GameObject go = new GameObject(name);
		// With worldPositionStays false, x, y and z are local to the parent: coll's (0, -1.3, 0)
		// under hips at (0, 1.3, 0) lands at world (0, 0, 0).
		go.transform.SetParent(parent, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// A touch button: a 100 by 100 GUITexture, the index-th from the left along the bottom of the screen.
	/// </summary>
	static GameObject Button(string name, int index, bool shown)
	{
		GameObject go = Make(name, 0, 0, 0, null);
		// Index 2 gives Rect(200, 0, 100, 100), whose centre (250, 50) is the point Player's touch
		// command presses.
		go.AddComponent<GUITexture>().pixelInset = new Rect(index * 100, 0, 100, 100);
		go.guiTexture.enabled = shown;
		return go;
	}

	static Renderer Paint(GameObject go, string material)
	{
		Renderer r = go.AddComponent<Renderer>();
		// Each call makes a new Material, so no two renderers share one and tests can tell them
		// apart by reference.
		r.material = new Material { name = material };
		return r;
	}

	static void Course()
	{
		GameObject ground = Make("ground", 0, -0.5f, 20, null);
		ground.transform.localScale = new Vector3(4, 1, 60);
		ground.AddComponent<BoxCollider>();

		GameObject hips = Make("hips", 0, 1.3f, 0, null);
		// Layer 8 holds the hips and every limb; the tests check it against the glass's layer 14
		// for ignored collisions.
		hips.layer = 8;
		hips.AddComponent<Rigidbody>();
		hips.AddComponent<BoxCollider>();
		hips.AddComponent<AudioSource>();
		hips.AddComponent<controller>();
		brain brain = hips.AddComponent<brain>();
		hips.AddComponent<ignore>();
		// Row i of at is the local x and y under hips for names[i], so both arrays must keep the
		// same length and order.
		string[] names = { "spine", "head", "ulegl", "ulegr", "llegl", "llegr", "footl", "footr", "luarm", "ruarm", "llarm", "rlarm", "lhand", "rhand" };
		float[,] at = { { 0, 0.5f }, { 0, 1.2f }, { -0.3f, -0.5f }, { 0.3f, -0.5f }, { -0.3f, -1 }, { 0.3f, -1 }, { -0.3f, -1.25f }, { 0.3f, -1.25f },
			{ -0.6f, 0.7f }, { 0.6f, 0.7f }, { -0.6f, 0.2f }, { 0.6f, 0.2f }, { -0.6f, -0.1f }, { 0.6f, -0.1f } };
		for (int i = 0; i < names.Length; i++)
		{
			GameObject limb = Make(names[i], at[i, 0], at[i, 1], 0, hips.transform);
			limb.layer = 8;
			limb.AddComponent<Rigidbody>();
			// "arm" matches luarm, ruarm, llarm and rlarm but not the hands, which get boxes and,
			// below, no joint; "uarm" picks out luarm and ruarm only.
			if (names[i].Contains("arm"))
			{
				limb.AddComponent<CapsuleCollider>();
			}
			else
			{
				limb.AddComponent<BoxCollider>();
			}
			if (!names[i].Contains("hand"))
			{
				ConfigurableJoint joint = limb.AddComponent<ConfigurableJoint>();
				if (names[i].Contains("uarm"))
				{
					// The upper arms swing 45 degrees about Y and Z.
					joint.angularYLimit = joint.angularZLimit = new SoftJointLimit { limit = 45 };
				}
			}
		}
		GameObject coll = Make("coll", 0, -1.3f, 0, hips.transform);
		coll.AddComponent<BoxCollider>();
		geth geth = coll.AddComponent<geth>();
		geth.hips = hips;
		// GameObject.Find returns the first object of a name, so these lookups need the limbs
		// above made first and no other object under the same names.
		geth.feet1 = GameObject.Find("footl");
		geth.feet2 = GameObject.Find("footr");
		geth.hand1 = GameObject.Find("lhand");
		geth.hand2 = GameObject.Find("rhand");
		foreach (string name in new[] { "lhand", "rhand" })
		{
			GameObject hand = GameObject.Find(name);
			handnerve nerve = hand.AddComponent<handnerve>();
			nerve.hips = hips;
			nerve.coll = coll;
			hand.AddComponent<grabr>().hips = hips;
		}
		foreach (string name in new[] { "footl", "footr", "head" })
		{
			GameObject nerve = GameObject.Find(name);
			nerve.AddComponent<AudioSource>();
			nerve.AddComponent<feetnerve>().hips = hips;
		}
		GameObject spine = GameObject.Find("spine");
		spine.AddComponent<AudioSource>();
		spine.AddComponent<volvel>();

		// The tests find the bar by the name Cylinder; hand HingeJoints connect to its kinematic
		// Rigidbody.
		GameObject bar = Make("Cylinder", 0, 4, 20, null);
		bar.AddComponent<Rigidbody>().isKinematic = true;
		bar.AddComponent<CapsuleCollider>();

		GameObject glass = Make("glass", 0, 2, 30, null);
		glass.layer = 14;
		glass.AddComponent<BoxCollider>();
		Paint(glass, "glass");
		glass.AddComponent<AudioSource>();
		glass.AddComponent<bglass>();
		glass.AddComponent<alpha>();
		// The shards sit at local (0, 0.5, 0) under the glass, world (0, 2.5, 30), with a material
		// of their own.
		Paint(Make("shards", 0, 0.5f, 0, glass.transform), "shards");

		GameObject water = Make("water", 0, -20, 0, null);
		water.transform.localScale = new Vector3(100, 1, 200);
		water.AddComponent<BoxCollider>();
		water.AddComponent<reseter>().hips = hips;

		GameObject cam = Make("camera", 10, 3, -4, null);
		cam.AddComponent<AudioListener>().enabled = false;
		cam.AddComponent<camara>().hips = hips;

		brain.cam = cam;
		brain.coll = coll;
		// The one lit material; the tests decide whether a dot is lit by comparing its material to
		// this object by reference.
		brain.mat = new Material { name = "lit" };
		brain.backer = Make("backer", 0, 0, 0, null);
		brain.backer.AddComponent<GUITexture>();
		brain.dot1 = Paint(Make("dot1", -1, 0, 0, null), "dim").gameObject;
		brain.dot2 = Paint(Make("dot2", 0, 0, 0, null), "dim").gameObject;
		brain.dot3 = Paint(Make("dot3", 1, 0, 0, null), "dim").gameObject;
		Make("loading", 0, 0, 0, null).AddComponent<loading>();
		// One letter per button, numbered by place: e 0, r 1, w 2, q 3, f 4, m 5, l 6; all start
		// hidden, with their GUIText off.
		string buttons = "erwqfml";
		for (int i = 0; i < buttons.Length; i++)
		{
			Button(buttons.Substring(i, 1), i, false).AddComponent<GUIText>().enabled = false;
		}
	}
}
