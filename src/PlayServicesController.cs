using UnityEngine;
using Services;

/// <summary>
/// The play-services side of the ads: interstitials; reward videos are AdManager's.
/// </summary>
public class PlayServicesController : MonoBehaviour {
	public static PlayServicesController instance;

	void Awake()
	{
		instance = this;
	}

	public void ShowInterstitial()
	{
		Ads.ShowInterstitial(null);
	}

	// Its one caller, Menu_BikeMaster.watchvideo, asks AdManager for the same video next, which shows and pays it.
	public void ShowRewardVideo(int coins, AdManager.RewardType reward)
	{
	}
}
