using UnityEngine;
using UnityEngine.UI;

public class UserLevel_BM : MonoBehaviour
{
	public Text Name;			// user name ref
	public Text Code;         // level code ref
	public Text totalPlays;
	public GameObject tick;

	string levelNameString = string.Empty;
	/// <summary>
	/// Fills one row of the player-made level list from the level data.
	/// </summary>
	public void TimeMsg(LVO levelData)			// fucntion to instantiate the leveldata
	{
		Code.text = string.Empty + levelData.levelname;
		levelNameString = levelData.levelname;
		Name.text = levelData.uname;
		totalPlays.text="Plays   " + levelData.played;
		// Substring match, so a level whose name is inside another played name also shows the
		// tick.
		if(PlayerPrefs.GetString("iplayedtheselevels", string.Empty).Contains(levelData.levelname))
		{
			tick.SetActive(true);
		}
	}

	public void LoadThisLevel()		// fucntion to load the level
	{
		print("playlevel" + Name.text);
		LevelParser.mee.getLevelDataAt(levelNameString, false);
	}
}
