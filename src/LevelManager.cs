/*
 * Sets up a level scene when it loads and controls which shooter is live. Start writes this
 * scene's level number and bonus flag to ObscuredPrefs, reads back the previous level, the
 * bonus-entry flag and the current score, and on a bonus level forces the paper ball shooter.
 * ChangeShooter turns the stored "Current Shooter" index (0 to 8) into one active shooter with its
 * tap button and one highlighted selection image. GetPreviousShooter and SetShooter move the
 * shooter index between prefs and fields, and Start calls neither of them.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class LevelManager : MonoBehaviour
{
    public Score myScore;
    public Score_BonusLvl myScore_BonusLvl;

    /// <summary>
    /// Start replaces both of these with a scene search, so values assigned in the Inspector are
    /// not kept.
    /// </summary>
    public SelectShooter mySelectShooter;
    public MusicPlayer myMusicPlayer;

    [Space]
    [Header("SHOOTERS")]
    public GameObject paperballShooter;
    public GameObject paperballTapButton;

    public GameObject moonRockShooter;
    public GameObject moonRockTapButton;

    public GameObject lavaRockShooter;
    public GameObject lavaRockTapButton;

    public GameObject spitBallShooter;
    public GameObject spitBallTapButton;

    public GameObject snowBallShooter;
    public GameObject snowBallTapButton;

    public GameObject rockShooter;
    public GameObject rockTapButton;

    public GameObject clockShooter;
    public GameObject clockTapButton;

    public GameObject goldenBallShooter;
    public GameObject goldenBallTapButton;

    public GameObject ultraBallShooter;
    public GameObject ultraBallTapButton;

    [Space]
    [Header("SELECT IMAGES")]
    public GameObject paperballImg;
    public GameObject paperballSelected;

    [Space]
    public GameObject spitBallImg;
    public GameObject spitBallSelected;
    /// <summary>
    /// No method in this class touches the Locked objects.
    /// </summary>
    public GameObject spitBallLocked;

    [Space]
    public GameObject moonRockImg;
    public GameObject moonRockSelected;
    public GameObject moonRockLocked;

    [Space]
    public GameObject lavaRockImg;
    public GameObject lavaRockSelected;
    public GameObject lavaRockLocked;

    [Space]
    public GameObject snowBallImg;
    public GameObject snowBallSelected;
    public GameObject snowBallLocked;

    [Space]
    public GameObject rockImg;
    public GameObject rockSelected;
    public GameObject rockLocked;

    [Space]
    public GameObject clockImg;
    public GameObject clockSelected;
    public GameObject clockLocked;

    [Space]
    public GameObject goldenBallImg;
    public GameObject goldenBallSelected;
    public GameObject goldenBallLocked;

    [Space]
    public GameObject ultraBallImg;
    public GameObject ultraBallSelected;
    public GameObject ultraBallLocked;

    /// <summary>
    /// currentLevel and isBonusLevel are not computed in this class. Start writes whatever values
    /// they hold into prefs.
    /// </summary>
    [Space]
    [Header("INTS")]

    public int currentLevel = 0;
    /// <summary>
    /// Start fills this from the "Previous Level" pref. It reads 0 when that key was never stored.
    /// </summary>
    public int previousLevel = 0;

    /// <summary>
    /// Start loads this from the "Current Score" pref.
    /// </summary>
    public int currentScore = 0;

    /// <summary>
    /// Only the value 1 marks a bonus level. BonusLevelDefaultShooter compares against 1 exactly,
    /// so any other value is handled as a normal level.
    /// </summary>
    public int isBonusLevel = 0;
    /// <summary>
    /// Set to 1 when the "Into Bonus Level" pref is 1. Nothing in this class sets it back to 0.
    /// </summary>
    public int wasBonusLevel = 0;

    /// <summary>
    /// currentShooter matches "Current Shooter" only after SetShooter has run. ChangeShooter reads
    /// the pref directly and ignores this field.
    /// </summary>
    public int currentShooter = 0;
    public int previousShooter = 0;

    /// <summary>
    /// A copy of currentLevel, taken as the last step of Start.
    /// </summary>
    public int lvl = 0;

    // Start is called before the first frame update
    void Start()
    {
        // The searches come first because ChangeMusic is called on the found MusicPlayer straight
        // away. If the scene has no MusicPlayer, that call fails and none of the later steps run.
        mySelectShooter = FindObjectOfType<SelectShooter>();

        myMusicPlayer = FindObjectOfType<MusicPlayer>();

        myMusicPlayer.ChangeMusic();

        // The two writes (Current Level, Is this a Bonus Level) and the three reads (Previous
        // Level, Into Bonus Level, Current Score) all use different keys, so reordering them among
        // themselves would not change any loaded value.
        LevelCheck();
        PreviousLevelCheck();
        BonusLevelCheck();
        GetPreviousScore();

        CurrentScore();
        // This reads the same isBonusLevel that was just saved. On a bonus scene it therefore
        // starts the paper ball shooter whatever shooter index was stored.
        BonusLevelDefaultShooter();

        lvl = currentLevel;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Writes currentLevel under "Current Level" and saves straight away. It compares nothing.
    /// </summary>
    public void LevelCheck()
    {
        ObscuredPrefs.SetInt("Current Level", currentLevel);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// This only reads, so no Save is needed.
    /// </summary>
    public void PreviousLevelCheck()
    {
        previousLevel = ObscuredPrefs.GetInt("Previous Level");
    }

    public void BonusLevelCheck()
    {
        ObscuredPrefs.SetInt("Is this a Bonus Level", isBonusLevel);
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Copies the stored score into currentScore. The Save after it has nothing new from this
    /// method to write.
    /// </summary>
    public void CurrentScore()
    {
        currentScore = ObscuredPrefs.GetInt("Current Score");

        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Despite its name, this loads no score. It only raises wasBonusLevel: with the pref at 1,
    /// wasBonusLevel becomes 1; with the pref at 0, it keeps its previous value.
    /// </summary>
    public void GetPreviousScore()
    {
        if (ObscuredPrefs.GetInt("Into Bonus Level") == 1)
        {
            wasBonusLevel = 1;
        }
    }

    /// <summary>
    /// When "Into Bonus Level" is 1, this copies "Previous Shooter" into "Current Shooter" and
    /// saves, so the next ChangeShooter restores the shooter held in "Previous Shooter". For any
    /// other flag value it returns without touching prefs.
    /// </summary>
    public void GetPreviousShooter()
    {
        if (ObscuredPrefs.GetInt("Into Bonus Level") == 1)
        {
            previousShooter = ObscuredPrefs.GetInt("Previous Shooter");

            ObscuredPrefs.SetInt("Current Shooter", previousShooter);
            ObscuredPrefs.Save();
        }

        else
        {
            return;
        }
    }

    /// <summary>
    /// Loads "Current Shooter" into currentShooter, falling back to 0 (the paper ball index) when
    /// the key is missing.
    /// </summary>
    public void SetShooter()
    {
        currentShooter = ObscuredPrefs.GetInt("Current Shooter", 0);

        ObscuredPrefs.Save();
    }


    /// <summary>
    /// Re-reads "Current Shooter" in each condition and runs the branch that matches 0 to 8. Every
    /// branch sets all nine shooter pairs and all nine Img/Selected pairs, so the result does not
    /// depend on what was active before. A value outside 0 to 8 matches no branch, leaves every
    /// object as it was, and still reaches the Save at the end.
    /// </summary>
    public void ChangeShooter()
    {
        if (ObscuredPrefs.GetInt("Current Shooter") == 0)
        {
            // Index 0 turns on the paper ball shooter and its tap button and turns off the other
            // eight pairs.
            paperballShooter.SetActive(true);
            paperballTapButton.SetActive(true);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);

            // In the selection row, paperballSelected replaces paperballImg, and each of the other
            // eight shows its Img and hides its Selected object.
            paperballImg.SetActive(false);
            paperballSelected.SetActive(true);

            spitBallImg.SetActive(true);
            spitBallSelected.SetActive(false);

            moonRockImg.SetActive(true);
            moonRockSelected.SetActive(false);

            lavaRockImg.SetActive(true);
            lavaRockSelected.SetActive(false);

            snowBallImg.SetActive(true);
            snowBallSelected.SetActive(false);

            rockImg.SetActive(true);
            rockSelected.SetActive(false);

            clockImg.SetActive(true);
            clockSelected.SetActive(false);

            goldenBallImg.SetActive(true);
            goldenBallSelected.SetActive(false);

            ultraBallImg.SetActive(true);
            ultraBallSelected.SetActive(false);
        }

        else if (ObscuredPrefs.GetInt("Current Shooter") == 1)
        {
            // Index 1 leaves only the spit ball shooter and its tap button active.
            paperballShooter.SetActive(false);
            paperballTapButton.SetActive(false);

            spitBallShooter.SetActive(true);
            spitBallTapButton.SetActive(true);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);

            // The paper ball goes back to its plain image, and spitBallSelected replaces
            // spitBallImg below.
            paperballImg.SetActive(true);
            paperballSelected.SetActive(false);

            spitBallImg.SetActive(false);
            spitBallSelected.SetActive(true);

            moonRockImg.SetActive(true);
            moonRockSelected.SetActive(false);

            lavaRockImg.SetActive(true);
            lavaRockSelected.SetActive(false);

            snowBallImg.SetActive(true);
            snowBallSelected.SetActive(false);

            rockImg.SetActive(true);
            rockSelected.SetActive(false);

            clockImg.SetActive(true);
            clockSelected.SetActive(false);

            goldenBallImg.SetActive(true);
            goldenBallSelected.SetActive(false);

            ultraBallImg.SetActive(true);
            ultraBallSelected.SetActive(false);
        }

        else if (ObscuredPrefs.GetInt("Current Shooter") == 2)
        {
            // Index 2 leaves only the moon rock pair active.
            paperballShooter.SetActive(false);
            paperballTapButton.SetActive(false);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(true);
            moonRockTapButton.SetActive(true);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);

            paperballImg.SetActive(true);
            paperballSelected.SetActive(false);

            spitBallImg.SetActive(true);
            spitBallSelected.SetActive(false);

            // Only moonRock swaps Img for Selected. For example, a stored 2 ends with
            // moonRockSelected on and the other eight Selected objects off.
            moonRockImg.SetActive(false);
            moonRockSelected.SetActive(true);

            lavaRockImg.SetActive(true);
            lavaRockSelected.SetActive(false);

            snowBallImg.SetActive(true);
            snowBallSelected.SetActive(false);

            rockImg.SetActive(true);
            rockSelected.SetActive(false);

            clockImg.SetActive(true);
            clockSelected.SetActive(false);

            goldenBallImg.SetActive(true);
            goldenBallSelected.SetActive(false);

            ultraBallImg.SetActive(true);
            ultraBallSelected.SetActive(false);
        }

        else if (ObscuredPrefs.GetInt("Current Shooter") == 3)
        {
            // Index 3 leaves only the lava rock pair active.
            paperballShooter.SetActive(false);
            paperballTapButton.SetActive(false);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(true);
            lavaRockTapButton.SetActive(true);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);

            paperballImg.SetActive(true);
            paperballSelected.SetActive(false);

            spitBallImg.SetActive(true);
            spitBallSelected.SetActive(false);

            moonRockImg.SetActive(true);
            moonRockSelected.SetActive(false);

            // lavaRockSelected is shown and lavaRockImg hidden. Every other shooter shows its
            // plain image.
            lavaRockImg.SetActive(false);
            lavaRockSelected.SetActive(true);

            snowBallImg.SetActive(true);
            snowBallSelected.SetActive(false);

            rockImg.SetActive(true);
            rockSelected.SetActive(false);

            clockImg.SetActive(true);
            clockSelected.SetActive(false);

            goldenBallImg.SetActive(true);
            goldenBallSelected.SetActive(false);

            ultraBallImg.SetActive(true);
            ultraBallSelected.SetActive(false);
        }

        else if (ObscuredPrefs.GetInt("Current Shooter") == 4)
        {
            // Index 4 leaves only the snow ball pair active.
            paperballShooter.SetActive(false);
            paperballTapButton.SetActive(false);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(true);
            snowBallTapButton.SetActive(true);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);

            paperballImg.SetActive(true);
            paperballSelected.SetActive(false);

            spitBallImg.SetActive(true);
            spitBallSelected.SetActive(false);

            moonRockImg.SetActive(true);
            moonRockSelected.SetActive(false);

            lavaRockImg.SetActive(true);
            lavaRockSelected.SetActive(false);

            // The snow ball row is the only one showing its Selected object.
            snowBallImg.SetActive(false);
            snowBallSelected.SetActive(true);

            rockImg.SetActive(true);
            rockSelected.SetActive(false);

            clockImg.SetActive(true);
            clockSelected.SetActive(false);

            goldenBallImg.SetActive(true);
            goldenBallSelected.SetActive(false);

            ultraBallImg.SetActive(true);
            ultraBallSelected.SetActive(false);
        }

        else if (ObscuredPrefs.GetInt("Current Shooter") == 5)
        {
            // Index 5 leaves only the rock pair active.
            paperballShooter.SetActive(false);
            paperballTapButton.SetActive(false);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(true);
            rockTapButton.SetActive(true);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);

            paperballImg.SetActive(true);
            paperballSelected.SetActive(false);

            spitBallImg.SetActive(true);
            spitBallSelected.SetActive(false);

            moonRockImg.SetActive(true);
            moonRockSelected.SetActive(false);

            lavaRockImg.SetActive(true);
            lavaRockSelected.SetActive(false);

            snowBallImg.SetActive(true);
            snowBallSelected.SetActive(false);

            // rockSelected replaces rockImg. The rest of the row shows plain images.
            rockImg.SetActive(false);
            rockSelected.SetActive(true);

            clockImg.SetActive(true);
            clockSelected.SetActive(false);

            goldenBallImg.SetActive(true);
            goldenBallSelected.SetActive(false);

            ultraBallImg.SetActive(true);
            ultraBallSelected.SetActive(false);
        }

        else if (ObscuredPrefs.GetInt("Current Shooter") == 6)
        {
            // Index 6 leaves only the clock pair active.
            paperballShooter.SetActive(false);
            paperballTapButton.SetActive(false);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(true);
            clockTapButton.SetActive(true);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);

            paperballImg.SetActive(true);
            paperballSelected.SetActive(false);

            spitBallImg.SetActive(true);
            spitBallSelected.SetActive(false);

            moonRockImg.SetActive(true);
            moonRockSelected.SetActive(false);

            lavaRockImg.SetActive(true);
            lavaRockSelected.SetActive(false);

            snowBallImg.SetActive(true);
            snowBallSelected.SetActive(false);

            rockImg.SetActive(true);
            rockSelected.SetActive(false);

            // clockSelected is shown in place of clockImg.
            clockImg.SetActive(false);
            clockSelected.SetActive(true);

            goldenBallImg.SetActive(true);
            goldenBallSelected.SetActive(false);

            ultraBallImg.SetActive(true);
            ultraBallSelected.SetActive(false);
        }

        else if (ObscuredPrefs.GetInt("Current Shooter") == 7)
        {
            // Index 7 leaves only the golden ball pair active.
            paperballShooter.SetActive(false);
            paperballTapButton.SetActive(false);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(true);
            goldenBallTapButton.SetActive(true);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);

            paperballImg.SetActive(true);
            paperballSelected.SetActive(false);

            spitBallImg.SetActive(true);
            spitBallSelected.SetActive(false);

            moonRockImg.SetActive(true);
            moonRockSelected.SetActive(false);

            lavaRockImg.SetActive(true);
            lavaRockSelected.SetActive(false);

            snowBallImg.SetActive(true);
            snowBallSelected.SetActive(false);

            rockImg.SetActive(true);
            rockSelected.SetActive(false);

            clockImg.SetActive(true);
            clockSelected.SetActive(false);

            // goldenBallSelected replaces goldenBallImg.
            goldenBallImg.SetActive(false);
            goldenBallSelected.SetActive(true);

            ultraBallImg.SetActive(true);
            ultraBallSelected.SetActive(false);
        }

        else if (ObscuredPrefs.GetInt("Current Shooter") == 8)
        {
            // Index 8, the highest index handled, leaves only the ultra ball pair active.
            paperballShooter.SetActive(false);
            paperballTapButton.SetActive(false);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(true);
            ultraBallTapButton.SetActive(true);

            paperballImg.SetActive(true);
            paperballSelected.SetActive(false);

            spitBallImg.SetActive(true);
            spitBallSelected.SetActive(false);

            moonRockImg.SetActive(true);
            moonRockSelected.SetActive(false);

            lavaRockImg.SetActive(true);
            lavaRockSelected.SetActive(false);

            snowBallImg.SetActive(true);
            snowBallSelected.SetActive(false);

            rockImg.SetActive(true);
            rockSelected.SetActive(false);

            clockImg.SetActive(true);
            clockSelected.SetActive(false);

            goldenBallImg.SetActive(true);
            goldenBallSelected.SetActive(false);

            // ultraBallSelected replaces ultraBallImg. Any stored value above 8 never reaches
            // these lines.
            ultraBallImg.SetActive(false);
            ultraBallSelected.SetActive(true);
        }

        // Runs once after whichever branch ran, or after none. Since this method writes no pref,
        // this only flushes writes made elsewhere.
        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Acts only when isBonusLevel is exactly 1. It enables the paper ball pair alone and leaves
    /// the selection images untouched.
    /// </summary>
    public void BonusLevelDefaultShooter()
    {
        if (isBonusLevel == 1)
        {
            // Resetting the stored index as well as the objects means a later ChangeShooter also
            // lands on index 0, the paper ball.
            ObscuredPrefs.SetInt("Current Shooter", 0);

            paperballShooter.SetActive(true);
            paperballTapButton.SetActive(true);

            spitBallShooter.SetActive(false);
            spitBallTapButton.SetActive(false);

            moonRockShooter.SetActive(false);
            moonRockTapButton.SetActive(false);

            lavaRockShooter.SetActive(false);
            lavaRockTapButton.SetActive(false);

            snowBallShooter.SetActive(false);
            snowBallTapButton.SetActive(false);

            rockShooter.SetActive(false);
            rockTapButton.SetActive(false);

            clockShooter.SetActive(false);
            clockTapButton.SetActive(false);

            goldenBallShooter.SetActive(false);
            goldenBallTapButton.SetActive(false);

            ultraBallShooter.SetActive(false);
            ultraBallTapButton.SetActive(false);
        }
    }
}
