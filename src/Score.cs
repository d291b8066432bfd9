/*
 * Keeps score, lives, streaks and one-time rewards for a throwing round, and reacts to each
 * basket. Start reads the level from LevelManager, restores or resets score and lives, then loads
 * that level's high score and life count from ObscuredPrefs. Each trigger entry runs a fixed
 * chain: streak counters, streak and reward checks, scoring, key portals, display refresh, then
 * unlock checks. Most milestones match exact score or streak values, not ranges. Achievements and
 * unlocks are ObscuredPrefs integers tested against fixed values, so a match persists across
 * sessions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Unity calls OnTriggerEnter2D here when the thrown object enters this object's 2D trigger
/// collider. Other scripts reach the public methods through their own references.
/// </summary>
public class Score : MonoBehaviour {

    [Header("Scripts")]
    public MissAndDestroy myMissAndDestroy;
    public SelectShooter mySelectShooter;
    public TossPaper myTossPaper;
    public LevelManager myLevelManager;
    public LvlUnlock myLvlUnlock;
    public ExtraLife extraLife;
    public GoldBallTrigger myGoldBallTrigger;
    public UltraBallTrigger myUltraBallTrigger;
    public SpawnItems mySpawnItems;
    public RollUpTheRim myRollUpTheRim;
    public CanOnFire myCanOnFire;
    public FirstTimePlay myFirstTimePlay;
    public NewHighScore myNewHighScore;

    [Space]
    [Header("GUI")]
    public Text scoreText;
    public Text highScoreText;
    public Text shotsInARowText;
    /// <summary>
    /// Points per basket when the current shooter is not 7 or 8. Also the step added to both streak
    /// counters, so streak milestones depend on it landing exactly on their values.
    /// </summary>
    public int paperValue;
    /// <summary>
    /// Points per basket while shooter 7 or 8 is selected; see ScoreMultiplier.
    /// </summary>
    public int goldenballValue;
    public bool extrahealth;
    public GameObject hotStreakObj;

    [Header("Game Sound Effects")]
    public AudioSource inTheTrash;

    [Space]
    [Header("Rewards Sounds")]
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
    public AudioSource spicy;
    public AudioSource genius;

    [Space]
    public AudioSource subtleMastery;
    public AudioSource easyBreezy;
    public AudioSource professional;
    public AudioSource remarkable;
    public AudioSource superiorForm;
    public AudioSource solid;
    public AudioSource seasoned;
    public AudioSource whereIsIt;
    public AudioSource maximumProficiency;
    public AudioSource effortless;
    public AudioSource epic;
    public AudioSource cool;
    public AudioSource gong;
    public AudioSource victory;

    [Space]
    public AudioSource whenTheMoon;
    public AudioSource likeABig;
    public AudioSource pizzaPie;
    public AudioSource amore;

    [Space]
    public AudioSource nice1;
    public AudioSource nice2;
    public AudioSource nice3;
    public AudioSource nice4;
    public AudioSource nice5;

    [Space]
    [Header("OnFire Level Sounds")]
    public AudioSource[] OnFireLvl1;
    public AudioSource[] OnFireLvl2;
    public AudioSource[] OnFireLvl3;
    public AudioSource[] OnFireLvl4;
    public AudioSource[] OnFireLvl5;
    public AudioSource[] OnFireLvl6;
    public AudioSource[] wizardLvl;

    [Space]
    [Header("SPICY LEVEL Sounds")]
    public AudioSource[] SpicyLvl;

    [Space]
    [Header("DOMINATING Sounds")]
    public AudioSource[] DominatingSnd;

    [Space]
    [Header("COOL Sounds")]
    public AudioSource[] CoolSnd;

    [Space]
    [Header("Shooter Unlock Sounds")]
    public AudioSource shooterUnlock;

    [Space]
    [Header("Power Up Sounds")]
    public AudioSource onFireVoice;
    public AudioSource bonusLevel;
    public AudioSource lvlKeySound;
    public AudioSource portalOpen;
    public AudioSource portalVolcano;
    public AudioSource portalClose;

    [Space]
    [Header("Wildlife Sounds")]
    public AudioSource flyingDisc;
    public AudioSource eagleCry;
    public AudioSource houstonProblem;
    public AudioSource alienSound;

    [Space]
    [Header("Fail Sounds")]
    public AudioSource crowdShock;
    public AudioSource[] whatWasThat;

    [Space]
    public AudioSource youSuck;
    public AudioSource weakSauce;
    public AudioSource ohWhatThe;

    [Space]
    [Header("UNLOCK SHOOTER Objects")]
    public GameObject unlockSpitball;
    public GameObject unlockMoonrock;
    public GameObject unlockLavarock;
    public GameObject unlockSnowball;
    public GameObject unlockRock;
    public GameObject unlockClock;
    public GameObject unlockGoldenBall;
    public GameObject unlockUltraBall;

    [Space]
    [Header("BACKGROUND IMAGES")]
    public GameObject officeTemple;
    public GameObject officeDesert;
    public GameObject officeMoonlight;
    public GameObject officeSky;
    public GameObject officeBrickWall;

    [Space]
    [Header("OnFIRE Text Images")]
    public GameObject onFireObj;
    public GameObject hotStuffObj;
    public GameObject spicyObj;
    public GameObject spicyMeatballObj;
    public GameObject burningUpObj;
    public GameObject ohDoctorObj;
    public GameObject madSkillzObj;
    public GameObject machiiineObj;
    public GameObject deadlyfocusObj;
    public GameObject wizardHarryObj;

    [Header("REWARD Text Images")]
    public GameObject good;
    public GameObject niceWork;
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
    public GameObject geniusObj;
    public GameObject subtleMasteryObj;

    public GameObject subtleMastery1Obj;
    public GameObject easyBreezyObj;
    public GameObject professionalObj;
    public GameObject remarkableObj;
    public GameObject superiorFormObj;
    public GameObject solidObj;
    public GameObject seasonedObj;
    public GameObject whereIsItObj;
    public GameObject maximumProficiencyObj;
    public GameObject effortlessObj;
    public GameObject epicObj;
    public GameObject coolObj;
    public GameObject dominatingObj;
    public GameObject ohWhatTheObj;

    [Space]
    public GameObject whenTheMoonObj;
    public GameObject likeABigObj;
    public GameObject pizzaPieObj;
    public GameObject amoreObj;

    [Space]
    public GameObject nice1Obj;
    public GameObject nice2Obj;
    public GameObject nice3Obj;
    public GameObject nice4Obj;
    public GameObject nice5Obj;

    [Header("Fail Reward Text Images")]
    public GameObject whatWasThatObj;
    public GameObject youSuckObj;
    public GameObject weakSauceObj;

    [Space]
    [Header("Power Up Objects")]
    public GameObject oneExtraLife;
    public GameObject moonRockBonus;

    [Space]
    [Header("PORTALS")]
    public GameObject Portal;
    public GameObject volcanoPortal;
    public GameObject portalRandom;

    [Space]
    [Header("Wildlife Objects")]
    public GameObject penguin0;
    public GameObject penguinAnimated;
    public GameObject ufo;
    public GameObject alien;
    /// <summary>
    /// Set by Start and TotalShotsInARow just before it gates penguin0, so it only tracks the
    /// penguin's latest state on levels 3 and 12.
    /// </summary>
    public bool isVisible;
    public GameObject eagle;
    public GameObject astronaut;

    [Space]
    [Header("UI OBJECTS")]
    [Header("PaperBall Health Meters")]
    public GameObject Health3Meter;
    public GameObject Health4Meter;
    [Header("PaperBall Health 3")]
    public Image PaperBallHealth1;
    public Image PaperBallHealth2;
    public Image PaperBallHealth3;
    [Header("PaperBall Health 4")]
    public Image PBHealth1;
    public Image PBHealth2;
    public Image PBHealth3;
    public Image PBHealth4;
    [Header("PaperBall Health IMAGES")]
    public Sprite PaperBallHealthFull;
    public Sprite PaperBallHealthEmpty;

    [Space]
    [Header("Popup Objects")]
    public GameObject newHighscorePopup;

    [Space]
    [Header("Score Counts")]
    public int maxPaperBalls;
    /// <summary>
    /// Remaining lives, drawn by UpdatePaperBallMeter. Its top value is 3, or 4 while the
    /// extra-health flag matches.
    /// </summary>
    public int paperBallCount;
    public int score;
    public int highScore;
    /// <summary>
    /// Streak counter that returns to 0 each time it reaches 8, so it cycles 0..8 and paces
    /// onFireCount.
    /// </summary>
    public int shotsInARow;
    /// <summary>
    /// Running streak that this class never resets. Its exact values choose the on-fire tier,
    /// wildlife events and the hot-streak banner.
    /// </summary>
    public int totalShotsInARow;
    /// <summary>
    /// Counts completed 8-streak cycles; reaching 2 opens the volcano portal.
    /// </summary>
    public int onFireCount;
    public int onFireLevel;
    public int hotStreak;
    public int totalShots;

    [Space]
    [Header("Death Counts")]
    public int deathsInARow;
    public int totalDeaths;

    [Space]
    [Header("Level Checks")]
    public int lvl;
    public int prevLvl;
    public int isBonusLvl;
    public int wasBonusLvl;

    [Space]
    [Header("Active Reward Sound")]
    public int activeReward;
    public int activeFailReward;

    void Start()
    {
    
        // These lookups take the first loaded instance of each type. Later calls such as
        // myLevelManager.currentLevel fail if no instance is in the scene.
        myTossPaper = FindObjectOfType<TossPaper>();
        mySpawnItems = FindObjectOfType<SpawnItems>();
        myLevelManager = FindObjectOfType<LevelManager>();
        myMissAndDestroy = FindObjectOfType<MissAndDestroy>();
        myGoldBallTrigger = FindObjectOfType<GoldBallTrigger>();
        myUltraBallTrigger = FindObjectOfType<UltraBallTrigger>();
        myRollUpTheRim = FindObjectOfType<RollUpTheRim>();
        myCanOnFire = FindObjectOfType<CanOnFire>();
        myFirstTimePlay = FindObjectOfType<FirstTimePlay>();

        // Copied before the shooter and score setup below, and only once per scene load.
        lvl = myLevelManager.currentLevel;
        prevLvl = myLevelManager.previousLevel;
        isBonusLvl = myLevelManager.isBonusLevel;

        // The previous shooter is read before SetShooter and ChangeShooter run, so this call order
        // is kept.
        myLevelManager.GetPreviousShooter();
        myLevelManager.SetShooter();
        myLevelManager.ChangeShooter();

        // Sets score and lives either from the bonus-level save or to a fresh start. For levels
        // 1-7 and 14, the blocks below then overwrite both from ObscuredPrefs. Other levels keep
        // these values.
        WasInBonusLevel();
        // Must run before UpdatePaperBallMeter in the level blocks, so the four-slot meter is the
        // visible one when the extra-health flag matches.
        PaperBallMeterCheck();

        // Streak counters start at 0 per scene; onFireCount and hotStreak are not cleared here.
        shotsInARow = 0;
        totalShotsInARow = 0;
        totalShots = 0;

        // Clears the streak and double-point flags at level start. ScoreMultiplier can then only
        // double points through DoublePointsSpecial until something sets DoublePoints again.
        ObscuredPrefs.SetInt("HotStreak", 0);
        ObscuredPrefs.SetInt("OnFireFlames", 0);
        ObscuredPrefs.SetInt("DoubleShot", 0);
        ObscuredPrefs.SetInt("DoublePoints", 0);

        // Each level block loads its own high score key but shares "Current Score" and "Paperball
        // Count". GetInt returns the given default when the key is missing. Example: no saved
        // count with the extra-health flag matching gives 4 lives, otherwise 3.
        if (lvl == 1)
        {
            highScore = ObscuredPrefs.GetInt("MainHighscore");
            score = ObscuredPrefs.GetInt("Current Score", 0);
            if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 4);
            }
            else
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 3);
            }
            // Refreshes the score and high score text and LevelManager.currentScore with the
            // loaded values before any basket.
            UpdateScore();
            UpdatePaperBallMeter();
        }

        if (lvl == 2)
        {
            highScore = ObscuredPrefs.GetInt("VolcanoHighscore");
            score = ObscuredPrefs.GetInt("Current Score", 0);
            if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 4);
            }
            else
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 3);
            }
            UpdateScore();
            UpdatePaperBallMeter();
        }

        if (lvl == 3)
        {
            highScore = ObscuredPrefs.GetInt("AntarcticaHighscore");
            score = ObscuredPrefs.GetInt("Current Score", 0);
            if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 4);
            }
            else
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 3);
            }
            UpdateScore();
            UpdatePaperBallMeter();
        }

        if (lvl == 4)
        {
            highScore = ObscuredPrefs.GetInt("SpaceShipHighscore");
            score = ObscuredPrefs.GetInt("Current Score", 0);
            if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 4);
            }
            else
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 3);
            }
            UpdateScore();
            UpdatePaperBallMeter();
        }

        if (lvl == 5)
        {
            highScore = ObscuredPrefs.GetInt("MoonHighscore");
            score = ObscuredPrefs.GetInt("Current Score", 0);
            if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 4);
            }
            else
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 3);
            }
            UpdateScore();
            UpdatePaperBallMeter();
        }

        if (lvl == 6)
        {
            highScore = ObscuredPrefs.GetInt("MarsHighscore");
            score = ObscuredPrefs.GetInt("Current Score", 0);
            if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 4);
            }
            else
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 3);
            }
            UpdateScore();
            UpdatePaperBallMeter();
        }

        if (lvl == 7)
        {
            highScore = ObscuredPrefs.GetInt("CanyonHighscore");
            score = ObscuredPrefs.GetInt("Current Score", 0);
            if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 4);
            }
            else
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 3);
            }
            UpdateScore();
            UpdatePaperBallMeter();
        }

        if (lvl == 14)
        {
            highScore = ObscuredPrefs.GetInt("TimeWarpHighscore");
            score = ObscuredPrefs.GetInt("Current Score", 0);
            if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 4);
            }
            else
            {
                paperBallCount = ObscuredPrefs.GetInt("Paperball Count", 3);
            }
            UpdateScore();
            UpdatePaperBallMeter();
        }

        // The idle penguin appears only on levels 3 and 12. TotalShotsInARow hides it when score
        // is 3 on those levels.
        if (lvl == 3 || lvl == 12)
        {
            isVisible = true;
            if (isVisible)
            {
                penguin0.SetActive(true);
            }
        }
    }

    void OnTriggerEnter2D()
    {
        // The counters advance before the checks below, so InARow and TotalShotsInARow see the new
        // streak values.
        shotsInARow = shotsInARow + paperValue;
        totalShotsInARow = totalShotsInARow + paperValue;
        hotStreak = hotStreak + 1;
        totalShots = totalShots + 1;

        InARow();
        TotalShotsInARow();
        // Runs before ScoreMultiplier adds this basket's points, so reward thresholds match the
        // score as it stood before this basket. Example: at score 7, the next basket plays
        // "amazing" and the score becomes 8.
        RewardSounds();
        // Uses LevelManager's live level rather than the lvl copy taken in Start.
        if (myLevelManager.currentLevel == 1)
        {
            myFirstTimePlay.FirstTimeRewards();
        }

        // Points are added here, after the reward checks and before GetLvlKey, UpdateScore and
        // UnlockShooters, which all read the new score.
        ScoreMultiplier();
        GetLvlKey();

        // Hit sound, played on every basket.
        inTheTrash.Play ();

        UpdateScore();
        UnlockShooters();

        // Hands off to the golden-ball and ultra-ball triggers and then the item spawner on every
        // basket.
        myGoldBallTrigger.UnhideGoldenBall();
        myUltraBallTrigger.UnhideUltraBall();

        mySpawnItems.HitSensors();

        // A basket ends any miss streak, so FailSounds counts consecutive misses only.
        deathsInARow = 0;

        RewardBackgrounds();

        // Clears both rim-shot trigger flags after each scored basket.
        ObscuredPrefs.SetInt("RimShot Trigger1", 0);
        ObscuredPrefs.SetInt("RimShot Trigger2", 0);
    }

    /// <summary>
    /// Adds this basket's points to score. Shooters 7 and 8 earn goldenballValue and all others
    /// earn paperValue. Either double-points flag matching its fixed value doubles the amount.
    /// Example: paperValue 1 with DoublePointsSpecial set adds 2. Nothing here updates the display;
    /// OnTriggerEnter2D calls UpdateScore afterwards.
    /// </summary>
    public void ScoreMultiplier()
    {
        if (ObscuredPrefs.GetInt("Current Shooter") == 7 || ObscuredPrefs.GetInt("Current Shooter") == 8)
        {
            if (ObscuredPrefs.GetInt("DoublePoints") == 2769521 || ObscuredPrefs.GetInt("DoublePointsSpecial") == 333333)
            {
                score = score + (goldenballValue * 2);
            }
            else
            {
                score = score + goldenballValue;
            }
        }
        else
        {
            if (ObscuredPrefs.GetInt("DoublePoints") == 2769521 || ObscuredPrefs.GetInt("DoublePointsSpecial") == 333333)
            {
                score = score + (paperValue * 2);
            }
            else
            {
                score = score + paperValue;
            }
        }
    }

    /// <summary>
    /// Restores the score and lives saved when a bonus level was entered, but only when the current
    /// level is not a bonus and the previous one was. Clearing "Into Bonus Level" marks the return
    /// as handled. Any other combination starts fresh with score 0 and maxPaperBalls lives.
    /// </summary>
    public void WasInBonusLevel()
    {
        if (myLevelManager.isBonusLevel == 0 && myLevelManager.wasBonusLevel == 1)
        {
            score = ObscuredPrefs.GetInt("Current Score");
            paperBallCount = ObscuredPrefs.GetInt("Previous Level Paperball Count");
            ObscuredPrefs.SetInt("Into Bonus Level", 0);
        }
        else
        {
            paperBallCount = maxPaperBalls;
            score = 0;
        }
    }

    /// <summary>
    /// Handles the streak milestones on each basket. Every time shotsInARow reaches 8 it is reset,
    /// onFireCount grows and the flame flag is stored. totalShotsInARow then picks the tier: 8, 16,
    /// 24, 32, 40, 48 and 56 each record their OnFireLvl key and save. Example with paperValue 1:
    /// the 24th straight basket shows the burning-up text and sets the can on fire.
    /// </summary>
    public void InARow()
    {
        if (shotsInARow == 8)
        {
            onFireCount = onFireCount + 1;
            shotsInARow = 0;
            // Stores the flame flag for other scripts. Start clears it to 0 at each level load.
            ObscuredPrefs.SetInt("OnFireFlames", 12345);

            if (totalShotsInARow == 8)
            {
                onFireLevel = onFireLevel + 1;
                // SpawnFireBall reads totalShotsInARow to pick its sound, so the counter must
                // already include this basket.
                SpawnFireBall();
                ObscuredPrefs.SetInt("OnFireLvl1", 1);
                ObscuredPrefs.Save();
            }
            else if (totalShotsInARow == 16)
            {
                onFireLevel = onFireLevel + 1;
                SpawnFireBall();
                ObscuredPrefs.SetInt("OnFireLvl2", 1);
                ObscuredPrefs.Save();
            }
            else if (totalShotsInARow == 24)
            {
                onFireLevel = onFireLevel + 1;
                SpawnFireBall();
                GameObject newObject8 = Instantiate(burningUpObj, new Vector3(-0.8f, 5.31f, 0), Quaternion.identity);
                Destroy(newObject8, 3);
                ObscuredPrefs.SetInt("OnFireLvl3", 1);
                ObscuredPrefs.Save();
                // From tier 3 onward the can itself is set burning through CanOnFire.
                myCanOnFire.StartCanOnFire();
            }
            else if (totalShotsInARow == 32)
            {
                onFireLevel = onFireLevel + 1;
                SpawnFireBall();
                GameObject newObject9 = Instantiate(ohDoctorObj, new Vector3(-0.8f, 5.41f, 0), Quaternion.identity);
                Destroy(newObject9, 3);
                ObscuredPrefs.SetInt("OnFireLvl4", 1);
                ObscuredPrefs.Save();
            }
            else if (totalShotsInARow == 40)
            {
                onFireLevel = onFireLevel + 1;
                SpawnFireBall();
                GameObject newObject10 = Instantiate(madSkillzObj, new Vector3(-0.8f, 5.41f, 0), Quaternion.identity);
                Destroy(newObject10, 3);
                ObscuredPrefs.SetInt("OnFireLvl5", 1);
                ObscuredPrefs.Save();
            }
            else if (totalShotsInARow == 48)
            {
                onFireLevel = onFireLevel + 1;
                SpawnFireBall();
                GameObject newObject11 = Instantiate(machiiineObj, new Vector3(-0.8f, 5.31f, 0), Quaternion.identity);
                Destroy(newObject11, 3);
                ObscuredPrefs.SetInt("OnFireLvl6", 1);
                ObscuredPrefs.Save();
            }
            else if (totalShotsInARow == 56)
            {
                onFireLevel = onFireLevel + 1;
                SpawnFireBall();
                GameObject newObject12 = Instantiate(wizardHarryObj, new Vector3(-0.8f, 5.31f, 0), Quaternion.identity);
                Destroy(newObject12, 3);
                ObscuredPrefs.SetInt("OnFireLvl7", 1);
                ObscuredPrefs.Save();
            }
            else if(totalShotsInARow == 58)
            {
            }
            else
            {
                onFireLevel = onFireLevel + 1;
                SpawnFireBall();
            }
        }

        // The "get 5" popup is shown once ever, because Got5InARow persists after the first time.
        if (shotsInARow == 5)
        {
            if (ObscuredPrefs.GetInt("Got5InARow", 0) == 1)
            {
                // Returning here also skips the onFireCount check below for this basket.
                return;
            }
            else
            {
                GameObject newObject13 = Instantiate(get5Obj, new Vector3(-0.88f, 3.47f, 0), Quaternion.identity);
                Destroy(newObject13, 3);
                ObscuredPrefs.SetInt("Got5InARow", 1);
            }
        }

        // Two completed 8-streaks open the volcano bonus portal and reset the count, unless the
        // volcano level lock already holds its fixed value.
        if (onFireCount == 2)
        {
            if (ObscuredPrefs.GetInt("Volcano LvlLock") == 4633156)
            {
                return;
            }
            else
            {
                SpawnVolcanoPortal();
                onFireCount = 0;
                GameObject newObject14 = Instantiate(bonusLevelObj, new Vector3(-0.88f, 5.47f, 0), Quaternion.identity);
                Destroy(newObject14, 4);
            }
        }
    }

    /// <summary>
    /// Shows the running streak and fires streak-count events. &amp;&amp; binds tighter than ||, so
    /// each test reads as (level A and count N) or (level B and count N). Wildlife visuals and
    /// sounds replay whenever the condition matches. Only the achievement key write is one-time,
    /// and once a key is set the early return skips the checks further down in this call.
    /// </summary>
    public void TotalShotsInARow()
    {
        shotsInARowText.text = string.Empty + totalShotsInARow.ToString();
        // The hot-streak banner appears at exactly 5. It is not hidden here.
        if (totalShotsInARow == 5)
        {
            hotStreakObj.SetActive(true);
            fire.Play();
        }

        // The alien appears on levels 4 and 11 at a streak of 3 and is destroyed after 5 seconds.
        if (lvl == 4 && totalShotsInARow == 3 || lvl == 11 && totalShotsInARow == 3)
        {
            GameObject newObject4 = Instantiate(alien, new Vector3(0.467f, 2.86f, 0), Quaternion.identity);
            alienSound.Play();
            Destroy(newObject4, 5);
            if (ObscuredPrefs.GetInt("TakeMeToYourLeader", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("TakeMeToYourLeader", 1);
                ObscuredPrefs.Save();
            }
        }

        // The astronaut appears on levels 5 and 8 at a streak of 11 and stays for 15 seconds.
        if (lvl == 5 && totalShotsInARow == 11 || lvl == 8 && totalShotsInARow == 11)
        {
            GameObject newObject5 = Instantiate(astronaut, new Vector3(0f, 0f, 0), Quaternion.identity);
            houstonProblem.Play();
            Destroy(newObject5, 15);
            if (ObscuredPrefs.GetInt("OneSmallStep", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("OneSmallStep", 1);
                ObscuredPrefs.Save();
            }
        }

        // The UFO appears on levels 6 and 9 at a streak of 6.
        if (lvl == 9 && totalShotsInARow == 6 || lvl == 6 && totalShotsInARow == 6)
        {
            GameObject newObject6 = Instantiate(ufo, new Vector3(-2.65f, 3.49f, 0), Quaternion.identity);
            flyingDisc.Play();
            Destroy(newObject6, 4);
            if (ObscuredPrefs.GetInt("OuttaThisWorld", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("OuttaThisWorld", 1);
                ObscuredPrefs.Save();
            }
        }

        // The eagle on levels 7 and 13 is the only wildlife event gated by its own key, so it
        // flies once across all sessions.
        if (lvl == 7 && totalShotsInARow == 3 || lvl == 13 && totalShotsInARow == 3)
        {
            if (ObscuredPrefs.GetInt("EagleFly", 0) == 1)
            {
                return;
            }
            else
            {
                GameObject newObject7 = Instantiate(eagle, new Vector3(0.01f, -0.44f, 0), Quaternion.identity);
                eagleCry.Play();
                Destroy(newObject7, 5);
                ObscuredPrefs.SetInt("EagleFly", 1);
            }
            if (ObscuredPrefs.GetInt("AcrossTheCanyon", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("AcrossTheCanyon", 1);
                ObscuredPrefs.Save();
            }
        }

        // This check uses score, not the streak, and runs before this basket's points are added.
        // The penguin drop therefore happens on the basket after score reached 3.
        if (lvl == 3 && score == 3 || lvl == 12 && score == 3)
        {
            GameObject newObject8 = Instantiate(penguinAnimated, new Vector3(-1.21f, 2.5f, 0), Quaternion.identity);
            Destroy(newObject8, 1.4f);
            isVisible = false;
            if (isVisible == false)
            {
                penguin0.SetActive(false);
            }
            if (ObscuredPrefs.GetInt("LookOutBelow", 0) == 1)
            {
                return;
            }
            else
            {
                ObscuredPrefs.SetInt("LookOutBelow", 1);
                ObscuredPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Opens the level-key portal when score lands exactly on the level's target and that level's
    /// lock key does not yet hold its fixed value. It runs after ScoreMultiplier, so doubled points
    /// can step past a target. Example: from 16, +2 gives 18 and level 1 never sees 17.
    /// </summary>
    public void GetLvlKey()
    {
        if (lvl == 1 && (score == 17))
        {
            if (ObscuredPrefs.GetInt("SpaceShip LvlLock") == 17135455)
            {
                return;
            }
            else
            {
                SpawnPortal();
            }
        }

        if (lvl == 2 && (score == 11))
        {
            if (ObscuredPrefs.GetInt("Antarctica LvlLock") == 7557395)
            {
                return;
            }
            else
            {
                SpawnPortal();
            }
        }

        if (lvl == 3 && (score == 13))
        {
            if (ObscuredPrefs.GetInt("Canyon LvlLock") == 315765343)
            {
                return;
            }
            else
            {
                SpawnPortal();
            }
        }

        if (lvl == 4 && (score == 18))
        {
            if (ObscuredPrefs.GetInt("Moon LvlLock") == 17633611)
            {
                return;
            }
            else
            {
                SpawnPortal();
            }
        }

        if (lvl == 5 && (score == 18))
        {
            if (ObscuredPrefs.GetInt("Mars LvlLock") == 954731552)
            {
                return;
            }
            else
            {
                SpawnPortal();
            }
        }

        // Level 1 also opens the random portal at these exact scores, with no stored lock, so it
        // reopens whenever the score lands on one of them.
        if (lvl == 1 && score == 40 ||
            lvl == 1 && score == 111 ||
            lvl == 1 && score == 222 ||
            lvl == 1 && score == 333 ||
            lvl == 1 && score == 444 ||
            lvl == 1 && score == 555)
        {
            SpawnRandomPortal();
        }
    }

    /// <summary>
    /// Publishes the score to LevelManager. For levels 1-7 and 14 it also redraws the text and
    /// raises that level's stored high score when beaten. The high score label reads back from
    /// ObscuredPrefs rather than the field, and Save runs on every call. On other levels only
    /// LevelManager.currentScore changes.
    /// </summary>
    public void UpdateScore()
    {
        myLevelManager.currentScore = score;

        if (lvl == 1)
        {
            scoreText.text = "Score: " + score;

            // Strictly greater, so a tie with the record does not rewrite the stored value.
            if (score > highScore)
            {
                highScore = score;
                ObscuredPrefs.SetInt("MainHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("MainHighscore");
            ObscuredPrefs.Save();
        }

        if (lvl == 2)
        {
            scoreText.text = "Score: " + score;

            if (score > highScore)
            {
                highScore = score;
                ObscuredPrefs.SetInt("VolcanoHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("VolcanoHighscore");
            ObscuredPrefs.Save();
        }

        if (lvl == 3)
        {
            scoreText.text = "Score: " + score;

            if (score > highScore)
            {
                highScore = score;
                ObscuredPrefs.SetInt("AntarcticaHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("AntarcticaHighscore");
            ObscuredPrefs.Save();
        }

        if (lvl == 4)
        {
            scoreText.text = "Score: " + score;

            if (score > highScore)
            {
                highScore = score;
                ObscuredPrefs.SetInt("SpaceShipHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("SpaceShipHighscore");
            ObscuredPrefs.Save();
        }

        if (lvl == 5)
        {
            scoreText.text = "Score: " + score;

            if (score > highScore)
            {
                highScore = score;
                ObscuredPrefs.SetInt("MoonHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("MoonHighscore");
            ObscuredPrefs.Save();
        }

        if (lvl == 6)
        {
            scoreText.text = "Score: " + score;

            if (score > highScore)
            {
                highScore = score;
                ObscuredPrefs.SetInt("MarsHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("MarsHighscore");
            ObscuredPrefs.Save();
        }

        if (lvl == 7)
        {
            scoreText.text = "Score: " + score;

            if (score > highScore)
            {
                highScore = score;
                ObscuredPrefs.SetInt("CanyonHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("CanyonHighscore");
            ObscuredPrefs.Save();
        }

        if (lvl == 14)
        {
            scoreText.text = "Score: " + score;

            if (score > highScore)
            {
                highScore = score;
                ObscuredPrefs.SetInt("TimeWarpHighscore", highScore);
            }
            highScoreText.text = "High Score: " + ObscuredPrefs.GetInt("TimeWarpHighscore");
            ObscuredPrefs.Save();
        }
    }

    /// <summary>
    /// Draws paperBallCount as full or empty slots on the four-slot meter while the extra-health
    /// flag matches, or the three-slot meter otherwise. Slots fill from the first image upward. Any
    /// count outside 0..max, such as 5 on the four-slot meter or -1, takes the default branch and
    /// shows all slots empty.
    /// </summary>
    public void UpdatePaperBallMeter()
    {
        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            switch (paperBallCount)
            {
                case 4:
                    PBHealth1.sprite = PaperBallHealthFull;
                    PBHealth2.sprite = PaperBallHealthFull;
                    PBHealth3.sprite = PaperBallHealthFull;
                    PBHealth4.sprite = PaperBallHealthFull;
                    break;

                case 3:
                    PBHealth1.sprite = PaperBallHealthFull;
                    PBHealth2.sprite = PaperBallHealthFull;
                    PBHealth3.sprite = PaperBallHealthFull;
                    PBHealth4.sprite = PaperBallHealthEmpty;
                    break;

                case 2:
                    PBHealth1.sprite = PaperBallHealthFull;
                    PBHealth2.sprite = PaperBallHealthFull;
                    PBHealth3.sprite = PaperBallHealthEmpty;
                    PBHealth4.sprite = PaperBallHealthEmpty;
                    break;

                case 1:
                    PBHealth1.sprite = PaperBallHealthFull;
                    PBHealth2.sprite = PaperBallHealthEmpty;
                    PBHealth3.sprite = PaperBallHealthEmpty;
                    PBHealth4.sprite = PaperBallHealthEmpty;
                    break;

                case 0:
                    PBHealth1.sprite = PaperBallHealthEmpty;
                    PBHealth2.sprite = PaperBallHealthEmpty;
                    PBHealth3.sprite = PaperBallHealthEmpty;
                    PBHealth4.sprite = PaperBallHealthEmpty;
                    break;

                default:
                    PBHealth1.sprite = PaperBallHealthEmpty;
                    PBHealth2.sprite = PaperBallHealthEmpty;
                    PBHealth3.sprite = PaperBallHealthEmpty;
                    PBHealth4.sprite = PaperBallHealthEmpty;
                    break;
            }
        }
        else
        {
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
    }

    /// <summary>
    /// Fires when score equals highScore. Because UpdateScore raises highScore to any better score,
    /// this matches right after a new best and also when score ties a loaded record.
    /// </summary>
    public void NewHighScoreReward()
    {
        if(highScore == score)
        {
            newHighScore.Play();
            newHighscorePopup.SetActive(true);
        }
    }

    /// <summary>
    /// Reacts to a miss. Specific score values take priority, checked in order, and only when none
    /// matches does the consecutive-miss count choose a taunt at exactly 4 or 5 misses.
    /// Random.Range(0, 2) with integers returns 0 or 1. The whatWasThat array is indexed up to 3,
    /// so it needs at least four entries.
    /// </summary>
    public void FailSounds()
    {
        if (score == 10 || score == 39 || score == 99)
        {
            crowdShock.Play();
        }
        else if (score == 399 || score == 699 || score == 999)
        {
            whereIsIt.Play();
            GameObject newObject5 = Instantiate(whereIsItObj, new Vector3(-0.88f, 5.58f, 0), Quaternion.identity);
            Destroy(newObject5, 3);
        }
        else if (score == 299 || score == 499 || score == 799)
        {
            ohWhatThe.Play();
            GameObject newObject6 = Instantiate(ohWhatTheObj, new Vector3(-0.88f, 5.58f, 0), Quaternion.identity);
            Destroy(newObject6, 3);
        }
        else if (deathsInARow == 4)
        {
            activeFailReward = Random.Range(0, 2);
            if (activeFailReward == 0)
            {
                whatWasThat[0].Play();
                GameObject newObject1 = Instantiate(whatWasThatObj, new Vector3(-0.88f, 5.58f, 0), Quaternion.identity);
                Destroy(newObject1, 3);
                // Only the first taunt variant records the WhatWasThat achievement.
                if (ObscuredPrefs.GetInt("WhatWasThat", 0) == 1)
                {
                    return;
                }
                else
                {
                    ObscuredPrefs.SetInt("WhatWasThat", 1);
                    ObscuredPrefs.Save();
                }
            }
            else if (activeFailReward == 1)
            {
                whatWasThat[1].Play();
                GameObject newObject2 = Instantiate(whatWasThatObj, new Vector3(-0.88f, 5.58f, 0), Quaternion.identity);
                Destroy(newObject2, 3);
            }
        }
        else if (deathsInARow == 5)
        {
            activeFailReward = Random.Range(0, 2);
            if (activeFailReward == 0)
            {
                whatWasThat[2].Play();
                GameObject newObject1 = Instantiate(youSuckObj, new Vector3(-0.88f, 5.58f, 0), Quaternion.identity);
                Destroy(newObject1, 3);
            }
            else if (activeFailReward == 1)
            {
                whatWasThat[3].Play();
                GameObject newObject2 = Instantiate(weakSauceObj, new Vector3(-0.88f, 5.58f, 0), Quaternion.identity);
                Destroy(newObject2, 3);
            }
        }
    }


    /// <summary>
    /// Swaps level 1's office background by score. The later blocks override the earlier ones: a
    /// score of 90 ends with moonlight on and sky off, and 100 or more switches back to sky.
    /// Nothing turns the sky off below 21, so the change is one-way within the scene. It reads
    /// LevelManager.lvl, not this class's lvl.
    /// </summary>
    public void RewardBackgrounds()
    {
        if (myLevelManager.lvl == 1)
        {
            if (score >= 21)
            {
                officeSky.SetActive(true);
            }
            if (score >= 81)
            {
                officeMoonlight.SetActive(true);
                officeSky.SetActive(false);
            }
            if (score >= 100)
            {
                officeMoonlight.SetActive(false);
                officeSky.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Plays one praise sound and text popup per basket when score exactly matches a milestone. The
    /// else-if chain means at most one branch runs. It is called before this basket's points are
    /// added, so a skipped value, for example under double points, skips its reward.
    /// </summary>
    public void RewardSounds()
    {
        if (score == 5)
        {
            GameObject newObject1 = Instantiate(good, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 7)
        {
            amazing.Play();
            GameObject newObject1 = Instantiate(amazingObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 10)
        {
            tenPoints.Play();
            GameObject newObject1 = Instantiate(niceWork, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 13)
        {
            outstanding.Play();
            GameObject newObject1 = Instantiate(outstandingObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 15)
        {
            incredible.Play();
            GameObject newObject1 = Instantiate(incredibleObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 17)
        {
            wow.Play();
            GameObject newObject1 = Instantiate(wowObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 19)
        {
            excellente.Play();
            GameObject newObject1 = Instantiate(excellenteObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 20)
        {
            choir.Play();
            GameObject newObject1 = Instantiate(choirObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 22)
        {
            ohMy.Play();
            GameObject newObject1 = Instantiate(ohMyObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 3);
        }
        else if (score == 27)
        {
            // Picks a random entry of DominatingSnd, but only indexes 0 and 1 have a branch.
            activeReward = Random.Range(0, DominatingSnd.Length);
            if (activeReward == 0)
            {
                DominatingSnd[0].Play();
                GameObject newObject5 = Instantiate(dominatingObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
                Destroy(newObject5, 4);
            }
            else if (activeReward == 1)
            {
                DominatingSnd[1].Play();
                GameObject newObject6 = Instantiate(dominatingObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
                Destroy(newObject6, 4);
            }
        }
        else if (score == 36)
        {
            subtleMastery.Play();
            GameObject newObject1 = Instantiate(subtleMasteryObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 45)
        {
            nice2.Play();
            GameObject newObject1 = Instantiate(nice2Obj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 50)
        {
            nice3.Play();
            GameObject newObject1 = Instantiate(nice3Obj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 55)
        {
            nice4.Play();
            GameObject newObject1 = Instantiate(nice4Obj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 60)
        {
            nice5.Play();
            GameObject newObject1 = Instantiate(nice5Obj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 65)
        {
            professional.Play();
            GameObject newObject1 = Instantiate(professionalObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 70)
        {
            seasoned.Play();
            GameObject newObject1 = Instantiate(seasonedObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 75)
        {
            // Same pattern as the dominating pick: only CoolSnd entries 0 and 1 are played.
            activeReward = Random.Range(0, CoolSnd.Length);
            if (activeReward == 0)
            {
                CoolSnd[0].Play();
                GameObject newObject5 = Instantiate(coolObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
                Destroy(newObject5, 4);
            }
            else if (activeReward == 1)
            {
                CoolSnd[1].Play();
                GameObject newObject6 = Instantiate(coolObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
                Destroy(newObject6, 4);
            }
        }
        else if (score == 80)
        {
            whenTheMoon.Play();
            GameObject newObject1 = Instantiate(whenTheMoonObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 86)
        {
            likeABig.Play();
            GameObject newObject1 = Instantiate(likeABigObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 92)
        {
            pizzaPie.Play();
            GameObject newObject1 = Instantiate(pizzaPieObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 98)
        {
            amore.Play();
            GameObject newObject1 = Instantiate(amoreObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 101)
        {
            epic.Play();
            GameObject newObject1 = Instantiate(epicObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 108)
        {
            maximumProficiency.Play();
            GameObject newObject1 = Instantiate(maximumProficiencyObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 118)
        {
            remarkable.Play();
            GameObject newObject1 = Instantiate(remarkableObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 128)
        {
            superiorForm.Play();
            GameObject newObject1 = Instantiate(superiorFormObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 140)
        {
            genius.Play();
            GameObject newObject1 = Instantiate(geniusObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 149)
        {
            solid.Play();
            GameObject newObject1 = Instantiate(solidObj, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
            Destroy(newObject1, 4);
        }
        else if (score == 99 ||
            score == 199 ||
            score == 299 ||
            score == 399 ||
            score == 499 ||
            score == 599 ||
            score == 699 ||
            score == 799 ||
            score == 899 ||
            score == 999)
        {
            gong.Play();
        }
    }

    /// <summary>
    /// Grants shooters once each by writing a fixed value to that shooter's lock key, saving, then
    /// showing the unlock banner with a sound. Level unlocks accept two neighbouring scores so
    /// either a 1-point or a 2-point step can land on them. Example: on level 2, 34 + 2 = 36 still
    /// unlocks the lava rock. Level 1 uses &gt;= 25, so any later score also qualifies.
    /// </summary>
    public void UnlockShooters()
    {
        if (lvl == 1 && score >= 25)
        {
            if (ObscuredPrefs.GetInt("SpitBall ShooterLock") == 1792451)
            {
                // already unlocked
            }
            else
            {
                ObscuredPrefs.SetInt("SpitBall ShooterLock", 1792451);
                ObscuredPrefs.Save();
                GameObject newObject5 = Instantiate(unlockSpitball, new Vector3(-0.71f, 5.47f, 0), Quaternion.identity);
                shooterUnlock.Play();
                Destroy(newObject5, 8);
            }
        }

        if (lvl == 2 && score == 35 ||
            lvl == 2 && score == 36)
        {
            if (ObscuredPrefs.GetInt("LavaRock ShooterLock") == 86212366)
            {
                // already unlocked
            }
            else
            {
                ObscuredPrefs.SetInt("LavaRock ShooterLock", 86212366);
                ObscuredPrefs.Save();
                GameObject newObject5 = Instantiate(unlockLavarock, new Vector3(-0.71f, 5.47f, 0), Quaternion.identity);
                shooterUnlock.Play();
                Destroy(newObject5, 8);
            }
        }

        if (lvl == 3 && score == 35 ||
            lvl == 3 && score == 36) 
        {
            if (ObscuredPrefs.GetInt("SnowBall ShooterLock") == 2993634)
            {
                // already unlocked
            }
            else
            {
                ObscuredPrefs.SetInt("SnowBall ShooterLock", 2993634);
                ObscuredPrefs.Save();
                GameObject newObject5 = Instantiate(unlockSnowball, new Vector3(-0.71f, 5.47f, 0), Quaternion.identity);
                shooterUnlock.Play();
                Destroy(newObject5, 8);
            }
        }

        if (lvl == 5 && score == 35 ||
            lvl == 5 && score == 36)
        {
            if (ObscuredPrefs.GetInt("MoonRock ShooterLock") == 96354655)
            {
                // already unlocked
            }
            else
            {
                ObscuredPrefs.SetInt("MoonRock ShooterLock", 96354655);
                ObscuredPrefs.Save();
                GameObject newObject5 = Instantiate(unlockMoonrock, new Vector3(-0.71f, 5.47f, 0), Quaternion.identity);
                shooterUnlock.Play();
                Destroy(newObject5, 8);
            }
        }

        if (lvl == 7 && score == 15 ||
            lvl == 7 && score == 16)
        {
            if (ObscuredPrefs.GetInt("Rock ShooterLock") == 96327499)
            {
                // already unlocked
            }
            else
            {
                ObscuredPrefs.SetInt("Rock ShooterLock", 96327499);
                ObscuredPrefs.Save();
                GameObject newObject5 = Instantiate(unlockRock, new Vector3(-0.71f, 5.47f, 0), Quaternion.identity);
                shooterUnlock.Play();
                Destroy(newObject5, 8);
            }
        }

        if (lvl == 14 && score == 21 ||
            lvl == 14 && score == 22)
        {
            if (ObscuredPrefs.GetInt("Clock ShooterLock") == 5629451)
            {
                // already unlocked
            }
            else
            {
                ObscuredPrefs.SetInt("Clock ShooterLock", 5629451);
                ObscuredPrefs.Save();
                GameObject newObject5 = Instantiate(unlockClock, new Vector3(-0.71f, 5.47f, 0), Quaternion.identity);
                shooterUnlock.Play();
                Destroy(newObject5, 8);
            }
        }

        // Golden and ultra shooters unlock from counters kept elsewhere reaching 8, checked on
        // every basket regardless of level.
        if (ObscuredPrefs.GetInt("GoldenBall ShooterLock") == 7634551)
        {
            // already unlocked
        }
        else
        {
            if (ObscuredPrefs.GetInt("goldenBallCount", 0) >= 8)
            {
                ObscuredPrefs.SetInt("GoldenBall ShooterLock", 7634551);
                ObscuredPrefs.Save();
                GameObject newObject5 = Instantiate(unlockGoldenBall, new Vector3(-0.71f, 5.47f, 0), Quaternion.identity);
                shooterUnlock.Play();
                Destroy(newObject5, 8);
            }
        }

        if (ObscuredPrefs.GetInt("UltraBall ShooterLock") == 332912133)
        {
            return;
        }
        else
        {
            if (ObscuredPrefs.GetInt("ultraBallCount", 0) >= 8)
            {
                ObscuredPrefs.SetInt("UltraBall ShooterLock", 332912133);
                ObscuredPrefs.Save();
                GameObject newObject5 = Instantiate(unlockUltraBall, new Vector3(-0.71f, 5.47f, 0), Quaternion.identity);
                shooterUnlock.Play();
                Destroy(newObject5, 8);
            }
        }
    }

    /// <summary>
    /// Adds livesToAdd unless lives are already at the meter's top (4 with the extra-health flag, 3
    /// without), then redraws the meter. The new count is not clamped after the addition. With
    /// livesToAdd 1 it stops at the top value.
    /// </summary>
    public void AddLives(int livesToAdd)
    {
        if(ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            if (paperBallCount == 4)
            {
                return;
            }
            else
            {
                paperBallCount = paperBallCount + livesToAdd;
                UpdatePaperBallMeter();
            }
        }
        else
        {
            if (paperBallCount == 3)
            {
                return;
            }
            else
            {
                paperBallCount = paperBallCount + livesToAdd;
                UpdatePaperBallMeter();
            }
        }
    }

    /// <summary>
    /// Drops an extra-life pickup at a per-level spot, with separate positions for levels 7 and 3,
    /// then plays the on-fire voice for the current tier. Tiers 1 and 2 pick a random sound with a
    /// matching text popup. Tiers 3-5 pick a random sound, and tiers 6 and 7 always play the first
    /// entry. Any other streak reuses the tier-1 pick.
    /// </summary>
    public void SpawnFireBall()
    {
        if (lvl == 7)
        {
            Instantiate(oneExtraLife, new Vector3(0.64f, 3.51f, 0), Quaternion.identity);
        }
        else if (lvl == 3)
        {
            Instantiate(oneExtraLife, new Vector3(-0.12f, 0.98f, 0), Quaternion.identity);
        }
        else
        {
            Instantiate(oneExtraLife, new Vector3(-0.15f, 1.43f, 0), Quaternion.identity);
        }

        if (totalShotsInARow == 8)
        {
            // Random.Range with integers excludes the upper bound, so this picks from 0 to Length
            // - 1, and only picks 0-2 have branches.
            activeReward = Random.Range(0, OnFireLvl1.Length);
            if (activeReward == 0)
            {
                OnFireLvl1[0].Play();
                GameObject newObject1 = Instantiate(onFireObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject1, 3);
            }
            else if (activeReward == 1)
            {
                OnFireLvl1[1].Play();
                GameObject newObject2 = Instantiate(hotStuffObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject2, 3);
            }
            else if (activeReward == 2)
            {
                OnFireLvl1[2].Play();
                GameObject newObject3 = Instantiate(spicyObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject3, 3);
            }
        }
        else if (totalShotsInARow == 16)
        {
            activeReward = Random.Range(0, SpicyLvl.Length);
            if (activeReward == 0)
            {
                SpicyLvl[0].Play();
                GameObject newObject4 = Instantiate(spicyObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject4, 3);
            }
            else if (activeReward == 1)
            {
                SpicyLvl[1].Play();
                GameObject newObject5 = Instantiate(spicyObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject5, 3);
            }
            else if (activeReward == 2)
            {
                SpicyLvl[2].Play();
                GameObject newObject6 = Instantiate(spicyMeatballObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject6, 3);
            }
        }
        else if (totalShotsInARow == 24)
        {
            // These arrays must not be empty, or indexing fails.
            OnFireLvl3[Random.Range(0, OnFireLvl3.Length)].Play();
        }
        else if (totalShotsInARow == 32)
        {
            OnFireLvl4[Random.Range(0, OnFireLvl4.Length)].Play();
        }
        else if (totalShotsInARow == 40)
        {
            OnFireLvl5[Random.Range(0, OnFireLvl5.Length)].Play();
        }
        else if (totalShotsInARow == 48)
        {
            OnFireLvl6[0].Play();
        }
        else if (totalShotsInARow == 56)
        {
            wizardLvl[0].Play();
        }
        else
        {
            activeReward = Random.Range(0, OnFireLvl1.Length);
            if (activeReward == 0)
            {
                OnFireLvl1[0].Play();
                GameObject newObject1 = Instantiate(onFireObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject1, 3);
            }
            else if (activeReward == 1)
            {
                OnFireLvl1[1].Play();
                GameObject newObject2 = Instantiate(hotStuffObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject2, 3);
            }
            else if (activeReward == 2)
            {
                OnFireLvl1[2].Play();
                GameObject newObject3 = Instantiate(spicyObj, new Vector3(-0.88f, 5.39f, 0), Quaternion.identity);
                Destroy(newObject3, 3);
            }
        }
    }

    /// <summary>
    /// The bonus object is not destroyed here, so it stays until something else removes it.
    /// </summary>
    public void SpawnMoonRockBonus()
    {
        GameObject newObject5 = Instantiate(moonRockBonus, new Vector3(-2.20f, 4.6f, 0), Quaternion.identity);
        bonusLevel.Play();
    }

    /// <summary>
    /// Opens the level-key portal for 12 seconds. Levels 1-3 place it at the top centre and every
    /// other level places it further left. PortalClose waits the same 12 seconds, so the closing
    /// sound lines up with the object's removal.
    /// </summary>
    public void SpawnPortal()
    {
        if (lvl == 1)
        {
            GameObject newObject5 = Instantiate(Portal, new Vector3(0, 4.2f, 0), Quaternion.identity);
            portalOpen.Play();
            Destroy(newObject5, 12);
            StartCoroutine(PortalClose());
        }
        else if(lvl == 2)
        {
            GameObject newObject5 = Instantiate(Portal, new Vector3(0, 4.2f, 0), Quaternion.identity);
            portalOpen.Play();
            Destroy(newObject5, 12);
            StartCoroutine(PortalClose());
        }
        else if(lvl == 3)
        {
            GameObject newObject5 = Instantiate(Portal, new Vector3(0, 4.2f, 0), Quaternion.identity);
            portalOpen.Play();
            Destroy(newObject5, 12);
            StartCoroutine(PortalClose());
        }
        else if(lvl == 5 || 
            lvl == 8)
        {
            GameObject newObject5 = Instantiate(Portal, new Vector3(-1.9f, 4.51f, 0), Quaternion.identity);
            portalOpen.Play();
            Destroy(newObject5, 12);
            StartCoroutine(PortalClose());
        }
        else
        {
            GameObject newObject5 = Instantiate(Portal, new Vector3(-1.9f, 4.51f, 0), Quaternion.identity);
            portalOpen.Play();
            Destroy(newObject5, 12);
            StartCoroutine(PortalClose());
        }
    }

    /// <summary>
    /// Both branches spawn the volcano portal at the top centre for 12 seconds with the volcano
    /// sound and the delayed closing sound.
    /// </summary>
    public void SpawnVolcanoPortal()
    {
        if (lvl == 4 || lvl == 11)
        {
            GameObject newObject5 = Instantiate(volcanoPortal, new Vector3(0, 4.2f, 0), Quaternion.identity);
            portalVolcano.Play();
            Destroy(newObject5, 12);
            StartCoroutine(PortalClose());
        }
        else
        {
            GameObject newObject5 = Instantiate(volcanoPortal, new Vector3(0, 4.2f, 0), Quaternion.identity);
            portalVolcano.Play();
            Destroy(newObject5, 12);
            StartCoroutine(PortalClose());
        }
    }

    /// <summary>
    /// The random portal reuses the volcano opening sound and the same 12-second lifetime.
    /// </summary>
    public void SpawnRandomPortal()
    {
        GameObject newObject1 = Instantiate(portalRandom, new Vector3(-2.41f, 4.51f, 0), Quaternion.identity);
        portalVolcano.Play();
        Destroy(newObject1, 12);
        StartCoroutine(PortalClose());
    }

    /// <summary>
    /// Switches to the four-slot meter only when the extra-health flag matches. Otherwise the
    /// scene's existing meter visibility is left as it is.
    /// </summary>
    public void PaperBallMeterCheck()
    {
        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            Health3Meter.SetActive(false);
            Health4Meter.SetActive(true);
        }
    }

    /// <summary>
    /// The 12-second wait matches the Destroy delay on every portal, so the close sound plays as
    /// the portal disappears. Each portal spawn starts its own coroutine.
    /// </summary>
    public IEnumerator PortalClose()
    {
        yield return new WaitForSeconds(12);
        portalClose.Play();
    }
}
