using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the levels the player created: edit it again, or play and share it once published.
/// </summary>
public class prevCreated : MonoBehaviour
{
	// Set while an existing level is edited; LevelParser then saves over overwriteLevelName.
	public static bool lvledit;
	public static string overwriteLevelName;

	public string levelName;
	public string NameStringUname;
	public GameObject editlvl, playBtn, published, sharebtn;
	public Image createlvlGui;
	public Text totalPlays;
	public Text createdlvlcode;

	void Start()
	{
		createdlvlcode.text = levelName;
	}

	public void EditLevel()
	{
		lvledit = true;
		overwriteLevelName = levelName;
		LevelParser.mee.getLevelDataAt(levelName, true);
	}

	public void PlayLevel()
	{
		lvledit = false;
		LevelParser.mee.getLevelDataAt(levelName, true);
	}

	public void ShareLevel()
	{
		LevelParser.shareMyLevelCode(levelName);
	}
}
