using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class SliderControlVertical : MonoBehaviour 
{

	public static SliderControlVertical mee;
	string clickedon = string.Empty;
	public GameObject sliderpage,loadingAnim,newusersliderPage;
	public static bool[] locks = new bool[]{false,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	int totalButtons = 2;
	public int rows = 1;
	bool mousedown;
	float inix;
	float finx;
	float diff;
	
	Vector3 sliderpos;
	float outspeed;
	float yDeff = 2; 
	bool directclick;
	public Text headTxt;
	GameObject[] iconArray,levelsArray;
	int[] tabSeries = new int[]{0,51,101,151,201,251,301,351,401,451,501,551,601,651,701,751,801,851,901,951};

	public GameObject refObj,levelObj,levelobj_parent;
	public Scrollbar _scroller,_scrollerNew;
	public Text dataErrorText;
	int  tileCount;
	bool levelsRequested;
	bool parseLevelsReady;
	List<LVO> parseLevels = new List<LVO>();
	/// <summary>
	/// Parallel lists filled together by CreatedLevelsData, so one index describes one level in all
	/// three.
	/// </summary>
	public List<string> levelsCode,CreatedPlayerName,totalPlayes;
	int dummylevelnum,SerialNum,dummyserialnum,levlnumberr;
	
	float TileVerticalCreationStart = 0.67f;

	float maxXLimit = 0.4f;
	public GameObject levelBoard;
	public Button[] allBtns;
	public GameObject sortListObject;
	public Button[] TopBtns;
	public float minXLimit; 
	void Start () 
	{
		mee = this;
	}

	void OnEnable()
	{
		checkDataReadyForTiles();
	}

	void OnDisable()
	{
	}

	/// <summary>
	/// The first time, asks Parse for every published level; later openings build from the lists
	/// already kept.
	/// </summary>
	public void checkDataReadyForTiles()
	{
		if(levelsRequested)
		{
			createTiles(levelsCode.Count);
			return;
		}
		levelsRequested = true;
		loadingAnim.SetActive(true);
		// The callback runs off the main thread, so it only keeps the levels and sets a flag that
		// Update reads.
		Parse.ParseObject.GetQuery("ULevel").FindAsync().ContinueWith(t => {
			foreach(Parse.ParseObject level in t.Result)
			{
				LVO info = new LVO();
				info.levelname = level.Get<string>("levelname");
				info.uname = level.Get<string>("uname");
				level.TryGetValue("played", out info.played);
				parseLevels.Add(info);
			}
			parseLevelsReady = true;
		});
	}

	void Update()
	{
		if(parseLevelsReady)
		{
			parseLevelsReady = false;
			for(int i=0;i<parseLevels.Count;i++)
			{
				CreatedLevelsData(parseLevels[i], i);
			}
			createTiles(parseLevels.Count);
		}
	}

	public void createTiles(int count)
	{
		tileCount = count;
		print("createTiles.. "+count);
		// Tiles are cleared first so that repeated calls do not stack new tiles on old ones.
		clearTiles();
		Create();
	}
	void Create()
	{
		// One tile a level, made from the template and filled from the kept lists.
		levelsArray = new GameObject[tileCount];
		for(int i=0;i<tileCount;i++)
		{
			levelsArray[i] = Instantiate(levelObj);
			levelsArray[i].SetActive(true);
			levelsArray[i].transform.parent = levelobj_parent.transform;
			levelsArray[i].transform.localScale = Vector3.one;
			LVO info = new LVO();
			info.levelname = levelsCode[i];
			info.uname = CreatedPlayerName[i];
			info.played = totalPlayes[i];
			levelsArray[i].GetComponent<UserLevel_BM>().TimeMsg(info);
		}
		ShowCreatedlevels();
	}

	void CreateDummyLevels()
	{
	}

	void ShowCreatedlevels()
	{
		loadingAnim.SetActive(false);
		dataErrorText.text = string.Empty;
		// The grandparents of the two template tiles are their pages; this shows the
		// created-levels page and hides the other.
		levelObj.transform.parent.parent.gameObject.SetActive(true);
		refObj.transform.parent.parent.gameObject.SetActive(false);
	}

	void CreateExtraLevels()
	{
	}

	/// <summary>
	/// Appends one level to all three lists and marks data as loaded; index only appears in the log.
	/// </summary>
	void CreatedLevelsData(LVO info ,int index = -1)
	{
		Debug.Log(index+" all levels data loaded "+info.levelname);
		levelsCode.Add(info.levelname);
		CreatedPlayerName.Add(info.uname);
		totalPlayes.Add(info.played);
		levelsloaded = true;
	}

	
	void refreshpage()
	{
	}
	
	public void OpenLevel(GameObject butn)
	{
		
	}
	/// <summary>
	/// Ignored until a level has loaded; the level code is the text of the Text component on codeLabel.
	/// </summary>
	public void StartCreatedlevelGame(GameObject codeLabel)
	{
		if (levelsloaded == true) 
		{
			LevelParser.mee.getLevelDataAt(codeLabel.GetComponent<Text>().text, false);
		}
	}
	
	void SetScrolValToZero()	
	{
		_scroller.value = 0;
		_scrollerNew.value = 0;

	}
	public void clearTiles()
	{
		if(levelsArray == null) return;
		foreach(GameObject tile in levelsArray)
		{
			Destroy(tile);
		}
	}
	void posDelay()
	{
		transform.position = new Vector3(0,minXLimit,10);
	}

	public void ShowLevelsList(int serialNo)
	{
	}
	public void CreateNewUserLevels()
	{
	}
	/// <summary>
	/// Static, so these keep their values across scene loads; nothing in this class resets
	/// levelsloaded.
	/// </summary>
	public static bool levelsloaded = false;
	public static bool levelboardopened = false;
	public static int EditorLevelsUnlocked = 1;
	public static int currentlevel_editor = 0;
	public static int currentSlectedTab = 0;
}
