/*
 * The golden ball pickup, shown by GoldBallTrigger. A ball entering it shows the popup, hides the
 * golden ball, marks the level's golden ball as found, counts the levels found into
 * "goldenBallCount" and shows "n of 8 collected". At 8 it sets "goldenBalls8" and lets
 * Score.UnlockShooters unlock the golden ball shooter.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GoldenBall : MonoBehaviour
{
    private LevelManager myLevelManager;
    private Score myScore;

    public GameObject GoldenPopup;
    public AudioSource GoldenBallPopupSound;

    private int goldenBallCount;
    public Text goldenBalls;

    void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore = FindObjectOfType<Score>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Contains("Ball"))
        {
            GoldenPopup.SetActive(true);
            gameObject.SetActive(false);
            ObscuredPrefs.SetInt("goldenBallTrigger", 0);
            ObscuredPrefs.SetInt(GoldBallTrigger.GoldenBallKey(myLevelManager.lvl), 1);
            SetGoldenBallCount();
            goldenBalls.text = goldenBallCount.ToString() + " of 8 collected";
            Collect8GoldenBalls();
            GoldenBallPopupSound.Play();
            Time.timeScale = 0f;
        }
    }

    public void SetGoldenBallCount()
    {
        goldenBallCount = 0;

        foreach (int lvl in new int[] { 1, 2, 3, 4, 5, 6, 7, 14 })
        {
            if (ObscuredPrefs.GetInt(GoldBallTrigger.GoldenBallKey(lvl), 0) == 1)
            {
                goldenBallCount++;
            }
        }
        ObscuredPrefs.SetInt("goldenBallCount", goldenBallCount);
        ObscuredPrefs.Save();
    }

    void Collect8GoldenBalls()
    {
        if (goldenBallCount == 8)
        {
            ObscuredPrefs.SetInt("goldenBalls8", 8);
            ObscuredPrefs.Save();
            myScore.UnlockShooters();
        }
    }
}
