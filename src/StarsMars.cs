/*
 * Shows the Mars level's stars from "MarsHighscore", writing "MarsStarCount" with the same 10, 15
 * and 20 thresholds as Stars. The first star sets "Earn1Stars" and the third sets
 * "ThreeStarsAchievement". No star total is kept, and the single Save at the end stores all
 * writes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class StarsMars : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject mars_star1;
    public GameObject mars_star1Empty;
    public GameObject mars_star2;
    public GameObject mars_star2Empty;
    public GameObject mars_star3;
    public GameObject mars_star3Empty;
    public int TotalStarCount;
    public int StarCount;
    void Start()
    {
        MarsStars();
    }

    public void MarsStars()
    {
        if (ObscuredPrefs.GetInt("MarsHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("MarsStarCount", 1);
            if (ObscuredPrefs.GetInt("MarsStarCount") == 1)
            {
                mars_star1.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("Earn1Stars", 1);
            }
        }

        if (ObscuredPrefs.GetInt("MarsHighscore", 0) >= 15)
        {
            // A score from 15 to 19 ends with the count at 2 and two stars shown; the achievement
            // flag needs 20.
            ObscuredPrefs.SetInt("MarsStarCount", 2);
            if (ObscuredPrefs.GetInt("MarsStarCount") == 2)
            {
                mars_star2.gameObject.SetActive(true);
            }
        }

        if (ObscuredPrefs.GetInt("MarsHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("MarsStarCount", 3);
            if (ObscuredPrefs.GetInt("MarsStarCount") == 3)
            {
                mars_star3.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
            }
        }
        ObscuredPrefs.Save();
    }
}
