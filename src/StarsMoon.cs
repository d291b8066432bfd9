/*
 * Shows the moon level's stars from "MoonHighscore", writing "MoonStarCount" with the same 10, 15
 * and 20 thresholds as Stars. It keeps no running total, and its only other writes are the
 * "Earn1Stars" and "ThreeStarsAchievement" flags, saved together at the end.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class StarsMoon : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject moon_star1;
    public GameObject moon_star1Empty;
    public GameObject moon_star2;
    public GameObject moon_star2Empty;
    public GameObject moon_star3;
    public GameObject moon_star3Empty;
    public int TotalStarCount;
    public int StarCount;
    void Start()
    {
        MoonStars();
    }

    public void MoonStars()
    {
        if (ObscuredPrefs.GetInt("MoonHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("MoonStarCount", 1);
            if (ObscuredPrefs.GetInt("MoonStarCount") == 1)
            {
                moon_star1.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("Earn1Stars", 1);
            }
        }

        if (ObscuredPrefs.GetInt("MoonHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("MoonStarCount", 2);
            if (ObscuredPrefs.GetInt("MoonStarCount") == 2)
            {
                moon_star2.gameObject.SetActive(true);
            }
        }

        if (ObscuredPrefs.GetInt("MoonHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("MoonStarCount", 3);
            if (ObscuredPrefs.GetInt("MoonStarCount") == 3)
            {
                moon_star3.gameObject.SetActive(true);
                // Only the third star, at a score of 20 or more, sets this flag. It is written as
                // 1 whatever value was stored before.
                ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
            }
        }
        ObscuredPrefs.Save();
    }
}
