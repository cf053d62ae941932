/*
 * Drives the upgrade screen's item picker: the player steps through ten numbered items in one of
 * five categories (bike, jersey, helmet, pants, or a pack that sets all four). Each pick goes to
 * the preview through bikeUpgradeRef and, once unlocked, to the static BikeUpgrade values. Lock
 * flags for the loaded category sit in the static itemsLocksStatus, which is read from and saved
 * back to PlayerPrefManager under a per-category key. Prices come from tables copied into
 * priceDetailsList in Awake. Buying happens inside isItemLocked when the coins are enough.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UpgradeController_BM : MonoBehaviour
{
	public BikeUpgrade_Menu bikeUpgradeRef;
	public UpgradePage_BikeMaster upgradePageRef;
	public StorePage_BM storePageRef;
	public Button playButton;
	public Sprite[] plyButtonsSkins;
	public Text itemPriceTxt2;

	public GameObject bikeDetails;
	public GameObject coinImg;
	public Image[] specsArray;
	public Sprite[] specsSkins;
	public Text _NameTxt;
	public float[] Power_num;
	public float[] Grip_num;
	public float[] Control_num;

	public static UpgradeController_BM mee;
	/// <summary>
	/// The order here fixes the category index used everywhere else: 0 Bike, 1 Jersey, 2 Helmet, 3
	/// Pants, 4 Pack. SelectCategory must get one of these exact strings, or the index keeps its
	/// old value.
	/// </summary>
	private  string[] selections = {"Bike","Jersey","Helmet","Pants","Pack"};
	private  string currentSelection="Pack";
	[HideInInspector] int currentCategoryIndex = 4;
	/// <summary>
	/// This is the item number last picked, counted from 1; isItemLocked and BuyItemYes read the
	/// flag and price at that number minus one.
	/// </summary>
	[HideInInspector] public int currentItemSelectedIndex = 0;
	[System.Serializable] public class TypeSkins
	{
		public Sprite[] skins;
	}
	public TypeSkins[] buttonSkins;

	int[] values=new int[]{0,3,1,2,3,3,2,3,4,4,4};
	int[] values2=new int[]{3,1,2,4,3,3,3,3,3,4,4};
	int[] values3=new int[]{1,2,4,3,2,3,4,4,4,4,4};

	string[] bikeNames=new string[]{"Stingray VZR","Hopper 500 XT","LT Bumbleray","Trailblazer II","Thunderstorm","Hazelslash","Blazebird", "Tornado", "Lightning Bolter", "Blizz Ride"};
	string[] packNames=new string[]{"SpeedRay Pack","Crimson Pack","Fire Pack","Dynamo Pack","Alpha Pack","Riders Pack","Millennia Pack", "Esteem Pack", "Trophy Pack", "Ultimate Pack"};

	int[] price1 =new int[]{ 0,5000,10000,20000,30000,50000,75000,100000,125000,1500000};
	int[] price2 =new int[]{ 0,200,400,600,700,800,900,900,1000,1000};
	int[] price3 =new int[]{ 0,100,200,250,300,300,350,400,600,650};
	int[] price4 =new int[]{ 0,100,200,300,400,500,550,650,700,800};
	int[] price5 =new int[]{ 0,5000,10000,20000,30000,50000,75000,100000,125000,1500000};
	[System.Serializable] public class PricesDetals
	{
		public int[] price;
	}
	/// <summary>
	/// This is indexed by category, then by item number minus one, and is filled in Awake by
	/// AddPricesInfo.
	/// </summary>
	public PricesDetals[] priceDetailsList =new PricesDetals[5];
	/// <summary>
	/// These are the flags of the loaded category only, 1 meaning locked and 0 unlocked, with item
	/// n at position n-1. Being static, the same array is shared until getLocksStatus replaces it.
	/// </summary>
	public static int[] itemsLocksStatus;
	public GameObject nxtBtn;
	public GameObject PrevBtn;
	int currentItem=1;
	/// <summary>
	/// This is false while a next/previous step runs, so taps during the 1.25 s step are ignored.
	/// </summary>
	private bool isReady=true;
	void Awake()
	{
		AddPricesInfo();	
	}
	void Start()
	{
		mee=this;
		updateTypeButtonSkins ();
		Invoke ("SetScrolValToStart", 0.5f);
		getLocksStatus ();
		Debug.Log ("AA-----------");
		CheckPNBtnsStatus ();

	}
	void OnEnable()
	{
		// A coroutine stops when its object is disabled, which could leave isReady false;
		// resetting it here keeps the buttons working after the page is reopened.
		isReady=true;
	}
	void SetScrolValToStart()
	{
	}

	public void SelectCategory(string name)
	{
		currentSelection=name;
		for(int i=0;i<selections.Length;i++)
		{
			if(selections[i]==currentSelection)
			{
				currentCategoryIndex=i;
			}
		}
		UpgradePage_BikeMaster.instance.moveCamTo(currentCategoryIndex);
		Debug.Log("currentSelection-----"+currentSelection);
		updateTypeButtonSkins ();
		// Only bike and pack picks have names and spec bars, so the details panel is shown just
		// for those two.
		if (currentSelection == selections [0] || currentSelection == selections [4])
			bikeDetails.SetActive (true);
		else
			bikeDetails.SetActive (false);
		
		resetTypeBtnsState();
		getLocksStatus ();
	}

	void updateTypeButtonSkins()
	{
	}

	void resetTypeBtnsState()
	{
	}

	/// <summary>
	/// A pack writes the same number to all four menu slots, so pack 3 shows bike, jacket, helmet
	/// and pants 3 together. UpdateBike runs before the lock check, so the slots change even for a
	/// locked item; the BikeUpgrade values wait until it is unlocked.
	/// </summary>
	public void chooseItem(int numb)
	{
		if(UpgradePage_BikeMaster.instance)
		{
			UpgradePage_BikeMaster.instance.SetBikesRotation();
		}
		currentItemSelectedIndex=numb;
	
		if(currentSelection==selections[0])
		{
			bikeUpgradeRef.current_bikeMenu=numb;
			UpdateSpecs(numb, 1);
		}
		else if(currentSelection==selections[1])
		{
			bikeUpgradeRef.current_jacketMenu=numb;
		}
		else if(currentSelection==selections[2])
		{
			bikeUpgradeRef.current_helmetMenu=numb;
		}
		else if(currentSelection==selections[3])
		{
			bikeUpgradeRef.current_pantMenu=numb;
		}
		else if(currentSelection==selections[4])
		{
			bikeUpgradeRef.current_bikeMenu=numb;
			bikeUpgradeRef.current_helmetMenu=numb;
			bikeUpgradeRef.current_jacketMenu=numb;
			bikeUpgradeRef.current_pantMenu=numb;
			UpdateSpecs(numb, 2);
		}

		resetTypeBtnsState();

		bikeUpgradeRef.UpdateBike();

		Debug.Log(" clicked on item"+numb);

		checkLokStatsAndShowPrices(numb);
	}

	/// <summary>
	/// Item 1 skips the flag lookup in every category. For other items, a flag of 1 shows the price
	/// and the locked play-button skin; for example, Helmet (category 2) item 4 shows price3[3] =
	/// 250. An unlocked item is committed through UpdateOrgBikeVals.
	/// </summary>
	public void checkLokStatsAndShowPrices(int index)
	{
		
		if(index==1)
		{
		   playButton.image.overrideSprite=plyButtonsSkins[0];
		   itemPriceTxt2.text=string.Empty;
		 coinImg.SetActive(false);
		  UpdateOrgBikeVals();
			return;
		}
		if (itemsLocksStatus [index - 1] == 1) {
			itemPriceTxt2.text = priceDetailsList [currentCategoryIndex].price [index - 1].ToString ();
			coinImg.SetActive(true);
			playButton.image.overrideSprite=plyButtonsSkins[1];
		} 
		else
		{
			playButton.image.overrideSprite=plyButtonsSkins[0];
			itemPriceTxt2.text = string.Empty;
			coinImg.SetActive(false);
			UpdateOrgBikeVals();
		}
	}

	void UpdateOrgBikeVals()
	{
//		get currentCategory Index and update orginal bike
		Debug.Log("  currentCategoryIndex in UpdateOrg BikeVals"+currentCategoryIndex);

		if (currentCategoryIndex == 0) {
			BikeUpgrade.current_bike = bikeUpgradeRef.current_bikeMenu;
		} else if (currentCategoryIndex == 1) {
			BikeUpgrade.current_jacket = bikeUpgradeRef.current_jacketMenu;
		} else if (currentCategoryIndex == 2) {
			BikeUpgrade.current_helmet = bikeUpgradeRef.current_helmetMenu;
		} else if (currentCategoryIndex == 3) {
			BikeUpgrade.current_pant = bikeUpgradeRef.current_pantMenu;
		} else if (currentCategoryIndex == 4) {
			BikeUpgrade.current_bike = bikeUpgradeRef.current_bikeMenu;
			BikeUpgrade.current_jacket = bikeUpgradeRef.current_jacketMenu;
			BikeUpgrade.current_helmet = bikeUpgradeRef.current_helmetMenu;
			BikeUpgrade.current_pant = bikeUpgradeRef.current_pantMenu;
		} 
		
	}

	/// <summary>
	/// This returns false for item 0 or 1, or for an unlocked item. A locked item is bought at once
	/// if coins cover it and then counts as unlocked. For example, Bike item 3 costs 10000, so with
	/// 12000 coins BuyItemYes passes 10000 to DeductCoins. Otherwise the item stays locked and
	/// AdManager.BuyItem is called.
	/// </summary>
	public bool isItemLocked()
	{	
		bool returnVal=true;

		if (currentItemSelectedIndex == 0||currentItemSelectedIndex == 1 || itemsLocksStatus [currentItemSelectedIndex - 1] == 0) {
			returnVal= false;
		} 
		else  {
			Debug.Log(currentItemSelectedIndex+" : in lock "+priceDetailsList [currentCategoryIndex].price [currentItemSelectedIndex - 1]);
			if (priceDetailsList [currentCategoryIndex].price [currentItemSelectedIndex - 1] <= StoreManager.totalCoins) {
				BuyItemYes ();
				returnVal = false;
			} else {
				returnVal = true;
				Debug.Log (" No sufficientCoins show Store");
			
				AdManager.instance.BuyItem(1,true,this.gameObject);
			}
		} 
		return returnVal;
	}
	void showBuyAlert()
	{
	}


	/// <summary>
	/// This needs an item number from 2 and the current category's flags loaded. It clears the
	/// flag, saves the whole array under that category's key, then refreshes the display, which now
	/// commits the item.
	/// </summary>
	public void BuyItemYes()
	{
		StoreManager.DeductCoins(priceDetailsList [currentCategoryIndex].price [currentItemSelectedIndex - 1]);
		itemsLocksStatus [currentItemSelectedIndex - 1] = 0;
		PlayerPrefManager.setIntArrayVal (getCurrentCategoryKey (), itemsLocksStatus);
		Debug.Log ("  aft Val" + itemsLocksStatus [currentItemSelectedIndex - 1]);
		checkLokStatsAndShowPrices (currentItemSelectedIndex);
		Debug.Log (PlayerPrefManager.getIntArrayVal (PlayerPrefManager.bikesUnlocked, 0, 0) + "  bikes data  " + PlayerPrefs.GetInt (PlayerPrefManager.bikesUnlocked));
	}
	public void unlockAll_bikeyes()
	{
		// Unlocks bikes 1 to 9 (item numbers 1..9), whichever category is shown; the tenth entry is
		// not touched.
		int[] bikesLocks = currentCategoryIndex == 0 ? itemsLocksStatus : PlayerPrefManager.getIntArrayVal (PlayerPrefManager.bikesUnlocked, 1, 10);
		for (int i = 1; i < 10; i++) {
			bikesLocks [i - 1] = 0;
			PlayerPrefManager.setIntArrayVal (PlayerPrefManager.bikesUnlocked, bikesLocks);
			// The price display reads the loaded category's flags, so it is refreshed only when
			// those are the bike flags edited above.
			if (currentCategoryIndex == 0)
				checkLokStatsAndShowPrices (i);
		}
	}
		
	/// <summary>
	/// Item 2 sits at position 1, so this unlocks the second item of the loaded category without
	/// charging coins, then opens the share popup a second later.
	/// </summary>
	public void buy2ndBike()
	{
		itemsLocksStatus [1] = 0;
		PlayerPrefManager.setIntArrayVal (getCurrentCategoryKey (), itemsLocksStatus);
		Debug.Log ("  aft Val" + itemsLocksStatus [1]);
		checkLokStatsAndShowPrices (2);
		Invoke ("openSharepop", 1f);
	}
	void openSharepop()
	{
	}
	public void CloseSharepop()
	{
	}
	public void ShareandgetCoins()
	{
	}
	public void BuyItemNo()
	{

	}
	void getLocksStatus()
	{
		itemsLocksStatus = PlayerPrefManager.getIntArrayVal (getCurrentCategoryKey (), 1, 10);
	}
	public string getCurrentCategoryKey()
	{
		string key = string.Empty;
		if(currentCategoryIndex==0)
		{
			key = PlayerPrefManager.bikesUnlocked;
		}
		else if(currentCategoryIndex==1)
		{
			key = PlayerPrefManager.shirtsUnlocked;
		}
		else if(currentCategoryIndex==2)
		{
			key = PlayerPrefManager.helmetsUnlocked;
		}
		else if(currentCategoryIndex==3)
		{
			key = PlayerPrefManager.pantsUnlocked;
		}
		else if(currentCategoryIndex==4)
		{
			key = PlayerPrefManager.totalPacksUnlocked;
		}

		return key;
	}


	/// <summary>
	/// numm counts from 1, so bike 1 shows bikeNames[0]; type 2 reads the pack names instead.
	/// </summary>
	void UpdateSpecs(int numm, int type)
	{
		if (type == 1) {
			_NameTxt.text = bikeNames [numm-1];
		}
		else
		{
			_NameTxt.text = packNames [numm-1];
		}
	}

	/// <summary>
	/// Each table is copied into a fresh ten-slot array in category order 0 to 4, giving all five
	/// categories a price array.
	/// </summary>
	void AddPricesInfo()
	{
		// add for bikes
		int indexx = 0;
		priceDetailsList [indexx].price = new int[10];
		for (int i = 0; i < price1.Length; i++) {
			priceDetailsList [indexx].price [i] = price1 [i];
		}
		indexx++;
		priceDetailsList [indexx].price = new int[10];
		for (int i = 0; i < price2.Length; i++) {
			priceDetailsList [indexx].price [i] = price2 [i];
		}
		indexx++;
		priceDetailsList [indexx].price = new int[10];
		for (int i = 0; i < price3.Length; i++) {
			priceDetailsList [indexx].price [i] = price3 [i];
		}
		indexx++;
		priceDetailsList [3].price = new int[10];
		for (int i = 0; i < price4.Length; i++) {
			priceDetailsList [3].price [i] = price4 [i];
		}
		indexx++;
		priceDetailsList [4].price = new int[10];
		for (int i = 0; i < price5.Length; i++) {
			priceDetailsList [4].price [i] = price5 [i];
		}
	}

	public void NextItem()
	{
		StartCoroutine(_NextItem());
	}
	/// <summary>
	/// The spin and sound start at once, the pick is applied 0.25 s later, and the buttons accept
	/// taps again after another second.
	/// </summary>
	IEnumerator _NextItem()
	{
		if(!isReady)
		{
			yield break;
		}
		currentItem++;
		isReady=false;
		upgradePageRef.AnimateBikeObject();
		if(SoundManager.obj)
		{
			SoundManager.obj.PlaySource1Clip(1, 0f);
		}


		yield return new  WaitForSeconds(0.25f);
		chooseItem(currentItem);
		CheckPNBtnsStatus();
		yield return new  WaitForSeconds(1);
		isReady=true;
	}
	public void PrevItem()
	{
		StartCoroutine(_PrevItem());
	}
	IEnumerator _PrevItem()
	{
		if(!isReady)
		{
			yield break;
		}
		currentItem--;
		isReady=false;
		upgradePageRef.AnimateBikeObject();
		if(SoundManager.obj)
		{
			SoundManager.obj.PlaySource1Clip(1, 0f);
		}
		
		yield return new  WaitForSeconds(0.25f);
		chooseItem(currentItem);
		CheckPNBtnsStatus();
		yield return new  WaitForSeconds(1);
		isReady=true;
	}

	/// <summary>
	/// This clamps to 1–10, hiding Next at 10 and Prev at 1; for example, stepping back from 2 to 1
	/// leaves only Next. The stat arrays are read at currentItem itself, so they need eleven
	/// entries, with index 0 unused.
	/// </summary>
	public void CheckPNBtnsStatus()
	{
		currentItem = Mathf.Clamp (currentItem, 1, 10);
		nxtBtn.SetActive (true);
		PrevBtn.SetActive (true);
		Debug.Log ("AA-----------A" + currentItem);
		if (currentItem >= 10) {
			nxtBtn.SetActive (false);
		}
		if (currentItem <= 1) {
			PrevBtn.SetActive (false);
		}
		specsArray[0].fillAmount=Power_num[currentItem];
		specsArray[1].fillAmount=Grip_num[currentItem];
		specsArray[2].fillAmount=Control_num[currentItem];
	}
}
