/*
 * xUnit tests that feed ordered command strings (touches, key presses and releases, collision
 * enters, exits and hits, frame counts and set values) through Course's Play, Start and Run
 * helpers. They then assert on hips velocity and position, fields of Con and Geth, hinge joints,
 * sound counts and layer collisions. Each assertion follows the commands whose effect it checks.
 */
using UnityEngine;
using Xunit;
using static Course;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void KeysBeforeLoadingEndsDoNothing()
	{
		// Even with E and W held after 170 frames of ground contact (1 plus 169), velocity and
		// Con.urlegx must stay zero.
		Play("touch e Began", "frames 1", "enter coll ground", "frames 169", "key E down", "key W down", "frames 1");
		Assert.Equal(Vector3.zero, Get<Rigidbody>("hips").velocity);
		Assert.Equal(0f, Con.urlegx);
	}

	[Fact]
	public void RunStartsOnlyOnTheGround()
	{
		// Ground is exited before E is pressed, so 14 held frames must still leave the hips at
		// rest.
		Start("exit coll ground", "key E down", "frames 14");
		Assert.Equal(Vector3.zero, Get<Rigidbody>("hips").velocity);
		Assert.Equal(0f, Con.urlegx);
	}

	[Fact]
	public void LiftComesOncePerGroundContactAirborneAndForTwoPressesAtMost()
	{
		Start("key E down", "frames 1", "exit coll ground", "key E up", "frames 1", "key R down", "frames 1",
			"set hips velocity 0 0 0", "key R up", "frames 1", "key R down", "frames 1");
		// The second airborne R press after zeroing velocity must add no lift.
		Assert.Equal(0f, Get<Rigidbody>("hips").velocity.y);
		Run("enter coll ground", "key E down", "frames 1", "exit coll ground", "key E up", "key R down", "frames 1");
		// Touching the ground again allows one more 1.5 lift.
		Assert.Equal(1.5f, Get<Rigidbody>("hips").velocity.y);
		Start("frames 20", "key W down", "frames 1", "key W up", "set hips velocity 0 0 0", "frames 1", "key W down", "frames 1");
		Assert.Equal(1.5f, Get<Rigidbody>("hips").velocity.y);
		Run("key W up", "set hips velocity 0 0 0", "frames 1", "key W down", "frames 1");
		// A third W press in the air gives nothing, so lift comes from two presses at most.
		Assert.Equal(0f, Get<Rigidbody>("hips").velocity.y);
		Run("key W up", "enter coll ground", "frames 1", "key W down", "frames 1");
		Assert.Equal(1.5f, Get<Rigidbody>("hips").velocity.y);
	}

	[Fact]
	public void LedgeWithoutWKeepsTheFigureOnTheGroundEvenAfterItLeaves()
	{
		Start("set hips position 0 -1 -10.5", "enter coll ground", "frames 1");
		// Without W held, Geth.fuck stays 0 and the hips keep the set position.
		Assert.Equal(0, Geth.fuck);
		Near(new Vector3(0, -1, -10.5f), Hips.position);
		Run("exit coll ground", "key E down", "frames 1");
		Assert.Equal(9f, Get<Rigidbody>("hips").velocity.z);
	}

	[Fact]
	public void EachHandGrabsALedgeOnceUntilItLetsGo()
	{
		Start("key W down", "frames 1", "set hips position 0 -1 -10.5", "hit rhand ground 5", "frames 1", "key T down", "frames 1",
			"key W down", "frames 1", "set hips position 0 -1 -10.5", "hit rhand ground 5");
		Assert.Equal(0, Geth.fuck);
		Run("hit lhand ground 5");
		// The left hand's first hit raises the count to 1, while the right hand's repeat hit never
		// did.
		Assert.Equal(1, Geth.fuck);
		Run("frames 1", "key Alpha4 down", "frames 1", "key W down", "frames 1", "set hips position 0 -1 -10.5", "hit rhand ground 5");
		Assert.Equal(1, Geth.fuck);
	}

	[Fact]
	public void BarMustBeACylinderAndNeedsAnEPressAfterLettingGo()
	{
		Start("enter rhand ground");
		Assert.Null(Get<HingeJoint>("rhand"));
		Run("enter rhand Cylinder", "key W down", "frames 1", "key W up", "frames 1", "enter rhand Cylinder");
		// Releasing W is not enough; the hinge needs an E press first.
		Assert.Null(Get<HingeJoint>("rhand"));
		Run("key E down", "frames 1", "enter rhand Cylinder");
		Assert.NotNull(Get<HingeJoint>("rhand"));
	}

	[Fact]
	public void SoftHitsAndLandingsOffTheGroundMakeNoSound()
	{
		Start("hit glass hips 13", "hit footl ground 13", "hit footl glass 20");
		// A foot hit of 13 on the ground makes no sound, but 20 on glass does.
		Assert.Equal(0, Sounds("footl"));
		Assert.Equal(1, Sounds("glass"));
		Start("hit glass hips 13");
		Assert.Equal(0, Sounds("glass"));
		Assert.True(Get<Collider>("glass").enabled);
	}

	[Fact]
	public void TouchButtonsDoWhatTheirKeysDo()
	{
		Start("touch e Began", "frames 1");
		Assert.Equal(9f, Get<Rigidbody>("hips").velocity.z);
		Run("touch e Stationary", "touch f Began", "frames 1", "set hips eulerAngles 20 0 0", "frames 1");
		// An X angle of 20 degrees is brought to 6, checked to 3 decimal places.
		Assert.Equal(6f, Hips.eulerAngles.x, 3);
		Run("exit coll ground", "touch e Ended", "frames 1", "touch l Began", "frames 1");
		Assert.Equal(-30f, Con.lulc);
		Assert.True(Physics.GetIgnoreLayerCollision(8, 14));
		Run("touch l Ended", "frames 1");
		Assert.Equal(80f, Con.lul);
		Run("touch q Began", "frames 1");
		Assert.Equal(100f, Con.lul);
		Assert.False(Physics.GetIgnoreLayerCollision(8, 14));
		Run("touch q Ended", "frames 1", "touch w Began", "frames 1");
		Assert.Equal(30f, Con.lul);
		Run("set hips position 0 -1 -10.5", "enter coll ground", "frames 1", "touch f Began", "frames 1");
		Near(new Vector3(0, 1.3f, -10.6f), Hips.position);
		Run("touch r Began", "frames 1");
		Near(new Vector3(0, 1.3f, 0), Hips.position);
		Assert.Equal(10f, Con.lul);
	}
}
