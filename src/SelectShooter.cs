/*
 * Lets the player pick which projectile to throw and shows which ones are unlocked. Each public
 * selection method writes a fixed index under "Current Shooter": paper ball 0, spit ball 1, moon
 * rock 2, lava rock 3, snow ball 4, rock 5, clock 6, golden ball 7, ultra ball 8. It then saves
 * prefs, toggles shooter, tap-button and icon objects, sets Time.timeScale back to 1 and reloads
 * the active scene. Start caches the TossPaper and calls ShootersUnlock, which hides the lock
 * overlay of each shooter whose stored lock value matches its constant. The saved index is what
 * outlasts the reload, and SpeedTime reads it to decide whether to change the time scale.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectShooter : MonoBehaviour
{
    public GameObject mySelectShooter;
    /// <summary>
    /// Start replaces any Inspector value with the result of FindObjectOfType, so this is null when
    /// no active TossPaper exists at that moment.
    /// </summary>
    public TossPaper myTossPaper;
    
    public bool isPaused = false;

    /// <summary>
    /// Each shooter comes with its own tap button; a selection method turns on the pair for the
    /// chosen shooter and turns off the pairs it lists for the others.
    /// </summary>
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

    /// <summary>
    /// Set to true by ShootersUnlock when the matching stored lock value matches; nothing in this
    /// class sets them back to false, so otherwise they keep their Inspector value.
    /// </summary>
    [Space]
    [Header("BOOLS")]
    public bool moonRockUnlocked;
    public bool lavaRockUnlocked;
    public bool spitBallUnlocked;
    public bool snowBallUnlocked;
    public bool rockUnlocked;
    public bool clockUnlocked;
    public bool goldenBallUnlocked;
    public bool ultraBallUnlocked;

    /// <summary>
    /// Per shooter, Img is the plain icon and Selected the highlighted one, always set to opposite
    /// states; Locked is an overlay that ShootersUnlock hides. The paper ball has no Locked object
    /// and no lock check.
    /// </summary>
    [Space]
    [Header("SELECT IMAGES")]
    public GameObject paperballImg;
    public GameObject paperballSelected;

    [Space]
    public GameObject spitBallImg;
    public GameObject spitBallSelected;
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
    /// Looks up the TossPaper first, then runs the unlock check, which reflects whatever lock
    /// values were stored in prefs before this object started.
    /// </summary>
    private void Start()
    {
        myTossPaper = FindObjectOfType<TossPaper>();

        ShootersUnlock();
    }

    private void Update()
    {
      
    }

    /// <summary>
    /// Selects index 0 and turns off every other shooter from spit ball through golden ball along
    /// with their highlights; the ultra ball objects are not touched here.
    /// </summary>
    public void PaperBall()
    {
        // Save is called before the reload so the new index is written out and still there when
        // the reloaded scene reads it.
        ObscuredPrefs.SetInt("Current Shooter", 0);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(true);
        paperballTapButton.SetActive(true);

        // For the chosen shooter the plain icon is hidden and the highlight shown; for each other
        // listed shooter it is the reverse.
        paperballImg.SetActive(false);
        paperballSelected.SetActive(true);

        spitBallShooter.SetActive(false);
        spitBallTapButton.SetActive(false);

        spitBallImg.SetActive(true);
        spitBallSelected.SetActive(false);

        moonRockShooter.SetActive(false);
        moonRockTapButton.SetActive(false);

        moonRockImg.SetActive(true);
        moonRockSelected.SetActive(false);

        lavaRockShooter.SetActive(false);
        lavaRockTapButton.SetActive(false);

        lavaRockImg.SetActive(true);
        lavaRockSelected.SetActive(false);

        snowBallShooter.SetActive(false);
        snowBallTapButton.SetActive(false);

        snowBallImg.SetActive(true);
        snowBallSelected.SetActive(false);

        rockShooter.SetActive(false);
        rockTapButton.SetActive(false);

        rockImg.SetActive(true);
        rockSelected.SetActive(false);

        clockShooter.SetActive(false);
        clockTapButton.SetActive(false);

        clockImg.SetActive(true);
        clockSelected.SetActive(false);

        goldenBallShooter.SetActive(false);
        goldenBallTapButton.SetActive(false);

        goldenBallImg.SetActive(true);
        goldenBallSelected.SetActive(false);

        // Time.timeScale is global and is not reset by loading a scene, so it is set to 1 here;
        // otherwise a scale left by SpeedTime (0.75, 1.25 or 2) would carry into the reloaded
        // scene.
        Time.timeScale = 1;

        // Reloads the current scene by build index, so the choice takes effect through a fresh
        // load of the scene rather than only through the object states toggled above.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    /// <summary>
    /// Selects index 1. It switches only the paper ball, spit ball and golden ball objects, so the
    /// other shooters' objects keep their current state until the reload.
    /// </summary>
    public void SpitBall()
    {

        ObscuredPrefs.SetInt("Current Shooter", 1);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(false);
        paperballTapButton.SetActive(false);
        paperballImg.SetActive(true);
        paperballSelected.SetActive(false);

        spitBallShooter.SetActive(true);
        spitBallTapButton.SetActive(true);
        spitBallImg.SetActive(false);
        spitBallSelected.SetActive(true);

        goldenBallShooter.SetActive(false);
        goldenBallTapButton.SetActive(false);

        goldenBallImg.SetActive(true);
        goldenBallSelected.SetActive(false);

        Time.timeScale = 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Selects index 2 with the same pattern as SpitBall: paper ball and golden ball off, moon rock
    /// on, then time reset and reload.
    /// </summary>
    public void MoonRock()
    {
        ObscuredPrefs.SetInt("Current Shooter", 2);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(false);
        paperballTapButton.SetActive(false);
        paperballImg.SetActive(true);
        paperballSelected.SetActive(false);

        moonRockShooter.SetActive(true);
        moonRockTapButton.SetActive(true);
        moonRockImg.SetActive(false);
        moonRockSelected.SetActive(true);

        goldenBallShooter.SetActive(false);
        goldenBallTapButton.SetActive(false);

        goldenBallImg.SetActive(true);
        goldenBallSelected.SetActive(false);

        Time.timeScale = 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Selects index 3, same pattern, turning the lava rock shooter, tap button and highlight on.
    /// </summary>
    public void LavaRock()
    {
        ObscuredPrefs.SetInt("Current Shooter", 3);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(false);
        paperballTapButton.SetActive(false);
        paperballImg.SetActive(true);
        paperballSelected.SetActive(false);

        lavaRockShooter.SetActive(true);
        lavaRockTapButton.SetActive(true);
        lavaRockImg.SetActive(false);
        lavaRockSelected.SetActive(true);

        goldenBallShooter.SetActive(false);
        goldenBallTapButton.SetActive(false);

        goldenBallImg.SetActive(true);
        goldenBallSelected.SetActive(false);

        Time.timeScale = 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Selects index 4, same pattern, turning the snow ball objects on.
    /// </summary>
    public void SnowBall()
    {
        ObscuredPrefs.SetInt("Current Shooter", 4);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(false);
        paperballTapButton.SetActive(false);
        paperballImg.SetActive(true);
        paperballSelected.SetActive(false);

        snowBallShooter.SetActive(true);
        snowBallTapButton.SetActive(true);
        snowBallImg.SetActive(false);
        snowBallSelected.SetActive(true);

        goldenBallShooter.SetActive(false);
        goldenBallTapButton.SetActive(false);

        goldenBallImg.SetActive(true);
        goldenBallSelected.SetActive(false);

        Time.timeScale = 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Selects index 5, same pattern, turning the rock objects on.
    /// </summary>
    public void Rock()
    {
        ObscuredPrefs.SetInt("Current Shooter", 5);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(false);
        paperballTapButton.SetActive(false);
        paperballImg.SetActive(true);
        paperballSelected.SetActive(false);

        rockShooter.SetActive(true);
        rockTapButton.SetActive(true);
        rockImg.SetActive(false);
        rockSelected.SetActive(true);

        goldenBallShooter.SetActive(false);
        goldenBallTapButton.SetActive(false);

        goldenBallImg.SetActive(true);
        goldenBallSelected.SetActive(false);

        Time.timeScale = 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Selects index 6, same pattern, turning the clock objects on.
    /// </summary>
    public void Clock()
    {
        ObscuredPrefs.SetInt("Current Shooter", 6);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(false);
        paperballTapButton.SetActive(false);
        paperballImg.SetActive(true);
        paperballSelected.SetActive(false);

        clockShooter.SetActive(true);
        clockTapButton.SetActive(true);
        clockImg.SetActive(false);
        clockSelected.SetActive(true);

        goldenBallShooter.SetActive(false);
        goldenBallTapButton.SetActive(false);

        goldenBallImg.SetActive(true);
        goldenBallSelected.SetActive(false);

        Time.timeScale = 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Selects index 7 and, like PaperBall, turns off every shooter from paper ball to clock before
    /// turning golden ball on; ultra ball objects are left alone. Index 7 is one of the two values
    /// for which SpeedTime changes Time.timeScale.
    /// </summary>
    public void GoldenBall()
    {
        ObscuredPrefs.SetInt("Current Shooter", 7);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(false);
        paperballTapButton.SetActive(false);
        paperballImg.SetActive(true);
        paperballSelected.SetActive(false);

        spitBallShooter.SetActive(false);
        spitBallTapButton.SetActive(false);

        spitBallImg.SetActive(true);
        spitBallSelected.SetActive(false);

        moonRockShooter.SetActive(false);
        moonRockTapButton.SetActive(false);

        moonRockImg.SetActive(true);
        moonRockSelected.SetActive(false);

        lavaRockShooter.SetActive(false);
        lavaRockTapButton.SetActive(false);

        lavaRockImg.SetActive(true);
        lavaRockSelected.SetActive(false);

        snowBallShooter.SetActive(false);
        snowBallTapButton.SetActive(false);

        snowBallImg.SetActive(true);
        snowBallSelected.SetActive(false);

        rockShooter.SetActive(false);
        rockTapButton.SetActive(false);

        rockImg.SetActive(true);
        rockSelected.SetActive(false);

        clockShooter.SetActive(false);
        clockTapButton.SetActive(false);

        clockImg.SetActive(true);
        clockSelected.SetActive(false);

        goldenBallShooter.SetActive(true);
        goldenBallTapButton.SetActive(true);

        goldenBallImg.SetActive(false);
        goldenBallSelected.SetActive(true);

        Time.timeScale = 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Selects index 8. This is the only method that changes the ultra ball objects, and it turns
    /// off all eight other shooters and their highlights before turning ultra ball on.
    /// </summary>
    public void UltraBall()
    {
        ObscuredPrefs.SetInt("Current Shooter", 8);
        ObscuredPrefs.Save();

        paperballShooter.SetActive(false);
        paperballTapButton.SetActive(false);

        paperballImg.SetActive(true);
        paperballSelected.SetActive(false);

        spitBallShooter.SetActive(false);
        spitBallTapButton.SetActive(false);

        spitBallImg.SetActive(true);
        spitBallSelected.SetActive(false);

        moonRockShooter.SetActive(false);
        moonRockTapButton.SetActive(false);

        moonRockImg.SetActive(true);
        moonRockSelected.SetActive(false);

        lavaRockShooter.SetActive(false);
        lavaRockTapButton.SetActive(false);

        lavaRockImg.SetActive(true);
        lavaRockSelected.SetActive(false);

        snowBallShooter.SetActive(false);
        snowBallTapButton.SetActive(false);

        snowBallImg.SetActive(true);
        snowBallSelected.SetActive(false);

        rockShooter.SetActive(false);
        rockTapButton.SetActive(false);

        rockImg.SetActive(true);
        rockSelected.SetActive(false);

        clockShooter.SetActive(false);
        clockTapButton.SetActive(false);

        clockImg.SetActive(true);
        clockSelected.SetActive(false);

        goldenBallShooter.SetActive(false);
        goldenBallTapButton.SetActive(false);

        goldenBallImg.SetActive(true);
        goldenBallSelected.SetActive(false);

        ultraBallShooter.SetActive(true);
        ultraBallTapButton.SetActive(true);

        ultraBallImg.SetActive(false);
        ultraBallSelected.SetActive(true);

        Time.timeScale = 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Checks the eight lockable shooters in turn, each against the key named after it, and unlocks
    /// one only when its stored value equals that shooter's own constant; any other stored value
    /// leaves it locked. Unlocking sets the bool and hides the Locked overlay, and the method never
    /// relocks.
    /// </summary>
    public void ShootersUnlock()
    {
        ObscuredPrefs.GetInt("SpitBall ShooterLock", 0);
        if (ObscuredPrefs.GetInt("SpitBall ShooterLock") == 1792451)
        {
            spitBallUnlocked = true;
            // The Locked overlay must be assigned in the Inspector, since SetActive is called on
            // it directly once the value matches.
            spitBallLocked.SetActive(false);
        }

        ObscuredPrefs.GetInt("MoonRock ShooterLock", 0);
        if (ObscuredPrefs.GetInt("MoonRock ShooterLock") == 96354655)
        {
            moonRockUnlocked = true;
            moonRockLocked.SetActive(false);
        }

        ObscuredPrefs.GetInt("LavaRock ShooterLock", 0);
        if (ObscuredPrefs.GetInt("LavaRock ShooterLock") == 86212366)
        {
            lavaRockUnlocked = true;
            lavaRockLocked.SetActive(false);
        }

        ObscuredPrefs.GetInt("SnowBall ShooterLock", 0);
        if (ObscuredPrefs.GetInt("SnowBall ShooterLock") == 2993634)
        {
            snowBallUnlocked = true;
            snowBallLocked.SetActive(false);
        }

        ObscuredPrefs.GetInt("Rock ShooterLock", 0);
        if (ObscuredPrefs.GetInt("Rock ShooterLock") == 96327499)
        {
            rockUnlocked = true;
            rockLocked.SetActive(false);
        }

        ObscuredPrefs.GetInt("Clock ShooterLock", 0);
        if (ObscuredPrefs.GetInt("Clock ShooterLock") == 5629451)
        {
            clockUnlocked = true;
            clockLocked.SetActive(false);
        }

        ObscuredPrefs.GetInt("GoldenBall ShooterLock", 0);
        if (ObscuredPrefs.GetInt("GoldenBall ShooterLock") == 7634551)
        {
            goldenBallUnlocked = true;
            goldenBallLocked.SetActive(false);
        }

        ObscuredPrefs.GetInt("UltraBall ShooterLock", 0);
        if (ObscuredPrefs.GetInt("UltraBall ShooterLock") == 332912133)
        {
            ultraBallUnlocked = true;
            ultraBallLocked.SetActive(false);
        }
    }

}
