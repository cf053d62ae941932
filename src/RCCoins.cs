/*
 * Works out coin rewards kept in PlayerPrefs. One is a daily bonus that steps through an
 * eight-entry table once a full day has passed since the last claim; the other is a one-time
 * reward for each newly reached level. StartTimer saves the claim time as text under keyy, and
 * GetFromLastTimer reads it back. CheckDailyCoins reports what a claim would pay without saving
 * anything, while AddDailyCoins pays, advances BikeDay and restarts the timer.
 */
using UnityEngine;
public class RCCoins : MonoBehaviour {
	
	static System.DateTime lasttime;
	private System.TimeSpan currentdiff;
	static  string keyy = "RCcoins";
	static int[] daycoins = {1000,2000,2500,3000,3500,4000,4500, 5000};
	// Use this for initialization
	void Start () {
	}
	
	
	void Testprint()
	{
		print ("Check:" + CheckDailyCoins());
	}
	
	
	
	public static void StartTimer()
	{
		lasttime = System.DateTime.Now;
		PlayerPrefs.SetString(keyy ,lasttime.ToString());
	}
	
	/// <summary>
	/// Returns zero when nothing is saved; callers take a missing key as the first-ever claim.
	/// </summary>
	public static System.TimeSpan GetFromLastTimer()
	{
		string savedTime = "n";
		System.TimeSpan currentdiff = new System.TimeSpan();
			
		if(PlayerPrefs.HasKey(keyy))
		{
		savedTime = PlayerPrefs.GetString(keyy);
		currentdiff = System.DateTime.Now - System.DateTime.Parse(savedTime);

		}
		else{
			print ("Not saved time..");
		}

		return currentdiff;
	}
	

	public static int CheckDailyCoins(){
		int coin = 0;
		System.TimeSpan elapsed = GetFromLastTimer();
		// After the day-7 claim, BikeDay is 8, one past the table's last index, and nothing more
		// is paid.
		if(PlayerPrefs.GetInt("BikeDay", 0)>7){
			return coin;
		}
		
		if(!PlayerPrefs.HasKey(keyy)) {
			coin = RCCoins.daycoins[0];
		}
		

		if(elapsed.Days >= 1){
			int dayCount = PlayerPrefs.GetInt("BikeDay", 0);
			coin= RCCoins.daycoins[dayCount];
		}
		return coin;
	}
	
	public static int AddDailyCoins(){
		int coin = 0;
		System.TimeSpan elapsed = GetFromLastTimer();
		if(PlayerPrefs.GetInt("BikeDay", 0)>7){
			return coin;
		}
		
		// The first claim pays 1000 and sets BikeDay to 1. The elapsed time was read as zero
		// before the key existed, so the day branch below doesn't pay again.
		if(!PlayerPrefs.HasKey(keyy)) {
		
			PlayerPrefs.SetInt("BikeDay", 0);
			coin = RCCoins.daycoins[0];
			PlayerPrefs.SetInt("BikeDay",1);
			StartTimer();
		}
		

		// For example, with BikeDay at 3 and a day passed, this pays 3000 and stores 4.
		if(elapsed.Days >= 1){
			int dayCount = PlayerPrefs.GetInt("BikeDay", 0);
			coin= RCCoins.daycoins[dayCount];
			PlayerPrefs.SetInt("BikeDay",dayCount+1 );
			StartTimer();
		}
		return coin;
	}
	
	public static int GetCurrentDay(){
		return PlayerPrefs.GetInt("BikeDay");
	}
	
	static string levelkey = "RLevelCoin";
	/// <summary>
	/// Pays only when levelno is above the highest level stored: 1000 for level 1, 1500 for level
	/// 2, 2000 for levels 3–10 and 2500 above 10. A replay, or level 0 or below, pays 0. Only the
	/// highest level is kept, so finishing level 5 before level 3 leaves level 3 unrewarded.
	/// </summary>
	public static int AddLevelCoins(int levelno)
	{
		
		int lastLevelComplete = -1;
		int coin = 0;
		
		 if(!PlayerPrefs.HasKey(levelkey)){
			 PlayerPrefs.SetInt(levelkey,0);
		 }
		
		
		 lastLevelComplete = PlayerPrefs.GetInt(levelkey);
		
		
		 if(levelno == 1 && lastLevelComplete<levelno){
		 	coin = 1000;
		 	PlayerPrefs.SetInt(levelkey,levelno);
		 }
		
		 if(levelno == 2 && lastLevelComplete<levelno){
		 	coin = 1500;
		 	PlayerPrefs.SetInt(levelkey,levelno);
		 }
		
		 if((levelno >= 3 && levelno <= 10) && lastLevelComplete<levelno){
		 	coin = 2000;
		 	PlayerPrefs.SetInt(levelkey,levelno);
		 }
		
		 if(levelno > 10 && lastLevelComplete<levelno){
		 	coin = 2500;
		 	PlayerPrefs.SetInt(levelkey,levelno);
		 }
	
		return coin;
	}
}
