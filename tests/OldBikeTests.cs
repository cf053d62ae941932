/*
 * Builds an old-generation bike by hand in LEVEL3, with wheel colliders, meshes, rider, follow
 * camera and UI touch colliders. It then checks the skins chosen through the Menu counters and how
 * throttle, release and lean touches act on the bike, rider, wheel colour and rear pendulum. The
 * bike and helmet stay inactive until every field is set, so their components wake with complete
 * references.
 */
using UnityEngine;
using Xunit;

public class OldBikeTests : GameTest
{
	/// <summary>
	/// Creates a child of parent at a local offset and returns the component added to it.
	/// </summary>
	static T Part<T>(string name, Transform parent, Vector3 local) where T : Component, new()
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent);
		g.transform.localPosition = local;
		return g.AddComponent<T>();
	}

	[Fact]
	public void TouchesRideAndLeanTheBikeWearingTheChosenSkins()
	{
		// These static counters choose the skins. The textures asserted after the first frame
		// carry the same numbers: Helmet3, jersy2, pant4 and BIKE2.
		Menu.packcount = 1; Menu.counthelmet = 3; Menu.countjersey = 2; Menu.countpaint = 4; Menu.countbike = 2;
		Host.LoadScene("LEVEL3");
		var ground = new GameObject("Ground").AddComponent<BoxCollider>();
		ground.size = new Vector3(100, 1, 100);
		ground.transform.position = new Vector3(0, -0.5f, 0);

		var bike = new GameObject("Bike");
		// The bike stays inactive while its parts are wired, so its components start with every
		// reference set.
		bike.SetActive(false);
		bike.transform.position = new Vector3(0, 0.6f, 0);
		// Turned 90 degrees about y, the bike's forward axis is world x, which is why its speed is
		// read from velocity.x until the heading is reset.
		bike.transform.rotation = Quaternion.Euler(0, 90, 0);
		bike.AddComponent<Rigidbody>().useGravity = false;
		var pro = bike.AddComponent<Pro_Bike>();
		pro.coll_frontWheel = Part<WheelCollider>("coll_front_wheel", bike.transform, new Vector3(0, 0, 1));
		pro.coll_rearWheel = Part<WheelCollider>("coll_rear_wheel", bike.transform, new Vector3(0, 0, -1));
		pro.meshFrontWheel = Part<Renderer>("front wheel", pro.coll_frontWheel.transform, Vector3.zero).gameObject;
		pro.meshRearWheel = Part<Renderer>("rear wheel", pro.coll_rearWheel.transform, Vector3.zero).gameObject;
		pro.CoM = Part<Transform>("CoM", bike.transform, Vector3.zero);
		pro.rearPendulumn = Part<Transform>("Pendulum", bike.transform, Vector3.zero);
		pro.steeringWheel = Part<Transform>("Steering", bike.transform, Vector3.zero);
		pro.suspensionFront_down = Part<Transform>("Fork", bike.transform, Vector3.zero);
		var seat = Part<Renderer>("Seat", bike.transform, Vector3.zero);
		// The seat material is named seat, and after the first frame it is expected to carry the
		// BIKES/BIKE2/Seat2 texture.
		seat.sharedMaterial.name = "seat";
		seat.gameObject.AddComponent<biketexturechange>();
		var rider = Part<Rigidbody>("Rider", bike.transform, Vector3.up);
		rider.useGravity = false;
		rider.gameObject.AddComponent<CharController>();
		pro.CharBody = rider;
		pro.smoothFollowRef = new GameObject("Main Camera").AddComponent<SmoothFollowCs>();
		pro.GearRatio = new float[] { 4, 3, 2 };
		pro.UICamera = new GameObject("UICamera").AddComponent<Camera>();
		pro.UICamera.transform.position = new Vector3(0, 100, 0);
		// The touch colliders sit 5 units in front of the UI camera, which is raised to y 100 away
		// from the ride.
		Part<BoxCollider>("ForwardInput", pro.UICamera.transform, new Vector3(0, 0, 5));
		Part<BoxCollider>("RightLean", pro.UICamera.transform, new Vector3(3, 0, 5));
		var helmet = Part<Renderer>("Helmetobj", rider.transform, Vector3.zero).gameObject.AddComponent<Helmetchange>();
		helmet.gameObject.SetActive(false);
		helmet.Jersey = Part<Renderer>("Jersey", rider.transform, Vector3.zero).gameObject;
		helmet.Paint = Part<Renderer>("Paint", rider.transform, Vector3.zero).gameObject;
		helmet.gameObject.SetActive(true);
		bike.SetActive(true);
		Host.Frame();
		Assert.Equal("Helmets/Helmet3", helmet.GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal("Jersey/jersy2", helmet.Jersey.GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal("Pants/pant4", helmet.Paint.GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal("BIKES/BIKE2/Seat2", seat.material.mainTexture.name);

		// A touch at (640, 360) is taken as the throttle, and half a second of it must push
		// velocity.x above 1.
		Host.SetTouches(new Vector2(640, 360));
		Host.Run(0.5f);
		Vector3 v = bike.GetComponent<Rigidbody>().velocity;
		Assert.True(v.x > 1, "throttle speeds the bike up");
		// While throttling, the rear wheel mesh is expected to be green. Later, with the throttle
		// lifted under a lean, it is expected to be black.
		Assert.Equal(Color.green, pro.meshRearWheel.GetComponent<Renderer>().material.color);

		Host.SetTouches();
		Host.Run(0.2f);
		Assert.True(bike.GetComponent<Rigidbody>().velocity.x < v.x, "without throttle the ground slows it");
		// The lean touch point comes from projecting the RightLean collider through the UI camera.
		Vector2 lean = pro.UICamera.WorldToScreenPoint(GameObject.Find("RightLean").transform.position);
		Host.SetTouches(lean);
		Host.Run(0.5f);
		Assert.True(rider.velocity.x > 0, "leaning pushes the rider forward");
		// 335 degrees about z is a lean of -25 for the rider.
		Assert.Equal(335f, rider.transform.localEulerAngles.z, 0);
		Host.SetTouches(new Vector2(640, 360), lean);
		Host.Run(0.2f);
		Host.SetTouches(lean);
		Host.Run(0.1f);
		Assert.Equal(Color.black, pro.meshRearWheel.GetComponent<Renderer>().material.color);
		// The pendulum angle is wrapped into -180 to 180 before comparing, so 352 becomes (352 +
		// 180) % 360 - 180 = -8. It is expected to equal -8 plus 100 times the rear wheel's local
		// y.
		Assert.Equal(-8 + pro.meshRearWheel.transform.localPosition.y * 100, (pro.rearPendulumn.transform.localEulerAngles.x + 180) % 360 - 180, 1);

		Host.SetTouches();
		// With an identity rotation the bike faces z, so this checks that the ground slows it
		// along that heading as well.
		bike.transform.rotation = Quaternion.identity;
		bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);
		Host.Run(0.2f);
		Assert.True(bike.GetComponent<Rigidbody>().velocity.z < 4, "heading along z the ground slows it too");
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception"));
	}
}
