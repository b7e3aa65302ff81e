using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	[Fact]
	public void TouchOnELoadsLevelOne()
	{
		StringWriter output = new StringWriter();
		Player.Begin(output);
		Player.Run("touch e Began");
		Player.Run("frames 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("hips"));
		Assert.Contains("level 1 loaded", output.ToString());
	}
}
