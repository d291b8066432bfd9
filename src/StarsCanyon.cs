/*
 * Shows the canyon level's stars from "CanyonHighscore" with thresholds 10, 15 and 20, recording
 * the reached star number in "CanyonStarCount" as Stars does. The first star also sets
 * "Earn1Stars" and the third sets "ThreeStarsAchievement"; the TotalStarCount and StarCount fields
 * are left untouched. ObscuredPrefs is named by its full namespace because this file imports only
 * UnityEngine.
 */
using UnityEngine;

public class StarsCanyon : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject canyon_star1;
    public GameObject canyon_star1Empty;
    public GameObject canyon_star2;
    public GameObject canyon_star2Empty;
    public GameObject canyon_star3;
    public GameObject canyon_star3Empty;
    public int TotalStarCount;
    public int StarCount;
    void Start()
    {
        CanyonStars();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// For example, a score of 20 passes all three checks, leaves "CanyonStarCount" at 3, shows all
    /// three stars and sets both flags. A score of 9 writes nothing but the final Save.
    /// </summary>
    public void CanyonStars()
    {
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CanyonHighscore", 0) >= 10)
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CanyonStarCount", 1);
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CanyonStarCount") == 1)
            {
                canyon_star1.gameObject.SetActive(true);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Earn1Stars", 1);
            }
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CanyonHighscore", 0) >= 15)
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CanyonStarCount", 2);
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CanyonStarCount") == 2)
            {
                canyon_star2.gameObject.SetActive(true);
            }
        }

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CanyonHighscore", 0) >= 20)
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CanyonStarCount", 3);
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CanyonStarCount") == 3)
            {
                canyon_star3.gameObject.SetActive(true);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ThreeStarsAchievement", 1);
            }
        }
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
    }
}
