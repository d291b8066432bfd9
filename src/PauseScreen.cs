/*
 * Pauses and resumes gameplay, and sends the player out of a level to level select, the store, the
 * main menu, achievements or stats. PauseGame and the Pause coroutine stop play by showing the
 * pause panel and setting Time.timeScale to 0. ResumeGame restores the time scale and shows the
 * game-over popup again if the active MissAndDestroy component says the run has ended. Each exit
 * method sets timeScale back to 1, resets the per-run values kept in ObscuredPrefs, saves them and
 * fades to its scene through SceneFader. Update keeps TossPaper from shooting while the game is
 * paused or time is stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

    public class PauseScreen : MonoBehaviour {

        public string levelSelect;
        public string mainMenu;

    public SelectShooter mySelectShooter;
    public TossPaper myTossPaper;
    public LevelManager myLevelManager;
    public MissAndDestroy myMissAndDestroy;
    public MissAndDestroy_BonusLvl myMissAndDestroyBonus;

    /// <summary>
    /// Set by PauseGame and Pause, cleared by ResumeGame, and read every frame by Update.
    /// </summary>
    public bool isPaused;

        public GameObject thePauseScreen;
        public GameObject newHighScorePopup;
        public GameObject gameOverPopup;
        public GameObject audioControls;

    // Use this for initialization
    void Start () {
        
        // These references are found in the scene at Start, so any Inspector values for these four
        // fields are replaced; mySelectShooter is not looked up here.
        myTossPaper = FindObjectOfType<TossPaper>();
        myMissAndDestroy = FindObjectOfType<MissAndDestroy>();
        myMissAndDestroyBonus = FindObjectOfType<MissAndDestroy_BonusLvl>();
        myLevelManager = FindObjectOfType<LevelManager>();

    }
	
	// Update is called once per frame
	void Update () {

        // Both checks run every frame, so canShoot is forced false on each frame while paused or
        // while anything else holds time at 0. Only ResumeGame sets it back to true.
        if (isPaused)
        {
            myTossPaper.canShoot = false;
        }

        if(Time.timeScale == 0)
        {
            myTossPaper.canShoot = false;
        }

    }

    public void PauseGame()
    { 
        thePauseScreen.SetActive(true);

        isPaused = true;

        // A time scale of 0 stops physics and scaled-time updates while the panel is open.
        Time.timeScale = 0f;

        // Hiding both popups keeps them from showing over the pause panel; ResumeGame turns the
        // game-over popup back on if the run had ended.
        newHighScorePopup.SetActive(false);
        gameOverPopup.SetActive(false);
    }

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);

        isPaused = false;

        // An isBonusLevel of 1 takes gameOver from MissAndDestroy_BonusLvl; any other value reads
        // the regular MissAndDestroy.
        if (myLevelManager.isBonusLevel == 1)
        {
            if (myMissAndDestroyBonus.gameOver == true)
            {
                gameOverPopup.SetActive(true);
            }
        } 
        else 
        {
            if (myMissAndDestroy.gameOver == true)
            {
                gameOverPopup.SetActive(true);
            }            
        }

        // Level 14 resumes at the speed stored under "TimeSpeed": 75 gives 0.75, 125 gives 1.25,
        // 222 gives 2, and any other value gives 1. Every other level always resumes at 1.
        if (myLevelManager.lvl == 14)
        {
            if (ObscuredPrefs.GetInt("TimeSpeed") == 75)
            {
                Time.timeScale = .75f;
            }
            else if (ObscuredPrefs.GetInt("TimeSpeed") == 125)
            {
                Time.timeScale = 1.25f;
            }
            
            else if (ObscuredPrefs.GetInt("TimeSpeed") == 222)
            {
                Time.timeScale = 2f;
            }
            else {
                Time.timeScale = 1f;
            }
        }
        else 
        {
        Time.timeScale = 1f;
        }

        myTossPaper.canShoot = true;
    }

        public void LevelSelect()
        {
        // timeScale carries over across scene loads, so it is reset first; otherwise an exit made
        // while paused would start the next scene frozen.
        Time.timeScale = 1f;

        // These writes clear the run: score goes to 0, the ball count returns to its starting
        // value, and the bonus-entry flag, selected shooter and power-up flags are all reset to 0.
        ObscuredPrefs.SetInt("Current Score", 0);

        // The starting ball count is 4 only when "ExtraPaperBallHealth" holds this exact stored
        // value, and 3 otherwise; each exit method repeats the same rule.
        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            ObscuredPrefs.SetInt("Paperball Count", 4);
        } 
        else 
        {
            ObscuredPrefs.SetInt("Paperball Count", 3);
        }

        ObscuredPrefs.SetInt("Into Bonus Level", 0);
        ObscuredPrefs.SetInt("Current Shooter", 0);
        ObscuredPrefs.SetInt("OnFireFlames", 0);
        ObscuredPrefs.SetInt("DoubleShot", 0);
        ObscuredPrefs.SetInt("DoublePoints", 0);
        ObscuredPrefs.SetInt("goldenBallTrigger", 0);
        ObscuredPrefs.SetInt("ultraBallTrigger", 0);

        // Save writes the values before the scene change begins.
        ObscuredPrefs.Save();


        SceneFader.instance.FadeIn("level_select");

     }

    /// <summary>
    /// Applies the same run reset as LevelSelect, and also stores the current level under
    /// "StoreBacktoLevel" before fading to the store scene.
    /// </summary>
    public void StoreMenu()
    {
        Time.timeScale = 1f;

        ObscuredPrefs.SetInt("Current Score", 0);

        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            ObscuredPrefs.SetInt("Paperball Count", 4);
        }
        else
        {
            ObscuredPrefs.SetInt("Paperball Count", 3);
        }

        ObscuredPrefs.SetInt("Into Bonus Level", 0);
        ObscuredPrefs.SetInt("Current Shooter", 0);
        ObscuredPrefs.SetInt("OnFireFlames", 0);
        ObscuredPrefs.SetInt("DoubleShot", 0);
        ObscuredPrefs.SetInt("DoublePoints", 0);
        ObscuredPrefs.SetInt("goldenBallTrigger", 0);
        ObscuredPrefs.SetInt("ultraBallTrigger", 0);
        ObscuredPrefs.SetInt("StoreBacktoLevel", myLevelManager.currentLevel);

        ObscuredPrefs.Save();


        SceneFader.instance.FadeIn("_store");

    }

    /// <summary>
    /// Applies the same reset and save as LevelSelect, then fades to the main menu scene.
    /// </summary>
    public void QuitToMainMenu()
        {
        Time.timeScale = 1f;

        ObscuredPrefs.SetInt("Current Score", 0);

        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            ObscuredPrefs.SetInt("Paperball Count", 4);
        }
        else
        {
            ObscuredPrefs.SetInt("Paperball Count", 3);
        }

        ObscuredPrefs.SetInt("Into Bonus Level", 0);
        ObscuredPrefs.SetInt("Current Shooter", 0);
        ObscuredPrefs.SetInt("OnFireFlames", 0);
        ObscuredPrefs.SetInt("DoubleShot", 0);
        ObscuredPrefs.SetInt("DoublePoints", 0);
        ObscuredPrefs.SetInt("goldenBallTrigger", 0);
        ObscuredPrefs.SetInt("ultraBallTrigger", 0);

        ObscuredPrefs.Save();


        SceneFader.instance.FadeIn("_menu");

    }


    /// <summary>
    /// Delayed pause, which must be started with StartCoroutine. WaitForSeconds runs on scaled
    /// time, so the half-second wait only counts down while timeScale is above 0. Unlike PauseGame,
    /// it leaves the popups as they are.
    /// </summary>
    public IEnumerator Pause()
    {
        yield return new WaitForSeconds(.5f);

        thePauseScreen.SetActive(true);

        isPaused = true;

        Time.timeScale = 0f;

    }

    /// <summary>
    /// Achievements and PlayerStats repeat the same run reset before fading to their own scenes.
    /// </summary>
    public void Achievements()
    {
        Time.timeScale = 1f;

        ObscuredPrefs.SetInt("Current Score", 0);

        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            ObscuredPrefs.SetInt("Paperball Count", 4);
        }
        else
        {
            ObscuredPrefs.SetInt("Paperball Count", 3);
        }

        ObscuredPrefs.SetInt("Into Bonus Level", 0);
        ObscuredPrefs.SetInt("Current Shooter", 0);
        ObscuredPrefs.SetInt("OnFireFlames", 0);
        ObscuredPrefs.SetInt("DoubleShot", 0);
        ObscuredPrefs.SetInt("DoublePoints", 0);
        ObscuredPrefs.SetInt("goldenBallTrigger", 0);
        ObscuredPrefs.SetInt("ultraBallTrigger", 0);

        ObscuredPrefs.Save();

        SceneFader.instance.FadeIn("_achievements");
    }

    
    public void PlayerStats()
    {
        Time.timeScale = 1f;

        ObscuredPrefs.SetInt("Current Score", 0);

        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            ObscuredPrefs.SetInt("Paperball Count", 4);
        }
        else
        {
            ObscuredPrefs.SetInt("Paperball Count", 3);
        }

        ObscuredPrefs.SetInt("Into Bonus Level", 0);
        ObscuredPrefs.SetInt("Current Shooter", 0);
        ObscuredPrefs.SetInt("OnFireFlames", 0);
        ObscuredPrefs.SetInt("DoubleShot", 0);
        ObscuredPrefs.SetInt("DoublePoints", 0);
        ObscuredPrefs.SetInt("goldenBallTrigger", 0);
        ObscuredPrefs.SetInt("ultraBallTrigger", 0);

        ObscuredPrefs.Save();


        SceneFader.instance.FadeIn("_stats");

    }






}
