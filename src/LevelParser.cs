/*
 * Saves, loads and publishes user-made levels as XML text, and also runs a countdown display and a
 * version check. It lives across scenes and is reached through mee. A level is written from
 * MainView.allobjs as one levels element whose skyno holds "sky_distance", with one el per object
 * carrying its name, x, y and z rotation. Saved levels go to PlayerPrefs under a six-digit id
 * listed in an index string, or to Parse as a ULevel. Loading puts the sky and distance into Menu
 * and keeps the el nodes until loadMyObjectsAfterSceneLoad builds them in the next scene. Parse
 * callbacks only set flags, which Update handles on the main thread.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Xml.Serialization; 
using System.IO;


public class LevelParser : MonoBehaviour
{
	string timedis;
	public static bool startime;
	float sec = 0;
	int min = 0;
	int hou =0;
	public static GUIText displaytimer;
	public static LevelParser mee;

	static string levelpath;
	public GUIStyle spublishStyle;

	public static bool dialychallenge;
	public GameObject loadingscreen;	
	public GUITexture preloaderScreen;
	//Update popup
	public GUITexture updateBtn;
	public GUITexture UpdatePopup;
	public GUITexture CloseBtn;

	public GUITexture publishpopup;
	public GUITexture publishpopupokbtn;

	string[] atoz = new string[]{"A","B","C","D","E","F","G","H","I",
		"J","k","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};

	string countPlayedURL = "http://levels.example/levels/totalplayed.php?levelname=";

	string versioncheckurl = "http://levels.example/levels/currentversion.php";

	/// <summary>
	/// Compared as a number with the server's reply in getCurrentVerion.
	/// </summary>
	string mycurrentVerion = "21";

	public Material[] skybox;

	// For Parse.....
	private bool parseOneLevelReady = false;
	public Parse.ParseObject Onelevel;
	private Parse.ParseQuery<Parse.ParseObject> query;

	static XmlNodeList allnodes;
	/// <summary>
	/// The last serialized level. saveToServer fills it, and localSaveFun and UploadXMLDataToParse
	/// store it.
	/// </summary>
	string XmlizedString = "<main></main>";
	
	byte[] bytes;
	/// <summary>
	/// The id of the current level, shared by loading, saving, uploading and the play count.
	/// </summary>
	public static string _FileName;
	/// <summary>
	/// These flags are set from the Parse save callback and read and cleared in Update.
	/// </summary>
	public bool UploadError=false;
	public bool Uploaddone=false;
	
	void Start ()
	{ 
		loadingscreen.gameObject.SetActive(false);			
		DontDestroyOnLoad(gameObject);
		DontDestroyOnLoad(this);
		mee = this;
		startime = true;
		sec = 0f;
		min = 0;
		hou = 0;
		// The scene needs an object named CountDowntimer. For example, a 1200-pixel-wide screen
		// gives a font size of 20.
		displaytimer = GameObject.Find("CountDowntimer").GetComponent<GUIText>();
		displaytimer.fontSize = Screen.width/60;

		// The index keys start as empty strings so the later Contains and Length checks run on a
		// known string.
		if(!UnityEngine.PlayerPrefs.HasKey("ulevelss"))
		{
			PlayerPrefs.SetString("ulevelss",string.Empty);
		}

		if(!UnityEngine.PlayerPrefs.HasKey("createulevels"))
		{
			PlayerPrefs.SetString("createulevels",string.Empty);
		}

		print ("facebook Inteddd..");
		StartCoroutine("getCurrentVerion");
	}
	
	public void getLevelDataAt(string id , bool local){
		// A level kept on the device is read from its id's key; any other is fetched from Parse
		// and read in readDataOneLevelready.
		_FileName = id;
		if(local)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(PlayerPrefs.GetString(id));
			parseLevelXMLAndCreateObjs(xmlDoc);
			// A level opened for editing goes back to the editor; any other is played.
			loading.LoadTheLevel(prevCreated.lvledit ? "LevelEditor" : "LEVEL_USERS");
		}
		else
		{
			ShowLoading();
			getOneLevelFromParse(id);
		}
	}

	void ShowLoading(){
		loadingscreen.gameObject.SetActive(true);
	}
	void HideLoading(){
		loadingscreen.gameObject.SetActive(false);
	}	

	public void getOneLevelFromParse(string namee)
	{
		Onelevel = null;
		query = Parse.ParseObject.GetQuery("ULevel").WhereEqualTo("levelname",namee);
		
		Debug.Log("Fetching One Level from Parse "+namee );
		// The callback runs off the main thread, so it only sets a flag that Update reads; with
		// several matches the last one is kept, and a failed query finds none.
		query.FindAsync ().ContinueWith (t => {
			if (t.IsFaulted) Debug.Log("Error fetching the level from Parse: " + t.Exception);

			// Iterate over the results
			System.Collections.Generic.IEnumerator<Parse.ParseObject> _Levels = t.IsFaulted || t.IsCanceled ? null : t.Result.GetEnumerator();
			while(_Levels != null && _Levels.MoveNext())
			{
				Onelevel = _Levels.Current;
			}
			Debug.Log("Parse Top Levels Data is Ready....");
			parseOneLevelReady = true;
		});
	}
	
	public void readDataOneLevelready()
	{
		// Hidden first, so a missing level does not leave the loading screen up.
		HideLoading();
		if(Onelevel == null)
		{
			print("level not found "+_FileName);
			return;
		}
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(Onelevel.Get<string>("xml"));
		parseLevelXMLAndCreateObjs(xmlDoc);
		loading.LoadTheLevel("LEVEL_USERS");
		StartCoroutine(hitCountPlay(_FileName));

		// A fetched level is kept on the device and listed in "ulevelss" with its sky, as the
		// downloaded levels page reads them.
		PlayerPrefs.SetString(_FileName,Onelevel.Get<string>("xml"));
		// Menu.skyboxnumber already holds this level's sky, read by parseLevelXMLAndCreateObjs
		// above.
		PlayerPrefs.SetInt(_FileName + "skyboxnumber",Menu.skyboxnumber);
		if(!PlayerPrefs.GetString("ulevelss").Contains(_FileName))
		{
			// The first id goes in without a separator and later ones get "_". For example, ""
			// becomes "123456", then "123456_654321".
			if(PlayerPrefs.GetString("ulevelss").Length < 2)
				PlayerPrefs.SetString("ulevelss",PlayerPrefs.GetString("ulevelss")+_FileName);
			else
				PlayerPrefs.SetString("ulevelss",PlayerPrefs.GetString("ulevelss")+"_"+_FileName);
		}
	}
	
	private void parseLevelXMLAndCreateObjs(XmlDocument xmlDoc)
	{
		// "skyno" holds "sky_distance"; the pieces are built by loadMyObjectsAfterSceneLoad.
		string[] skyno = xmlDoc.DocumentElement.GetAttribute("skyno").Split('_');
		// For example, skyno "2_500" gives sky 2 and distance 500. A missing or non-numeric part
		// makes int.Parse throw.
		Menu.skyboxnumber = int.Parse(skyno[0]);
		Menu.lvldistance = int.Parse(skyno[1]);
		allnodes = xmlDoc.GetElementsByTagName("el");
	}
	
	public static void loadMyObjectsAfterSceneLoad()
	{        
		// Nothing to build until a level has been read.
		if(allnodes == null) return;
		// The level's own sky, as ThemesList applies it; a level saved before any theme was
		// picked (-1) keeps the scene's sky.
		if(Menu.skyboxnumber >= 0)
			RenderSettings.skybox = mee.skybox[Menu.skyboxnumber];
		foreach(XmlElement el in allnodes)
		{
			// Each el's name picks a prefab under Resources/OBJECTS. The new object joins both
			// lists, so the editor and RTController each see it.
			GameObject g = Instantiate(Resources.Load("OBJECTS/" + el.GetAttribute("name"))) as GameObject;
			g.name = el.GetAttribute("name");
			g.tag = "Inventory";
			g.transform.position = new Vector3(float.Parse(el.GetAttribute("xx")),float.Parse(el.GetAttribute("yy")),0);
			g.transform.eulerAngles = new Vector3(0,0,float.Parse(el.GetAttribute("rotz")));
			MainView.allobjs.Add(g);
			RTController.InventortList.Add(g);
		}
	}
	
	public void UploadXMLDataToParse()
	{
		// Spaces are removed from the stored user name before upload.
		string _userName = PlayerPrefs.GetString(PlayerPrefManager.Last_UserName).Replace(" ","");
		_userName = _userName.Replace(" ","");
		UploadError = false;
		Uploaddone  = false;

		Parse.ParseObject ulev = new Parse.ParseObject ("ULevel");
		ulev ["xml"] = XmlizedString;
		ulev ["uname"]   = _userName;
		ulev ["levelname"]   = _FileName;
		ulev ["createdBy"] = PlayerPrefs.GetString("userID");

		// The callback only sets flags. Update later hides the loading screen and shows the
		// published code.
		ulev.SaveAsync().ContinueWith (t => {
			if (t.IsCompleted && !t.IsFaulted) {
				Uploaddone = true;
			} else if (t.IsFaulted) {
				UploadError=true;
				Debug.Log("Error during submit to database Parse: " + t.Exception);
			}
		});				
	}	
	
	void UpdateMeForUpLoadxMLParse()
	{
		// Once the upload ends the loading screen goes; a published level is marked so and its
		// code shown.
		if(Uploaddone || UploadError)
		{
			HideLoading();
			if(Uploaddone)
			{
				PlayerPrefs.SetString(_FileName + "ispublished","true");
				if(LevelEditorController.instance)
					LevelEditorController.instance.ShowPublish(_FileName);
			}
			// Both flags are cleared, so each upload's outcome is handled once.
			Uploaddone = UploadError = false;
		}
	}



byte[] StringToUTF8ByteArray(string pXmlString) {
	System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
	return encoding.GetBytes(pXmlString);
}
	
	public void saveToServer(bool local)
	{
		// Saving works only in the editor scene.
		if(Application.loadedLevelName != "LevelEditor")
		{
			print("you are not into LevelEditor saveToServer Not Works..");
			return;
		}
		XmlizedString = getallobj_str();		
		// A level opened for editing keeps its id, so the save overwrites it; otherwise a new
		// random id is made.
		if(prevCreated.lvledit)
		{
			_FileName = prevCreated.overwriteLevelName;
			print("Same file saving Overwrite...");
		}else{
			_FileName = randomIDGenerator();
			print("New file saving..."+_FileName);
		}
		
		// A local save stops here. Otherwise the loading screen shows until the upload ends.
		if(local){ localSaveFun();return;}

		if(loadingscreen)loadingscreen.gameObject.SetActive(true);
		bytes = StringToUTF8ByteArray(XmlizedString);	
		UploadXMLDataToParse();
	}

	void localSaveFun()
	{
		// The level text is written on every save. The index entry and per-level settings are
		// written only the first time an id is saved.
		PlayerPrefs.SetString(_FileName,XmlizedString);

		if(!PlayerPrefs.GetString("createulevels").Contains(_FileName))
		{
			print("saved prev level in local database="+PlayerPrefs.GetString("createulevels"));

			if(PlayerPrefs.GetString("createulevels").Length < 2)
				PlayerPrefs.SetString("createulevels",PlayerPrefs.GetString("createulevels")+_FileName);
			else
				PlayerPrefs.SetString("createulevels",PlayerPrefs.GetString("createulevels")+"_"+_FileName);
		
			PlayerPrefs.SetInt(_FileName + "skyboxnumber",Menu.skyboxnumber);
			PlayerPrefs.SetInt(_FileName + "lvldistance",Menu.lvldistance);
			PlayerPrefs.SetString(_FileName + "ispublished","false");
			PlayerPrefs.SetString(_FileName + "uname",PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));

			// Later saves in this session overwrite the same id instead of making a new one.
			prevCreated.overwriteLevelName = _FileName;
			prevCreated.lvledit = true;
		}

		print("saved to local ="+PlayerPrefs.GetString("createulevels") + " "+ _FileName+"uname="+PlayerPrefs.GetString(_FileName + "uname"));
	}
	
	string randomIDGenerator()
	{
		// The int overload excludes 9, so each of the six digits is 1 to 8, as in "374821".
		int rrandomNO = UnityEngine.Random.Range (1,9);
		int rrandomNO1 = UnityEngine.Random.Range (1,9);
		int rrandomNO2 = UnityEngine.Random.Range (1,9);
		int rrandomNO3 = UnityEngine.Random.Range (1,9);
		int rrandomNO4 = UnityEngine.Random.Range (1,9);
		int rrandomNO5 = UnityEngine.Random.Range (1,9);
		return (rrandomNO + "" + rrandomNO1 + "" + rrandomNO2 + "" + rrandomNO3 + "" + rrandomNO4 + "" + rrandomNO5);
	}
	
	string getallobj_str()
	{
		string pXmlString = "<levels skyno='"+Menu.skyboxnumber+"_"+Menu.lvldistance+"'>"; 
		print("getAllObjs="+ MainView.allobjs + "_" + MainView.allobjs.Count);
		
		foreach(GameObject g in MainView.allobjs)
		{			
			// Objects destroyed since they were added are skipped.
			if(g){
				pXmlString += "<el name='"+ g.name +"' xx='"+ g.transform.position.x +"' yy='"+ g.transform.position.y +"' rotz='"+ g.transform.eulerAngles.z + "' />";
			}			
		}
		
		pXmlString += "</levels>";
		Debug.Log ("Saving XML=" + pXmlString);
		return pXmlString;
	}
	
	void Update ()
	{
        if(parseOneLevelReady)
		{
		// Cleared before handling, so a fetched level is read once.
		parseOneLevelReady = false;
		readDataOneLevelready();
		}

		UpdateMeForUpLoadxMLParse();
		if(Input.GetMouseButtonDown(0))
		{
			forerrorpop(Input.mousePosition);
		}

		// A daily challenge starts the countdown at 23:59:60.
		if(LevelParser.dialychallenge)
		{
			LevelParser.dialychallenge = false;
			sec = 60;
			min = 59;
			hou = 23;
		}

		if(LevelParser.startime)
		{
			sec -= Time.deltaTime;
			// When the floored seconds hit 0 and minutes remain, seconds reset to 60 and one
			// minute is taken; with no minutes left, an hour is taken and minutes go to 59.
			if(Mathf.Floor(sec) == 0 && min !=0)
			{
				sec =60;
			min--;
			}
			if(min == 0 && Mathf.Floor(sec) == 0)
			{
				hou--;
				if(hou < 0)
				{
					hou = 0;
				}else
				{
					sec = 60;
					min = 59;
				}
			}
			// Shown as h:m:s with the seconds floored, for example "23:59:59".
			timedis = hou.ToString()+":"+min.ToString()+":"+Mathf.Floor(sec).ToString();
			displaytimer.text = timedis;
		}
		// When the clock passes zero the countdown stops, with the hours held at 0. Setting sec
		// above zero starts it again on the next frame.
		if(sec <= 0)
		{
			LevelParser.startime = false;
		}
		else
		{      
			LevelParser.startime = true;	 
		}			
		
	}

	void forerrorpop(Vector2 poss)
	{


		// Every click is tested against the update popup's buttons in screen pixels.
		Rect btnRect  = updateBtn.GetComponent<GUITexture>().GetScreenRect();

		if(btnRect.Contains(poss))
		{
			Application.OpenURL("market://details?id=com.calvivia.stuntman3d");
		}

		btnRect  = CloseBtn.GetComponent<GUITexture>().GetScreenRect();
		
		if(btnRect.Contains(poss))
		{
			// The close button slides the popup parts below the screen, then loads the Menu scene
			// one second later through gomenuf.
			Premenu.runWithOutStop = true;
			iTween.MoveTo(UpdatePopup.gameObject,iTween.Hash("y",-0.45,"time",0.5f,"delay",0,"easetype","easeInExpo"));
			iTween.MoveTo(updateBtn.gameObject,iTween.Hash("y",-0.48,"time",0.5f,"delay",0,"easetype","easeInExpo"));
			iTween.MoveTo(CloseBtn.gameObject,iTween.Hash("y",-0.65,"time",0.5f,"delay",0,"easetype","easeInExpo"));
			Invoke("gomenuf",1);
		}

	}

	void gomenuf()
	{
		Application.LoadLevel("Menu");
	}


	/// <summary>
	/// Blocks until the server answers. For a 200–298 status it returns the text from one read of
	/// up to 80 characters; on any exception it returns an empty string.
	/// </summary>
	public string GetHtmlFromUri(string resource)
	{
		string html = string.Empty;
		System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(resource);
		try {
			using (System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse())
			{
				bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
				if (isSuccess)
				{
					using (System.IO.StreamReader reader = new System.IO.StreamReader(resp.GetResponseStream()))
					{
						char[] cs = new char[80];
						reader.Read(cs, 0, cs.Length);
						
						foreach(char ch in cs)
						{
							html += ch;
						}
					}			    
				}
			}
		} catch
		{
			return string.Empty;
		}
		return html;
	}
	
	IEnumerator hitCountPlay(string  lvl)
	{
		// Keeps only the part before the first dot, so "abc.xml" becomes "abc".
		if(lvl.Contains(".xml"))
			lvl = lvl.Split(new char[]{'.'})[0];

		WWW countRequest = new WWW(countPlayedURL+lvl);
		Debug.Log("play count incrementor"+lvl);
		yield return countRequest;
		// A failed request is ignored.
		if(countRequest.error == null)
			print("added play count +++");
	}
	
	public static void shareMyLevelCode(string levelcodee)
	{
		// Fills link, name, picture, caption and description entries, with the name carrying the
		// level code.
		System.Collections.Generic.Dictionary<string, object> fb_params;			
		System.Collections.Generic.Dictionary<string, object> myfb_params;						

		myfb_params = new System.Collections.Generic.Dictionary<string, object>();
		myfb_params.Add("link",         "http://apps.example/apps/moregames/share.php?game_id=com.calvivia.stuntman3d" );
		myfb_params.Add("name",         "My Level code: "+levelcodee);
		myfb_params.Add("picture",      "http://apps.example/apps/moregames/images/2697stuntman3d.jpg" );

		myfb_params.Add("caption",      "Stunt Man 3D -New Bike Racing Game" );
		myfb_params.Add("description",  "Can you Play my created level in stuntman 3D -New Bike Racing Game" );			
		
		fb_params = myfb_params;
	}

	IEnumerator getCurrentVerion()
	{
		WWW getV = new WWW(versioncheckurl);
		Debug.Log("jon getting versionr");
		yield return getV;
		if(getV.error == null)
		{
			// Any difference from the server's number shows the popup, whether the server's is
			// newer or older. A non-numeric reply makes int.Parse throw.
			if(int.Parse(mycurrentVerion) != int.Parse(getV.text))
			{
				print("jon got current version="+getV.text+"!==?? myveriosn="+mycurrentVerion);		
				// The popup, button and close button slide up into view at fixed heights of 0.62,
				// 0.66 and 0.8.
				Premenu.runWithOutStop = false;
				iTween.MoveTo(UpdatePopup.gameObject,iTween.Hash("y",0.62,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				iTween.MoveTo(updateBtn.gameObject,iTween.Hash("y",0.66,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				iTween.MoveTo(CloseBtn.gameObject,iTween.Hash("y",0.8,"time",0.5f,"delay",0,"easetype","easeInExpo"));
			}
		}
	}
}
