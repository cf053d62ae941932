/*
 * Builds one preview button for each downloaded level listed in PlayerPrefs under ulevelss,
 * separated by underscores. Awake publishes the instance as mee, clears levelsDownloaded and
 * schedules the scrollbar reset. setDownloadedItems then clones refObj under sliderpage once per
 * Awake, tagging each clone with its level name and a sky preview sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderControlHorizontal : MonoBehaviour 
{
	string clickedon = string.Empty;
	public GameObject sliderpage;
	bool mousedown;
	public static bool[] locks = new bool[]{false,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	int totalButtons = 10;
	float inix;
	float finx;
	float diff;
	
	Vector3 sliderpos;
	float outspeed;
	
	bool directclick;
	float minXLimit = -1.2f;
	public Sprite[] aa;
	public static SliderControlHorizontal mee;
	GameObject[] iconArray;
	public GameObject refObj;

	public Scrollbar _scroller;
	float maxXLimit;
	string[] allDownloadedItes;
	public static bool levelsDownloaded;
	void Awake()
	{
		mee = this;
		levelsDownloaded = false;
		Invoke("SetScrolValToZero",0.5f);
		
	}
	private void SetScrolValToZero()	
	{
		_scroller.value = 0;
		
	}
	public void setDownloadedItems()
	{
		
		print("setDownloadedItem="+PlayerPrefs.GetString("ulevelss"));
		// A stored value of two characters or fewer counts as empty. For example, "a_b" splits
		// into two levels, while "" gives none.
		if (PlayerPrefs.GetString ("ulevelss").Length > 2)
		{
			allDownloadedItes = PlayerPrefs.GetString ("ulevelss").Split ('_');
		} 
		else 
		{
			allDownloadedItes = new string[0];
		}
		print(totalButtons+"fff");
		totalButtons = allDownloadedItes.Length;
		iconArray = new GameObject[totalButtons];
		
		// Buttons are built only on the first call after Awake. Later calls just recount and
		// resize iconArray, leaving its slots null.
		if (levelsDownloaded) 
		{
			Debug.Log("levelsDownloaded"+levelsDownloaded);
		}
		else
		{
			Debug.Log("levelsDownloaded");
			levelsDownloaded = true;
			
			for(int i=0;i<totalButtons;i++)
			{
				iconArray[i] = Instantiate(refObj);
				iconArray[i].SetActive(true);
				// Scale and rotation are reset after parenting, so each clone sits at unit local
				// scale under sliderpage.
				iconArray[i].transform.parent = sliderpage.transform;
				iconArray[i].transform.localScale = Vector3.one;
				iconArray[i].transform.localRotation = Quaternion.identity;
				iconArray[i].name = "Button"+i;
				iconArray[i].GetComponent<prevDonloaded>().levelName = allDownloadedItes[i];
				
				print("skybox=="+PlayerPrefs.GetInt(allDownloadedItes[i]+"skyboxnumber"));
				// The saved skybox index picks the preview sprite; a missing key reads 0, a level
				// saved without a theme (-1) shows the first, and any value must be below aa.Length.
				iconArray[i].GetComponent<prevDonloaded>().myLvlGui.overrideSprite = aa[Mathf.Max(0, PlayerPrefs.GetInt(allDownloadedItes[i]+"skyboxnumber"))];
				
			}
		}
	}
	
}
