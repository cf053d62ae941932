/*
 * Runs the end of a level: it reacts to fail and complete notifications, adjusts per-level scores,
 * saves progress and opens the result pages. Static NotifyLevelFail and NotifyLevelComplete call
 * static delegate chains. Each enabled instance joins those chains in OnEnable and leaves them in
 * OnDisable. A fail first shows a pre-fail page with a five-second countdown, and only after that
 * does MakeRealfail show the fail page and lower the level's score, unless watchVideoResume
 * cancels it. Completion adds the level score to the saved total, unlocks the next level, spawns
 * celebration effects and fills the summary texts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    private int flips;
    public delegate void LevelFail();
    public delegate void LevelComplete();

    public Levelfail levelFailRef;
    public GameObject prefailPg;
    public LevelComplte_BikeMaster lvlCompleteScriptRef;
    public Pause_BikeMaster pauseScriptRef;
    public SkipLevel_BM skipLvlRef;
    public oneTimeShare ShareLevelUnlockRef;

    public GameObject GameOver;
    public Text[] summaryTxts;

    private int LvlScore;
    public static int TotalScore = 0;

    /// <summary>
    /// Full score per level, indexed by selected level minus one. It is the ceiling for
    /// levelscores, half of it is the floor, and levelscores is restored to it after a completion.
    /// </summary>
    public static int[] fixedscores = { 1000,1500,2000,2500,3000,3500,4000,4500,5000,5500,
      6000,6500,7000,7500,8000,8500,9000,9500,10000,10500,11000,11500,12000,12500,13000,13500,
         14000,14500,15000,15500};

    /// <summary>
    /// Score currently awarded per level. Being static, it keeps the fail penalties between scene
    /// loads until the level is completed.
    /// </summary>
    public static int[] levelscores = { 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500,
      6000,6500,7000,7500,8000,8500,9000,9500,10000,10500,11000,11500,12000,12500,13000,13500,
         14000,14500,15000,15500};

    /// <summary>
    /// Horizontal offsets subtracted from the celebration anchor; showLevelCompAnim reads only the
    /// first three.
    /// </summary>
    float[] effectXOffsets = { 3, 1.5f, .0f, 3, 1.5f, .0f };

    /// <summary>
    /// Backing delegates for the two static events below; they stay null while nothing is
    /// subscribed.
    /// </summary>
    private static LevelFail levelFailHandlers;
    private static LevelComplete levelCompleteHandlers;

    public static int starsCollected = 0;
    public static Vector3 savepoint = Vector3.one;

    public static GameController Instance;
    public static int totalFails = 0;

    public static bool isLevelFailed = false, IsFailedNow = false;
    public static bool Watchingvideo = false;
    public Image ContimueTime_img;


    public static string WonedReward = "0";

    public static bool isLevelCompleted = false;

    void Start()
    {
        WonedReward = "0";

        Instance = this;
        IsFailedNow = false;
    }

    void OnApplicationPause()
    {
        // Opens the pause menu only while the level is still being played.
        if (!isLevelCompleted && !isLevelFailed && pauseScriptRef)
            pauseScriptRef.Open();
    }

    void OnEnable()
    {
        // OnDisable removes a new delegate with the same target and method, which delegate removal
        // matches by equality, so this subscription is undone.
        GameController.levelFailEvent += new LevelFail(levelFailed);

        GameController.levelCompleteEvent += new LevelComplete(levelCompleted);

        // Both flags are cleared on every enable so a reloaded scene starts unfinished.
        isLevelFailed = false;
        isLevelCompleted = false;
    }

    void OnDisable()
    {
        GameController.levelFailEvent -= new LevelFail(levelFailed);

        GameController.levelCompleteEvent -= new LevelComplete(levelCompleted);
    }

    void MakeRealfail()
    {
        MakeFullFail();
    }

    /// <summary>
    /// iTween calls this by name with values rising from 0 to 1 over five seconds, filling the
    /// continue countdown image.
    /// </summary>
    public void UpdateText(float Val)
    {
        ContimueTime_img.fillAmount = Val;
    }

    void levelFailed()
    {
        // IsFailedNow lets only the first fail start the countdown; Start clears it again.
        if (IsFailedNow == false)
        {
            IsFailedNow = true;

            prefailPg.SetActive(true);
            // The five-second tween matches the Invoke delay, so the fill is full when the real
            // fail runs.
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "easetype", iTween.EaseType.linear, "time", 5, "onupdate", "UpdateText"));

            Invoke("MakeRealfail", 5f);

        }
    }

    public void MakeFullFail()
    {
        Debug.Log("-- level failed " + LevelSelection_BikeMaster.SelectedLevel);
        prefailPg.SetActive(false);
        if (levelFailRef)
            levelFailRef.gameObject.SetActive(true);

        // Each real fail costs 100 points, clamped between half and all of the fixed score. For
        // level 3 (2000), one fail gives 1900, and after ten or more it stays at 1000.
        levelscores[LevelSelection_BikeMaster.SelectedLevel - 1] = levelscores[LevelSelection_BikeMaster.SelectedLevel - 1] - 100;

        levelscores[LevelSelection_BikeMaster.SelectedLevel - 1] = Mathf.Clamp(levelscores[LevelSelection_BikeMaster.SelectedLevel - 1], fixedscores[LevelSelection_BikeMaster.SelectedLevel - 1] / 2, fixedscores[LevelSelection_BikeMaster.SelectedLevel - 1]);

        isLevelFailed = true;

        totalFails++;

        // The fail counter wraps back to zero on its fifteenth increment.
        if (totalFails >= 15)
			{
				totalFails = 0;
        }

        Invoke("StopeSounddds", 5);
    }

    void StopeSounddds()
    {
        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(1, .5f);
            SoundManager.obj.stopBikeSound();
        }
    }

    void failRunActions()
    {
    }

    /// <summary>
    /// Resets the savepoint before the guard, then stops sounds, marks the level as ended and shows
    /// the game-over page.
    /// </summary>
    public void LevelFailed()
    {
        savepoint = Vector3.one;

        if (isLevelCompleted == true)
        {
            return;
        }

        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1f);
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0, " no char sound");
        }

        StopCamera();
        MultiPlayerFinish(false);
    }

    public void levelCompleted()
    {
        // The savepoint is reset even when the guard below returns early.
        savepoint = Vector3.one;

        if (isLevelCompleted == true)
        {
            return;
        }

        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1f);
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0, " no char sound");
        }

        StopCamera();

        // Multiplayer finishes only open the game-over page; no score or unlock is recorded.
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            MultiPlayerFinish(true);

            return;
        }

        Debug.Log("lvcompleted......");
        // The score is taken before levelscores is restored. For example, level 3 after two fails
        // awards 1800, and the next attempt starts from 2000 again.
        LvlScore = levelscores[LevelSelection_BikeMaster.SelectedLevel - 1];
        levelscores[LevelSelection_BikeMaster.SelectedLevel - 1] = fixedscores[LevelSelection_BikeMaster.SelectedLevel - 1];

        // The total is reloaded from saved prefs so it accumulates across sessions.
        TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0);
        
        TotalScore += LvlScore;

        PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore, TotalScore);
        // Opens the completion page by name after 1.5 seconds, giving the effects time to play.
        lvlCompleteScriptRef.Invoke("Open", 1.5f);

        PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone, "false");

        UnlockNextLevel();

        StartCoroutine(showLevelCompAnim());

        Debug.Log("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));

        DisplaySummary();
    }

    /// <summary>
    /// Reads the unlocked count for world 1 or 2 from its own key, otherwise from the general key.
    /// It advances the count and grants 2000 coins only when the highest unlocked level was just
    /// beaten outside a daily challenge. For example, with 4 unlocked in world 1, beating level 4
    /// saves 5 to both the general and the world 1 keys.
    /// </summary>
    public void UnlockNextLevel()
    {
        int lv = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1);

        if (SelectWorld_BM.selectedWorld == 1)
        {
            lv = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1);
        }

        else if (SelectWorld_BM.selectedWorld == 2)
        {
            lv = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1);
        }

        if (lv == LevelSelection_BikeMaster.SelectedLevel && DailyChallangePage_BM.isDailyChalLevelPlaying == false)
        {
            {
                lv++; WonedReward = 2000 + string.Empty;
                StoreManager.AddCoins(2000, false);
            }
        }

        Debug.Log("lvl unlocked" + lv);

        PlayerPrefManager.setIntVal(PlayerPrefManager.levelsUnlocked, lv);

        if (SelectWorld_BM.selectedWorld == 1)
        {
            PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, lv);
        }

        else if (SelectWorld_BM.selectedWorld == 2)
        {
            PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, lv);
        }

        // Daily challenges only set the displayed reward text here; no coins are added in this
        // method.
        if (DailyChallangePage_BM.isDailyChalLevelPlaying == true)
        {
            WonedReward = 1000 + string.Empty;
        }
    }

    void RunActionsLC()
    {
    }

    /// <summary>
    /// Runs after UnlockNextLevel so WonedReward is set. The clamp comes after the texts are
    /// filled, so it only limits the value passed to the ad manager.
    /// </summary>
    void DisplaySummary()
    {
        summaryTxts[0].text = "Level Score :   " + LvlScore;
        summaryTxts[1].text = "Cash Reward :   " + WonedReward;
        summaryTxts[2].text = "Total Score :   " + PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0);

        TotalScore = Mathf.Clamp(TotalScore, 0, 100090);

        AdManager.instance.RunActions(AdManager.PageType.LC, LevelsManager.levelToLoad, TotalScore);

    }

    void StopCamera()
    {
        // Setting this flag also makes NotifyLevelFail, LevelFailed and levelCompleted ignore any
        // later end-of-level calls.
        isLevelCompleted = true;
    }

    private static Vector3 lcEffectsPos = Vector3.zero;

    public static void NotifyLevelFail()
    {
        Debug.Log("Notifying level fail..");

        // Calls levelFailed on every subscribed instance, but only while no level end has been
        // recorded.
        if (isLevelCompleted == false)
            GameController.levelFailHandlers();
    }

    public static void NotifyLevelComplete(Vector3 position)
    {
        // Celebration effects are anchored six units below the reported position.
        lcEffectsPos = position + new Vector3(0, -6, 0);

        Debug.Log("pos to celebrate");

        levelCompleteHandlers();
    }

    IEnumerator showLevelCompAnim()
    {
        // The first particle system appears 3 units left of and 3 units above the anchor.
        GameObject effect = Instantiate(GameEffectsControler.instance.particleSystems[0]);

        effect.transform.position = lcEffectsPos - new Vector3(effectXOffsets[0], -3, 0);

        // Three end effects are spawned at 3, 1.5 and 0 units left of the anchor, half a second
        // apart.
        for (int i = 0; i < 3; i++)
        {
            GameObject endEffect = Instantiate(GameEffectsControler.instance.EndParticleEffects[i]);

            endEffect.transform.position = (lcEffectsPos) - new Vector3(effectXOffsets[i], 0, 0);

            yield return new WaitForSeconds(.5f);
        }

    }

    public void moreGames()
    {
        AdManager.instance.ShowMoreGames();
    }

    public void GoHome()
    {
        // Also clears the fail counter so a new session starts the wrap count over.
        loading.LoadTheLevel("2StuntmasterMenu");
        totalFails = 0;
    }

    public static event LevelFail levelFailEvent
    {
        add
        {
            // The compare-exchange loop retries until the field was unchanged between the read and
            // the write, so concurrent adds or removes do not drop a handler.
            GameController.LevelFail current = GameController.levelFailHandlers;
            GameController.LevelFail expected;

            do
            {
                expected = current;
                current = System.Threading.Interlocked.CompareExchange<LevelFail>(ref GameController.levelFailHandlers, expected + value, current);
            } while (current != expected);
        }
        remove
        {
            GameController.LevelFail current = GameController.levelFailHandlers;
            GameController.LevelFail expected;

            do
            {
                expected = current;
                current = System.Threading.Interlocked.CompareExchange<LevelFail>(ref GameController.levelFailHandlers, expected - value, current);
            } while (current != expected);
        }
    }

    public static event LevelComplete levelCompleteEvent
    {
        add
        {
            GameController.LevelComplete current = GameController.levelCompleteHandlers;
            GameController.LevelComplete expected;

            do
            {
                expected = current;
                current = System.Threading.Interlocked.CompareExchange<LevelComplete>(ref GameController.levelCompleteHandlers, expected + value, current);
            } while (current != expected);
        }
        remove
        {
            GameController.LevelComplete current = GameController.levelCompleteHandlers;
            GameController.LevelComplete expected;

            do
            {
                expected = current;
                current = System.Threading.Interlocked.CompareExchange<LevelComplete>(ref GameController.levelCompleteHandlers, expected - value, current);
            } while (current != expected);
        }
    }

    public void MultiPlayerFinish(bool isWin)
    {
        GameOver.SetActive(true);
    }

    public void watchVideoResume()
    {
        // Cancels the pending real fail and hides the pre-fail page before the reward video.
        // IsFailedNow stays true, so later fail notifications are ignored until Start runs again.
        Watchingvideo = true;
        
        CancelInvoke("MakeRealfail");
        prefailPg.SetActive(false);
        AdManager.instance.ShowRewardVideo(0, AdManager.RewardType.Resume);
    }
}
