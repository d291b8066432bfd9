/*
 * Handles a missed throw. When an object enters this trigger, the handler records the best
 * streaks, zeroes the Score streak counters, clears the streak-related ObscuredPrefs flags, spends
 * one ball and destroys the object. When the count falls below zero, GameOver resets the per-run
 * prefs, saves them, shows the game-over object, freezes time and requests an interstitial ad.
 * Every reference is found once in Start, so the scene needs one of each component for these calls
 * to work.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class MissAndDestroy : MonoBehaviour {
    
    public GameObject gameOverText;
    public bool gameOver;
    private Score myScore;
    private TossPaper myTossPaper;
    private PaperBall paperBall;
    public LevelManager myLevelManager;
    public TapButton myTapButton;
    public SpawnItems mySpawnItems;
    private IAP_Purchaser myIAP_Purchaser;
    private CanOnFire myCanOnFire;
    private FirstTimePlay myFirstTimePlay;

    public GameObject paperDestruction;
    public AudioSource miss;
    private Restart restart;
    private int score;
    public int hotstreak;
	// Use this for initialization
	void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore = FindObjectOfType<Score>();
        myTossPaper = FindObjectOfType<TossPaper>();
        myTapButton = FindObjectOfType<TapButton>();
        mySpawnItems = FindObjectOfType<SpawnItems>();
        myCanOnFire = FindObjectOfType<CanOnFire>();
        myFirstTimePlay = FindObjectOfType<FirstTimePlay>();
    }

    void Update()
    {
        // While the run is over, shooting is switched off again every frame, so any other script
        // that turns it back on is overridden.
        if (gameOver == true)
        {
            myTossPaper.canShoot = false;
            
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // SetHotStreak reads hotStreak and totalShotsInARow, which are zeroed a few lines below,
        // so calling it later would only ever see zeros.
        SetHotStreak(); //needs to be before shotsInARow = 0;

        myScore.deathsInARow++;
        myScore.totalDeaths++;
        myScore.totalShots++;
        if (myLevelManager.currentLevel == 1)
        {
            myFirstTimePlay.FirstTimeFails();
        }
        myScore.shotsInARow = 0;
        myScore.totalShotsInARow = 0;
        myScore.onFireLevel = 0;
        myScore.hotStreak = 0;
        // A single miss clears all of these flags at once, not just the streak count.
        ObscuredPrefs.SetInt("OnFireFlames", 0);
        ObscuredPrefs.SetInt("DoubleShot", 0);
        ObscuredPrefs.SetInt("DoublePoints", 0);
        ObscuredPrefs.SetInt("goldenBallTrigger", 0);
        ObscuredPrefs.SetInt("ultraBallTrigger", 0);
        ObscuredPrefs.SetInt("RimShot Trigger1", 0);
        ObscuredPrefs.SetInt("RimShot Trigger2", 0);
        ObscuredPrefs.SetInt("CanOnFire", 0);
        ObscuredPrefs.SetInt("Got5InARow", 0);
        ObscuredPrefs.SetInt("EagleFly", 0);
        // Worked case: with 1 ball left, a miss leaves 0 and play continues. The next miss leaves
        // -1, which is below zero, so GameOver runs.
        myScore.paperBallCount--;
        myScore.UpdatePaperBallMeter();
        myScore.hotStreakObj.SetActive(false);
        myCanOnFire.FireOut();
        miss.Play();
        if (myScore.paperBallCount < 0)
        {
            GameOver();
        }
        Destroy(other.gameObject);
        

    }

    /// <summary>
    /// Writes HotStreak only when the current Score.hotStreak is at least the stored value, so a
    /// tie rewrites the same number. It then keeps a per-level best of totalShotsInARow under a key
    /// chosen by currentLevel. When that level best is higher, it returns before
    /// ObscuredPrefs.Save. Example: stored HotStreak 5, current 7, level 2, VolcanoHotStreak 9,
    /// totalShotsInARow 6. HotStreak becomes 7, the level key stays 9, and Save is skipped.
    /// </summary>
    void SetHotStreak()   //For hotstreak
    {
        if (ObscuredPrefs.GetInt("HotStreak", 0) > myScore.hotStreak)
        {
            return;

        }
        else
        {

            ObscuredPrefs.SetInt("HotStreak", myScore.hotStreak); // For hotstreak
            
            // Levels other than 1 to 7 and 14 write only HotStreak and then save.
            if (myLevelManager.currentLevel == 1)
            {
                if (ObscuredPrefs.GetInt("MainHotStreak", 0) > myScore.totalShotsInARow)
                {
                    return;
                }
                else {
                    ObscuredPrefs.SetInt("MainHotStreak", myScore.totalShotsInARow);
                   
                }


            } else if (myLevelManager.currentLevel == 2)
            {
                if (ObscuredPrefs.GetInt("VolcanoHotStreak", 0) > myScore.totalShotsInARow)
                {
                    return;
                }
                else
                {
                    ObscuredPrefs.SetInt("VolcanoHotStreak", myScore.totalShotsInARow);
                    
                }


            } else if (myLevelManager.currentLevel == 3)
            {
                if (ObscuredPrefs.GetInt("AntarcticaHotStreak", 0) > myScore.totalShotsInARow)
                {
                    return;
                }
                else
                {
                    ObscuredPrefs.SetInt("AntarcticaHotStreak", myScore.totalShotsInARow);
                   
                }


            } else if (myLevelManager.currentLevel == 4)
            {
                if (ObscuredPrefs.GetInt("SpaceShipHotStreak", 0) > myScore.totalShotsInARow)
                {
                    return;
                }
                else
                {
                    ObscuredPrefs.SetInt("SpaceShipHotStreak", myScore.totalShotsInARow);
                    
                }


            }
            else if (myLevelManager.currentLevel == 5)
            {
                if (ObscuredPrefs.GetInt("MoonHotStreak", 0) > myScore.totalShotsInARow)
                {
                    return;
                }
                else
                {
                    ObscuredPrefs.SetInt("MoonHotStreak", myScore.totalShotsInARow);
                    
                }


            }
            else if (myLevelManager.currentLevel == 6)
            {
                if (ObscuredPrefs.GetInt("MarsHotStreak", 0) > myScore.totalShotsInARow)
                {
                    return;
                }
                else
                {
                    ObscuredPrefs.SetInt("MarsHotStreak", myScore.totalShotsInARow);
                    
                }


            }
            else if (myLevelManager.currentLevel == 7)
            {
                if (ObscuredPrefs.GetInt("CanyonHotStreak", 0) > myScore.totalShotsInARow)
                {
                    return;
                }
                else
                {
                    ObscuredPrefs.SetInt("CanyonHotStreak", myScore.totalShotsInARow);
                    
                }


            }
            else if (myLevelManager.currentLevel == 14)
            {
                if (ObscuredPrefs.GetInt("TimeWarpHotStreak", 0) > myScore.totalShotsInARow)
                {
                    return;
                }
                else
                {
                    ObscuredPrefs.SetInt("TimeWarpHotStreak", myScore.totalShotsInARow);

                }


            }
            ObscuredPrefs.Save();

        }



    }
    


    /// <summary>
    /// Ends the run: resets the prefs a new run starts from and saves them before showing the
    /// game-over object. Setting Time.timeScale to 0 freezes scaled time game-wide until something
    /// restores it.
    /// </summary>
    public void GameOver()
    {
        AdsManager.totalGameCount = AdsManager.totalGameCount + 1;
        myScore.FailSounds();
        SetBackground();
        ObscuredPrefs.SetInt("Current Score", 0);
        // Only an exact match with this code gives a four-ball start. Any other stored value gives
        // three.
        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            ObscuredPrefs.SetInt("Paperball Count", 4);
        } else
        {
            ObscuredPrefs.SetInt("Paperball Count", 3);
        }
        ObscuredPrefs.SetInt("Into Bonus Level", 0);
        ObscuredPrefs.SetInt("Sensor1 Hit", 0);
        ObscuredPrefs.SetInt("Sensor2 Hit", 0);
        ObscuredPrefs.SetInt("Sensor3 Hit", 0);
        
        ObscuredPrefs.Save();

        gameOverText.SetActive(true);
        gameOver = true;
        Time.timeScale = 0f;
        myTossPaper.canShoot = false;
        AdsManager.Instance.ShowInterstitial();
        myScore.NewHighScoreReward();
    }

    /// <summary>
    /// Hides the two Score background objects only on level 1. Other levels keep their background.
    /// </summary>
    public void SetBackground()
    {
        if (myLevelManager.currentLevel == 1)
        {
            myScore.officeSky.SetActive(false);
            myScore.officeMoonlight.SetActive(false);
           
        }
    }



    /// <summary>
    /// Disables shooting at once, then waits three seconds of scaled time. Nothing follows the
    /// wait.
    /// </summary>
    public IEnumerator DeathPause()
    {
        myTossPaper.canShoot = false;
        yield return new WaitForSeconds(3f);

    }

}
