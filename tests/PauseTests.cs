/*
 * Tests the pause screen and what else a level changes in a run: pausing and resuming time and
 * shooting, the exits that reset the run, restart, choosing a shooter, and the audio menu. Each
 * test loads a level with Play and sends click commands to these components. It then checks
 * Time.timeScale, prefs, active objects and printed lines.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class PauseTests : GameTest
{
    [Fact]
    public void PauseStopsTimeAndShootingAndResumeRestoresThemAndTheGameOverPopup()
    {
        Play("lvl_01_main");
        PauseScreen pause = Find<PauseScreen>();
        Run("click PauseScreen.PauseGame");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(pause.thePauseScreen.activeSelf);
        Assert.False(Find<TossPaper>().canShoot);
        Run("click PauseScreen.ResumeGame");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(pause.thePauseScreen.activeSelf);
        Assert.True(Find<TossPaper>().canShoot);

        // Four misses end the game, so the next pause hides the game-over popup and resuming shows
        // it again.
        Repeat(4, "enter MissAndDestroy PaperBall");
        Run("click PauseScreen.PauseGame");
        Assert.False(pause.gameOverPopup.activeSelf);
        Run("click PauseScreen.ResumeGame");
        Assert.True(pause.gameOverPopup.activeSelf);
    }

    [Fact]
    public void ResumeOnTheTimeWarpLevelRestoresItsSpeed()
    {
        Play("lvl_14_timewarp");
        Run("wait 3.2");
        Assert.Equal(125, Pref("TimeSpeed"));
        // Resume brings back the speed that matches TimeSpeed, not 1: 125 → 1.25, 75 → 0.75, 222 →
        // 2.
        Run("click PauseScreen.PauseGame", "click PauseScreen.ResumeGame");
        Assert.Equal(1.25f, Time.timeScale);
        Run("wait 6");
        Assert.Equal(75, Pref("TimeSpeed"));
        Run("click PauseScreen.PauseGame", "click PauseScreen.ResumeGame");
        Assert.Equal(0.75f, Time.timeScale);
        Run("wait 6");
        Assert.Equal(222, Pref("TimeSpeed"));
        Run("click PauseScreen.PauseGame", "click PauseScreen.ResumeGame");
        Assert.Equal(2f, Time.timeScale);
    }

    [Fact]
    public void EachExitResetsTheRunAndFadesToItsScene()
    {
        // Each row pairs a PauseScreen exit with the scene it fades to.
        var exits = new (string method, string scene)[]
        {
            ("LevelSelect", "level_select"), ("StoreMenu", "_store"), ("QuitToMainMenu", "_menu"),
            ("Achievements", "_achievements"), ("PlayerStats", "_stats"),
        };
        foreach (var (method, scene) in exits)
        {
            // Each exit starts from a run with a score, bonus flag, shooter and double points, so
            // it can be checked that all of them are reset.
            Play("lvl_02_volcano", ("Current Score", 9), ("Into Bonus Level", 1), ("Current Shooter", 2));
            ObscuredPrefs.SetInt("DoublePoints", 2769521);
            Run("click PauseScreen.PauseGame", "click PauseScreen." + method, "wait 0.6");
            Assert.Equal(scene, Scene);
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(0, Pref("Current Score"));
            Assert.Equal(3, Pref("Paperball Count"));
            Assert.Equal(0, Pref("Into Bonus Level"));
            Assert.Equal(0, Pref("Current Shooter"));
            Assert.Equal(0, Pref("DoublePoints"));
        }
        // Only the store exit writes this pref, with 2 for the volcano level it came from.
        Assert.Equal(2, Pref("StoreBacktoLevel"));

        // With the extra-life pref set, quitting resets the ball count to 4 instead of 3.
        Play("lvl_01_main", ("ExtraPaperBallHealth", 43965));
        Run("click PauseScreen.QuitToMainMenu");
        Assert.Equal(4, Pref("Paperball Count"));
    }

    [Fact]
    public void RestartReloadsTheLevelRunningAgain()
    {
        Play("lvl_01_main");
        Run("enter Score PaperBall", "click PauseScreen.PauseGame", "click Restart.RestartGame", "wait 0.1");
        // Two scene lines (Play and the restart) show that the level was reloaded, and the score
        // is back to 0.
        Assert.Equal(2, System.Array.FindAll(Lines, l => l == "[scene] lvl_01_main").Length);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Score: 0", Find<Score>().scoreText.text);
    }

    [Fact]
    public void ChosenShooterIsSavedAndShownAfterTheReload()
    {
        Play("lvl_01_main", ("SpitBall ShooterLock", 1792451));
        Assert.True(Find<SelectShooter>().spitBallUnlocked);
        Assert.False(Find<SelectShooter>().moonRockUnlocked);
        // The wait lets the reload finish, and after it the selection shows from the saved pref 1.
        Run("click SelectShooter.SpitBall", "wait 0.1");
        Assert.Equal(1, Pref("Current Shooter"));
        LevelManager manager = Find<LevelManager>();
        Assert.Equal(1, manager.currentShooter);
        Assert.True(manager.spitBallShooter.activeSelf);
        Assert.True(manager.spitBallSelected.activeSelf);
        Assert.False(manager.paperballShooter.activeSelf);
        // The chosen shooter spawns its own ball, and that ball scores like a paper ball.
        Run("click TapButton.PushButton", "enter Score SpitBall");
        Assert.Contains("[spawn] SpitBall(Clone)", Lines);
        Assert.Equal("Score: 1", Find<Score>().scoreText.text);
        // ChangeShooter reads the pref, so writing 2 moves the highlight to the moon rock and
        // shows the spit ball's image again.
        ObscuredPrefs.SetInt("Current Shooter", 2);
        Run("click LevelManager.ChangeShooter");
        Assert.True(manager.moonRockSelected.activeSelf);
        Assert.False(manager.spitBallSelected.activeSelf);
        Assert.True(manager.spitBallImg.activeSelf);

        // A bonus level resets Current Shooter to 0 and uses the paper ball shooter.
        Play("lvl_09_bonus_mars", ("Current Shooter", 3));
        Assert.Equal(0, Pref("Current Shooter"));
        Assert.True(Find<LevelManager>().paperballShooter.activeSelf);
        Assert.False(Find<LevelManager>().lavaRockShooter.activeSelf);
        manager = Find<LevelManager>();
        // The ultra ball objects are turned on here only so the next click can show that
        // BonusLevelDefaultShooter hides them.
        manager.ultraBallShooter.SetActive(true);
        manager.ultraBallTapButton.SetActive(true);
        Run("click LevelManager.BonusLevelDefaultShooter");
        Assert.False(manager.ultraBallShooter.activeSelf);
        Assert.False(manager.ultraBallTapButton.activeSelf);

        // Returning from a bonus level brings back Previous Shooter 5 as the current shooter.
        Play("lvl_01_main", ("Into Bonus Level", 1), ("Previous Shooter", 5));
        Assert.Equal(5, Pref("Current Shooter"));
        Assert.True(Find<LevelManager>().rockShooter.activeSelf);
    }

    [Fact]
    public void AudioMenuPlaysTheLevelsTrackStopsAndSkips()
    {
        Play("lvl_05_moon");
        // A level's start stops the intro music.
        Assert.Contains("[stop] introMusic", Lines);
        AudioControl audio = Find<AudioControl>();
        Run("click AudioControl.OpenAudioMenu");
        Assert.True(audio.max.activeSelf);
        Run("click AudioControl.Stop");
        Assert.True(audio.max.activeSelf);
        // Play opens this level's track, clips[6], and closes the menu.
        Run("click AudioControl.Play");
        Assert.Contains("[sound] MusicPlayer: clips[6]", Lines);
        Assert.False(audio.max.activeSelf);
        Run("wait 10");
        // Ten seconds later there are three track lines in all, so two more tracks have followed.
        Assert.Equal(3, Lines.Count(l => l.StartsWith("[sound] MusicPlayer: clips")));
        Run("click AudioControl.OpenAudioMenu", "click AudioControl.Stop");
        Assert.Contains("[stop] MusicPlayer", Lines);
        Assert.False(Find<MusicPlayer>().musicOn);
        Run("click AudioControl.SkipTrack");
        // Split leaves one element after the last '\n', so the skip's line is read at Length - 2.
        Assert.Matches(@"\[sound\] MusicPlayer: clips\[[1-8]\]", Lines[Lines.Length - 2]);
        Run("load _menu");
        // Back at the menu, the last intro line shows the intro music playing again.
        Assert.Equal("[sound] introMusic", System.Array.FindLast(Lines, l => l.Contains("introMusic")));
        Assert.True(Find<MusicPlayer>().introMusic);
    }
}
