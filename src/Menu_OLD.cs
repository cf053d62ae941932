/*
 * Drives a garage-style menu that lets the player pick a level and preview, equip or buy
 * accessories in five categories (bike, helmet, jacket, pack, paint). Start clears cross-scene
 * flags, makes sure saved keys exist, then fades locked buttons. Each left click goes to
 * clickcontrol, which hit-tests the GUITextures by name. Clicking an accessory fills in the
 * preview and equipped counters, or remembers a locked item's number and price. A later click on
 * Buy passes that remembered item to Checkstatus, which spends saved cash, writes the item's
 * unlock character and refreshes the locks. Ownership lives in nine-character PlayerPrefs strings,
 * where a '1' at index i means item i+1 is unlocked.
 */
using UnityEngine;
using System;

public class Menu_OLD : MonoBehaviour
{  
	GUIText Cost;
	GUIText Earnedcash;
	GUITexture Buy;
	/// <summary>
	/// These preview counters are 1-based item numbers, from 1 to 9. They are static, so one value
	/// is shared and other classes can read it without a reference.
	/// </summary>
	public static int bikenumber;   // Accessory currently previewed in each category
	public static int helmetcount;
	public static int jerseycount;
	public static int packcount;
	public static int paintcount;
	
	public static int Levelnumber; // Level you are going to play
	
	/// <summary>
	/// An equipped counter only changes when the clicked item's unlock character is '1', or after a
	/// successful purchase.
	/// </summary>
	public static int countbike;   // Equipped Accessories by user
	public static int counthelmet;
	public static int countjersey;
	public static int countpack;
	public static int countpaint;
	
	public static int skyboxnumber;
	public static int lvldistance;
	
	string Upgradename; // name of the upgrade that user selects.
	bool islevels;
	bool isbike;
	bool ishelmet;
	bool ispack;
	bool isjersey;
	bool ispaint;
	bool inupgrade;
	bool ispurchased;
	bool isfreecoins;
	bool isbuycoins;
	
	/// <summary>
	/// Start resets all five of these to false, because statics keep their values across scene
	/// loads.
	/// </summary>
	public static bool Isdialymode; // Game mode flags
	public static bool islevelcomplete;
	public static bool Iscreatenew;
	public static bool InCrateLvl;
	public static bool InDownloadLvl;
	
	int levelcount; // How many levels unlocked
	int camview;   // What view you see to preview upgrade
	/// <summary>
	/// Values 0 and 1 never allow a purchase, because the Buy check requires a value above 1.
	/// </summary>
	int checkstatusnumber; // Number of the locked upgrade selected to buy
	/// <summary>
	/// The cost arrays below are indexed by item number, 1 to 9. Clicks always read index i+1, so
	/// index 0 is never read. For example, clicking locked Bike3 (i=2) shows bikecost[3] = 25000.
	/// Paint buttons use trousercost and Jacket buttons use jacketcost.
	/// </summary>
	int costupgrade;  // How much the upgrade costs
	
	// cost of helmet till well 10
	int[] helmetcost = {0,500,200,400,600,1000,1200,1500,2200,2800};
	
	// cost of trousers till well 10
	int[] trousercost = {0,500,300,500,800,1200,1500,1800,3000,4000};
	
	// cost of Jacket till well 10
	int[] jacketcost = {0,500,300,500,800,1200,1500,1800,3000,4000};
	
	// cost of bike till well 10
	int[] bikecost = {0,500,15000,25000,40000,50000,100000,120000,180000,200000};
	
	// cost of Pack till well 10
	int[] packcost = {0,1000,15600,26000,41600,53000,104000,124000,186000,208000};
	
	void Start ()
	{
		// Clears flags held in other classes' statics, which would otherwise carry values over
		// from the previous scene.
		MainView.nowinTestMode=false;
		prevCreated.lvledit=false;
		BodyTriggerCs.EditorlevelComplete= false;
		BodyTriggerCs.Islevelcompleted=false;

		InCrateLvl=false;
		InDownloadLvl=false;
		Isdialymode=false;
		skyboxnumber=-1;
		lvldistance=0;
		Iscreatenew=false;

		GetComponent<AudioSource>().Play();
		
		// Establish Initial Values of counters
		Levelnumber=1;
		
		levelcount=0;
		
		bikenumber=1;
		helmetcount=1;
		jerseycount=1;
		packcount=1;
		paintcount=1;
		
		// Every category starts with item 1 equipped. This matches the default unlock string, in
		// which only the first character is '1'.
		countbike=1;
		counthelmet=1;
		countjersey=1;
		countpack=1;
		countpaint=1;
		
		camview=1;
		
		// Load and initialise GUI texts
		Cost = GameObject.Find("Cost").GetComponent<GUIText>();
		Earnedcash= GameObject.Find("Earnedcash").GetComponent<GUIText>();
		// Font size scales with screen width. At 1920 pixels wide it is 64.
		Earnedcash.fontSize=Screen.width / 30;
		Cost.fontSize = Screen.width / 30;
		Cost.text = string.Empty;
		// GetInt returns 0 for a missing key, so on first run this shows 0 before Checkgameenums
		// stores the default.
		Earnedcash.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		
		//Load and initialise Buy GUI
		Buy = GameObject.Find("Buy").GetComponent<GUITexture>();
		// The "Available" texture keeps Buy inert, because the purchase branch in clickcontrol
		// requires the texture name "Buy".
		Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
		
		// Checks game status where you are in game saved and pass it
		Checkgameenums();
		
		//  Check and lock unlocked / locked pieces to be used by user
		Checklocks();
		
		
	}

