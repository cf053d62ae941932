using UnityEngine;
using Services;

/// <summary>
/// The play-services side of the ads: interstitials, and reward videos paid through AdManager.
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

	public void ShowRewardVideo(int coins, AdManager.RewardType reward)
	{
		AdManager.instance.ShowRewardVideo(coins, reward);
	}
}
