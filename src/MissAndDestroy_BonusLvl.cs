/*
 * Bonus-level version of the miss handler. An object entering this trigger zeroes the streak
 * counters on Score_BonusLvl, spends a ball, clears the same streak prefs and is destroyed. When
 * the count drops below zero, BonusGameOver leaves by loading LevelManager.previousLevel. It does
 * not freeze time or show the game-over object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class MissAndDestroy_BonusLvl : MonoBehaviour {
    


    public GameObject gameOverText;
    public bool gameOver;
    private Score_BonusLvl myScore_BonusLvl;
    public LevelManager myLevelManager;
    private TossPaper myTossPaper;
    private PaperBall paperBall;
    
    public AudioSource miss;
    private int score;
   

    // Use this for initialization
    void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore_BonusLvl = FindObjectOfType<Score_BonusLvl>();
        myTossPaper = FindObjectOfType<TossPaper>();
        
    }

    void Update()
    {
        if (gameOver == true)
        {
            myTossPaper.canShoot = false;
           
        }
    }

    private void OnTriggerEnter2D(Collider2D other)   //If paperball misses and hits destroy wall
    {

       
       
        myScore_BonusLvl.shotsInARow = 0;
        myScore_BonusLvl.totalShotsInARow = 0;
        // The meter is refreshed after the decrement, and TotalShotsInARow runs after the counters
        // are zeroed, so both show the values after the miss.
        myScore_BonusLvl.paperBallCount--;
        myScore_BonusLvl.UpdatePaperBallMeter();
        myScore_BonusLvl.TotalShotsInARow();
        myScore_BonusLvl.hotStreakObj.SetActive(false);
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
        miss.Play();
        if (myScore_BonusLvl.paperBallCount < 0)
        {
            BonusGameOver();
        }
        
        Destroy(other.gameObject);

    }



    

    public void BonusGameOver()
    {
        myScore_BonusLvl.FailSounds();
        gameOver = true;
        
        
        // FromRandomPortal is stored as 0 before the fade starts and the scene load is requested
        // in the same call.
        ObscuredPrefs.SetInt("FromRandomPortal", 0);
        SceneFader.instance.FadeIn2();

        SceneManager.LoadScene(myLevelManager.previousLevel);

       
    }



    
}
