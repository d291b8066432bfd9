/*
 * Sets a saved flag when a ball enters this trigger collider while the high score is at least 100
 * and launcher 7 is in use, unless "UltraBall ShooterLock" holds one particular value.
 * UnhideUltraBall later reads that flag and, on levels 1 to 7 and 14, checks a per-level "found"
 * key. If the ball has not been found there, it starts UltraBallVisible, which shows the ball,
 * plays its sound and clears the flag. The flag is used once: it is cleared on the next unhide for
 * a level whose ball is not yet found. Start must run before any trigger or unhide so the
 * LevelManager and Score references are set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class UltraBallTrigger : MonoBehaviour
{
    LevelManager myLevelManager;
    Score myScore;


    public GameObject Trigger;

    public GameObject UltraBall;

    public AudioSource UltraBallSound;



    void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore = FindObjectOfType<Score>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // The else-if below only returns, so a high score under 100 does nothing.
        if (myScore.highScore >= 100)
        {
            // An exact match on this stored value blocks the trigger whatever the launcher.
            if(ObscuredPrefs.GetInt("UltraBall ShooterLock")== 332912133)
               return;

            if (myLevelManager.currentShooter == 7)
            {
                if (other.tag.Contains("Ball"))
                {
                    // The value is not saved here; the Save at the end of UltraBallVisible writes
                    // it.
                    ObscuredPrefs.SetInt("ultraBallTrigger", 1);
                }


            }
            else
                return;

        }
        else if(myScore.highScore < 100)
            return;
    }

    //Checks whether the ultraBall has been triggered, what the current level is (using LevelManager)
    //and whether or not the ultraBall has already been found there. If not, the UltraBall will be set active and thus unhidden
    public void UnhideUltraBall()
    {
        // A missing key reads as 0, so the ball stays hidden until the trigger has fired.
        if(ObscuredPrefs.GetInt("ultraBallTrigger", 0) == 1)
        {

            // Any level not listed here does nothing, and the flag stays 1.
            if (myLevelManager.lvl == 1)
            {
                if(ObscuredPrefs.GetInt("ultraBallOffice") == 1)
                    return;

                StartCoroutine(UltraBallVisible());
            }
            else if (myLevelManager.lvl == 2)
            {
                if(ObscuredPrefs.GetInt("ultraBallVolcano") == 1)
                    return;

                StartCoroutine(UltraBallVisible());
            }
            else if (myLevelManager.lvl == 3)
            {
                if(ObscuredPrefs.GetInt("ultraBallAntarctica") == 1)
                    return;

                StartCoroutine(UltraBallVisible());
            }
            else if (myLevelManager.lvl == 4)
            {
                if(ObscuredPrefs.GetInt("ultraBallSpaceship") == 1)
                       return;
        
                StartCoroutine(UltraBallVisible());
            }
            else if (myLevelManager.lvl == 5)
            {
                if(ObscuredPrefs.GetInt("ultraBallMoon") == 1)
                    return;

                StartCoroutine(UltraBallVisible());
            }
            else if (myLevelManager.lvl == 6)
            {
                if(ObscuredPrefs.GetInt("ultraBallMars") == 1)
                    return;

                StartCoroutine(UltraBallVisible());
            }
            else if (myLevelManager.lvl == 7)
            {
                if(ObscuredPrefs.GetInt("ultraBallCanyon") == 1)
                    return;

                StartCoroutine(UltraBallVisible());
            }
            else if (myLevelManager.lvl == 14)
            {
                if(ObscuredPrefs.GetInt("ultraBallTimeWarp") == 1)
                    return;

                StartCoroutine(UltraBallVisible());
            }
        }
    }

    public IEnumerator UltraBallVisible()
    {
        yield return new WaitForSeconds(0.4f);
        // If the ball is already active, no sound plays, but the flag is still cleared below.
        if (!UltraBall.activeInHierarchy)
        {
            UltraBall.SetActive(true);
            UltraBallSound.Play();
        }

        ObscuredPrefs.SetInt("ultraBallTrigger", 0);
        ObscuredPrefs.Save();
    }
}
