/*
 * Scores a bonus level in which every 2D trigger entry counts as a made shot. Each shot adds
 * paperValue to two streak counters and, possibly doubled, to the score. It then runs the streak,
 * score display, reward and level-key checks in that order. The level number read once in Start
 * picks the high-score key, the special spawns and the key threshold that apply. Streak, power-up,
 * high-score and unlock values are shared with other scripts through ObscuredPrefs keys. Start
 * clears the streak and power-up keys. Three images show paperBallCount, which AddLives raises.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Score_BonusLvl : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by a scene search, so any Inspector assignment is overwritten.
    /// </summary>
    public MissAndDestroy_BonusLvl myMissAndDestroy_BonusLvl;
    /// <summary>
    /// Also replaced in Start by a scene search; lvl and prevLvl are copied from it only once.
    /// </summary>
    public LevelManager myLevelManager;
    public TossPaper myTossPaper;

    [Space]
    public Text scoreText;
    public Text highScoreText;
    public Text shotsInARowText;

    /// <summary>
    /// Points per made shot, also added to both streak counters. Every threshold below is an exact
    /// equality, so values can skip them: with paperValue 2 the streak runs 2, 4, 6, 8 and never
    /// fires the check at 5.
    /// </summary>
    public int paperValue;
    ExtraLife extraLife;

    [Space]
    public GameObject hotStreakObj;
    [Space]
    public GameObject bonusLvlInstructions;

    [Space]
    public AudioSource inTheTrash;
    public AudioSource tenPoints;
    public AudioSource fire;
    public AudioSource amazing;
    public AudioSource woo;
    public AudioSource incredible;
    public AudioSource outstanding;
    public AudioSource newHighScore;
    public AudioSource choir;
    public AudioSource wow;
    public AudioSource ohMy;
    public AudioSource unbelievable;
    public AudioSource excellente;

    public AudioSource onFireVoice;
    public AudioSource bonusLevel;
    public AudioSource lvlKeySound;
    public AudioSource flyingDisc;
    public AudioSource eagleCry;
    public AudioSource houstonProblem;
    public AudioSource alienSound;
    public AudioSource crowdShock;

    public GameObject good;
    public GameObject niceWork;
    public GameObject onFireObj;
    public GameObject amazingObj;
    public GameObject incredibleObj;
    public GameObject outstandingObj;
    public GameObject newHighScoreObj;
    public GameObject newLevelUnlockedObj;
    public GameObject choirObj;
    public GameObject wowObj;
    public GameObject ohMyObj;
    public GameObject get5Obj;
    public GameObject unbelievableObj;
    public GameObject excellenteObj;
    public GameObject bonusLevelObj;

    public GameObject oneExtraLife;
    public GameObject moonRockBonus;
    public GameObject levelKey;

    public GameObject penguin0;
    public GameObject penguinAnimated;
    public GameObject ufo;
    public GameObject alien;
    /// <summary>
    /// True while the static penguin on levels 3 and 12 is shown.
    /// </summary>
    public bool isVisible;
    public GameObject eagle;
    public GameObject astronaut;

    public Image PaperBallHealth1;
    public Image PaperBallHealth2;
    public Image PaperBallHealth3;
    public Sprite PaperBallHealthFull;
    public Sprite PaperBallHealthEmpty;
    /// <summary>
    /// Copied into paperBallCount in Start. The meter has three images, so any count above 3 falls
    /// to the switch default and shows all empty.
    /// </summary>
    public int maxPaperBalls;
    public int paperBallCount;
    private int score;
    /// <summary>
    /// Not loaded from prefs, so it starts at 0 in each scene and the stored value decides the
    /// first comparison.
    /// </summary>
    private int highScore;
    /// <summary>
    /// Cycling streak that InARow resets to 0 on reaching 8.
    /// </summary>
    public int shotsInARow;
    /// <summary>
    /// Running total that is only reset in Start; it drives the one-off milestone spawns and the
    /// key thresholds.
    /// </summary>
    public int totalShotsInARow;

    public int lvl;
    public int prevLvl;
    public int isBonusLvl;

    void Start()
    {
        myTossPaper = FindObjectOfType<TossPaper>();
        myLevelManager = FindObjectOfType<LevelManager>();
        // Read once, so later changes to LevelManager.currentLevel are not seen here.
        lvl = myLevelManager.currentLevel;
        prevLvl = myLevelManager.previousLevel;
        isBonusLvl = 1;
        // Levels 3 and 12 show the penguin until the escape in TotalShotsInARow hides it.
        if (lvl == 3 || lvl == 12)
        {
            isVisible = true;
            if (isVisible)
            {
                penguin0.SetActive(true);
            }
        }

        // A player arriving by the random portal skips the instructions; the same key also blocks
        // LevelRewards.
        if (ObscuredPrefs.GetInt("FromRandomPortal") == 1)
        {
            bonusLvlInstructions.SetActive(false);
        }

        myMissAndDestroy_BonusLvl = FindObjectOfType<MissAndDestroy_BonusLvl>();

        // Counters are reset before the first UpdateScore, so the text shows 0 next to the stored
        // high score.
        paperBallCount = maxPaperBalls;
        score = 0;
        shotsInARow = 0;
        totalShotsInARow = 0;
        UpdateScore();
        UpdatePaperBallMeter();

        // Writes 0 to the streak and power-up keys, so values left by earlier play do not apply
        // here.
        ObscuredPrefs.SetInt("HotStreak", 0);
        ObscuredPrefs.SetInt("OnFireFlames", 0);
        ObscuredPrefs.SetInt("DoubleShot", 0);
        ObscuredPrefs.SetInt("DoublePoints", 0);
    }

    /// <summary>
    /// The order matters: the counters rise before the streak checks read them, and ScoreMultiplier
    /// updates score before UpdateScore, RewardSounds and LevelRewards read it. Example with
    /// paperValue 1 at score 9: the streaks rise by 1, score becomes 10, and the ten-point sound
    /// and banner play.
    /// </summary>
    private void OnTriggerEnter2D()
    {
        shotsInARow += paperValue;
        totalShotsInARow += paperValue;
        InARow();
        TotalShotsInARow();
        inTheTrash.Play();
        ScoreMultiplier();
        UpdateScore();
        RewardSounds();
        LevelRewards();
    }

    private void ScoreMultiplier()
    {
        // Doubling applies only when a key holds its own specific value, not any non-zero value.
        // Start writes 0 to DoublePoints, so only a later write by other code enables that branch.
        // Example: paperValue 1 at score 4 gives 6.
        if (ObscuredPrefs.GetInt("DoublePoints") == 2769521 || ObscuredPrefs.GetInt("DoublePointsSpecial") == 333333)
        {
            score += paperValue*2;
        }
        else
        {
            score += paperValue;
        }
    }

    public void InARow()
    {
        // Reaching 8 spawns the extra-life fireball and a flame banner, then resets the streak.
        // With paperValue 1 the post-it at 5 therefore shows at total shots 5, 13, 21 and so on.
        if (shotsInARow == 8)
        {
            //spawn fireball
            SpawnFireBall();
            // After this reset the check at 5 below sees 0, so both banners cannot appear on the
            // same shot.
            shotsInARow = 0;
            GameObject fireAboveScore = Instantiate(onFireObj, new Vector3(-0.88f, 5.2f, 000), Quaternion.identity);
            Destroy(fireAboveScore, 3);
        }
        if (shotsInARow == 5)
        {
            GameObject get5PostitObj = Instantiate(get5Obj, new Vector3(-0.88f, 3.57f, 000), Quaternion.identity);
            Destroy(get5PostitObj, 3);
        }
    }

    public void TotalShotsInARow()
    {
        // Shows the running total, not the cycling streak.
        shotsInARowText.text = "" + totalShotsInARow.ToString();
        // The hot-streak effect fires at exactly 5 and at exactly 8 total shots, and each time
        // stores the total in HotStreak for other scripts.
        if (totalShotsInARow == 5)
        {
            hotStreakObj.SetActive(true);
            fire.Play();
            ObscuredPrefs.SetInt("HotStreak", totalShotsInARow);
        }
        if (totalShotsInARow == 8)
        {
            hotStreakObj.SetActive(true);
            fire.Play();
            ObscuredPrefs.SetInt("HotStreak", totalShotsInARow);
        }
        // && binds tighter than ||, so each condition reads as (level and count) or (level and
        // count).
        if (lvl == 4 && totalShotsInARow == 3 || lvl == 11 && totalShotsInARow == 3)
        {
            GameObject alienSpawn = Instantiate(alien, new Vector3(0.467f, 2.860f, 000), Quaternion.identity);
            alienSound.Play();
            Destroy(alienSpawn, 5);
        }
        if (lvl == 5 && totalShotsInARow == 11 || lvl == 8 && totalShotsInARow == 11)
        {
            GameObject houston = Instantiate(astronaut, new Vector3(0, 0, 000), Quaternion.identity);
            houstonProblem.Play();
            Destroy(houston, 15);
        }
        if (lvl == 7 && totalShotsInARow == 3 || lvl == 13 && totalShotsInARow == 3)
        {
            // EagleFly is never cleared here, so the eagle appears once across sessions. The
            // return leaves the whole method, but none of the checks below apply to levels 7 or
            // 13.
            if (ObscuredPrefs.GetInt("EagleFly") == 1)
            {
                return;
            }
            GameObject eagleFly = Instantiate(eagle, new Vector3(0.01f, -0.440f, 000), Quaternion.identity);
            eagleCry.Play();
            Destroy(eagleFly, 5);
            ObscuredPrefs.SetInt("EagleFly", 1);
        }
        if (lvl == 9 && totalShotsInARow == 6 || lvl == 6 && totalShotsInARow == 6)
        {
            GameObject ufoSpawn = Instantiate(ufo, new Vector3(-2.65f, 3.49f, 000), Quaternion.identity);
            flyingDisc.Play();
            Destroy(ufoSpawn, 4);
        }
        // This also needs score 3, so while doubling is active the score is 6 after three shots
        // and the penguin stays.
        if (lvl == 3 && totalShotsInARow == 3 && score == 3 || lvl == 12 && totalShotsInARow == 3 && score == 3)
        {
            GameObject penguinEscape = Instantiate(penguinAnimated, new Vector3(-1.21f, 2.5f, 000), Quaternion.identity);
            Destroy(penguinEscape, 1.4f);
            isVisible = false;
            if (!isVisible)
            {
                penguin0.SetActive(false);
            }
        }
    }

    public void UpdateScore()
    {
        // Levels 8 to 13 each have their own stored key. A new best is written only when score
        // beats both the in-memory and the stored value. Example: stored 12 and score 13 stores
        // 13. Other levels leave both texts unchanged.
        if (lvl == 13)
        {
            scoreText.text = "Score: " + score.ToString();
            if (score > highScore && score > ObscuredPrefs.GetInt("CanyonBonusHighscore"))
            {
                highScore = score;
                ObscuredPrefs.SetInt("CanyonBonusHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("CanyonBonusHighscore");
            // Saves on every shot on these levels, whether or not the high score changed.
            ObscuredPrefs.Save();
        }
        if (lvl == 12)
        {
            scoreText.text = "Score: " + score.ToString();
            if (score > highScore && score > ObscuredPrefs.GetInt("AntarcticaBonusHighscore"))
            {
                highScore = score;
                ObscuredPrefs.SetInt("AntarcticaBonusHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("AntarcticaBonusHighscore");
            ObscuredPrefs.Save();
        }
        if (lvl == 11)
        {
            scoreText.text = "Score: " + score.ToString();
            if (score > highScore && score > ObscuredPrefs.GetInt("SpaceShipBonusHighscore"))
            {
                highScore = score;
                ObscuredPrefs.SetInt("SpaceShipBonusHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("SpaceShipBonusHighscore");
            ObscuredPrefs.Save();
        }
        if (lvl == 10)
        {
            scoreText.text = "Score: " + score.ToString();
            if (score > highScore && score > ObscuredPrefs.GetInt("VolcanoBonusHighscore"))
            {
                highScore = score;
                ObscuredPrefs.SetInt("VolcanoBonusHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("VolcanoBonusHighscore");
            ObscuredPrefs.Save();
        }
        if (lvl == 9)
        {
            scoreText.text = "Score: " + score.ToString();
            if (score > highScore && score > ObscuredPrefs.GetInt("MarsBonusHighscore"))
            {
                highScore = score;
                ObscuredPrefs.SetInt("MarsBonusHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("MarsBonusHighscore");
            ObscuredPrefs.Save();
        }
        if (lvl == 8)
        {
            scoreText.text = "Score: " + score.ToString();
            if (score > highScore && score > ObscuredPrefs.GetInt("MoonBonusHighscore"))
            {
                highScore = score;
                ObscuredPrefs.SetInt("MoonBonusHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("MoonBonusHighscore");
            ObscuredPrefs.Save();
        }
        else
        {
            return;
        }
        
    }

    public void UpdatePaperBallMeter()
    {
        // Fills the images left to right by count. Any value outside 0 to 3 shows all three empty.
        switch (paperBallCount)
        {
            case 3:
                PaperBallHealth1.sprite = PaperBallHealthFull;
                PaperBallHealth2.sprite = PaperBallHealthFull;
                PaperBallHealth3.sprite = PaperBallHealthFull;
                break;

            case 2:
                PaperBallHealth1.sprite = PaperBallHealthFull;
                PaperBallHealth2.sprite = PaperBallHealthFull;
                PaperBallHealth3.sprite = PaperBallHealthEmpty;
                break;

            case 1:
                PaperBallHealth1.sprite = PaperBallHealthFull;
                PaperBallHealth2.sprite = PaperBallHealthEmpty;
                PaperBallHealth3.sprite = PaperBallHealthEmpty;
                break;

            case 0:
                PaperBallHealth1.sprite = PaperBallHealthEmpty;
                PaperBallHealth2.sprite = PaperBallHealthEmpty;
                PaperBallHealth3.sprite = PaperBallHealthEmpty;
                break;

            default:
                PaperBallHealth1.sprite = PaperBallHealthEmpty;
                PaperBallHealth2.sprite = PaperBallHealthEmpty;
                PaperBallHealth3.sprite = PaperBallHealthEmpty;
                break;
        }

    }

    public void FailSounds()
    {
        // Plays only when the score is exactly 10 at the moment other code calls this.
        if (score == 10)
        {
            crowdShock.Play();
        }
    }

    public void RewardSounds()
    {
        // Milestones use exact equality. With a doubled score of 2 per shot, only 8, 10, 20, 22
        // and 24 are ever reached. The "good" banner at 5 plays no sound.
        if (score == 5)
        {
            GameObject good5Obj = Instantiate(good, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(good5Obj, 3);

        }
        if (score == 8)
        {
            amazing.Play();
            GameObject amazing8Obj = Instantiate(amazingObj, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(amazing8Obj, 3);
        }
        if (score == 10)
        {
            tenPoints.Play();
            GameObject niceWork10Obj = Instantiate(niceWork, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(niceWork10Obj, 3);
        }
        if (score == 13)
        {
            outstanding.Play();
            GameObject outstanding13Obj = Instantiate(outstandingObj, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(outstanding13Obj, 3);
        }
        if (score == 15)
        {
            incredible.Play();
            GameObject incredible15Obj = Instantiate(incredibleObj, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(incredible15Obj, 3);
        }
        if (score == 17)
        {
            wow.Play();
            GameObject wow17Obj = Instantiate(wowObj, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(wow17Obj, 3);
        }
        if (score == 19)
        {
            excellente.Play();
            GameObject excellente19Obj = Instantiate(excellenteObj, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(excellente19Obj, 3);
        }
        if (score == 20)
        {
            choir.Play();
            GameObject choir20Obj = Instantiate(choirObj, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(choir20Obj, 3);
        }
        if (score == 22)
        {
            ohMy.Play();
            GameObject ohMy22Obj = Instantiate(ohMyObj, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            Destroy(ohMy22Obj, 3);
        }
        if (score == 24)
        {
            unbelievable.Play();
            GameObject unbelievable24Obj = Instantiate(unbelievableObj, new Vector3(-0.88f, 4.13f, 000), Quaternion.identity);
            // This last banner stays for 4 seconds; the others stay for 3.
            Destroy(unbelievable24Obj, 4);
        }
        else
        {
            return;
        }
        
    }

    public void LevelRewards()
    {
        //dont use if from portal
        if (ObscuredPrefs.GetInt("FromRandomPortal") == 1)
        {
            return;
        }

        // The else-if chain calls SpawnLvlKey at most once per shot. Some levels use the total
        // streak and others the score, so a doubled score reaches 18 after nine shots on levels 8
        // and 11.
        if (lvl == 13 && totalShotsInARow == 5)
        {
            SpawnLvlKey();
        }
        else if (lvl == 8 && score == 18)
        {
            SpawnLvlKey();
        }
        else if (lvl == 9 && totalShotsInARow == 10)
        {
            SpawnLvlKey();
        }
        else if (lvl == 10 && totalShotsInARow == 5)
        {
            SpawnLvlKey();
        }
        else if (lvl == 11 && score == 18)
        {
            SpawnLvlKey();
        }
        else if (lvl == 12 && totalShotsInARow == 10)
        {
            SpawnLvlKey();
        }
    }

    public void AddLives(int livesToAdd)
    {
        // Only a full meter of exactly 3 is refused. Otherwise the whole amount is added without a
        // cap, so adding 2 at count 2 gives 4, which the meter shows as empty.
        if (paperBallCount == 3)
        {
            return;
        }

        paperBallCount += livesToAdd;
        UpdatePaperBallMeter();

    }

    /// <summary>
    /// Spawns the extra-life prefab at a spot chosen for each level. Level 12 plays no voice;
    /// levels 13 and the rest play the on-fire voice.
    /// </summary>
    public void SpawnFireBall()
    {
        if (lvl == 13)
        {
            Instantiate(oneExtraLife, new Vector3(0.64f, 3.51f, 000), Quaternion.identity);
            onFireVoice.Play();
        }
        else if (lvl == 12)
        {
            Instantiate(oneExtraLife, new Vector3(-0.13f, 0.98f, 000), Quaternion.identity);
        }
        else
        {
            Instantiate(oneExtraLife, new Vector3(-0.15f, 1.18f, 000), Quaternion.identity);
            onFireVoice.Play();
        }
    }

    public void SpawnMoonRockBonus()
    {
        // Fixed spot and bonus sound whatever the level.
        Instantiate(moonRockBonus, new Vector3(-0.22f, 2.39f, 000), Quaternion.identity);
        bonusLevel.Play();
    }

    /// <summary>
    /// Spawns the level's key unless that level's lock key already holds its specific value. Until
    /// that value is stored elsewhere, every call spawns another key. Each return ends the method,
    /// but only the block for the current lvl can run anyway.
    /// </summary>
    public void SpawnLvlKey()
    {
        if (lvl == 8)
        {
            if (ObscuredPrefs.GetInt("Moon LvlLock") == 17633611)
            {
                return;
            }
            else
            {
                Instantiate(levelKey, new Vector3(-1.51f, 5.92f, 000), Quaternion.identity); //moon
                lvlKeySound.Play();
            }
            
        }
        if (lvl == 9)
        {
            if (ObscuredPrefs.GetInt("Mars LvlLock") == 954731552)//mars
            {
                return;
            }
            else
            {
                Instantiate(levelKey, new Vector3(0.23f, 4.27f, 000), Quaternion.identity); //mars
                lvlKeySound.Play();
            }
        }
        if (lvl == 10)
        {
            if (ObscuredPrefs.GetInt("Volcano LvlLock") == 4633156)
            {
                return;
            }
            else
            {
                Instantiate(levelKey, new Vector3(0.31f, 3.12f, 000), Quaternion.identity); //volcano
                lvlKeySound.Play();
            }
        }
        if (lvl == 11)
        {
            if (ObscuredPrefs.GetInt("SpaceShip LvlLock") == 17135455)
            {
                return;
            }
            else
            {
                Instantiate(levelKey, new Vector3(-2.61f, 3.64f, 000), Quaternion.identity); //spaceship
                lvlKeySound.Play();
            }
        }
        if (lvl == 12)
        {
            if (ObscuredPrefs.GetInt("Antarctica LvlLock") == 7557395)
            {
                return;
            }
            else
            {
                Instantiate(levelKey, new Vector3(0.61f, 2.82f, 000), Quaternion.identity); //antarctica
                lvlKeySound.Play();
            }
        }
        if (lvl == 13)
        {
            if (ObscuredPrefs.GetInt("Canyon LvlLock") == 315765343)
            {
                return;
            }
            else
            {
                Instantiate(levelKey, new Vector3(-0.9f, 2.56f, 000), Quaternion.identity); //canyon
                lvlKeySound.Play();
            }
        }
    }
}
