using UnityEngine;

/// <summary>
/// The animated rider's poses: RBike leans the body forward or back with the lean input, crouches
/// it to ride with throttle and straightens it otherwise.
/// </summary>
public class CharController : MonoBehaviour
{
	public static CharController obj;
	public float leanAngle = 25.0f;
	public float poseSpeed = 10.0f;

	void Awake()
	{
		obj = this;
	}

	public void LeanForward()
	{
		Pose(-leanAngle);
	}

	public void LeanBackWard()
	{
		Pose(leanAngle);
	}

	public void LeanNormal()
	{
		Pose(0);
	}

	public void RidePose()
	{
		Pose(-leanAngle / 2);
	}

	// Turns the body toward the pose's tilt about z (negative leans toward the front wheel).
	void Pose(float angle)
	{
		transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0, 0, angle), Time.deltaTime * poseSpeed);
	}
}
