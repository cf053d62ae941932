/*
 * Loads a bike-part texture from Resources, choosing the part by this renderer's material name.
 * Start uses Menu.countbike, and changebiketexture uses Menu.bikenumber, both in the path
 * BIKES/BIKE{n}/{Part}{n}. Setting isbikeclicked makes Update schedule False after 0.75 s. False
 * reapplies the texture, clears the flag and cancels any pending calls.
 */
using UnityEngine;

public class biketexturechange : MonoBehaviour {
		private string Texturetoload; 
		public static bool isbikeclicked;
	
	// Use this for initialization
	void Start () 
	{
		isbikeclicked = false;
		// Reading .material gives this renderer its own material instance, whose name Unity
		// suffixes with " (Instance)". The comparisons below rely on that suffix.
		string colorcode = GetComponent<Renderer>().material.name;	//getting the color code from the material
		
		string word, delimiter;
		word = "(Instance)";			//the word you have to cut
		delimiter = "(Instance)";
		
		string _firstWord;
		string _secondWord;
		
		// The name must contain "(Instance)", or IndexOf returns -1 and Substring throws. For
		// example, "seat (Instance)" yields "seat " plus "", so Texturetoload is "seat ".
		_firstWord = colorcode.Substring( 0 , colorcode.IndexOf (word));
		_secondWord = colorcode.Substring( (colorcode.IndexOf(delimiter) + delimiter.Length) , (colorcode.Length - (colorcode.IndexOf(delimiter) + delimiter.Length)) );
		
		Texturetoload = _firstWord + _secondWord;
		
		// Each check needs the exact material name, space included. For example, countbike 3 on
		// "engine (Instance)" loads BIKES/BIKE3/Engine3. A missing asset leaves mainTexture null
		// through the as cast.
		if (colorcode == "seat (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Seat" + Menu.countbike) as Texture2D;
		}
		if (colorcode == "fork (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Fork" + Menu.countbike) as Texture2D;
		}
		if (colorcode == "seatbottom (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Seatbottom" + Menu.countbike) as Texture2D;
		}
		if (colorcode == "engine (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Engine" + Menu.countbike) as Texture2D;
		}
		if (colorcode == "silencenprote (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Silencer" + Menu.countbike) as Texture2D;
		}
		if (colorcode == "frontfork (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Frontfork" + Menu.countbike) as Texture2D;
		}
		if (colorcode == "handl_rod (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Handle" + Menu.countbike) as Texture2D;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While the flag stays true, this schedules another False every frame. The first call to
		// run clears the flag and cancels the rest.
		if (isbikeclicked == true) 
		{
			Invoke("False",0.75f);
		}
	}
	
	/// <summary>
	/// Same name matching as Start, but it reads Menu.bikenumber instead of countbike.
	/// </summary>
	public void changebiketexture()
	{
		string colorcode = GetComponent<Renderer>().material.name;	//getting the color code from the material
		
		string word, delimiter;
		word = "(Instance)";			//the word you have to cut
		delimiter = "(Instance)";
		
		string _firstWord;
		string _secondWord;
		
		_firstWord = colorcode.Substring( 0 , colorcode.IndexOf (word));
		_secondWord = colorcode.Substring( (colorcode.IndexOf(delimiter) + delimiter.Length) , (colorcode.Length - (colorcode.IndexOf(delimiter) + delimiter.Length)) );
		
		Texturetoload = _firstWord + _secondWord;
		
		if (colorcode == "seat (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Seat" + Menu.bikenumber) as Texture2D;
		}
		if (colorcode == "fork (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Fork" + Menu.bikenumber) as Texture2D;
		}
		if (colorcode == "seatbottom (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Seatbottom" + Menu.bikenumber) as Texture2D;
		}
		if (colorcode == "engine (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Engine" + Menu.bikenumber) as Texture2D;
		}
		if (colorcode == "silencenprote (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Silencer" + Menu.bikenumber) as Texture2D;
		}
		if (colorcode == "frontfork (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Frontfork" + Menu.bikenumber) as Texture2D;
		}
		if (colorcode == "handl_rod (Instance)") 
		{
			GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Handle" + Menu.bikenumber) as Texture2D;
		}
	}

	/// <summary>
	/// The texture is swapped before the flag clears. CancelInvoke then drops the extra calls that
	/// Update queued during the 0.75 s wait.
	/// </summary>
	void False()
	{
		changebiketexture ();
		isbikeclicked = false;
		CancelInvoke ("False");
	}
}