	// Update is called once per frame
	void Update()
	{
		// Fires once per press of the left button, passing the position in screen pixels, which
		// GetScreenRect also uses.
		if (Input.GetMouseButtonDown(0))
	{	
		clickcontrol(Input.mousePosition);
	}	
	}
	
	/// <summary>
	/// Hit-tests every named button against the click. Any button that contains the point changes
	/// state, and several blocks can run for one click.
	/// </summary>
	void clickcontrol (Vector2 pos )// check what buttons clicked
	{
		// Buttons Level1 to Level13 are checked, and Levelnumber stores the 1-based button number.
		for(int i= 1; i< 14; i++) // Check which levels clicked
		{
		    if(GameObject.Find("Level"+i).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		    {
				print("this is level btn"+i);
				Menu_Vallavex.levelSelectionDown();
				Menu_Vallavex.upgradePageUp();
				Levelnumber = i;
				
				 //---Moves
				iTween.MoveTo(GameObject.Find("Buy"), iTween.Hash("y", 0.40, "time", 0.5, "delay", 0, "easeType", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("Cost"), iTween.Hash("y", 0.46, "time", 0.5, "delay", 0, "easeType", "easeInExpo"));
			    iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 0.65, "time", 0.5,"delay",0.75, "easeType", "easeInExpo"));
				
			}
			
	    }
		
		//Check which accessories clicked
		
		for(int i= 0; i< 9; i++)
		{
			// Each category block follows the same pattern: set the preview counter, look up the
			// unlock character, then either equip the item or arm it for purchase.
			if(GameObject.Find("Bike"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		    {
				Upgradename ="Bike";
				ispurchased=false;
				string bikeunlock = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				// Character i of the saved string belongs to item i+1.
				char bike = bikeunlock[i];
				
				bikenumber=i+1;
				biketexturechange.isbikeclicked=true;
			
				
				GameObject.Find("Bikedetails").GetComponent<GUITexture>().texture = Resources.Load("Bikes/Bike"+(i+1)+"details") as Texture2D;
				// Healing particles to show on accessory apply
				GameObject healing =(GameObject)Instantiate(Resources.Load("HelixHealing"), GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
				// The particle object is removed two seconds after it spawns.
				Destroy(healing,2.0f);
				
				// The body drops over 0.5 s, then springs back starting at 0.75 s. Because the
				// second tween starts after the first ends, the two don't overlap.
				iTween.MoveTo(GameObject.Find("BikeBody"), iTween.Hash("y",-1.160, "time", 0.5, "delay", 0.0, "easeType", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("BikeBody"), iTween.Hash("y", 0.0636, "time",0.5, "delay", 0.75, "easeType", "easeOutElastic"));
				
				// If unlocked, equip the item and clear the price. If locked, remember its number
				// for Buy and show its price, which Buy later parses back.
				if(bike=='1')
				{
					countbike=i+1;
					Cost.text = string.Empty;
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber=i+1;
					Cost.text=bikecost[i+1].ToString();
				    Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;
				}
				
			}
			
			if(GameObject.Find("Helmet"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		    {
				helmetcount=i+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
				Upgradename="Helmet";
				ispurchased=false;
				print("times"+(i+1));
				string helmetunlock = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char helmet = helmetunlock[i];
				
				if(helmet=='1')
				{
					counthelmet=i+1;
					Cost.text = string.Empty;
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber=i+1;
					Cost.text=helmetcost[i+1].ToString();
				    Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;
				}
				
				
				
			}
			
			if(GameObject.Find("Jacket"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		    {
				Upgradename="Jersey";
				ispurchased=false;
				string jerseyunlock = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char jersey = jerseyunlock[i];
				jerseycount=i+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
				if(jersey=='1')
				{
					countjersey=i+1;
					Cost.text = string.Empty;
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber=i+1;
					Cost.text=jacketcost[i+1].ToString();
				    Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;
				}
				
				
			}
			
			if(GameObject.Find("Pack"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		    {
				print(string.Empty+PlayerPrefs.GetString(gameEnum.Packsunlocked));
				Upgradename="Pack";
				ispurchased=false;
				string packunlock = PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char pack = packunlock[i];
				packcount=i+1;
				// Previewing a pack also previews the bike with the same number.
				bikenumber=packcount;
				biketexturechange.isbikeclicked=true;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
				
				GameObject healing =(GameObject)Instantiate(Resources.Load("HelixHealing"), GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
				Destroy(healing,2.0f);
				
				iTween.MoveTo(GameObject.Find("BikeBody"), iTween.Hash("y",-1.160, "time", 0.5, "delay", 0.0, "easeType", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("BikeBody"), iTween.Hash("y", 0.0636, "time",0.5, "delay", 0.75, "easeType", "easeOutElastic"));
				
				if(pack=='1')
				{
					countpack=i+1;
					// Equipping a pack also equips the bike with the same number.
					countbike=countpack;
					Cost.text = string.Empty;
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber=i+1;
					Cost.text=packcost[i+1].ToString();
				    Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;
				}
				
			}
			
			if(GameObject.Find("Paint"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		    {
				// Paint buttons store "Trouser" as the upgrade name and use the Trouser unlock
				// key, because Checkstatus matches on this name.
				Upgradename="Trouser";
				ispurchased=false;
				string painttypes=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char paint = painttypes[i];
				
				paintcount=i+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
				if(paint=='1')
				{
					countpaint=i+1;
					Cost.text = string.Empty;
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber=i+1;
					Cost.text=trousercost[i+1].ToString();
				    Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;
				}
				
				
			}
			
			
			// Needs all of these: a click on Buy, a remembered locked item above 1, no purchase
			// already made since the last selection, and the "Buy" texture. This check sits inside
			// the nine-pass loop, so the ispurchased flag and checkstatusnumber reset in
			// Checkstatus stop the later passes from buying again.
			if(GameObject.Find("Buy").GetComponent<GUITexture>().GetScreenRect().Contains(pos) && checkstatusnumber>1 && !ispurchased && GameObject.Find("Buy").GetComponent<GUITexture>().texture.name=="Buy")
		    {
				
					// After a failed purchase the text is "NO CASH", so costupgrade keeps the last
					// parsed price and pressing Buy again retries that price.
					if(Cost.text!="NO CASH")
					{
						costupgrade=int.Parse(Cost.text);
					}
					
				    if(costupgrade>0)
					{
					      Checkstatus(checkstatusnumber,costupgrade,Upgradename);
					}
				
				
			}
		
		}
		
	} // end mouse control
	
	
	
	
	
	/// <summary>
	/// Buys item Upgradenumber (1-based) in the category named by nameofupgrade, if the saved cash
	/// covers upgradecost.
	/// </summary>
	void Checkstatus (int Upgradenumber, int upgradecost,string nameofupgrade)
	{
		
		// The comparison uses the saved balance, not the displayed text.
		if(upgradecost<=PlayerPrefs.GetInt(gameEnum.Earnedcash))
		{
			ispurchased=true;
			print("num and cost"+Upgradenumber+" "+upgradecost+"name "+Upgradename);
			// Cash is deducted and saved before the unlock string is updated.
			PlayerPrefs.SetInt(gameEnum.Earnedcash, PlayerPrefs.GetInt(gameEnum.Earnedcash)-upgradecost);
			Earnedcash.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
			
			// Checks what the upgrade is and changes in the playerprefs with 1 
			if(nameofupgrade=="Bike")
			{
				
				string bikeunlock = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				char[] inArray = bikeunlock.ToCharArray();
				// Flips only the chosen item's character. For example, Upgradenumber 3 turns
				// "100000000" into "101000000".
				inArray[Upgradenumber-1] = '1';
				bikeunlock = new string(inArray);
			    PlayerPrefs.SetString(gameEnum.Bikesunlocked,bikeunlock);
				countbike=Upgradenumber;
				biketexturechange.isbikeclicked=true;
				print("In bike");
			}
			
			if(nameofupgrade=="Helmet")
			{
				string helmetunlock = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char[] inArray = helmetunlock.ToCharArray();
				inArray[Upgradenumber-1] = '1';
				helmetunlock = new string(inArray);
			    PlayerPrefs.SetString(gameEnum.Helmetsunlocked,helmetunlock);
				counthelmet=Upgradenumber;
				
			GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
				print("In Helmet");
			}
			
			if(nameofupgrade=="Jersey")
			{
				string jerseyunlock = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char[] inArray = jerseyunlock.ToCharArray();
				inArray[Upgradenumber-1] = '1';
				jerseyunlock = new string(inArray);
			    PlayerPrefs.SetString(gameEnum.Jerseyunlocked,jerseyunlock);
				countjersey=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
				print("In Jersey");
			}
			
			if(nameofupgrade=="Pack")
			{
				string Packs = PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char[] inArray = Packs.ToCharArray();
				inArray[Upgradenumber-1] = '1';
				Packs = new string(inArray);
			    PlayerPrefs.SetString(gameEnum.Packsunlocked,Packs);
				countpack=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
				print("In Pack");
			}
			
			
			if(nameofupgrade=="Trouser")
			{
				string painting = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char[] inArray = painting.ToCharArray();
				inArray[Upgradenumber-1] = '1';
				painting = new string(inArray);
			    PlayerPrefs.SetString(gameEnum.Trouserunlocked,painting);
				countpaint=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
				print(string.Empty+painting+" "+painting+"num "+Upgradenumber);
			
				print("In Trouser");
			}
			// Resetting the price and the texture puts the Buy button back into its inert state.
			Cost.text= string.Empty;
			Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
			
			// Re-fades the buttons so the new item shows at full alpha. Zeroing checkstatusnumber
			// blocks Buy until another locked item is selected.
			Checklocks();
			checkstatusnumber=0;
		}
		else
		{
			// ispurchased stays false and the Buy texture is unchanged, so the player can press
			// Buy again once there is enough cash.
			Cost.text="NO CASH";
		}
		
	}  // Check status function ends
	
	
	
	
	/// <summary>
	/// Writes a default value only where a key is missing, so saved progress is never overwritten.
	/// </summary>
	void Checkgameenums()
	{
		
		if(!PlayerPrefs.HasKey(gameEnum.Score))
		{// check if socre enum exists
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{//Check if Levelsunlocked enum exists
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		
		// Check accessory unlock strings exist
		for(int i = 0; i<9; i++)
		{
			if(!PlayerPrefs.HasKey(gameEnum.Bikesunlocked))
			{
				// The default is nine characters with only item 1 unlocked, which matches the 0 to
				// 8 indexing used elsewhere.
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,"100000000");
			}
			
			if(!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,"100000000");
			}
			
			if(!PlayerPrefs.HasKey(gameEnum.Packsunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Packsunlocked,"100000000");
			}
			
			if(!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,"100000000");
			}
			
			if(!PlayerPrefs.HasKey(gameEnum.Trouserunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,"100000000");
			}
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Earnedcash))
		{
			PlayerPrefs.SetInt(gameEnum.Earnedcash,0);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Likeus))
		{
			// These flags are stored as the strings "false" rather than as ints.
			PlayerPrefs.SetString(gameEnum.Likeus,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Share))
		{
			PlayerPrefs.SetString(gameEnum.Share,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Download))
		{
			PlayerPrefs.SetString(gameEnum.Download,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Booster))
		{
			PlayerPrefs.SetString(gameEnum.Booster,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Pro))
		{
			PlayerPrefs.SetString(gameEnum.Pro,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Super))
		{
			PlayerPrefs.SetString(gameEnum.Super,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Mega))
		{
			PlayerPrefs.SetString(gameEnum.Mega,"false");
		}
		
	} // Check game enums ends
	
	
	
	
	/// <summary>
	/// Sets button alpha from saved progress: 1 for available items and 0.3 for locked ones. Each
	/// fade waits 0.5 s and then runs over 0.5 s.
	/// </summary>
	void Checklocks()
	{
		//making level buttons faded or unfaded according to levels unlocked
		for(int i=0;i<13;i++)
		{
			// For example, with LevelsUnlocked = 3, Level1 to Level3 fade to 1 and Level4 to
			// Level13 fade to 0.3.
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=i+1)
			{
				iTween.FadeTo(GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
		}
		
		// Locked accessories show as faded out
		for(int i=0;i<9;i++)
		{
			// All five unlock strings are re-read on every pass, so purchases saved just before
			// this call are reflected.
			string bikeunlock = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
			string helmetunlock = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
			string packunlock = PlayerPrefs.GetString(gameEnum.Packsunlocked);
			string jerseyunlock = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
			string paintunlock = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
			
			char bike = bikeunlock[i];
			char helmet = helmetunlock[i];
			char pack = packunlock[i];
			char jersey = jerseyunlock[i];
			char paint = paintunlock[i];
			
			// Only '0' counts as locked. Any other character shows the button at full alpha.
			if(bike=='0')
			{
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			
			if(helmet=='0')
			{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			
			if(pack=='0')
			{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			
			if(jersey=='0')
			{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			
			if(paint=='0')
			{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
		}
		
		
	}// Checklocks function ends
	
	
}
