using UnityEngine;
using Services;

/// <summary>
/// Reaches the ad network, in-app billing and the game services: ads between pages, reward videos that pay coins
/// or resume a failed ride, purchases, the leaderboard and achievements.
/// </summary>
public class AdManager : MonoBehaviour {
	public static AdManager instance;
	public enum PageType { InGame, LC, LF, LvlSelection, Upgrade }
	public enum RewardType { Coins, Resume }

	public string leaderBoardId = "totalScore";
	public string moreGamesUrl = "market://search?q=pub:";
	public int coinsPackAmount = 10000;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// A finished level submits the total score; the complete and fail pages show an interstitial.
	/// </summary>
	public void RunActions(PageType page, int level, int score)
	{
		if (page == PageType.LC)
			GameServices.SubmitScore(leaderBoardId, score);
		if (page == PageType.LC || page == PageType.LF)
			Ads.ShowInterstitial(null);
	}

	public void ShowRewardVideo(int coins, RewardType reward)
	{
		Ads.ShowRewardVideo(finished => {
			if (!finished)
				return;
			if (reward == RewardType.Coins)
				StoreManager.AddCoins(coins, false);
			else
				Application.LoadLevel(Application.loadedLevel);
		});
	}

	/// <summary>
	/// Item 1 is a coins pack, item 2 unlocks all levels; nothing is given unless billing pays.
	/// </summary>
	public void BuyItem(int item, bool consumable, GameObject buyer)
	{
		Billing.Purchase("item" + item, paid => {
			if (!paid)
				return;
			if (item == 1) {
				StoreManager.AddCoins(coinsPackAmount, true);
			} else {
				PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 15);
				PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, 15);
				buyer.SendMessageUpwards("Compledd", SendMessageOptions.DontRequireReceiver);
			}
		});
	}

	public void ShowAchievements()
	{
		GameServices.ShowAchievements();
	}

	public void ShowLeaderBoards()
	{
		GameServices.ShowLeaderboards();
	}

	public void ShowMoreGames()
	{
		Application.OpenURL(moreGamesUrl);
	}
}
