/*
 * Builds one button per level the player created, using the underscore-separated PlayerPrefs list
 * createulevels and filling each button from per-level keys. Awake publishes the instance as mee,
 * clears levelsCreated and zeroes the scrollbar after half a second. setCreatedItems then clones
 * refObj once per Awake. Each clone shows either the edit control or the published play, share,
 * plays and code widgets.
 */
using UnityEngine;

using UnityEngine.UI;


public class SlidercreatelvlControlHorizontal : MonoBehaviour 
{
	string clickedon = string.Empty;
	public GameObject sliderpager;
	/// <summary>
	/// Static and overwritten for every button, so after the loop it reflects only the last level's
	/// published state.
	/// </summary>
	public static bool createlvledit;
	bool mousedown;
	public static bool[] locks = new bool[]{false,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	int totalButtons = 5;
	float inix;
	float finx;
	float diff;
	
	Vector3 sliderpos;
	float outspeed;
	
	bool directclick;
	float minXLimit = -1.2f;
	public Sprite[] aa;
	public static SlidercreatelvlControlHorizontal mee;
	GameObject[] iconArray;
	public GameObject refObj;

	public Scrollbar _scroller;
	float maxXLimit;
	string[] allCreatedItes;
	public static bool levelsCreated;
	void Awake()
	{
		mee = this;
		levelsCreated = false;
		Invoke("SetScrolValToZero",0.5f);
		
	}
	private void SetScrolValToZero()	
	{
		_scroller.value = 0;
		
	}
	public void setCreatedItems()
	{
		
		print("zed allcreatedlevels="+PlayerPrefs.GetString("createulevels"));
		// A stored value of two characters or fewer is treated as no levels.
		if (PlayerPrefs.GetString ("createulevels").Length > 2)
		{
			allCreatedItes = PlayerPrefs.GetString ("createulevels").Split ('_');
		} 
		else 
		{
			allCreatedItes = new string[0];
		}
		totalButtons = allCreatedItes.Length;
		print(totalButtons+"totalButtons----");
		iconArray = new GameObject[totalButtons];
		
		print(allCreatedItes.Length+"levels");
		// Example: 5 levels give -0.17*5+0.5 = -0.35; with no levels the value is 0.5.
		minXLimit = -0.17f*totalButtons+0.5f;
		// After the first build, later calls before the next Awake recount and resize iconArray
		// but create no buttons.
		if (levelsCreated == true) 
		{
			
		}
		else
		{
			
			levelsCreated = true;
			for (int i=0; i<totalButtons; i++) 
			{
				iconArray[i] = Instantiate(refObj);
				iconArray[i].transform.parent = sliderpager.transform;
				iconArray[i].name = "Button"+i;
				iconArray[i].transform.localScale = Vector3.one;
				iconArray[i].transform.localRotation = Quaternion.identity;

				
				iconArray[i].GetComponent<prevCreated>().levelName = allCreatedItes[i];
				// Each key is the level name plus a suffix; a missing key reads here as an empty
				// string.
				iconArray[i].GetComponent<prevCreated>().totalPlays.text = PlayerPrefs.GetString(allCreatedItes[i]+"playcount");
				iconArray[i].GetComponent<prevCreated>().NameStringUname = PlayerPrefs.GetString(allCreatedItes[i]+"uname");
				print("previous created unames = "+allCreatedItes[i]+"uname =" +PlayerPrefs.GetString(allCreatedItes[i]+"uname"));
				
				print(PlayerPrefs.GetInt(allCreatedItes[i]+"skyboxnumber")+" ispublished data="+ allCreatedItes[i]+"ispublished");
				// A level saved without a theme (-1) shows the first sky.
				iconArray[i].GetComponent<prevCreated>().createlvlGui.overrideSprite = aa[Mathf.Max(0, PlayerPrefs.GetInt(allCreatedItes[i]+"skyboxnumber"))];
				
				// Only the exact string "true" counts as published. Anything else, including a
				// missing key, shows the edit control instead.
				if (PlayerPrefs.GetString(allCreatedItes[i]+"ispublished") == "true") 
				{
					print("yes zed ispublished true..");
					createlvledit = false;
					iconArray[i].GetComponent<prevCreated>().editlvl.SetActive(false);
					iconArray[i].GetComponent<prevCreated>().published.SetActive(true);
					iconArray[i].GetComponent<prevCreated>().playBtn.SetActive(true);
					iconArray[i].GetComponent<prevCreated>().sharebtn.SetActive(true);
					iconArray[i].GetComponent<prevCreated>().totalPlays.gameObject.SetActive(true);
					iconArray[i].GetComponent<prevCreated>().createdlvlcode.gameObject.SetActive(true);
				}
				else
				{
					print("no zed ispublished not true..");
					createlvledit = true;
					iconArray[i].GetComponent<prevCreated>().editlvl.SetActive(true);	
					iconArray[i].GetComponent<prevCreated>().published.SetActive(false);
					iconArray[i].GetComponent<prevCreated>().playBtn.SetActive(false);
					iconArray[i].GetComponent<prevCreated>().sharebtn.SetActive(false);
					iconArray[i].GetComponent<prevCreated>().totalPlays.gameObject.SetActive(false);
					iconArray[i].GetComponent<prevCreated>().createdlvlcode.gameObject.SetActive(false);
				}
				
			}
		}
	}
}
