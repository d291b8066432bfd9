/*
 * Handles a level's collectable ultra ball and the saved tally of balls collected across eight
 * levels. When a collider whose tag contains Ball enters, it shows a popup and hides itself. It
 * then marks the current level's ball as earned and recounts all eight per-level flags into
 * ultraBallCount. Next it updates the text and checks the eight-ball reward, then plays a sound
 * and sets Time.timeScale to 0. The count is rebuilt from the flags, so picking up a ball already
 * earned leaves it unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class UltraBall : MonoBehaviour
{
    private LevelManager myLevelManager;
    private Score myScore;

    public Rigidbody2D ultraBall;
    public GameObject UltraPopup;
    public AudioSource UltraBallPopupSound;

    private int ultraBallCount;
    public Text ultraBalls;

    void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore = FindObjectOfType<Score>();
        ultraBall = GetComponent<Rigidbody2D>();
        // The saved total is shown and checked for eight at start, so the reward also fires when a
        // scene loads after all balls were collected.
        ultraBallCount = ObscuredPrefs.GetInt("ultraBallCount", 0);
        ultraBalls.text = ultraBallCount.ToString () + " of 8 collected";
        Collect8UltraBalls();
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        // Contains matches any tag with Ball anywhere in it, not only one exact tag.
        if (other.tag.Contains("Ball"))
        {
            UltraPopup.SetActive(true);
            gameObject.SetActive(false);
            ObscuredPrefs.SetInt("ultraBallTrigger", 0);
            // Order matters here. The level flag must be written before SetUltraBallCount recounts
            // the flags, and the count must be saved before UpdateUltraBallCount and
            // Collect8UltraBalls read it.
            SetUltraBallLevelEarned();
            SetUltraBallCount();
            UpdateUltraBallCount();
            Collect8UltraBalls();
            UltraBallPopupSound.Play();
            // A timeScale of 0 stops scaled time for the whole game until other code sets it back.
            Time.timeScale = 0f;
        }
    }

    public void SetUltraBallCount()
    {
        // Starts at zero and adds one for each level flag equal to 1, so the result is between 0
        // and 8. Example: office and moon earned gives 2.
        ultraBallCount = 0;

        if (ObscuredPrefs.GetInt("ultraBallOffice", 0) == 1)
        {
            ultraBallCount++;
        }
        if (ObscuredPrefs.GetInt("ultraBallVolcano", 0) == 1)
        {
            ultraBallCount++;
        }
        if (ObscuredPrefs.GetInt("ultraBallAntarctica", 0) == 1)
        {
            ultraBallCount++;
        }
        if (ObscuredPrefs.GetInt("ultraBallSpaceship", 0) == 1)
        {
            ultraBallCount++;
        }
        if (ObscuredPrefs.GetInt("ultraBallMoon", 0) == 1)
        {
            ultraBallCount++;
        }
        if (ObscuredPrefs.GetInt("ultraBallMars", 0) == 1)
        {
            ultraBallCount++;
        }
        if (ObscuredPrefs.GetInt("ultraBallCanyon", 0) == 1)
        {
            ultraBallCount++;
        }
        if (ObscuredPrefs.GetInt("ultraBallTimeWarp", 0) == 1)
        {
            ultraBallCount++;
        }
        ObscuredPrefs.SetInt("ultraBallCount", ultraBallCount);
        ObscuredPrefs.Save();
    }
    public void UpdateUltraBallCount()
    {
        ultraBallCount = ObscuredPrefs.GetInt("ultraBallCount", 8);
        ultraBalls.text = ultraBallCount.ToString () + " of 8 collected";
    }

    public void SetUltraBallLevelEarned()
    {
        // Maps the level number to its flag. Levels 1 to 7 and 14 each have one, and any other lvl
        // writes no flag. A flag that is already set returns early without saving.
        if (myLevelManager.lvl == 1)
        {
            if (ObscuredPrefs.GetInt("ultraBallOffice", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("ultraBallOffice", 1);
                ObscuredPrefs.Save();
            }
        }

        else if (myLevelManager.lvl == 2)
        {
            if (ObscuredPrefs.GetInt("ultraBallVolcano", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("ultraBallVolcano", 1);
                ObscuredPrefs.Save();
            }
        }

        else if (myLevelManager.lvl == 3)
        {
            if (ObscuredPrefs.GetInt("ultraBallAntarctica", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("ultraBallAntarctica", 1);
                ObscuredPrefs.Save();
            }
        }

        else if (myLevelManager.lvl == 4)
        {
            if (ObscuredPrefs.GetInt("ultraBallSpaceship", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("ultraBallSpaceship", 1);
                ObscuredPrefs.Save();
            }
        }

        else if (myLevelManager.lvl == 5)
        {
            if (ObscuredPrefs.GetInt("ultraBallMoon", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("ultraBallMoon", 1);
                ObscuredPrefs.Save();
            }
        }

        else if (myLevelManager.lvl == 6)
        {
            if (ObscuredPrefs.GetInt("ultraBallMars", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("ultraBallMars", 1);
                ObscuredPrefs.Save();
            }
        }

        else if (myLevelManager.lvl == 7)
        {
            if (ObscuredPrefs.GetInt("ultraBallCanyon", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("ultraBallCanyon", 1);
                ObscuredPrefs.Save();
            }
        }

        else if (myLevelManager.lvl == 14)
        {
            if (ObscuredPrefs.GetInt("ultraBallTimeWarp", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("ultraBallTimeWarp", 1);
                ObscuredPrefs.Save();
            }
        }
        ObscuredPrefs.Save();
    }

    void Collect8UltraBalls()
    {
        // Only a stored count of exactly 8 triggers the reward. It stores the reward values,
        // saves, calls Score.UnlockShooters and sets the achievement flag. This repeats on every
        // later start or pickup once the count is 8.
        if (ObscuredPrefs.GetInt("ultraBallCount") == 8)
        {
            ObscuredPrefs.SetInt("ultraBalls8", 8);
            ObscuredPrefs.SetInt("UltraBall ShooterLock", 332912133);
            ObscuredPrefs.Save();
            myScore.UnlockShooters();
            Collect8UltraBallsAchievement();

        }
    }

    void Collect8UltraBallsAchievement()
    {
        // All8ultraBalls is written once; later calls return without writing or saving.
        if (ObscuredPrefs.GetInt("All8ultraBalls") == 1)
        {
            return;
        }
        else
        {
            ObscuredPrefs.SetInt("All8ultraBalls", 1);
            ObscuredPrefs.Save();
        }
    }
}
