using UnityEngine;

/// <summary>
/// Daily challenge page; while its level is played the level-complete reward differs and no level
/// is unlocked.
/// </summary>
public class DailyChallangePage_BM : MonoBehaviour
{
	public static bool isDailyChalLevelPlaying;
}
