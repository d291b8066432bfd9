/*
 * Awards up to three time warp stars from the saved TimeWarpHighscore, at thresholds 7, 12 and 21.
 * Reaching the third star unlocks a shooter through the SelectShooter found in the scene, so Start
 * must find that reference before TimeStars runs. Each star block switches on the stars below it
 * as well as its own and saves at once.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class StarsTime : MonoBehaviour
{
    private SelectShooter mySelectShooter;

    public AudioSource shooterUnlock;

    public GameObject unlockClock;
    public GameObject time_star1;
    public GameObject time_star1Empty;
    public GameObject time_star2;
    public GameObject time_star2Empty;
    public GameObject time_star3;
    public GameObject time_star3Empty;

    public int TotalStarCount;
    public int StarCount;

    // Start is called before the first frame update
    void Start()
    {
        mySelectShooter = FindObjectOfType<SelectShooter>();
        TimeStars();
    }

    public void TimeStars()
    {
        // Example: a score of 12 runs the first two blocks, shows stars one and two and leaves
        // TimeWarpStarCount at 2. A score of 21 or more also calls ClockShooterUnlock.
        if (ObscuredPrefs.GetInt("TimeWarpHighscore", 0) >= 7)
        {
            ObscuredPrefs.SetInt("TimeWarpStarCount", 1);
            if (ObscuredPrefs.GetInt("TimeWarpStarCount") == 1)
            {
                time_star1.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("Earn1Stars", 1);
                ObscuredPrefs.Save();
            }
        }

        if (ObscuredPrefs.GetInt("TimeWarpHighscore", 0) >= 12)
        {
            ObscuredPrefs.SetInt("TimeWarpStarCount", 2);
            if (ObscuredPrefs.GetInt("TimeWarpStarCount") == 2)
            {
                time_star1.gameObject.SetActive(true);
                time_star2.gameObject.SetActive(true);
                ObscuredPrefs.Save();
            }
        }

        if (ObscuredPrefs.GetInt("TimeWarpHighscore", 0) >= 21)
        {
            ObscuredPrefs.SetInt("TimeWarpStarCount", 3);
            if (ObscuredPrefs.GetInt("TimeWarpStarCount") == 3)
            {
                time_star1.gameObject.SetActive(true);
                time_star2.gameObject.SetActive(true);
                time_star3.gameObject.SetActive(true);
                ClockShooterUnlock();
                ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
                ObscuredPrefs.Save();
            }
        }
        ObscuredPrefs.Save();
    }

    public void ClockShooterUnlock()
    {
        // Does nothing unless the stored star count is 3. Otherwise it stores a fixed value under
        // the lock key, saves, then calls SelectShooter.ShootersUnlock.
        if (ObscuredPrefs.GetInt("TimeWarpStarCount") == 3)
        {
            ObscuredPrefs.SetInt("Clock ShooterLock", 5629451);
            ObscuredPrefs.Save();
            mySelectShooter.ShootersUnlock();
        }
    }   
}
