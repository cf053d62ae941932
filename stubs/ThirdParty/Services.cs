// Replacement for the ad, in-app billing and game-services SDKs that AdManager and PlayServicesController reach: plain, showing nothing.
using System;
using System.Collections.Generic;

namespace Services
{
	// Every ad is shown to its end at once.
	public static class Ads
	{
		public static int InterstitialsShown, RewardVideosShown;

		public static void ShowInterstitial(Action onClosed)
		{
			InterstitialsShown++;
			onClosed?.Invoke();
		}

		public static void ShowRewardVideo(Action<bool> onFinished)
		{
			RewardVideosShown++;
			onFinished?.Invoke(true);
		}

		public static void Reset() { InterstitialsShown = RewardVideosShown = 0; }
	}

	// Purchases answer unpaid unless a test sets TestPays.
	public static class Billing
	{
		public static bool TestPays;
		public static readonly List<string> Requested = new List<string>();

		public static void Purchase(string sku, Action<bool> onResult)
		{
			Requested.Add(sku);
			onResult?.Invoke(TestPays);
		}

		public static void Reset()
		{
			TestPays = false;
			Requested.Clear();
		}
	}

	// Keeps what was submitted; the leaderboard and achievement screens show nothing.
	public static class GameServices
	{
		public static readonly List<KeyValuePair<string, long>> Scores = new List<KeyValuePair<string, long>>();
		public static readonly List<string> Achievements = new List<string>();

		public static void SubmitScore(string board, long score) { Scores.Add(new KeyValuePair<string, long>(board, score)); }
		public static void UnlockAchievement(string id) { Achievements.Add(id); }
		public static void ShowLeaderboards() { }
		public static void ShowAchievements() { }

		public static void Reset()
		{
			Scores.Clear();
			Achievements.Clear();
		}
	}
}
