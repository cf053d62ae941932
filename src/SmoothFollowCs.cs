using UnityEngine;

/// <summary>
/// Side-view camera that follows the rider. RBike hands it the bike as player and the hips as
/// playerhead; after a crash it follows the head. Camera triggers pick one of three long views,
/// each further back than the last.
/// </summary>
public class SmoothFollowCs : MonoBehaviour
{
	public static SmoothFollowCs mee;
	public Transform player;
	public Transform playerhead;
	public bool Islongview, Islongview2, Islongview3;

	public float distance = 10.0f;
	public float height = 2.0f;
	public float[] longDistances = { 15.0f, 20.0f, 25.0f };
	public float damping = 5.0f;

	void Awake()
	{
		mee = this;
	}

	void LateUpdate()
	{
		if (!player)
			return;
		float d = distance;
		if (Islongview)
			d = longDistances[0];
		else if (Islongview2)
			d = longDistances[1];
		else if (Islongview3)
			d = longDistances[2];
		Vector3 wantedPosition = new Vector3(player.position.x, player.position.y + height, player.position.z - d);
		transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);
	}
}
