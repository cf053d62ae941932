using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the levels downloaded from other players.
/// </summary>
public class prevDonloaded : MonoBehaviour
{
	public string levelName;
	public Image myLvlGui;

	public void PlayLevel()
	{
		prevCreated.lvledit = false;
		LevelParser.mee.getLevelDataAt(levelName, true);
	}
}
