/*
 * The golden twin of UltraBallTrigger. A ball entering this trigger sets "goldenBallTrigger".
 * UnhideGoldenBall, called on every basket, then shows the level's golden ball if its golden ball
 * has not been found there yet, plays its sound and clears the flag. MissAndDestroy and
 * PauseScreen clear the flag too.
 */
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GoldBallTrigger : MonoBehaviour
{
    LevelManager myLevelManager;

    public GameObject GoldenBall;

    public AudioSource GoldenBallSound;

    void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Contains("Ball"))
        {
            ObscuredPrefs.SetInt("goldenBallTrigger", 1);
        }
    }

    public void UnhideGoldenBall()
    {
        if (ObscuredPrefs.GetInt("goldenBallTrigger", 0) == 1)
        {
            // Any level without a golden ball does nothing, and the flag stays 1.
            string levelKey = GoldenBallKey(myLevelManager.lvl);
            if (levelKey == null || ObscuredPrefs.GetInt(levelKey) == 1)
                return;

            StartCoroutine(GoldenBallVisible());
        }
    }

    // The key that marks the level's golden ball as found; null on a level without one.
    public static string GoldenBallKey(int lvl)
    {
        switch (lvl)
        {
            case 1: return "goldenBallOffice";
            case 2: return "goldenBallVolcano";
            case 3: return "goldenBallAntarctica";
            case 4: return "goldenBallSpaceship";
            case 5: return "goldenBallMoon";
            case 6: return "goldenBallMars";
            case 7: return "goldenBallCanyon";
            case 14: return "goldenBallTimeWarp";
            default: return null;
        }
    }

    public IEnumerator GoldenBallVisible()
    {
        yield return new WaitForSeconds(0.4f);
        if (!GoldenBall.activeInHierarchy)
        {
            GoldenBall.SetActive(true);
            GoldenBallSound.Play();
        }

        ObscuredPrefs.SetInt("goldenBallTrigger", 0);
        ObscuredPrefs.Save();
    }
}
