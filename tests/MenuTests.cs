/*
 * Tests the menu screens: each button fades to its scene, links open URLs, level select reads lock
 * prefs, options save volumes, the stats and achievements screens read prefs, stars unlock the
 * time-warp level, and the leaderboards go through the sign-in and report calls. Prefs are written
 * through Play or ObscuredPrefs before a scene loads, and that scene's components are found and
 * checked. The leaderboard test relies on the game-services class shown with the program, which
 * refuses a score report until LocalUser is authenticated and keeps the best score per board.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void EachMenuButtonFadesToItsScene()
    {
        // Each row pairs a LoadSceneOnClick method with the scene it fades to.
        var buttons = new (string method, string scene)[]
        {
            ("PlayGame", "lvl_01_main"), ("LevelSelect", "level_select"), ("Options", "_options"), ("Info", "_info"),
            ("PlayerStats", "_stats"), ("Achievements", "_achievements"), ("Leaderboards", "_leaderboards"),
            ("Store", "_store"), ("OtherGames", "_othergames"), ("BackToMainMenu", "_menu"),
        };
        foreach (var (method, scene) in buttons)
        {
            // Reloading the menu before each click keeps one button's fade from carrying into the
            // next.
            Run("load _menu", "click LoadSceneOnClick." + method, "wait 0.6");
            Assert.Equal(scene, Scene);
        }
        // Set directly so the check below can show that LevelSelect clears both prefs.
        ObscuredPrefs.SetInt("Into Bonus Level", 1);
        ObscuredPrefs.SetInt("Current Shooter", 3);
        Run("load _menu", "click LoadSceneOnClick.LevelSelect");
        Assert.Equal(0, Pref("Into Bonus Level"));
        Assert.Equal(0, Pref("Current Shooter"));
        // LoadByIndex shows the loading screen and lands on level_select with no wait.
        Run("load _menu", "click LoadSceneOnClick.LoadByIndex 18");
        Assert.Contains("[show] loading", Lines);
        Assert.Equal("level_select", Scene);
        Run("load _menu", "click QuitOnClick.Quit");
        Assert.Contains("[quit] the application quits", Lines);
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void EachLinkOpensItsUrl()
    {
        Run("load _info");
        foreach (string link in new[] { "IMDB", "LORRITRA", "FensaRex", "EvdaNorGames", "EvdaNorStore", "TipsNTricks", "FullSoundtrack", "SoundtrackStore" })
            Run("click OpenURLScript." + link);
        // Eight links give eight URL lines, one for each click.
        Assert.Equal(8, System.Array.FindAll(Lines, l => l.StartsWith("[url] http")).Length);
        Assert.Contains("[url] https://shop.studio-games.example/collections/mugs/products/soundtrack", Lines);
    }

    [Fact]
    public void LevelSelectUnlocksLevelsWhoseLockHoldsItsValue()
    {
        // Moon's lock holds its unlock value, so level 5 opens; Volcano holds 1, not its value, so
        // level 2 stays locked.
        Play("level_select", ("Moon LvlLock", 17633611), ("Volcano LvlLock", 1));
        LvlUnlock unlock = Find<LvlUnlock>();
        // Level 1 shows unlocked with no lock pref set.
        Assert.False(unlock.lvlLocked1.activeSelf);
        Assert.False(unlock.lvlLocked5.activeSelf);
        Assert.True(unlock.lvl5Unlocked);
        Assert.True(unlock.lvlLocked2.activeSelf);
        Assert.False(unlock.lvl2Unlocked);
        Run("click UnlockPopup.OpenPopup");
        Assert.True(Find<UnlockPopup>().unlockPopup.activeSelf);
        Run("click XClose.ClosePopupWindow");
        Assert.False(Find<UnlockPopup>().unlockPopup.activeSelf);
        ObscuredPrefs.SetInt("Into Bonus Level", 1);
        // Time is stopped by hand so the check below can show that closing the window sets it back
        // to 1.
        Time.timeScale = 0f;
        Run("click XClose.LevelSelectCloseWindow", "wait 0.6");
        Assert.Equal(0, Pref("Into Bonus Level"));
        Assert.Equal(1f, Time.timeScale);
        // The close reloads level_select, giving two scene lines: one from Play and one from the
        // reload.
        Assert.Equal(2, System.Array.FindAll(Lines, l => l == "[scene] level_select").Length);
    }

    [Fact]
    public void OptionsShowSavedVolumesAndSaveWhatIsSet()
    {
        // A float pref, written here because Play only writes ints.
        ObscuredPrefs.SetFloat("masterVol", -10f);
        Play("_options", ("introMuted", 1));
        AudioManager audio = Find<AudioManager>();
        Assert.Equal(-10f, audio.masterSlider.value);
        Assert.True(audio.introIsMuted.isOn);
        Run("click AudioManager.SetMusicVolume -5", "click AudioManager.SetSfxVolume -20", "click AudioManager.MuteIntro false");
        Assert.Contains("[mixer] musicVol = -5", Lines);
        Assert.Contains("[mixer] sfxVol = -20", Lines);
        Assert.Equal(-5f, ObscuredPrefs.GetFloat("musicVol"));
        Assert.Equal(0, Pref("introMuted"));
        // The reload shows -20, read back from the value SetSfxVolume saved.
        Run("load _options");
        Assert.Equal(-20f, Find<AudioManager>().sfxSlider.value);
    }

    [Fact]
    public void StatsScreensShowWhatThePrefsHold()
    {
        Play("_stats", ("MainHighscore", 12), ("VolcanoHotStreak", 4), ("SpitBall ShooterLock", 1792451),
            ("goldenBallCount", 2), ("goldenBallOffice", 1), ("ultraBallCount", 1), ("ultraBallMars", 1));
        Assert.Equal("12", Find<HighScoreHotStreaks>().highScoreOffice.text);
        Assert.Equal("4", Find<HighScoreHotStreaks>().hotStreakVolcano.text);
        PlayerStatsShooters shooters = Find<PlayerStatsShooters>();
        Assert.True(shooters.spitBallUnlocked);
        Assert.False(shooters.spitBallLocked.activeSelf);
        Assert.True(shooters.rockLocked.activeSelf);
        GoldenBallTracker golden = Find<GoldenBallTracker>();
        // The counter shows goldenBallCount over 8; only the office flag is set, so only the
        // office shows gold.
        Assert.Equal("2 /8", golden.goldenBalls.text);
        Assert.True(golden.officeGold.activeSelf);
        Assert.False(golden.officeGoldEmpty.activeSelf);
        Assert.False(golden.volcanoGold.activeSelf);
        UltraBallTracker ultra = Find<UltraBallTracker>();
        Assert.Equal("1 /8", ultra.ultraBalls.text);
        Assert.True(ultra.marsUltra.activeSelf);
    }

    [Fact]
    public void StarsFollowHighScoresAndTenUnlockTheTimeWarpLevel()
    {
        // Office 20, Volcano 15 and Antarctica 9 give 5 stars, too few to unlock the time-warp
        // level.
        Play("level_select", ("MainHighscore", 20), ("VolcanoHighscore", 15), ("AntarcticaHighscore", 9));
        Assert.Equal("5", Find<Stars>().StarCount.text);
        Assert.Equal(0, Pref("TimeWarp LvlLock"));
        // The prefs from the first Play stay, so Office 20 and Volcano 15 still count beside the
        // new scores, giving 11 stars; at 10 or more, the time-warp lock gets its value and two
        // achievement flags are set.
        Play("level_select", ("AntarcticaHighscore", 10), ("SpaceShipHighscore", 20), ("TimeWarpHighscore", 12));
        Stars stars = Find<Stars>();
        Assert.Equal("11", stars.StarCount.text);
        Assert.True(stars.office_star3.activeSelf);
        Assert.True(stars.volcano_star2.activeSelf);
        Assert.False(stars.volcano_star3.activeSelf);
        Assert.True(stars.antarc_star1.activeSelf);
        Assert.False(stars.antarc_star2.activeSelf);
        Assert.True(stars.time_star2.activeSelf);
        Assert.False(stars.time_star3.activeSelf);
        Assert.Equal(632212955, Pref("TimeWarp LvlLock"));
        Assert.Equal(1, Pref("Earn10Stars"));
        Assert.Equal(1, Pref("ThreeStarsAchievement"));

        // Time-warp high score 21 lights its third star and unlocks the Clock shooter.
        Play("lvl_14_timewarp", ("TimeWarpHighscore", 21));
        Assert.True(Find<StarsTime>().time_star3.activeSelf);
        Assert.Equal(5629451, Pref("Clock ShooterLock"));
        Assert.True(Find<SelectShooter>().clockUnlocked);
    }

    [Fact]
    public void EarnedAchievementsShowUnlocked()
    {
        // Each earned pref shows the unlocked (_u) object; an unearned one, like the second
        // on-fire level, keeps the locked one.
        Play("_achievements", ("OnFireLvl1", 1), ("RollUpRim", 1), ("Moon LvlLock", 17633611), ("goldenBallCount", 8));
        Achievements achievements = Find<Achievements>();
        Assert.True(achievements.onFireLvl1_u.activeSelf);
        Assert.False(achievements.onFireLvl1.activeSelf);
        Assert.True(achievements.rollUpRim_u.activeSelf);
        Assert.True(achievements.unlockMoonLvl_u.activeSelf);
        Assert.True(achievements.collect8GoldenBalls_u.activeSelf);
        Assert.False(achievements.onFireLvl2_u.activeSelf);
        Assert.True(achievements.onFireLvl2.activeSelf);
    }

    [Fact]
    public void LeaderboardsSignInTakeEachLevelsHighScoreAndShowTheBoards()
    {
        Play("lvl_01_main");
        Repeat(5, "enter Score PaperBall");
        // Before sign-in, ReportScore returns false with the not-signed-in text, and the game logs
        // it.
        Run("click LeaderboardScript.OfficeSubmitScore");
        Assert.Contains("[log] Report to Office failed: the player is not signed in", Lines);
        // The leaderboard button calls Authenticate, which prints the sign-in line and sets
        // IsAuthenticated.
        Run("load _menu", "click LeaderboardBtn.LeaderboardButton");
        Assert.Contains("[sign-in] Local Player signed in", Lines);
        Assert.True(Find<GameManager>()._isLoggedIn);
        // The report after the reload shows 5, matching the MainHighscore of 5 saved in the first
        // play.
        Play("lvl_01_main");
        Run("click LeaderboardScript.OfficeSubmitScore", "click LeaderboardScript.ShowAllLeaderboards");
        // ShowLeaderboardUI prints each board's best score with the local player's name.
        Assert.Contains("[leaderboards] Office: 5 (Local Player)", Lines);
    }
}
