using UnityEngine;

/// <summary>
/// Opens the menu scene on the page that the previous scene asked for (2 is the user levels page
/// that the editor and the tutorial return to), then forgets it.
/// </summary>
public class AllMenuController_BikeMaster : MonoBehaviour
{
	public static int startwithPage;
	public GameObject[] pages;	// by page number: 0 main menu, 1 worlds, 2 user levels

	void Start()
	{
		if (startwithPage > 0)
		{
			pages[0].SendMessage("Close");
			pages[startwithPage].SetActive(true);
			pages[startwithPage].SendMessage("Open");
		}
		startwithPage = 0;
	}
}
