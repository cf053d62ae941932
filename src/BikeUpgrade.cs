using UnityEngine;

/// <summary>
/// The rider's chosen parts, carried from the upgrade page into the ride, and the ride's start and
/// finish points (read by LevelsManager for the multiplayer distance).
/// </summary>
public class BikeUpgrade : MonoBehaviour
{
	// Items are numbered from 1, as on the upgrade page.
	public static int current_bike = 1;
	public static int current_helmet = 1;
	public static int current_jacket = 1;
	public static int current_pant = 1;
	// Set by Pause_BikeMaster; RBike skips its physics step while it is true.
	public static bool IsGamePaused;

	public static BikeUpgrade Instance;
	public Vector3 StartPosition;
	public Vector3 FinalPosition;
	public float distance;

	void Awake()
	{
		Instance = this;
		IsGamePaused = false;
		StartPosition = transform.position;
	}
}
