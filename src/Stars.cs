/*
 * Turns the saved high score of each of eight levels into zero to three stars and switches on the
 * earned star objects. It also keeps a running total that is written back through ObscuredPrefs.
 * Start calls the eight per-level methods in turn. Each one adds to the shared TotalStarCount and
 * threeStarCount fields, then stores both under "Total StarCount" and "Three Stars Count". Only
 * after all eight have run does Start call TimeLevelUnlock, show the total and set the achievement
 * flags, because those steps read the stored totals rather than the fields. Nothing resets the two
 * fields, so an extra call to a star method adds its stars again.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Stars : MonoBehaviour
{
    /// <summary>
    /// Running star total across all levels. It starts from whatever value the field holds (0
    /// unless set in the Inspector), and each earned star adds one.
    /// </summary>
    public int TotalStarCount;

    /// <summary>
    /// Text element that receives TotalStarCount once every level has been counted in Start.
    /// </summary>
    public Text StarCount;

    /// <summary>
    /// Number of levels whose third star has been earned. Each star method adds at most one, so it
    /// ends between 0 and 8 after Start when it begins at 0.
    /// </summary>
    public int threeStarCount;

    /// <summary>
    /// Star objects for the office level. A starN object is activated when the high score passes
    /// the matching threshold, and nothing in this class deactivates them.
    /// </summary>
    public GameObject office_star1;
    public GameObject office_star1Empty;
    public GameObject office_star2;
    public GameObject office_star2Empty;
    public GameObject office_star3;
    public GameObject office_star3Empty;

    public GameObject volcano_star1;
    public GameObject volcano_star1Empty;
    public GameObject volcano_star2;
    public GameObject volcano_star2Empty;
    public GameObject volcano_star3;
    public GameObject volcano_star3Empty;

    public GameObject antarc_star1;
    public GameObject antarc_star1Empty;
    public GameObject antarc_star2;
    public GameObject antarc_star2Empty;
    public GameObject antarc_star3;
    public GameObject antarc_star3Empty;

    public GameObject space_star1;
    public GameObject space_star1Empty;
    public GameObject space_star2;
    public GameObject space_star2Empty;
    public GameObject space_star3;
    public GameObject space_star3Empty;

    public GameObject moon_star1;
    public GameObject moon_star1Empty;
    public GameObject moon_star2;
    public GameObject moon_star2Empty;
    public GameObject moon_star3;
    public GameObject moon_star3Empty;

    public GameObject mars_star1;
    public GameObject mars_star1Empty;
    public GameObject mars_star2;
    public GameObject mars_star2Empty;
    public GameObject mars_star3;
    public GameObject mars_star3Empty;

    public GameObject canyon_star1;
    public GameObject canyon_star1Empty;
    public GameObject canyon_star2;
    public GameObject canyon_star2Empty;
    public GameObject canyon_star3;
    public GameObject canyon_star3Empty;

    public GameObject time_star1;
    public GameObject time_star1Empty;
    public GameObject time_star2;
    public GameObject time_star2Empty;
    public GameObject time_star3;
    public GameObject time_star3Empty;

    /// <summary>
    /// The order matters. TimeLevelUnlock and TotalStars read "Total StarCount" and "Three Stars
    /// Count" from storage, so if they ran before the eight star methods they would see the values
    /// left by an earlier session.
    /// </summary>
    private void Start()
    {
        OfficeStars();
        VolcanoStars();
        AntarcticaStars();
        SpaceShipStars();
        MoonStars();
        MarsStars();
        CanyonStars();
        TimeStars();
        TimeLevelUnlock();
        // Shows the total only after all eight levels have added their stars.
        StarCount.text = TotalStarCount.ToString();
        TotalStars();
    }

    /// <summary>
    /// Compares "MainHighscore" with 10, 15 and 20. Each passed threshold records the star number
    /// in "OfficeStarCount", shows that star and adds one to the total. For example, a score of 17
    /// passes the first two checks, leaves "OfficeStarCount" at 2, shows two stars and adds 2 to
    /// TotalStarCount. A missing score reads as 0 and writes no count, so any stored count stays as
    /// it was.
    /// </summary>
    public void OfficeStars()
    {
        if (ObscuredPrefs.GetInt("MainHighscore", 0) >= 10)
        {
            // The count is written and then read back, so the check below compares against the
            // value just stored. Later thresholds overwrite it with 2 and then 3.
            ObscuredPrefs.SetInt("OfficeStarCount", 1);
            if (ObscuredPrefs.GetInt("OfficeStarCount") == 1)
            {
                office_star1.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("MainHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("OfficeStarCount", 2);
            if (ObscuredPrefs.GetInt("OfficeStarCount") == 2)
            {
                office_star2.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("MainHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("OfficeStarCount", 3);
            if (ObscuredPrefs.GetInt("OfficeStarCount") == 3)
            {
                office_star3.gameObject.SetActive(true);
                TotalStarCount++;
                // Only the third star also counts toward threeStarCount.
                threeStarCount++;
            }
        }

        // Stores the running totals so far. After this method they cover only the office level;
        // they hold the full sum only once TimeStars has written them.
        ObscuredPrefs.SetInt("Total StarCount", TotalStarCount);
        ObscuredPrefs.SetInt("Three Stars Count", threeStarCount);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same scheme as OfficeStars for "VolcanoHighscore" with thresholds 10, 15 and 20, adding to
    /// the same shared totals.
    /// </summary>
    public void VolcanoStars()
    {
        if (ObscuredPrefs.GetInt("VolcanoHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("VolcanoStarCount", 1);
            if (ObscuredPrefs.GetInt("VolcanoStarCount") == 1)
            {
                volcano_star1.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("VolcanoHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("VolcanoStarCount", 2);
            if (ObscuredPrefs.GetInt("VolcanoStarCount") == 2)
            {
                volcano_star2.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("VolcanoHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("VolcanoStarCount", 3);
            if (ObscuredPrefs.GetInt("VolcanoStarCount") == 3)
            {
                volcano_star3.gameObject.SetActive(true);
                TotalStarCount++;
                threeStarCount++;
            }
        }

        // The stored total now holds the office and volcano stars together.
        ObscuredPrefs.SetInt("Total StarCount", TotalStarCount);
        ObscuredPrefs.SetInt("Three Stars Count", threeStarCount);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same scheme for "AntarcticaHighscore". The key "AntarcticaStarCount" is also written by
    /// StarsAntarctica with the same thresholds.
    /// </summary>
    public void AntarcticaStars()
    {
        if (ObscuredPrefs.GetInt("AntarcticaHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("AntarcticaStarCount", 1);
            if (ObscuredPrefs.GetInt("AntarcticaStarCount") == 1)
            {
                antarc_star1.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("AntarcticaHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("AntarcticaStarCount", 2);
            if (ObscuredPrefs.GetInt("AntarcticaStarCount") == 2)
            {
                antarc_star2.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("AntarcticaHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("AntarcticaStarCount", 3);
            if (ObscuredPrefs.GetInt("AntarcticaStarCount") == 3)
            {
                antarc_star3.gameObject.SetActive(true);
                TotalStarCount++;
                threeStarCount++;
            }
        }

        ObscuredPrefs.SetInt("Total StarCount", TotalStarCount);
        ObscuredPrefs.SetInt("Three Stars Count", threeStarCount);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same scheme for "SpaceShipHighscore", recording the reached star number in
    /// "SpaceShipStarCount".
    /// </summary>
    public void SpaceShipStars()
    {
        if (ObscuredPrefs.GetInt("SpaceShipHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("SpaceShipStarCount", 1);
            if (ObscuredPrefs.GetInt("SpaceShipStarCount") == 1)
            {
                space_star1.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("SpaceShipHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("SpaceShipStarCount", 2);
            if (ObscuredPrefs.GetInt("SpaceShipStarCount") == 2)
            {
                space_star2.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("SpaceShipHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("SpaceShipStarCount", 3);
            if (ObscuredPrefs.GetInt("SpaceShipStarCount") == 3)
            {
                space_star3.gameObject.SetActive(true);
                TotalStarCount++;
                threeStarCount++;
            }
        }

        ObscuredPrefs.SetInt("Total StarCount", TotalStarCount);
        ObscuredPrefs.SetInt("Three Stars Count", threeStarCount);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same scheme for the moon level. StarsMoon writes the same "MoonStarCount" key with the same
    /// thresholds.
    /// </summary>
    public void MoonStars()
    {
        if (ObscuredPrefs.GetInt("MoonHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("MoonStarCount", 1);
            if (ObscuredPrefs.GetInt("MoonStarCount") == 1)
            {
                moon_star1.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("MoonHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("MoonStarCount", 2);
            if (ObscuredPrefs.GetInt("MoonStarCount") == 2)
            {
                moon_star2.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("MoonHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("MoonStarCount", 3);
            if (ObscuredPrefs.GetInt("MoonStarCount") == 3)
            {
                moon_star3.gameObject.SetActive(true);
                TotalStarCount++;
                threeStarCount++;
            }
        }

        ObscuredPrefs.SetInt("Total StarCount", TotalStarCount);
        ObscuredPrefs.SetInt("Three Stars Count", threeStarCount);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same scheme for "MarsHighscore", whose key "MarsStarCount" StarsMars also writes.
    /// </summary>
    public void MarsStars()
    {
        if (ObscuredPrefs.GetInt("MarsHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("MarsStarCount", 1);
            if (ObscuredPrefs.GetInt("MarsStarCount") == 1)
            {
                mars_star1.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("MarsHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("MarsStarCount", 2);
            if (ObscuredPrefs.GetInt("MarsStarCount") == 2)
            {
                mars_star2.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("MarsHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("MarsStarCount", 3);
            if (ObscuredPrefs.GetInt("MarsStarCount") == 3)
            {
                mars_star3.gameObject.SetActive(true);
                TotalStarCount++;
                threeStarCount++;
            }
        }

        ObscuredPrefs.SetInt("Total StarCount", TotalStarCount);
        ObscuredPrefs.SetInt("Three Stars Count", threeStarCount);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Same scheme for "CanyonHighscore", whose key "CanyonStarCount" StarsCanyon also writes.
    /// </summary>
    public void CanyonStars()
    {
        if (ObscuredPrefs.GetInt("CanyonHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("CanyonStarCount", 1);
            if (ObscuredPrefs.GetInt("CanyonStarCount") == 1)
            {
                canyon_star1.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("CanyonHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("CanyonStarCount", 2);
            if (ObscuredPrefs.GetInt("CanyonStarCount") == 2)
            {
                canyon_star2.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("CanyonHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("CanyonStarCount", 3);
            if (ObscuredPrefs.GetInt("CanyonStarCount") == 3)
            {
                canyon_star3.gameObject.SetActive(true);
                TotalStarCount++;
                threeStarCount++;
            }
        }

        ObscuredPrefs.SetInt("Total StarCount", TotalStarCount);
        ObscuredPrefs.SetInt("Three Stars Count", threeStarCount);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// The time-warp level uses thresholds 7, 12 and 21 instead of 10, 15 and 20. A score of 12
    /// gives two stars, and a score of 20 still gives only two, because the third needs 21.
    /// </summary>
    public void TimeStars()
    {
        if (ObscuredPrefs.GetInt("TimeWarpHighscore", 0) >= 7)
        {
            ObscuredPrefs.SetInt("TimeWarpStarCount", 1);
            if (ObscuredPrefs.GetInt("TimeWarpStarCount") == 1)
            {
                time_star1.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("TimeWarpHighscore", 0) >= 12)
        {
            ObscuredPrefs.SetInt("TimeWarpStarCount", 2);
            if (ObscuredPrefs.GetInt("TimeWarpStarCount") == 2)
            {
                time_star2.gameObject.SetActive(true);
                TotalStarCount++;
            }
        }

        if (ObscuredPrefs.GetInt("TimeWarpHighscore", 0) >= 21)
        {
            ObscuredPrefs.SetInt("TimeWarpStarCount", 3);
            if (ObscuredPrefs.GetInt("TimeWarpStarCount") == 3)
            {
                time_star3.gameObject.SetActive(true);
                TotalStarCount++;
                threeStarCount++;
            }
        }

        // This is the last star method Start calls, so this write leaves the stored totals at the
        // full sum over all eight levels.
        ObscuredPrefs.SetInt("Total StarCount", TotalStarCount);
        ObscuredPrefs.SetInt("Three Stars Count", threeStarCount);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Once the stored total reaches 10 stars, writes the fixed value 632212955 under "TimeWarp
    /// LvlLock" and saves. If that value is already stored, it writes nothing. It reads the stored
    /// total, so it depends on the star methods having run first in the same Start.
    /// </summary>
    public void TimeLevelUnlock()
    {
        if (ObscuredPrefs.GetInt("Total StarCount", 0) >= 10)
        {
            if (ObscuredPrefs.GetInt("TimeWarp LvlLock", 0) != 632212955)
            {
                ObscuredPrefs.SetInt("TimeWarp LvlLock", 632212955);
                ObscuredPrefs.Save();
            }
        }

    }

    /// <summary>
    /// Sets one-way achievement flags from the stored totals. "Earn1Stars" is set at 1 or more
    /// stars, "ThreeStarsAchievement" when any level has its third star, "Earn10Stars" at 10, and
    /// "Earn24Stars" at 24, which is the total when all eight levels give three stars. No flag is
    /// cleared here, so a later lower total leaves the flags set.
    /// </summary>
    void TotalStars()
    {
        if (ObscuredPrefs.GetInt("Total StarCount", 0) >= 1)
        {
            // Written only while the flag is below 1, so a stored value of 1 or more is left
            // alone.
            if (ObscuredPrefs.GetInt("Earn1Stars", 0) < 1)
            {
                ObscuredPrefs.SetInt("Earn1Stars", 1);
                ObscuredPrefs.Save();
            }

        }

        if (ObscuredPrefs.GetInt("Three Stars Count", 0) >= 1)
        {
            if (ObscuredPrefs.GetInt("ThreeStarsAchievement", 0) < 1)
            {
                ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
                ObscuredPrefs.Save();
            }

        }

        if (ObscuredPrefs.GetInt("Total StarCount", 0) >= 10)
        {
            // This test is != 1 rather than < 1, so any other stored value, including one above 1,
            // is replaced by 1.
            if (ObscuredPrefs.GetInt("Earn10Stars", 0) != 1)
            {
                ObscuredPrefs.SetInt("Earn10Stars", 1);
                ObscuredPrefs.Save();
            }

        }

        if (ObscuredPrefs.GetInt("Total StarCount", 0) >= 24)
        {
            if (ObscuredPrefs.GetInt("Earn24Stars", 0) != 1)
            {
                ObscuredPrefs.SetInt("Earn24Stars", 1);
                ObscuredPrefs.Save();
            }

        }
        // This final save runs even when no flag changed.
        ObscuredPrefs.Save();
    }

}
