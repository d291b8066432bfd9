/*
 * Shows how many of the eight golden balls the player has earned and which levels they came from,
 * reading everything from ObscuredPrefs. On Start it writes the stored count into a text label and
 * then calls DisplayGoldenBallLevelEarned. That method swaps each level's empty marker for its
 * gold marker when the level's flag is 1. Once the stored count reaches 8 it also records a
 * separate completion value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GoldenBallTracker : MonoBehaviour
{
    /// <summary>
    /// Copied from the stored count in Start, and used only to build the label text; the completion
    /// check below reads the stored value again instead of this field.
    /// </summary>
    public int goldenBallCount;

    public Text goldenBalls;

    public GameObject officeGold;
    public GameObject officeGoldEmpty;

    public GameObject volcanoGold;
    public GameObject volcanoGoldEmpty;

    public GameObject antarcticaGold;
    public GameObject antarcticaGoldEmpty;

    public GameObject spaceshipGold;
    public GameObject spaceshipGoldEmpty;

    public GameObject moonGold;
    public GameObject moonGoldEmpty;

    public GameObject marsGold;
    public GameObject marsGoldEmpty;

    public GameObject canyonGold;
    public GameObject canyonGoldEmpty;

    public GameObject timewarpGold;
    public GameObject timewarpGoldEmpty;


    // Start is called before the first frame update
    void Start()
    {
        goldenBallCount = ObscuredPrefs.GetInt("goldenBallCount");
        // Shows the count out of eight, so a stored 5 displays as "5 /8".
        goldenBalls.text = goldenBallCount.ToString() + " /8";


        
        DisplayGoldenBallLevelEarned();
    }



    /// <summary>
    /// Only ever turns gold markers on and empty ones off, so a level whose flag is not 1 keeps
    /// whatever active state its objects had in the scene.
    /// </summary>
    public void DisplayGoldenBallLevelEarned()
    {
        // A flag of exactly 1 marks the level as earned; the default of 0 covers a level whose key
        // was never written.
        if(ObscuredPrefs.GetInt("goldenBallOffice", 0) == 1)
        {
            officeGold.SetActive(true);
            officeGoldEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("goldenBallVolcano", 0) == 1)
        {
            volcanoGold.SetActive(true);
            volcanoGoldEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("goldenBallAntarctica", 0) == 1)
        {
            antarcticaGold.SetActive(true);
            antarcticaGoldEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("goldenBallSpaceship", 0) == 1)
        {
            spaceshipGold.SetActive(true);
            spaceshipGoldEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("goldenBallMoon", 0) == 1)
        {
            moonGold.SetActive(true);
            moonGoldEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("goldenBallMars", 0) == 1)
        {
            marsGold.SetActive(true);
            marsGoldEmpty.SetActive(false);
        }

        if(ObscuredPrefs.GetInt("goldenBallCanyon", 0) == 1)
        {
            canyonGold.SetActive(true);
            canyonGoldEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("goldenBallTimeWarp", 0) == 1)
        {
            timewarpGold.SetActive(true);
            timewarpGoldEmpty.SetActive(false);
        }


        // Compares the stored count to exactly 8 and then writes the goldenBalls8 key, saving at
        // once so it persists; this write repeats on every call while the count stays at 8.
        if(ObscuredPrefs.GetInt("goldenBallCount") == 8)
        {
            ObscuredPrefs.SetInt("goldenBalls8", 8);
            ObscuredPrefs.Save();
        }
    }
}
