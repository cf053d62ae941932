/*
 * Builds bare game objects for track pieces, obstacles and old camera scripts, wires the fields
 * each component reads, then feeds collisions, triggers, mouse input and run time through Host and
 * checks the resulting transforms or bodies. Each fact builds its own objects. Static flags such
 * as pendulumTrigger.canMovePend or the editor pause flags outlive a fact, so the facts that
 * depend on them set them first.
 */
using UnityEngine;
using Xunit;

// Track pieces and the older camera scripts: one test per kind of behaviour.
public class ObstacleTests : GameTest
{
	/// <summary>
	/// Compares within a distance of 0.001 rather than exactly, because positions reached by tweens
	/// or physics carry float rounding. The message prints both vectors, so a failure shows how far
	/// off the position was.
	/// </summary>
	public static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.001f, "expected " + expected + ", was " + actual);
	}

	/// <summary>
	/// An object at the origin carrying a 2D collider and named like one of the bike's wheel
	/// colliders, such as coll_front_wheel, to be handed to a trigger as the other object.
	/// </summary>
	static GameObject Wheel(string name)
	{
		var w = Obj(name, Vector3.zero);
		w.AddComponent<Collider2D>();
		return w;
	}

	[Fact]
	public void PiecesSpinAndTiltUnderTheRearWheelThenSnapBack()
	{
		var gear = Obj("Gear", Vector3.zero).AddComponent<Rotate>();
		gear._myAxis = Rotate.Axis.z;
		gear.speed = 90;
		var track = Obj("Track", Vector3.zero).AddComponent<Rotatethistrack>();
		track.axisname = "z";
		track.rotationvalue = 30;
		track.tweentime = 0.5f;
		var tracks = Obj("Tracks", Vector3.zero);
		var flat = Obj("Flat", Vector3.zero, tracks);
		Obj("Turned", Vector3.zero, tracks).transform.eulerAngles = new Vector3(0, 45, 0);
		var tilt = Obj("Tilt", Vector3.zero).AddComponent<Rotatetrack>();
		// The tilt is given Tracks as its parent, and the test expects Flat, a child of Tracks, to
		// turn with it. Turned starts at 45 degrees about y, so the children do not all begin
		// aligned.
		tilt.parent = tracks.transform;
		tilt.axisname = "z";
		tilt.rotationvalue = 30;
		tilt.tweentime = 0.5f;
		var wheel = Obj("rear", Vector3.zero);
		wheel.tag = "Rearwheel";
		// Sends one contact phase to both pieces at once, so a single call stands for the rear
		// wheel touching or leaving both the track and the tilt.
		System.Action<string> wheelOn = phase => { Host.Collide(track.gameObject, wheel, phase); Host.Collide(tilt.gameObject, wheel, phase); };

		Host.Run(1f);
		// A speed of 90 over one second of run time is expected to leave the gear at 90 degrees
		// about z, compared to whole degrees.
		Assert.Equal(90, gear.transform.localEulerAngles.z, 0);
		wheelOn("Enter");
		// 0.6 seconds covers the 0.5 second tweentime, so the 30 degree turn about z has finished.
		Host.Run(0.6f);
		Assert.Equal(30, track.transform.eulerAngles.z, 1);
		wheelOn("Exit");
		Host.Run(5f);
		wheelOn("Enter");
		// After the Exit and five seconds, a fresh Enter followed by 5.1 seconds must again leave
		// both the track and Flat turned 30 degrees.
		Host.Run(5.1f);
		Assert.Equal(30, track.transform.eulerAngles.z, 1);
		Assert.Equal(30, flat.transform.eulerAngles.z, 1);
		wheelOn("Exit");
		// After the last Exit and a long run, both pieces are expected back: the track at 0 about
		// z, and Flat at exactly the identity rotation.
		Host.Run(10.1f);
		Assert.Equal(0, track.transform.eulerAngles.z, 1);
		Assert.Equal(Quaternion.identity, flat.transform.rotation);
	}

	[Fact]
	public void MenuRoadStepsForwardAndLoops()
	{
		var road = Obj("MenuRoad").AddComponent<menuCartRide>();
		road.mainRoad1 = Obj("Road1");
		road.mainRoad2 = Obj("Road2");
		// Ten frames put Road1 at z 10, one unit per frame. 440 more frames would carry it to 450
		// if it kept going, so the expected 2 shows the road wrapping around instead of growing.
		Host.Frame(10);
		Assert.Equal(10f, road.mainRoad1.transform.position.z);
		Host.Frame(440);
		Assert.Equal(2f, road.mainRoad1.transform.position.z);
	}

	[Fact]
	public void FrontWheelTriggerSendsThePieceAlongItsPath()
	{
		var path = Obj("Path", Vector3.zero).AddComponent<iTweenPath>();
		// The mover finds the path through this name, which its Pathstring matches. The two nodes
		// run 10 units along x at height 5.
		path.pathName = "lift1";
		path.nodes.Add(new Vector3(0, 5, 0));
		path.nodes.Add(new Vector3(10, 5, 0));
		var piece = Obj("Piece", Vector3.zero);
		var mover = Obj("Mover", Vector3.zero, piece).AddComponent<Moveinpath>();
		mover.Pathstring = "lift1";
		mover.Timetofinish = 1;
		var trigger = Obj("Trigger", Vector3.zero, piece).AddComponent<Checktriggeraction>();
		trigger.Refobj = mover.gameObject;
		Host.Frame();

		Host.Trigger(trigger.gameObject, Wheel("coll_front_wheel"));
		Host.Run(0.5f);
		// Half of the one-second Timetofinish is expected at x 2.5, only a quarter of the 10-unit
		// path, so the motion is not linear in time. The further 0.6 seconds then lands it on the
		// last node.
		Near(new Vector3(2.5f, 5, 0), mover.transform.localPosition);
		Host.Run(0.6f);
		Near(new Vector3(10, 5, 0), mover.transform.localPosition);
	}

	[Fact]
	public void BlockFallsAfterTheWheelTouchesIt()
	{
		var block = Obj("Block", new Vector3(0, 10, 0));
		var top = Obj("Top", new Vector3(0, 10, 0), block).AddComponent<fallingCube>();
		Host.Frame();

		// The rear wheel touches the child Top, but the Rigidbody is looked for on the parent
		// Block.
		Host.Collide(top.gameObject, Wheel("coll_rear_wheel"));
		Host.Run(0.3f);
		// At 0.3 seconds after the touch there is still no Rigidbody, so the fall waits. By 0.8
		// seconds one exists, moving down faster than 1 and already below its start at y 10.
		Assert.Null(block.GetComponent<Rigidbody>());
		Host.Run(0.5f);
		Assert.True(block.GetComponent<Rigidbody>().velocity.y < -1);
		Assert.True(block.transform.position.y < 10);
	}

	[Fact]
	public void PendulumSwingsOnlyOnceAWheelHasHitItsTrigger()
	{
		// canMovePend is static and survives between facts, so it is cleared before the fact and
		// again at its end.
		pendulumTrigger.canMovePend = false;
		var trigger = Obj("PendTrigger", Vector3.zero);
		trigger.AddComponent<pendulumTrigger>();
		var pend = Obj("Pendulum", Vector3.zero).AddComponent<Pend>();
		pend.Angles = Vector3.forward;
		pend.pendTrigger = trigger;

		Host.Run(1f);
		// Without a hit on its trigger, a second of running leaves the pendulum unrotated.
		Assert.Equal(Quaternion.identity, pend.transform.rotation);
		Host.Collide(trigger, Obj("front wheel", Vector3.zero));
		Host.Run(0.5f);
		float a = pend.transform.eulerAngles.z;
		Host.Run(0.5f);
		// Two z readings half a second apart must differ at one decimal place, which shows the
		// pendulum is swinging rather than resting at a new angle.
		Assert.NotEqual(a, pend.transform.eulerAngles.z, 1);
		pendulumTrigger.canMovePend = false;
	}

	[Fact]
	public void SpringPushesTheBikeAwayAndBouncesUp()
	{
		var body = Obj("body", new Vector3(0, 1, 0)).AddComponent<Rigidbody>();
		// With gravity off, any upward velocity seen after the contact comes from the spring.
		body.useGravity = false;
		var spring = Obj("Bouncer", Vector3.zero).AddComponent<springPush>();
		spring.bikeBody = body.gameObject;
		spring.force = 500;
		spring.totalTime = 1;

		Host.Collide(spring.gameObject, Obj("rear wheel", Vector3.zero));
		Host.Frame(2);
		Assert.True(body.velocity.y > 0);
		Host.Run(1.1f);
		// After the one-second totalTime, the Bouncer itself is expected at y 10, checked to three
		// decimals.
		Assert.Equal(10, spring.transform.position.y, 3);
	}

	[Fact]
	public void TrackFillBringsThePieceInLineWithItsReference()
	{
		var fill = Obj("Fill", Vector3.zero).AddComponent<TrackFill>();
		// Only x is brought in line. Gap keeps its y of 1 while its x goes from -4 to Ref's 6,
		// giving (6, 1, 0), and Ref's y of 3 is ignored.
		fill.axisToMove = "x";
		fill.objectToMove = Obj("Gap", new Vector3(-4, 1, 0));
		fill.refObject = Obj("Ref", new Vector3(6, 3, 0));

		Host.Trigger(fill.gameObject, Wheel("coll_front_wheel"));
		Host.Run(1.1f);
		Near(new Vector3(6, 1, 0), fill.objectToMove.transform.position);
	}

	[Fact]
	public void OldFollowCamerasCloseOnTheirTarget()
	{
		var target = Obj("Player", new Vector3(50, 2, 0));
		var side = Obj("SideCam", Vector3.zero).AddComponent<SmoothFollow_2>();
		side.target = target.transform;
		var rcam = Obj("RCam", new Vector3(0, 0, -5), null).AddComponent<RCamFollow>();
		rcam.Target = Obj("Bike", Vector3.zero).transform;
		Host.Frame();

		// The target is moved after the first frame, so RCam is checked following a change rather
		// than its start. It is expected at (20, 0, -5), keeping its own z offset.
		rcam.Target.position = new Vector3(20, 0, 0);
		Host.Run(3f);
		// SmoothFollow_2 is expected to settle 3 units short of the Player on x and 3 units above
		// it: (47, 5, 0) against (50, 2, 0).
		Near(new Vector3(47, 5, 0), side.transform.position);
		Near(new Vector3(20, 0, -5), rcam.transform.position);
	}

	[Fact]
	public void MouseDragsARigidbodyAlongTheCameraRay()
	{
		// The camera stands 10 units back on z facing the box, so a ray through the screen centre
		// hits the 4 by 4 collider.
		var cam = Obj("Main Camera", new Vector3(0, 0, -10));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		var drag = cam.AddComponent<camnew10>();
		drag.NeedMouseOver = true;
		var box = Obj("Box", Vector3.zero);
		box.AddComponent<BoxCollider>().size = new Vector3(4, 4, 1);
		box.AddComponent<Rigidbody>().useGravity = false;
		Host.Frame();

		Host.SetButton("Drag Button", true);
		// The press starts over the box straight ahead of the camera. Moving to 700 on the next
		// frame is expected to pull the box more than 0.3 towards +x.
		Host.SetMouse(new Vector2(640, 360), true);
		Host.Frame();
		Host.SetMouse(new Vector2(700, 360), true);
		Host.Frame();
		Assert.True(box.transform.position.x > 0.3f);
	}

	[Fact]
	public void EditorCameraPansWithADragCoastsAfterReleaseAndStopsAtTheLevelEnd()
	{
		// These static flags are set to the values the controller needs for panning, since other
		// facts may leave them changed.
		MainView.nowinTestMode = false;
		Editortarget.ispaused = false;
		InventoryList.isOpen = false;
		TutorialCheck.inTutorialMoode = false;
		// The end marker at x 50 is the limit the camera is expected to stop at.
		Obj("LevelComplete_End", new Vector3(50, 0, 0));
		var cam = Obj("Main Camera", new Vector3(10, 0, -10));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<RTCameraController>();
		Host.Run(1.1f);

		foreach (float x in new[] { 640f, 540f })
		{
			Host.SetMouse(new Vector2(x, 360), true);
			Host.Frame();
		}
		// A 100-pixel drag to the left, from 640 to 540, moves the camera from x 10 to 13, three
		// world units the other way.
		Assert.Equal(13, cam.transform.position.x, 3);
		Host.SetMouse(new Vector2(540, 360), false);
		// After release the camera keeps moving: two seconds of coasting carry it to x 43.
		Host.Run(2f);
		Assert.Equal(43, cam.transform.position.x, 1);

		// A 1000-pixel drag would carry the camera far past x 50, yet it is expected to stop
		// exactly at the LevelComplete_End marker.
		foreach (float x in new[] { 1200f, 200f })
		{
			Host.SetMouse(new Vector2(x, 360), true);
			Host.Frame();
		}
		Host.SetMouse(new Vector2(200, 360), false);
		Host.Run(1f);
		Assert.Equal(50, cam.transform.position.x, 3);
	}
}
