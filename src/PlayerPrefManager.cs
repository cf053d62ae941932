using UnityEngine;

/// <summary>
/// The PlayerPrefs keys of the game, and int values and int arrays kept under them.
/// </summary>
public class PlayerPrefManager {
	public const string AllbikesDone = "AllbikesDone";
	public const string bikesUnlocked = "bikesUnlocked";
	public const string helmetsUnlocked = "helmetsUnlocked";
	public const string shirtsUnlocked = "shirtsUnlocked";
	public const string pantsUnlocked = "pantsUnlocked";
	public const string totalPacksUnlocked = "totalPacksUnlocked";
	public const string Editor_levelsplayed = "Editor_levelsplayed";
	public const string Last_UserName = "Last_UserName";
	public const string levelsUnlocked = "levelsUnlocked";
	public const string levels_Wa_Unlocked = "levels_Wa_Unlocked";
	public const string levels_Wb_Unlocked = "levels_Wb_Unlocked";
	public const string liked = "liked";
	public const string totalScore = "totalScore";

	public static int getIntVal(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void setIntVal(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	/// <summary>
	/// The array's length is kept under the key and each value under key + index; values not saved yet
	/// read as defaultValue, and the array is at least minLength long.
	/// </summary>
	public static int[] getIntArrayVal(string key, int defaultValue, int minLength)
	{
		int[] values = new int[System.Math.Max(minLength, PlayerPrefs.GetInt(key, 0))];
		for (int i = 0; i < values.Length; i++)
			values[i] = PlayerPrefs.GetInt(key + i, defaultValue);
		return values;
	}

	public static void setIntArrayVal(string key, int[] values)
	{
		PlayerPrefs.SetInt(key, values.Length);
		for (int i = 0; i < values.Length; i++)
			PlayerPrefs.SetInt(key + i, values[i]);
	}
}
