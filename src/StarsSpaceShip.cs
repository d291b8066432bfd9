/*
 * Turns on the spaceship level's star objects at start from the saved SpaceShipHighscore, one star
 * for each threshold the score reaches: 10, 15 and 20. SpaceShipStarCount is rewritten at every
 * threshold passed, so it ends holding the highest star earned, and nothing is switched off here.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class StarsSpaceShip : MonoBehaviour
{
    public GameObject space_star1;
    public GameObject space_star1Empty;
    public GameObject space_star2;
    public GameObject space_star2Empty;
    public GameObject space_star3;
    public GameObject space_star3Empty;

    public int TotalStarCount;
    public int StarCount;

    // Start is called before the first frame update
    void Start()
    {
        SpaceShipStars();
    }

    public void SpaceShipStars()
    {
        // Thresholds are checked in rising order, so a score of 20 or more runs all three blocks,
        // sets Earn1Stars and ThreeStarsAchievement, and ends with a count of 3.
        if (ObscuredPrefs.GetInt("SpaceShipHighscore", 0) >= 10)
        {
            ObscuredPrefs.SetInt("SpaceShipStarCount", 1);
            if (ObscuredPrefs.GetInt("SpaceShipStarCount") == 1)
            {
                space_star1.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("Earn1Stars", 1);
            }
        }

        if (ObscuredPrefs.GetInt("SpaceShipHighscore", 0) >= 15)
        {
            ObscuredPrefs.SetInt("SpaceShipStarCount", 2);
            if (ObscuredPrefs.GetInt("SpaceShipStarCount") == 2)
            {
                space_star2.gameObject.SetActive(true);
            }
        }

        if (ObscuredPrefs.GetInt("SpaceShipHighscore", 0) >= 20)
        {
            ObscuredPrefs.SetInt("SpaceShipStarCount", 3);
            if (ObscuredPrefs.GetInt("SpaceShipStarCount") == 3)
            {
                space_star3.gameObject.SetActive(true);
                ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
            }
        }

        ObscuredPrefs.Save();
    }
}
