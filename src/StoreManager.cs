/*
 * Keeps the coin balance as a single PlayerPrefs int under totalCoins. It reads 0 until first
 * saved, and each add or deduction writes back the new sum.
 */
using UnityEngine;

/// <summary>
/// The player's coin balance, kept in PlayerPrefs.
/// </summary>
public class StoreManager {
	const string coinsKey = "totalCoins";

	public static int totalCoins {
		get { return GetCoins(); }
	}

	public static int GetCoins()
	{
		return PlayerPrefs.GetInt(coinsKey, 0);
	}

	public static void AddCoins(int coins, bool fromPurchase)
	{
		PlayerPrefs.SetInt(coinsKey, GetCoins() + coins);
	}

	public static void DeductCoins(int coins)
	{
		PlayerPrefs.SetInt(coinsKey, GetCoins() - coins);
	}
}
