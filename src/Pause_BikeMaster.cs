using UnityEngine;

/// <summary>
/// Pause panel: Open stops the ride; its buttons resume it or go home.
/// </summary>
public class Pause_BikeMaster : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive(true);
		BikeUpgrade.IsGamePaused = true;
		Time.timeScale = 0;
	}

	public void Resume()
	{
		gameObject.SetActive(false);
		BikeUpgrade.IsGamePaused = false;
		Time.timeScale = 1;
	}

	public void GoHome()
	{
		BikeUpgrade.IsGamePaused = false;
		Time.timeScale = 1;
		loading.LoadTheLevel("2StuntmasterMenu");
	}
}
