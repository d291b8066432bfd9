/*
 * Shows the Antarctica level's stars from "AntarcticaHighscore", using the same 10, 15 and 20
 * thresholds and "AntarcticaStarCount" key as Stars. It keeps no running total. Instead, the first
 * star sets the "Earn1Stars" flag and the third sets "ThreeStarsAchievement" directly, and one
 * Save at the end stores every write.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class StarsAntarctica : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject antarc_star1;
    public GameObject antarc_star1Empty;
    public GameObject antarc_star2;
    public GameObject antarc_star2Empty;
    public GameObject antarc_star3;
    public GameObject antarc_star3Empty;
    public int TotalStarCount;
    public int StarCount;
    void Start()
    {
        AntarcticaStars();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void AntarcticaStars()
    {
        if (ObscuredPrefs.GetInt("AntarcticaHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("AntarcticaStarCount", 1);
            if (ObscuredPrefs.GetInt("AntarcticaStarCount") == 1)
            {
                antarc_star1.gameObject.SetActive(true);
                // Sets the flag straight to 1 without the check Stars uses, so any other stored
                // value is overwritten.
                ObscuredPrefs.SetInt("Earn1Stars", 1);
            }
        }

        if (ObscuredPrefs.GetInt("AntarcticaHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("AntarcticaStarCount", 2);
            if (ObscuredPrefs.GetInt("AntarcticaStarCount") == 2)
            {
                antarc_star2.gameObject.SetActive(true);
            }
        }

        if (ObscuredPrefs.GetInt("AntarcticaHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("AntarcticaStarCount", 3);
            if (ObscuredPrefs.GetInt("AntarcticaStarCount") == 3)
            {
                antarc_star3.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
            }
        }
        ObscuredPrefs.Save();
    }
}
