/*
 * Reads the saved main highscore when the object starts and turns on one star object for each
 * threshold reached: 10, 15 and 20. Each threshold passed overwrites OfficeStarCount, so it ends
 * at the highest star earned. Stars are only switched on here, never off. The flags written along
 * the way are persisted by the single Save at the end.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class StarsOffice : MonoBehaviour
{
    public GameObject office_star1;
    public GameObject office_star1Empty;
    public GameObject office_star2;
    public GameObject office_star2Empty;
    public GameObject office_star3;
    public GameObject office_star3Empty;

    public int TotalStarCount;
    public int StarCount;

    // Start is called before the first frame update
    void Start()
    {
        OfficeStars();
    }

    public void OfficeStars()
    {
        // Example: a highscore of 17 passes the first two checks, activates stars one and two,
        // sets Earn1Stars and leaves OfficeStarCount at 2.
        if (ObscuredPrefs.GetInt("MainHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("OfficeStarCount", 1);
            if (ObscuredPrefs.GetInt("OfficeStarCount") == 1)
            {
                office_star1.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("Earn1Stars", 1);
            }
        }

        if (ObscuredPrefs.GetInt("MainHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("OfficeStarCount", 2);
            if (ObscuredPrefs.GetInt("OfficeStarCount") == 2)
            {
                office_star2.gameObject.SetActive(true);
            }
        }

        if (ObscuredPrefs.GetInt("MainHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("OfficeStarCount", 3);
            if (ObscuredPrefs.GetInt("OfficeStarCount") == 3)
            {
                office_star3.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
            }
        }

        ObscuredPrefs.Save();
    }
}
