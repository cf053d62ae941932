/*
 * Runs the menu's level picker and an upgrade shop with five item rows, keeping item ownership and
 * cash in PlayerPrefs. Start resets shared static flags, writes any missing save keys through
 * Checkgameenums, then fades the buttons by ownership through Checklocks, which reads the unlock
 * strings those defaults create. Each left click goes to clickcontrol, which hit-tests the level,
 * item and Buy buttons. Picking an item records its slot in the static counters and either shows
 * its price or marks it available. A Buy click passes the remembered slot, parsed price and row
 * name to Checkstatus, which deducts cash, sets that slot's character in the unlock string and
 * refreshes the fades.
 */
using UnityEngine;
using Facebook.Unity;
public class Menu : MonoBehaviour
{
	/// <summary>
	/// Cost, Earnedcash and Buy are looked up by name in Start, so every other method here needs
	/// Start to have run first.
	/// </summary>
	GUIText Cost;
	GUIText Earnedcash;
	GUITexture Buy;
	/// <summary>
	/// These hold the 1-based slot last clicked in each row. Picking a pack also copies its number
	/// into bikenumber.
	/// </summary>
	public static int bikenumber, helmetcount, jerseycount, packcount, paintcount,Levelnumber;
	// upgrades level
	public static int countbike, counthelmet, countjersey, countpack, countpaint;
	public static int skyboxnumber = -1;

	string Upgradename;
	/// <summary>
	/// Every item selection sets ispurchased to false, and a successful Checkstatus sets it to
	/// true. The Buy button only acts while it is false.
	/// </summary>
	bool islevels, isbike , ishelmet, ispack, isjersey, ispaint, inupgrade, ispurchased,isfreecoins,isbuycoins;
	/// <summary>
	/// checkstatusnumber holds the 1-based slot of the last unowned item picked. Checkstatus puts
	/// it back to 0, which disables Buy until another unowned item is picked.
	/// </summary>
	int levelcount, camview, checkstatusnumber;
	/// <summary>
	/// Each price table has ten entries, and slot n (1 to 9) is priced at entry n, so entry 0 is
	/// never read here. The Paint row is priced from trousercost. Being serialized, these values
	/// can be overridden in the Unity inspector.
	/// </summary>
	[SerializeField]
	int[] helmetcost = { 0, 500, 200, 400, 600, 1000, 1200,1500,2200,2800 };
	[SerializeField]
	int[] trousercost = { 0, 500, 300, 500, 800, 1200, 1500,1800,3000,4000 };
	[SerializeField]
	int[] jacketcost =  {0, 500, 300, 500, 800, 1200, 1500,1800,3000,4000 };
	[SerializeField]
	int[] bikecost   =  {0, 500, 15000, 25000, 40000,50000, 100000, 120000,180000,200000  };
	[SerializeField]	
	int[] packcost   = {0,1000,15600,26000,41600,53000,104000,124000,186000,208000 };
	/// <summary>
	/// Start clears all five of these flags each time the menu loads.
	/// </summary>
	public static bool Isdialymode,islevelcomplete,Iscreatenew,InCrateLvl,InDownloadLvl;
	public static int lvldistance=1;
	 

