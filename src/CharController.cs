using UnityEngine;

/// <summary>
/// The animated rider's poses: RBike leans the body forward or back with the lean input, crouches
/// it to ride with throttle and straightens it otherwise. The last pose asked for in a frame is
/// the one the body turns toward.
/// </summary>
public class CharController : MonoBehaviour
{
	public static CharController obj;
	public float leanAngle = 25.0f;
	public float poseSpeed = 10.0f;
	float pose;

	void Awake()
	{
		obj = this;
	}

	public void LeanForward()
	{
		pose = -leanAngle;
	}

	public void LeanBackWard()
	{
		pose = leanAngle;
	}

	public void LeanNormal()
	{
		pose = 0;
	}

	public void RidePose()
	{
		pose = -leanAngle / 2;
	}

	// Turns the body toward the pose's tilt about z (negative leans toward the front wheel).
	void Update()
	{
		transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0, 0, pose), Time.deltaTime * poseSpeed);
	}
}
