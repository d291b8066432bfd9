/*
 * Shows the volcano level's earned stars when the object starts, reading VolcanoHighscore and
 * turning on one star object per threshold reached (10, 15, 20). VolcanoStarCount is overwritten
 * at each threshold passed, so it ends at the highest star earned. The flags set along the way are
 * written by the one Save at the end.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class StarsVolcano : MonoBehaviour
{
    public GameObject volcano_star1;
    public GameObject volcano_star1Empty;
    public GameObject volcano_star2;
    public GameObject volcano_star2Empty;
    public GameObject volcano_star3;
    public GameObject volcano_star3Empty;

    public int TotalStarCount;
    public int StarCount;

    // Start is called before the first frame update
    void Start()
    {
        VolcanoStars();
    }

    public void VolcanoStars()
    {
        // A missing highscore reads as the default 0, so a fresh save passes no threshold,
        // activates no star and leaves VolcanoStarCount unwritten.
        if (ObscuredPrefs.GetInt("VolcanoHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("VolcanoStarCount", 1);
            if (ObscuredPrefs.GetInt("VolcanoStarCount") == 1)
            {
                volcano_star1.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("Earn1Stars", 1);
            }
        }

        if (ObscuredPrefs.GetInt("VolcanoHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("VolcanoStarCount", 2);
            if (ObscuredPrefs.GetInt("VolcanoStarCount") == 2)
            {
                volcano_star2.gameObject.SetActive(true);
            }
        }

        if (ObscuredPrefs.GetInt("VolcanoHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("VolcanoStarCount", 3);
            if (ObscuredPrefs.GetInt("VolcanoStarCount") == 3)
            {
                volcano_star3.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
            }
        }

        ObscuredPrefs.Save();
    }
}