	/// <summary>
	/// Resets flags held by other classes, selects slot 1 in every row, binds the UI texts, then
	/// calls Checkgameenums before Checklocks. Checklocks indexes characters 0 to 8 of each unlock
	/// string, so those keys must already exist.
	/// </summary>
	void Start ()
	{  
		MainView.nowinTestMode=false;
		prevCreated.lvledit=false;
		BodyTriggerCs.EditorlevelComplete=false;
		BodyTriggerCs.Islevelcompleted=false;
		Leveltarget.isreset=true;
		triggercheck.savepos=Vector3.zero;
		InCrateLvl=false;
		InDownloadLvl = false;

		Isdialymode = false;
		skyboxnumber = -1;
		lvldistance=1;
		Iscreatenew=false;

		GetComponent<AudioSource>().Play ();
		Levelnumber = 1;
		levelcount = 0;
		bikenumber = 1;
		helmetcount = 1;
		jerseycount = 1;
		packcount = 1;
		paintcount = 1;
		countbike = 1;
		counthelmet = 1;
		countjersey = 1;
		countpack = 1;
		countpaint = 1;
		camview = 1;

		
			
		Cost = GameObject.Find ("Cost").GetComponent <GUIText>(); 
		Earnedcash = GameObject.Find ("Earnedcash").GetComponent <GUIText>(); 
		// Font size follows the screen width. A 1080-pixel-wide screen gives 36.
		Earnedcash.fontSize = Screen.width / 30;
		Cost.fontSize = Screen.width / 30;  
		Cost.text = string.Empty; 
		// This runs before Checkgameenums, so on a first launch it shows PlayerPrefs' default of
		// 0.
		Earnedcash.text = PlayerPrefs.GetInt (gameEnum.Earnedcash).ToString (); 

		Buy = GameObject.Find ("Buy").GetComponent <GUITexture>(); 
		// Buy starts on the "Available" texture, so no purchase can happen until an unowned item
		// is picked.
		Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D; 
 
		// Only counts up to 14 are copied into Levelnumber; a count not saved yet reads as the 1
		// that Checkgameenums writes. A higher count leaves Levelnumber at 1.
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked )<=14)
		{
			Levelnumber = PlayerPrefs.GetInt (gameEnum.LevelsUnlocked, 1);    
		} 

		Checkgameenums (); 
		Checklocks ();
	} 
 
	void Update (){ 
		if (Input.GetMouseButtonDown (0)) {
			clickcontrol (Input.mousePosition); 
		}
	}

	/// <summary>
	/// Checks the click position against every level button, then every item slot in all five rows
	/// and the Buy button. The checks are independent, so every rectangle containing the point is
	/// handled.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{  


		// Only levels 1 to 13 are checked. A level button responds only when the saved
		// LevelsUnlocked is at least its number.
		for (int i = 1; i < 14; i++) {
			
			if (GameObject.Find ("Level" + i).GetComponent <GUITexture> ().GetScreenRect ().Contains (pos) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= i) {
				Menu_Vallavex.levelSelectionDown();
				Menu_Vallavex.upgradePageUp();
				
				Levelnumber = i;
				
				
				// Slides the Buy button, price text, bike details and upgrade play button into
				// view on the upgrade page.
				iTween.MoveTo (GameObject.Find ("Buy"), iTween.Hash ("y", 0.4, "time", 0.5, "delay", 0, "easeType", "easeOutExpo"));
				iTween.MoveTo (GameObject.Find ("Cost"), iTween.Hash ("y", 0.46, "time", 0.5, "delay", 0, "easeType", "easeOutExpo"));
				
				
				iTween.MoveTo (GameObject.Find ("Bikedetails"), iTween.Hash ("y", 0.65, "time", 0.5, "delay", 0.05, "easeType", "easeOutExpo"));
				
				iTween.MoveTo (GameObject.Find ("upgradePlay"), iTween.Hash ("y", 0.3746055, "time", 0.8, "delay", 0.05, "easeType", "easeOutExpo"));
				
				
			} 
			
			
			
		} 
		
		// Slot i + 1 of each row corresponds to character i of that row's unlock string.
		for (int i = 0; i < 9; i++) {
			if (GameObject.Find ("Bike" + (i + 1)).GetComponent <GUITexture> ().GetScreenRect ().Contains (pos) ) {
				Upgradename = "Bike";
				ispurchased = false;
				string unlockString= PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				// A '1' in this position means the bike is owned. With the default "100000000",
				// only i = 0 is owned.
				char owned=unlockString[i]; 
				bikenumber = i+1;
				biketexturechange.isbikeclicked = true;
					
				GameObject.Find("Bikedetails").GetComponent<GUITexture>().texture = Resources.Load("Bikes/Bike"+(i+1)+"details") as Texture2D;
				
				
				GameObject particle=Instantiate(Resources.Load("HelixHealing")as GameObject, GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation)as GameObject;
				
				// The particle effect is removed after two seconds.
				Destroy(particle,2);
				
				iTween.MoveTo (GameObject.Find ("BikeBody"), iTween.Hash ("y", -1.16, "time", 0.5, "delay", 0,"easeType","easeInExpo"));
				
				
				
				// The return move starts 0.75 s after the click, which is 0.25 s after the 0.5 s
				// drop has finished.
				iTween.MoveTo (GameObject.Find ("BikeBody"), iTween.Hash ("y", 0.0636, "time", 0.5, "delay", 0.75, "easeType", "easeOutElastic"));
				
				// Owned: the bike becomes the equipped one and Buy shows available. Not owned: the
				// slot is remembered for Buy and its price is shown. For example, i = 2 unowned
				// shows bikecost[3], which is 25000.
				if (owned == '1') {
					countbike = i + 1;
					Cost.text = string.Empty;
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
				} else {
					checkstatusnumber  = i + 1;
					Cost.text = bikecost [i + 1].ToString ();
					Buy.GetComponent <GUITexture>().texture = Resources.Load("Buy" ) as Texture2D;
				}
			}
			
			// The helmet row follows the same owned-or-price pattern as bikes. helmetcount is set
			// before Viewhelmettexture is called.
			if(GameObject.Find("Helmet" + (i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
						{
							helmetcount = i+1;
				
							GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
				
							Upgradename = "Helmet";
							ispurchased = false;
				
							print("times" + (i+1));
							string unlockString= PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
							char owned=unlockString[i]; 
							if (owned == '1') {
								counthelmet = i + 1;
								Cost.text = string.Empty;
								Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
							} else {
							checkstatusnumber  = i + 1;
						Cost.text = helmetcost [i + 1].ToString ();
								Buy.GetComponent <GUITexture>().texture = Resources.Load("Buy" ) as Texture2D;
							}
						}
			
						// Jacket buttons use the "Jersey" upgrade name, the Jerseyunlocked string
						// and jacketcost.
						if(GameObject.Find("Jacket" + (i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
											{
												Upgradename = "Jersey";
												ispurchased = false;
					
												string unlockString= PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
												char owned=unlockString[i];
												jerseycount = i+1;
					
												GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
					
												if (owned == '1') {
													countjersey = i + 1;
													Cost.text = string.Empty;
													Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
												} else {
													checkstatusnumber  = i + 1;
													Cost.text = jacketcost [i + 1].ToString ();
													Buy.GetComponent <GUITexture>().texture = Resources.Load("Buy" ) as Texture2D;
												}
											}
											
											
			
							// Selecting a pack also sets bikenumber and replays the bike
							// animation. If the pack is owned, countbike is set to the pack's
							// number as well.
							if(GameObject.Find("Pack" + (i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
														{
															print (string.Empty+PlayerPrefs.GetString(gameEnum.Packsunlocked));
															Upgradename = "Pack";
															ispurchased = false;
				
															string unlockString= PlayerPrefs.GetString(gameEnum.Packsunlocked);
															char owned=unlockString[i]; 
															 packcount = i+1;
															bikenumber = packcount;
												biketexturechange.isbikeclicked = true;
												
															GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
															
				
															
				GameObject particle=Instantiate(Resources.Load("HelixHealing")as GameObject, GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation)as GameObject;
				
				Destroy(particle,2);
				
				iTween.MoveTo (GameObject.Find ("BikeBody"), iTween.Hash ("y", -1.16, "time", 0.5, "delay", 0,"easeType","easeInExpo"));
				
				
				
				iTween.MoveTo (GameObject.Find ("BikeBody"), iTween.Hash ("y", 0.0636, "time", 0.5, "delay", 0.75, "easeType", "easeOutElastic"));
															
															if (owned == '1') {
																countpack = i + 1;
																countbike = countpack;
																Cost.text = string.Empty;
																Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
															} else {
																checkstatusnumber  = i + 1;
																Cost.text = packcost [i + 1].ToString ();
																Buy.GetComponent <GUITexture>().texture = Resources.Load("Buy" ) as Texture2D;
															}
														}
			
									// Paint buttons use the "Trouser" upgrade name, the
									// Trouserunlocked string and trousercost.
									if(GameObject.Find("Paint" + (i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
																{
																	Upgradename = "Trouser";
																	ispurchased = false;
					
					
																	string unlockString= PlayerPrefs.GetString(gameEnum.Trouserunlocked);
					
																	char owned=unlockString[i];
					
																	paintcount = i+1;
					
					
																	GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
																	
					
																	if (owned == '1') {
																		countpaint = i + 1;
																		Cost.text = string.Empty;
																		Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
																	} else {
																		checkstatusnumber  = i + 1;
																		Cost.text = trousercost [i + 1].ToString ();
										Buy.GetComponent <GUITexture>().texture = Resources.Load("Buy" ) as Texture2D;
																	}
																}
			
			// This check sits inside the slot loop, so it can run up to nine times per click.
			// After a successful purchase, ispurchased and the "Available" texture stop any
			// further charge.
			if (GameObject.Find("Buy").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
												{
												
													// Slot 1 and the 0 left by a finished purchase never
													// reach Checkstatus.
													if(checkstatusnumber> 1)
													{
													if(!ispurchased  )
														{
															// A purchase goes ahead only while the Buy texture
															// is the one named "Buy". Once an item is owned the
															// texture is "Available", so clicking again does
															// nothing.
															if(GameObject.Find("Buy").GetComponent<GUITexture>().texture.name == "Buy")
															{
															
															if(Cost.text!="NO CASH") 
															{
									
																// The price is read back from the text shown on
																// screen. When that text is "NO CASH", costupgrade
																// keeps the price parsed earlier.
																costupgrade = int.Parse(Cost.text);
															}
														
															if(costupgrade>0)
															{
																print(Upgradename);
																Checkstatus(checkstatusnumber,costupgrade,Upgradename);}
									
														}
													}
												}
												
									
					
												}
		}
		  
	} 

	
	/// <summary>
	/// Holds the last parsed price between clicks.
	/// </summary>
	int costupgrade;
	/// <summary>
	/// Buys slot Upgradenumber of the named row when saved cash covers upgradecost. Otherwise it
	/// only shows "NO CASH" and leaves cash and ownership untouched.
	/// </summary>
	void Checkstatus(int Upgradenumber, int  upgradecost, string nameofupgrade  )
	{
		// Equal amounts succeed. A 500 item bought with exactly 500 cash leaves 0.
		if (upgradecost <= PlayerPrefs.GetInt(gameEnum.Earnedcash)) {
			ispurchased = true;
			print("num and cost" +  Upgradenumber + " "  + upgradecost+"name " + Upgradename);
				
			// The new balance is saved at once. For example, 1200 cash minus a 200 helmet saves
			// 1000.
			PlayerPrefs.SetInt(gameEnum.Earnedcash,PlayerPrefs.GetInt(gameEnum.Earnedcash) - upgradecost); 
			
			
			Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
			// The new balance is also copied into Menu_Vallavex.coinsformenu as text.
			Menu_Vallavex.coinsformenu = Earnedcash.text;
				
				// The name is matched against the five row names set in clickcontrol.
				// Upgradenumber - 1 picks the character to set, so buying bike 2 turns "100000000"
				// into "110000000".
				if (nameofupgrade == "Bike") {
					string unlockString=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
					char[] unlocked=unlockString.ToCharArray( );
					unlocked[Upgradenumber-1]='1';
					unlockString=new string(unlocked);
					PlayerPrefs.SetString(gameEnum.Bikesunlocked,unlockString);
					countbike = Upgradenumber;
					biketexturechange.isbikeclicked = true;
					print("In bike");
				}
				if (nameofupgrade == "Helmet") {
					string unlockString=PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
					char[] unlocked=unlockString.ToCharArray( );
					unlocked[Upgradenumber-1]='1';
					unlockString=new string(unlocked);
					PlayerPrefs.SetString(gameEnum.Helmetsunlocked,unlockString);
					counthelmet = Upgradenumber; 

					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
					print("In Helmet");
				}
				if (nameofupgrade == "Jersey") {
					string unlockString=PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
					char[] unlocked=unlockString.ToCharArray( );
					unlocked[Upgradenumber-1]='1';
					unlockString=new string(unlocked);
					PlayerPrefs.SetString(gameEnum.Jerseyunlocked,unlockString);
					countjersey = Upgradenumber;
					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
					print("In Jersey");
				}
				// A bought pack sets countpack only. Selecting an already owned pack also sets
				// countbike.
				if (nameofupgrade == "Pack") {
					string unlockString=PlayerPrefs.GetString(gameEnum.Packsunlocked);
					char[] unlocked=unlockString.ToCharArray( );
					unlocked[Upgradenumber-1]='1';
					unlockString=new string(unlocked);
					PlayerPrefs.SetString(gameEnum.Packsunlocked,unlockString);
					countpack = Upgradenumber;
					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
					print("In Pack");
				}
				if (nameofupgrade == "Trouser") {
					string unlockString=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
					char[] unlocked=unlockString.ToCharArray( );
					unlocked[Upgradenumber-1]='1';
					unlockString=new string(unlocked);
					PlayerPrefs.SetString(gameEnum.Trouserunlocked,unlockString);
					countpaint = Upgradenumber;
					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
					print(string.Empty +  unlockString + " " + unlockString + "num " + Upgradenumber);
					print("In Trouser");
				}
				
				Cost.text = string.Empty;
				
				Buy.GetComponent<GUITexture>().texture =Resources.Load ("Available") as Texture2D;
			// Checklocks re-reads the unlock strings, so the bought item fades to full opacity.
			Checklocks ();
				// Resetting to 0 keeps Buy inactive until another unowned item is picked.
				checkstatusnumber = 0;
				
			
			
		} else { 
			Cost.text = "NO CASH"; 
		}
	}

	/// <summary>
	/// Writes a default for each save key only when it is missing, so existing progress and cash
	/// are never overwritten. Each of the five unlock strings starts as nine characters with only
	/// the first slot owned.
	/// </summary>
	void Checkgameenums(){ // StoreEnums

		if (!PlayerPrefs.HasKey( gameEnum.Score )) {
			
			PlayerPrefs.SetInt (gameEnum.Score , 0);
			
		} 
		
		if (!PlayerPrefs.HasKey (gameEnum.LevelsUnlocked)) {
			
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked  , 1);
			
		}
		
		// The loop body runs nine times, but only the first pass can write anything, because each
		// key exists afterwards.
		for(int i=0; i < 9; i++)
		{
			
			
			if (!PlayerPrefs.HasKey (gameEnum.Bikesunlocked)) {
				
				PlayerPrefs.SetString(gameEnum.Bikesunlocked , "100000000");
				
			}
			if (!PlayerPrefs.HasKey (gameEnum.Helmetsunlocked)) {
				
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked , "100000000");
				
			}
			if (!PlayerPrefs.HasKey (gameEnum.Packsunlocked)) {
				
				PlayerPrefs.SetString(gameEnum.Packsunlocked , "100000000");
				
			}
			if (!PlayerPrefs.HasKey (gameEnum.Jerseyunlocked)) {
				
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked , "100000000");
				
			}
			if (!PlayerPrefs.HasKey (gameEnum.Trouserunlocked)) {
				
				PlayerPrefs.SetString(gameEnum.Trouserunlocked , "100000000");
				
			}
			}
			if (!PlayerPrefs.HasKey (gameEnum.Earnedcash)) {
				
				PlayerPrefs.SetInt (gameEnum.Earnedcash , 0);
				
			}
			
			if (!PlayerPrefs.HasKey (gameEnum.Likeus)) {
				
				// These flags are stored as the strings "false", not as integers.
				PlayerPrefs.SetString (gameEnum.Likeus , "false");
				
			}
			if (!PlayerPrefs.HasKey (gameEnum.Share)) {
				
				PlayerPrefs.SetString (gameEnum.Share , "false");
				
			}
			
			if (!PlayerPrefs.HasKey ( gameEnum.Download)) {
				
				PlayerPrefs.SetString (gameEnum.Download , "false");
				
				
			}
			 
		if (!PlayerPrefs.HasKey ( gameEnum.Booster)) {
			
			PlayerPrefs.SetString (gameEnum.Booster , "false");
			
			
		}

if (!PlayerPrefs.HasKey (gameEnum.Pro)) {
	
	PlayerPrefs.SetString (gameEnum.Pro , "false");
	
}

if (!PlayerPrefs.HasKey ( gameEnum.Super)) {
	
	PlayerPrefs.SetString (gameEnum.Super , "false");
	
	
}

if (!PlayerPrefs.HasKey (gameEnum.Mega)) {
	
	PlayerPrefs.SetString (gameEnum.Mega, "false");
	
}
		
	}
	
	/// <summary>
	/// Sets button opacity from saved progress. Levels 1 to 13 fade to 1 when unlocked and to 0.15
	/// otherwise. Every item slot fades to 0.2 when its character is '0' and to full opacity for
	/// any other character.
	/// </summary>
	void  Checklocks ()  { 
		
		for (int i = 0; i < 13; i++) {
			if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= i + 1) {
				iTween.FadeTo (GameObject.Find ("Level" + (i + 1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			} else {
				iTween.FadeTo (GameObject.Find ("Level" + (i + 1)).gameObject, iTween.Hash ("alpha", 0.15, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			}
			
			
			
		}
		for (int i = 0; i < 9; i++) {
			
			
			
			// Each unlock string must have at least nine characters, as Checkgameenums writes
			// them, or the indexing below throws.
			string bikearray = PlayerPrefs.GetString (gameEnum.Bikesunlocked);
			string helmetarray = PlayerPrefs.GetString (gameEnum.Helmetsunlocked);
			string packarray = PlayerPrefs.GetString (gameEnum.Packsunlocked);
			string jerseyarray = PlayerPrefs.GetString (gameEnum.Jerseyunlocked);
			string trouserarray = PlayerPrefs.GetString (gameEnum.Trouserunlocked);
			
			char bno = bikearray[i];
			char hno = helmetarray[i];
			char pno = packarray[i];
			char jno = jerseyarray[i];
			char tno = trouserarray[i];

			if (bno == '0') {
				iTween.FadeTo (GameObject.Find ("Bike" + (i + 1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			} else {
				iTween.FadeTo (GameObject.Find ("Bike" + (i + 1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			}
			
			if (hno == '0') {
				iTween.FadeTo (GameObject.Find ("Helmet" + (i + 1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			} else {
				iTween.FadeTo (GameObject.Find ("Helmet" + (i + 1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			}
			
			if (pno == '0') {
				iTween.FadeTo (GameObject.Find ("Pack" + (i + 1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			} else {
				iTween.FadeTo (GameObject.Find ("Pack" + (i + 1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			}
			
			if (jno == '0') {
				iTween.FadeTo (GameObject.Find ("Jacket" + (i + 1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			} else {
				iTween.FadeTo (GameObject.Find ("Jacket" + (i + 1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			}
			
			if (tno == '0') {
				iTween.FadeTo (GameObject.Find ("Paint" + (i + 1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			} else {
				iTween.FadeTo (GameObject.Find ("Paint" + (i + 1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f, "delay", 0.5f, "easetype", "easeOutExpo"));
			}
			

			
		} 
	}

}
