/*
 * Plays each job as command lines, the same ones Player.Run reads, through Play, Start and Run
 * from the statically imported Course. It then checks the scripts' fields, joints, bodies, sounds
 * and ignored collisions after an exact number of frames. Euler angles are compared to three
 * decimals and positions through Near.
 */
using UnityEngine;
using Xunit;
using static Course;

/// <summary>
/// One test a job of ../shared/JOBS.md, in its order.
/// </summary>
public class JobTests
{
	[Fact]
	public void MenuButtonsLoadTheirLevels()
	{
		Play("touch e Began", "frames 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("hips"));
		Play("touch w Began", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LoadingLightsTheDotsThenOpensInputAndClearsTheCover()
	{
		// Counting from the enter, dot1 is lit on the 50th frame, dot2 on the 100th and dot3 on
		// the 150th. Input opens on the 170th frame, loading is gone on the 200th and backer on
		// the 250th.
		Play("touch e Began", "frames 1", "enter coll ground", "frames 49");
		Material lit = Brain.mat;
		Assert.NotSame(lit, Get<Renderer>("dot1").material);
		Run("frames 1");
		Assert.Same(lit, Get<Renderer>("dot1").material);
		Assert.NotSame(lit, Get<Renderer>("dot2").material);
		Run("frames 50");
		Assert.Same(lit, Get<Renderer>("dot2").material);
		Run("frames 50");
		Assert.Same(lit, Get<Renderer>("dot3").material);
		Run("frames 19");
		Assert.Equal(1, Brain.inputenable);
		Assert.False(Get<GUITexture>("e").enabled);
		Run("frames 1");
		Assert.Equal(0, Brain.inputenable);
		Assert.True(Get<AudioListener>("camera").enabled);
		foreach (string button in new[] { "e", "r", "w", "q", "f", "m", "l" })
		{
			Assert.True(Get<GUITexture>(button).enabled && Get<GUIText>(button).enabled);
		}
		Run("frames 29");
		Assert.NotNull(GameObject.Find("loading"));
		Run("frames 1");
		Assert.Null(GameObject.Find("loading"));
		Run("frames 49");
		// Assert.True and Assert.False use Object's bool conversion, which turns false once the
		// backer is destroyed. Find then gives null because Destroy removed the backer from the
		// live list.
		Assert.True(Brain.backer);
		Run("frames 1");
		Assert.False(Brain.backer);
		Assert.Null(GameObject.Find("backer"));
	}

	[Fact]
	public void RunAlternatesPosesHoldsPitchAndStandsAfterRelease()
	{
		Start("key E down", "frames 1");
		foreach (Rigidbody body in Hips.GetComponentsInChildren<Rigidbody>())
		{
			// GetComponentsInChildren includes the hips' own Rigidbody, so every body of the
			// figure, hips included, must move at (0, 0, 9).
			Assert.Equal(new Vector3(0, 0, 9), body.velocity);
		}
		// Fourteen frames after the press the joint still turns at 14; on the fifteenth it flips
		// to -14.
		Run("frames 13");
		Assert.Equal(14f, Get<ConfigurableJoint>("ulegr").targetAngularVelocity.x);
		Run("frames 1");
		Assert.Equal(-14f, Get<ConfigurableJoint>("ulegr").targetAngularVelocity.x);
		Run("set hips eulerAngles 20 0 0", "frames 1");
		// Precision 3 rounds both values to three decimals, which absorbs the error of the Euler
		// round trip.
		Assert.Equal(6f, Hips.eulerAngles.x, 3);
		Run("set hips eulerAngles 0 0 0", "frames 1");
		Assert.Equal(1f, Hips.eulerAngles.x, 3);
		Run("key E up", "frames 20");
		Assert.Equal(80f, Con.lul);
		Run("frames 1");
		Assert.Equal(10f, Get<ConfigurableJoint>("ulegl").highAngularXLimit.limit);
		Assert.Equal(0f, Con.urlegx);
		Near(new Vector3(0, 1.25f, 0), Hips.position);
	}

	[Fact]
	public void BackwardTiltWhileRunningIsHeldAtOneDegree()
	{
		Start("key E down", "frames 1", "set hips eulerAngles -2 0 0", "frames 1");
		// eulerAngles reads -2 as 358, within 0..360, so this check expects the pitch raised back
		// to 1.
		Assert.Equal(1f, Hips.eulerAngles.x, 3);
	}

	[Fact]
	public void UpperArmsTakeTheirSecondLimitBackOnZ()
	{
		Start();
		foreach (string arm in new[] { "ruarm", "luarm" })
		{
			// Scenes gives both upper-arm joints 45 on Y and on Z, so 0 on Z here means the
			// scripts have changed it by the time Start returns, while Y keeps 45.
			Assert.Equal(0f, Get<ConfigurableJoint>(arm).angularZLimit.limit);
			Assert.Equal(45f, Get<ConfigurableJoint>(arm).angularYLimit.limit);
		}
	}

	[Fact]
	public void JumpLiftsInTheJumpPoseAndExtendsOnRelease()
	{
		Start("frames 20", "key W down", "frames 1");
		Assert.Equal(30f, Get<ConfigurableJoint>("ulegl").highAngularXLimit.limit);
		Assert.Equal(-14f, Con.urlegx);
		Assert.Equal(new Vector3(0, 1.5f, 0), Get<Rigidbody>("head").velocity);
		Assert.Equal(new Vector3(-11, 0, 0), Get<Rigidbody>("head").angularVelocity);
		Run("key W up", "frames 1");
		Assert.Equal(24f, Get<ConfigurableJoint>("ulegr").targetAngularVelocity.x);
		Assert.Equal(120f, Con.lul);
	}

	[Fact]
	public void AirborneFlipSpreadsIgnoresGlassThenCorksAndOpensOut()
	{
		Start("key E down", "frames 1", "exit coll ground", "key E up", "frames 1", "key R down", "frames 1");
		Assert.Equal(-30f, Get<ConfigurableJoint>("ulegl").lowAngularXLimit.limit);
		// Layer 8 holds the figure and 14 the glass, as Scenes sets them; the airborne flip makes
		// the two layers ignore each other.
		Assert.True(Physics.GetIgnoreLayerCollision(8, 14));
		Assert.Equal(1.5f, Get<Rigidbody>("hips").velocity.y);
		Assert.Equal(5.5f, Get<Rigidbody>("hips").angularVelocity.x);
		Run("key R up", "frames 20");
		Assert.Equal(80f, Con.lul);
		Run("frames 1");
		Assert.Equal(90f, Con.lul);
		// This time there is no exit from the ground, and R gives 30 and leaves layers 8 and 14
		// colliding.
		Start("frames 20", "key R down", "frames 1");
		Assert.Equal(30f, Con.lul);
		Assert.False(Physics.GetIgnoreLayerCollision(8, 14));
		Run("key R up", "frames 1");
		Assert.Equal(120f, Con.lul);
	}

	[Fact]
	public void TuckThenExtendByStance()
	{
		Start("frames 20", "key Q down", "frames 1");
		Assert.Equal(100f, Get<ConfigurableJoint>("ulegl").highAngularXLimit.limit);
		Assert.Equal(-40f, Con.sl);
		Run("key Q up", "frames 1");
		Assert.Equal(10f, Get<ConfigurableJoint>("footr").targetAngularVelocity.x);
		Run("key E down", "frames 1", "key Q down", "frames 1", "key Q up", "frames 1");
		Assert.Equal(24f, Get<ConfigurableJoint>("footr").targetAngularVelocity.x);
	}

	[Fact]
	public void TurnsFaceAndRunEitherWay()
	{
		Start("key RightArrow down", "frames 1", "key E down", "frames 1");
		// RightArrow turns the hips to yaw 180, so the run speed shows on z as -9 instead of 9.
		Assert.Equal(180f, Hips.eulerAngles.y, 3);
		Assert.Equal(-9f, Get<Rigidbody>("spine").velocity.z);
		Assert.Equal(1, Get<camara>("camera").zcam);
		Assert.Equal(1, Geth.leftorright);
		Run("key E up", "key LeftArrow down", "frames 1", "key E down", "frames 1");
		Assert.Equal(0f, Hips.eulerAngles.y, 3);
		Assert.Equal(9f, Get<Rigidbody>("spine").velocity.z);
		Assert.Equal(0, Get<camara>("camera").zcam);
		Assert.Equal(0, Geth.leftorright);
	}

	[Fact]
	public void ResetReturnsToTheStartStandingWithInputOpen()
	{
		// The commands end with the figure hanging at a ledge, as in the ledge test, with
		// inputenable at 1.
		Start("key E down", "frames 1", "exit coll ground", "key E up", "frames 1", "key R down", "frames 1", "key R up",
			"key W down", "frames 1", "set hips position 0 -1 -10.5", "enter coll ground", "frames 1");
		Assert.Equal(1, Brain.inputenable);
		Run("key T down", "frames 1");
		// (0, 1.3, 0) is the hips' place in Scenes, so T puts the figure back at its start.
		Near(new Vector3(0, 1.3f, 0), Hips.position);
		Assert.Equal(10f, Con.lul);
		Assert.Equal(0, Brain.inputenable);
		Assert.False(Physics.GetIgnoreLayerCollision(8, 14));
		Run("frames 14");
		Assert.Equal(0f, Con.urlegx);
	}

	[Fact]
	public void TouchResetLetsBodiesAndGlassCollideAgain()
	{
		Start("key E down", "frames 1", "exit coll ground", "key E up", "frames 1", "key R down", "frames 1", "key R up", "touch r Began", "frames 1");
		Assert.False(Physics.GetIgnoreLayerCollision(8, 14));
	}

	[Fact]
	public void MenuButtonLoadsTheMenu()
	{
		Start("touch m Began", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("menu"));
	}

	[Fact]
	public void LedgeGrabHangsAtTheEdgeAndClimbsOnAlpha4()
	{
		// Moving lhand away first checks that the grab puts the hand back at its Scenes place
		// (-0.6, -0.1, 0) under hips; the hips end 0.1 further back on z, at -10.6.
		Start("key W down", "frames 1", "set lhand position 5 5 5", "set hips position 0 -1 -10.5", "enter coll ground", "frames 1");
		Near(new Vector3(0, -1, -10.6f), Hips.position);
		Near(new Vector3(-0.6f, -0.1f, 0), GameObject.Find("lhand").transform.localPosition);
		Assert.Equal(142f, Con.lul);
		Assert.Equal(1, Sounds("hips"));
		Assert.Equal(1, Brain.inputenable);
		Assert.Equal(0.1f, Get<BoxCollider>("coll").size.y);
		Run("key Alpha4 down", "frames 1");
		Near(new Vector3(0, 1.3f, -10.6f), Hips.position);
		Assert.Equal(9f, Get<Rigidbody>("hips").velocity.z);
		Assert.Equal(0, Brain.inputenable);
		Assert.Equal(0, Geth.fuck);
		Start("key W down", "frames 1", "set hips position 0 -1 -10.5", "hit rhand ground 5", "frames 1");
		Near(new Vector3(0, -1, -10.6f), Hips.position);
	}

	[Fact]
	public void AfterARightTurnALedgeIsGrabbedOnlyWithAJump()
	{
		Start("key RightArrow down", "frames 1", "set hips position 0 -1 50.5", "enter coll ground", "frames 1");
		Assert.Equal(0, Geth.fuck);
		Near(new Vector3(0, -1, 50.5f), Hips.position);
		// No frame runs between the enter and the asserts, so coll's height of 0.1 and gotup 0 are
		// set by the trigger call itself.
		Run("key W down", "frames 1", "set hips position 0 -1 50.5", "enter coll ground");
		Assert.Equal(0.1f, Get<BoxCollider>("coll").size.y);
		Assert.Equal(0, Brain.gotup);
		Run("frames 1");
		// After the right turn the snap goes 0.1 toward +z, from 50.5 to 50.6, mirroring the move
		// from -10.5 to -10.6 in the ledge test.
		Near(new Vector3(0, -1, 50.6f), Hips.position);
	}

	[Fact]
	public void BarGrabHingesBothHandsSwingsAndLetsGo()
	{
		// Only rhand enters the trigger, yet both hands get a HingeJoint on the bar.
		Start("key E down", "frames 1", "key E up", "frames 1", "enter rhand Cylinder");
		Rigidbody bar = Get<Rigidbody>("Cylinder");
		Assert.Same(bar, Get<HingeJoint>("rhand").connectedBody);
		Assert.Same(bar, Get<HingeJoint>("lhand").connectedBody);
		Assert.Equal(new Vector3(-1, 0.3f, 0), Get<HingeJoint>("lhand").connectedAnchor);
		Assert.Equal(1, Sounds("hips"));
		Run("key E down", "frames 1");
		Assert.Equal(-16f, Con.urarmx);
		Run("key E up", "frames 1");
		Assert.Equal(16f, Con.urarmx);
		Run("key W down", "frames 1");
		Assert.Null(Get<HingeJoint>("rhand"));
		// W destroys both joints, and GetComponent then finds none, since destroying a component
		// removes it from its object's list.
		Assert.Null(Get<HingeJoint>("lhand"));
	}

	[Fact]
	public void GlassBreaksOnAHardHitOrASpinningBody()
	{
		Start();
		Assert.Equal(new Color(1, 1, 1, 0.3f), Get<Renderer>("glass").material.color);
		Assert.Equal(new Color(1, 1, 1, 0.3f), Get<Renderer>("shards").material.color);
		Run("hit glass hips 14");
		Assert.Equal(1, Sounds("glass"));
		Assert.False(Get<Collider>("glass").enabled);
		Run("hit glass hips 14");
		Assert.Equal(1, Sounds("glass"));
		Start("set hips angularVelocity 0 0 21", "hit glass hips 1");
		Assert.Equal(1, Sounds("glass"));
	}

	[Fact]
	public void HardLandingOnGroundPlaysTheSound()
	{
		Start("hit footl ground 14", "hit head ground 20");
		Assert.Equal(1, Sounds("footl"));
		Assert.Equal(1, Sounds("head"));
	}

	[Fact]
	public void WindVolumeFollowsSpeedUpToOne()
	{
		Start("set spine velocity 0 6 8", "frames 1");
		// A velocity of (0, 6, 8) has magnitude 10 and gives volume 0.4, compared to five
		// decimals; magnitude 30 reaches the cap of 1.
		Assert.Equal(0.4f, Get<AudioSource>("spine").volume, 5);
		Run("set spine velocity 0 0 30", "frames 1");
		Assert.Equal(1f, Get<AudioSource>("spine").volume);
	}

	[Fact]
	public void HitFromBelowPassesUpThroughTheGround()
	{
		Start("set hips position 0 -1 0", "hit hips ground 5", "frames 1");
		// With the hips at y -1, the hit makes hips and ground ignore each other. Back at y 0, one
		// frame restores the pair, and a hit from y 1 leaves it colliding.
		Assert.True(Physics.GetIgnoreCollision(Get<Collider>("hips"), Get<Collider>("ground")));
		Run("set hips position 0 0 0", "frames 1");
		Assert.False(Physics.GetIgnoreCollision(Get<Collider>("hips"), Get<Collider>("ground")));
		Run("set hips position 0 1 0", "hit hips ground 5");
		Assert.False(Physics.GetIgnoreCollision(Get<Collider>("hips"), Get<Collider>("ground")));
	}

	[Fact]
	public void WaterResetsTheFigure()
	{
		Start("key E down", "frames 1", "set hips position 2 -19 30", "hit water footl 3");
		Near(new Vector3(0, 1.3f, 0), Hips.position);
		Assert.Equal(10f, Con.lul);
		Run("frames 14");
		Assert.Equal(0f, Con.urlegx);
	}

	[Fact]
	public void CameraFollowsTheHipsMirroredAfterARightTurn()
	{
		Start("set hips position 0 5 7", "frames 1");
		// Scenes puts the camera at (10, 3, -4) and the hips at (0, 1.3, 0), an offset of (10,
		// 1.7, -4). The camera keeps that offset, and after a right turn the z part flips to +4.
		Near(new Vector3(10, 6.7f, 3), GameObject.Find("camera").transform.position);
		Run("key RightArrow down", "frames 1");
		Near(Hips.position + new Vector3(10, 1.7f, 4), GameObject.Find("camera").transform.position);
	}
}
