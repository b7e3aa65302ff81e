// The start: does Unity's part for the scripts in src/ on the stand-in engine. It reads the commands of
// ../shared/JOBS.md, one a line, from standard input, in place of keys, touches and physics.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Begin must come first, since every command works on the engine state it sets up; the loop
	/// ends at the end of standard input.
	/// </summary>
	public static void Main()
	{
		Begin(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	/// <summary>
	/// Starts afresh at level 0, the menu.
	/// </summary>
	public static void Begin(TextWriter output)
	{
		Engine.Start(output, Scenes.Build);
	}

	/// <summary>
	/// Empty pieces are dropped, so doubled spaces are harmless and a blank line does nothing. Any
	/// exception becomes one "error:" line and the run goes on, including an index past the end
	/// when an argument is missing.
	/// </summary>
	public static void Run(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (a.Length == 0 ? "" : a[0])
			{
				case "":
					break;
				case "key":
					// Only the exact words down and up pass, and Enum.Parse here is
					// case-sensitive: "key E down" works, but "key e down" is an error.
					if (a[2] != "down" && a[2] != "up")
					{
						throw new FormatException("down or up, not " + a[2]);
					}
					Engine.Key(Enum.Parse<KeyCode>(a[1]), a[2] == "down");
					break;
				case "touch":
					// Presses the centre of the pixelInset: the button at index 1, Rect(100, 0,
					// 100, 100), is pressed at (150, 50).
					Engine.Touch(Find(a[1]).guiTexture.pixelInset.center, Enum.Parse<TouchPhase>(a[2]));
					break;
				case "frames":
					for (int n = int.Parse(a[1]); n > 0; n--)
					{
						Engine.Frame();
					}
					break;
				case "hit":
					Engine.Collide(Find(a[1]), Find(a[2]), Number(a[3]));
					break;
				case "enter":
				case "exit":
					Engine.Trigger(Find(a[1]), Find(a[2]), a[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
					break;
				case "set":
					Set(Find(a[1]), a[2], new Vector3(Number(a[3]), Number(a[4]), Number(a[5])));
					break;
				case "show":
					// The text is built before anything is written, so a getter that throws prints
					// only the error line.
					Engine.Out.Write(a.Length > 1 ? Show(Find(a[1])) : Show());
					break;
				default:
					throw new FormatException("no command " + a[0]);
			}
		}
		catch (Exception e)
		{
			Engine.Out.WriteLine("error: " + e.Message);
		}
	}

	static float Number(string s)
	{
		// Invariant culture, so "0.5" parses the same under any locale.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
	}

	/// <summary>
	/// What physics would do to an object.
	/// </summary>
	static void Set(GameObject go, string property, Vector3 v)
	{
		switch (property)
		{
			case "position":
				go.transform.position = v;
				break;
			case "eulerAngles":
				go.transform.eulerAngles = v;
				break;
			case "velocity":
			case "angularVelocity":
				Rigidbody body = go.rigidbody ?? throw new ArgumentException(go.name + " has no Rigidbody");
				if (property == "velocity")
				{
					body.velocity = v;
				}
				else
				{
					body.angularVelocity = v;
				}
				break;
			default:
				throw new ArgumentException("no property " + property);
		}
	}

	static string Show()
	{
		StringBuilder s = new StringBuilder("frame " + Engine.frameCount + ", level " + Application.loadedLevel + ", layers ignoring each other:");
		for (int a = 0; a < 32; a++)
		{
			// Physics keeps each ignored pair in both orders, so b starts at a to print each pair
			// once, smaller layer first: IgnoreLayerCollision(14, 8) shows as 8-14.
			for (int b = a; b < 32; b++)
			{
				if (Physics.GetIgnoreLayerCollision(a, b))
				{
					s.Append(" " + a + "-" + b);
				}
			}
		}
		return s.AppendLine().ToString();
	}

	/// <summary>
	/// The object's position and rotation, then each component's public fields and properties.
	/// </summary>
	static string Show(GameObject go)
	{
		StringBuilder s = new StringBuilder(go.name + " position " + go.transform.position + " rotation " + go.transform.eulerAngles + "\n");
		foreach (Component c in go.GetComponents<Component>())
		{
			s.Append("  " + c.GetType().Name + ":");
			foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public))
			{
				// Drops the shortcuts declared on Component and Object, such as name, transform
				// and rigidbody, which every component would repeat; Behaviour's enabled field
				// still shows.
				if (m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(UnityEngine.Object))
				{
					continue;
				}
				if (m is FieldInfo f)
				{
					s.Append(" " + f.Name + "=" + Text(f.GetValue(c)));
				}
				else if (m is PropertyInfo p && p.GetIndexParameters().Length == 0)
				{
					// Indexed properties are skipped, as GetValue without index arguments would
					// throw.
					s.Append(" " + p.Name + "=" + Text(p.GetValue(c)));
				}
			}
			s.AppendLine();
		}
		return s.ToString();
	}

	static string Text(object value)
	{
		// A Material is shown by name and colour; null prints as the word null, and anything else
		// goes through Convert.ToString with the invariant culture.
		if (value is Material m)
		{
			return m.name + " " + m.color;
		}
		return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
