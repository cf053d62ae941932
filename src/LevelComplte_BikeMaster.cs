using UnityEngine;

/// <summary>
/// Level complete panel: opened by the controllers after the finish; Next plays the next level.
/// </summary>
public class LevelComplte_BikeMaster : MonoBehaviour
{
	// The last level of a world; NextLevel goes home after it.
	public int lastLevel = 15;

	public void Open()
	{
		Time.timeScale = 1;
		gameObject.SetActive(true);
	}

	public void NextLevel()
	{
		gameObject.SetActive(false);
		Time.timeScale = 1;
		if (LevelSelection_BikeMaster.SelectedLevel >= lastLevel)
		{
			loading.LoadTheLevel("2StuntmasterMenu");
			return;
		}
		LevelSelection_BikeMaster.SelectedLevel++;
		// SelectedLevel is 1-based, levelToLoad 0-based.
		LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel - 1;
		loading.LoadTheLevel("1GamePlay");
	}
}
