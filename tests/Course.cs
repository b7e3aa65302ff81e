using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the player as a user would: its own scenes and frame loop, reached by its commands.
/// </summary>
static class Course
{
	static StringWriter output;

	/// <summary>
	/// Starts the player afresh at the menu and runs the commands.
	/// </summary>
	public static void Play(params string[] commands)
	{
		output = new StringWriter();
		Player.Begin(output);
		Run(commands);
	}

	/// <summary>
	/// JOBS.md's opening: into level 1, onto the ground and through loading; then the commands.
	/// </summary>
	public static void Start(params string[] commands)
	{
		Play("touch e Began", "frames 1", "enter coll ground", "frames 170");
		Run(commands);
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Player.Run(command);
		}
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static controller Con { get { return Get<controller>("hips"); } }
	public static brain Brain { get { return Get<brain>("hips"); } }
	public static geth Geth { get { return Get<geth>("coll"); } }
	public static Transform Hips { get { return GameObject.Find("hips").transform; } }

	/// <summary>
	/// How many times the object's AudioSource has played so far.
	/// </summary>
	public static int Sounds(string name)
	{
		return output.ToString().Split('\n').Count(line => line.Trim() == name + ": sound plays");
	}

	public static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.001f, "expected " + expected + ", got " + actual);
	}
}
