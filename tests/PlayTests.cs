/*
 * Tests play inside a level: the throw's direction and speed, the arrow's sweep, scoring and high
 * scores, in-a-row streaks, unlocks at set scores, misses and game over, the moving can, pickups
 * and power-ups, rim shots, and the golden and ultra balls. Each test loads a level with Play,
 * sends commands, then reads components, prefs and printed lines. The program starts with seed 7,
 * so results that use random draws repeat from run to run. Angle and Newest are the helpers that
 * read the ball and the arrow.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    /// <summary>
    /// Turns a rotation about z alone back into degrees: with z = sin(θ/2) and w = cos(θ/2), θ =
    /// 2·atan2(z, w), e.g. z = -0.7071 and w = 0.7071 give -90; a negative angle is clockwise.
    /// </summary>
    static float Angle(Transform t) => 2f * (float)Math.Atan2(t.rotation.z, t.rotation.w) * 180f / (float)Math.PI;

    /// <summary>
    /// Last throws when no live object has the name, so this fails loudly if nothing was spawned.
    /// </summary>
    GameObject Newest(string name) => Engine.Live.Last(g => g.name == name);

    [Fact]
    public void TapThrowsABallFromTheArrowEndAt13AlongTheArrow()
    {
        Play("lvl_01_main");
        // After 0.3 s the arrow has turned below -5°, so the check shows the ball leaves along the
        // arrow, not straight up.
        Run("wait 0.3", "click TapButton.PushButton");
        GameObject ball = Newest("PaperBall(Clone)");
        Vector3 velocity = ball.GetComponent<Rigidbody2D>().velocity;
        // Speed 13 along transform.up, compared to 3 decimal places.
        Assert.Equal(13f, velocity.magnitude, 3);
        Assert.True(Angle(ball.transform) < -5f);
        Assert.Equal((13f * ball.transform.up).x, velocity.x, 3);
        Assert.Equal((13f * ball.transform.up).y, velocity.y, 3);

        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("DoubleShot", 263235);
        Run("click TapButton.PushButton", "wait 0.1");
        // Three spawn lines: one from the first tap and two from the tap made with DoubleShot set.
        Assert.Equal(3, Lines.Count(l => l == "[spawn] PaperBall(Clone)"));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("DoubleShot", 0);
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("OnFireFlames", 12345);
        Run("click TapButton.PushButton");
        Assert.Contains("[spawn] FireBall(Clone)", Lines);
    }

    [Fact]
    public void ArrowSweepsToMinus90AtTheSpeedItsSettingsPick()
    {
        // Counts 60 Hz steps until the arrow is within 0.1° of -90, checking on each step that it
        // stays between 0 and -90; -1 means it never got there in 299 steps.
        int FramesToBottom(params (string, int)[] prefs)
        {
            Play("lvl_01_main", prefs);
            Transform arrow = Find<RotateShooter>().transform;
            for (int frame = 1; frame < 300; frame++)
            {
                Run("wait 0.0167");
                Assert.InRange(Angle(arrow), -90.01f, 0.01f);
                if (Angle(arrow) < -89.9f) return frame;
            }
            return -1;
        }
        // 54 steps ≈ 0.9 s for 90°, about 100°/s; TimeSpeed 75 gives 90 steps (≈60°/s), 222 gives
        // 36 (≈150°/s), while 10 or 0 keep the default.
        Assert.Equal(54, FramesToBottom(("Current Shooter", 0)));
        Assert.Equal(54, FramesToBottom(("Current Shooter", 6), ("TimeSpeed", 10)));
        Assert.Equal(90, FramesToBottom(("Current Shooter", 6), ("TimeSpeed", 75)));
        Assert.Equal(36, FramesToBottom(("Current Shooter", 6), ("TimeSpeed", 222)));
        Assert.Equal(54, FramesToBottom(("Current Shooter", 6), ("TimeSpeed", 0)));
    }

    [Fact]
    public void BasketsScoreAndSaveTheLevelsHighScore()
    {
        Play("lvl_01_main");
        Repeat(5, "enter Score PaperBall");
        Score score = Find<Score>();
        Assert.Equal("Score: 5", score.scoreText.text);
        Assert.Equal("High Score: 5", score.highScoreText.text);
        Assert.Equal("5", score.shotsInARowText.text);
        Assert.True(score.hotStreakObj.activeSelf);
        // Five baskets in a row give score 5, a streak of 5, and a saved high score of 5 on a
        // fresh level.
        Assert.Equal(5, Pref("MainHighscore"));
    }

    [Fact]
    public void EachLevelKeepsItsOwnHighScoreAndHotStreak()
    {
        string[] levels = { "lvl_01_main", "lvl_02_volcano", "lvl_03_antarctica", "lvl_04_spaceship", "lvl_05_moon", "lvl_06_mars", "lvl_07_canyon", "lvl_14_timewarp" };
        string[] keys = { "Main", "Volcano", "Antarctica", "SpaceShip", "Moon", "Mars", "Canyon", "TimeWarp" };
        for (int i = 0; i < levels.Length; i++)
        {
            Play(levels[i]);
            // Level i gets i + 1 baskets, so each level's prefs hold a different number and any
            // shared key would show.
            Repeat(i + 1, "enter Score PaperBall");
            Run("enter MissAndDestroy PaperBall");
            Assert.Equal(i + 1, Pref(keys[i] + "Highscore"));
            Assert.Equal(i + 1, Pref(keys[i] + "HotStreak"));
        }
        // One basket can't beat 9, and the streak stays 2 from the earlier volcano run with 2
        // baskets.
        Play("lvl_02_volcano", ("VolcanoHighscore", 9));
        Run("enter Score PaperBall", "enter MissAndDestroy PaperBall");
        Assert.Equal(9, Pref("VolcanoHighscore"));
        Assert.Equal("High Score: 9", Find<Score>().highScoreText.text);
        Assert.Equal(2, Pref("VolcanoHotStreak"));
    }

    [Fact]
    public void InARowGoesOnFireAt8And16And24()
    {
        Play("lvl_01_main");
        // Streaks of 8, 16 and 24 each set their on-fire level; 16 does not yet set the third.
        Repeat(8, "enter Score PaperBall");
        Assert.Equal(1, Pref("OnFireLvl1"));
        Assert.Equal(12345, Pref("OnFireFlames"));
        Assert.Contains("[spawn] POWERUP-EXTRA-LIFE(Clone)", Lines);
        Repeat(8, "enter Score PaperBall");
        Assert.Equal(1, Pref("OnFireLvl2"));
        Assert.Contains("[spawn] volcanoPortal(Clone)", Lines);
        Assert.Equal(0, Pref("OnFireLvl3"));
        Repeat(8, "enter Score PaperBall");
        Assert.Equal(1, Pref("OnFireLvl3"));
        Assert.Equal(1, Pref("CanOnFire"));
        Assert.True(Find<CanOnFire>().canFireObj.activeSelf);
        // A miss puts out the flames and hides the can's fire.
        Run("enter MissAndDestroy PaperBall");
        Assert.Equal(0, Pref("OnFireFlames"));
        Assert.False(Find<CanOnFire>().canFireObj.activeSelf);
        Assert.DoesNotContain("[hide] canFire1Obj", Lines);
    }

    [Fact]
    public void ShootersUnlockAtTheirLevelsScores()
    {
        // Each row lists a level, the score one basket short of the unlock, and the lock name and
        // value that get written.
        var unlocks = new (string scene, int score, string key, int value)[]
        {
            ("lvl_01_main", 24, "SpitBall ShooterLock", 1792451), ("lvl_02_volcano", 34, "LavaRock ShooterLock", 86212366),
            ("lvl_03_antarctica", 34, "SnowBall ShooterLock", 2993634), ("lvl_05_moon", 34, "MoonRock ShooterLock", 96354655),
            ("lvl_07_canyon", 14, "Rock ShooterLock", 96327499), ("lvl_14_timewarp", 20, "Clock ShooterLock", 5629451),
        };
        foreach (var (scene, score, key, value) in unlocks)
        {
            // E.g. 23 → 24 leaves the spit ball locked, and 24 → 25 writes its lock.
            Play(scene, ("Current Score", score - 1));
            Run("enter Score PaperBall");
            Assert.Equal(0, Pref(key));
            Run("enter Score PaperBall");
            Assert.Equal(value, Pref(key));
        }
        // One unlock spawn line for each of the six rows.
        Assert.Equal(6, Lines.Count(l => l.StartsWith("[spawn] unlock")));
    }

    [Fact]
    public void RewardsAndBackgroundsComeAtTheirScores()
    {
        // Each Play starts one basket short: 7 → 8 plays the sound, 20 → 21 shows the sky, and 80
        // → 81 changes the sky to moonlight.
        Play("lvl_01_main", ("Current Score", 7));
        Run("enter Score PaperBall");
        Assert.Contains("[sound] amazing", Lines);
        Play("lvl_01_main", ("Current Score", 20));
        Run("enter Score PaperBall");
        Score score = Find<Score>();
        Assert.True(score.officeSky.activeSelf);
        Play("lvl_01_main", ("Current Score", 80));
        Run("enter Score PaperBall");
        Assert.True(Find<Score>().officeMoonlight.activeSelf);
        Assert.False(Find<Score>().officeSky.activeSelf);
    }

    [Fact]
    public void FourMissesEndTheGame()
    {
        Play("lvl_01_main", ("MainHighscore", 9));
        Assert.Equal("Your High Score = 9", Find<NewHighScore>().newHighScoreText.text);
        Run("enter Score PaperBall", "enter MissAndDestroy PaperBall");
        Score score = Find<Score>();
        // One miss from 3 leaves 2, and the third health icon shows empty.
        Assert.Equal(2, score.paperBallCount);
        Assert.Equal(score.PaperBallHealthEmpty, score.PaperBallHealth3.sprite);
        Assert.Equal(0, Pref("DoubleShot"));
        Repeat(3, "enter MissAndDestroy PaperBall");
        Assert.True(Find<MissAndDestroy>().gameOver);
        Assert.True(Find<MissAndDestroy>().gameOverText.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Find<TossPaper>().canShoot);
        // Game over stops time and shooting and resets the saved score and ball count; 1 basket
        // doesn't beat 9, so no popup.
        Assert.Equal(0, Pref("Current Score"));
        Assert.Equal(3, Pref("Paperball Count"));
        Assert.False(score.newHighscorePopup.activeSelf);

        // Each game over says what was that: the fourth miss one of the first two, the fifth one
        // of the last two.
        for (int misses = 4; misses <= 5; misses++)
            for (int game = 0; game < 3; game++)
            {
                // Four misses use up 3 balls, and five use up 4 with the extra life; each Play
                // writes the count the run starts with.
                Play("lvl_01_main", ("ExtraPaperBallHealth", misses == 5 ? 43965 : 0), ("Paperball Count", misses - 1));
                Repeat(misses, "enter MissAndDestroy PaperBall");
                // Only lines after the last scene line are counted, so sounds from earlier games
                // are ignored.
                string[] sounds = Lines.Skip(Array.LastIndexOf(Lines, "[scene] lvl_01_main")).Where(l => l.StartsWith("[sound] whatWasThat")).ToArray();
                Assert.Single(sounds);
                Assert.Contains(sounds[0], misses == 4 ? new[] { "[sound] whatWasThat[0]", "[sound] whatWasThat[1]" } : new[] { "[sound] whatWasThat[2]", "[sound] whatWasThat[3]" });
            }
    }

    [Fact]
    public void GameOverShowsTheNewHighScorePopupOnlyWhenEarned()
    {
        Play("lvl_01_main", ("MainHighscore", 2));
        // Three baskets beat the saved 2, so the game over shows the popup.
        Repeat(3, "enter Score PaperBall");
        Repeat(4, "enter MissAndDestroy PaperBall");
        Assert.True(Find<Score>().newHighscorePopup.activeSelf);
        Assert.Contains("[sound] newHighScore", Lines);
    }

    [Fact]
    public void CanMovesBetweenItsPointsAndStopsAtGameOver()
    {
        Play("lvl_01_main");
        TrashCanController can = Find<TrashCanController>();
        Run("wait 1");
        // After 1 s the can sits at about -1.5 (one decimal place), then turns right and later
        // back left between 1 and 2.
        Assert.Equal(-1.5f, can.transform.position.x, 1);
        Run("wait 1");
        Assert.True(can.movingRight);
        Run("wait 2.2");
        Assert.False(can.movingRight);
        Assert.InRange(can.transform.position.x, 1f, 2f);
        Repeat(4, "enter MissAndDestroy PaperBall");
        // After game over the velocity is 0 and the position doesn't change.
        float x = can.transform.position.x;
        Run("wait 1");
        Assert.Equal(0f, can.trashCan.velocity.x);
        Assert.Equal(x, can.transform.position.x);
    }

    [Fact]
    public void CanMovesAtTheTimeWarpSpeedsForTheClockShooter()
    {
        Play("lvl_14_timewarp", ("Current Shooter", 6), ("TimeSpeed", 10));
        TrashCanController can = Find<TrashCanController>();
        // With the Clock shooter the can starts at -1, and after the first speed change it moves
        // at 1.25 either way.
        Run("wait 0.5");
        Assert.Equal(-1f, can.trashCan.velocity.x);
        Run("wait 3");
        Assert.Equal(1.25f, Math.Abs(can.trashCan.velocity.x));
    }

    [Fact]
    public void PickupsAddLivesUpToTheCap()
    {
        Play("lvl_01_main");
        Score score = Find<Score>();
        // Eight baskets spawn the extra life; picking it up at 3 balls leaves 3.
        Repeat(8, "enter Score PaperBall");
        Run("enter ExtraLife PaperBall");
        Assert.Equal(3, score.paperBallCount);
        Assert.Null(GameObject.Find("POWERUP-EXTRA-LIFE(Clone)"));
        // One miss then the small pickup gives 3 again, not 4.
        Run("enter MissAndDestroy PaperBall", "enter ExtraLifesmall PaperBall");
        Assert.Equal(3, score.paperBallCount);
        Assert.Null(GameObject.Find("POWERUP-EXTRA-LIFE-small(Clone)"));

        // With the extra-life pref the run starts at 4, shows the fourth meter, and the pickups
        // don't go past 4.
        Play("lvl_01_main", ("ExtraPaperBallHealth", 43965));
        score = Find<Score>();
        Assert.Equal(4, score.paperBallCount);
        Assert.True(score.Health4Meter.activeSelf);
        Repeat(8, "enter Score PaperBall");
        Run("enter MissAndDestroy PaperBall", "enter ExtraLife PaperBall");
        Assert.Equal(4, score.paperBallCount);
        Run("enter ExtraLifesmall PaperBall");
        Assert.Equal(4, score.paperBallCount);
    }

    [Fact]
    public void SensorsAndStreaksSpawnPowerUpsThatSetTheirPrefsOrExpire()
    {
        Play("lvl_01_main");
        // The three sensors plus 10 baskets spawn the double-shot power-up, and picking it up
        // writes its pref.
        Run("enter Sensor1 PaperBall", "enter Sensor2 PaperBall", "enter Sensor3 PaperBall");
        Repeat(10, "enter Score PaperBall");
        Assert.Contains("[spawn] POWERUP-DOUBLE-SHOT(Clone)", Lines);
        Run("enter DoubleShot PaperBall");
        Assert.Equal(263235, Pref("DoubleShot"));
        Assert.Null(GameObject.Find("POWERUP-DOUBLE-SHOT(Clone)"));

        Play("lvl_01_main");
        Repeat(24, "enter Score PaperBall");
        Assert.Contains("[spawn] POWERUP-DOUBLE-POINTS(Clone)", Lines);
        // With no sensors, 24 baskets spawn double points but no double shot; only lines since the
        // last scene line are checked.
        Assert.DoesNotContain("[spawn] POWERUP-DOUBLE-SHOT(Clone)", Lines.Skip(Array.LastIndexOf(Lines, "[scene] lvl_01_main")));
        Animator animator = GameObject.Find("POWERUP-DOUBLE-POINTS(Clone)").GetComponent<Animator>();
        // Left alone, the power-up is gone after 4.6 s and plays its expiry sound.
        Run("wait 4.6");
        Assert.Null(GameObject.Find("POWERUP-DOUBLE-POINTS(Clone)"));
        Assert.Contains("[sound] ObjectDie", Lines);

        Play("lvl_01_main");
        Repeat(24, "enter Score PaperBall");
        // From 24, one basket with double points counts 2, giving 26.
        Run("enter DoublePoints PaperBall", "enter Score PaperBall");
        Assert.Equal(2769521, Pref("DoublePoints"));
        Assert.Equal("Score: 26", Find<Score>().scoreText.text);
        Run("enter MissAndDestroy PaperBall", "click OnFireFlames.FlamesOn");
        Assert.Equal(12345, Pref("OnFireFlames"));
    }

    [Fact]
    public void BothRimTriggersInOneThrowRollUpTheRim()
    {
        Play("lvl_01_main");
        // Triggers split by a basket don't count; both inside one throw do, in either order.
        Run("enter RimShotTrigger1 PaperBall", "enter Score PaperBall", "enter RimShotTrigger2 PaperBall");
        Assert.Equal(0, Pref("RollUpRim"));
        Run("enter Score PaperBall", "enter RimShotTrigger1 PaperBall", "enter RimShotTrigger2 PaperBall");
        Assert.Equal(1, Pref("RollUpRim"));
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("RollUpRim", 0);
        Run("enter Score PaperBall", "enter RimShotTrigger2 PaperBall", "enter RimShotTrigger1 PaperBall");
        Assert.Equal(1, Pref("RollUpRim"));
    }

    [Fact]
    public void GoldenBallShowsCountsAndAtEightUnlocksItsShooter()
    {
        // The seven other levels' golden balls are preset, so the office ball makes 8.
        Play("lvl_01_main", ("goldenBallVolcano", 1), ("goldenBallAntarctica", 1), ("goldenBallSpaceship", 1),
            ("goldenBallMoon", 1), ("goldenBallMars", 1), ("goldenBallCanyon", 1), ("goldenBallTimeWarp", 1));
        GameObject golden = Find<GoldBallTrigger>().GoldenBall;
        Run("enter GoldBallTrigger PaperBall");
        Assert.Equal(1, Pref("goldenBallTrigger"));
        // The trigger plus a basket shows the ball after 0.5 s and clears the trigger pref.
        Run("enter Score PaperBall", "wait 0.5");
        Assert.True(golden.activeSelf);
        Assert.Contains("[sound] GoldenBallSound", Lines);
        Assert.Equal(0, Pref("goldenBallTrigger"));
        Run("enter GoldenBall PaperBall");
        Assert.False(golden.activeSelf);
        Assert.True(golden.GetComponent<GoldenBall>().GoldenPopup.activeSelf);
        Assert.Equal(1, Pref("goldenBallOffice"));
        Assert.Equal(8, Pref("goldenBallCount"));
        Assert.Equal("8 of 8 collected", golden.GetComponent<GoldenBall>().goldenBalls.text);
        Assert.Equal(8, Pref("goldenBalls8"));
        Assert.Equal(7634551, Pref("GoldenBall ShooterLock"));

        // With the office ball already collected, the trigger stays set but no ball appears.
        Play("lvl_01_main");
        Run("enter GoldBallTrigger PaperBall", "enter Score PaperBall", "wait 0.5");
        Assert.False(Find<GoldBallTrigger>().GoldenBall.activeSelf);
        Assert.Equal(1, Pref("goldenBallTrigger"));
    }

    [Fact]
    public void UltraBallNeedsAHighScoreOf100AndTheGoldenShooter()
    {
        // 99 is below the needed 100, so the trigger pref stays 0 even with shooter 7.
        Play("lvl_01_main", ("MainHighscore", 99), ("Current Shooter", 7));
        Run("enter UltraBallTrigger PaperBall");
        Assert.Equal(0, Pref("ultraBallTrigger"));
        Play("lvl_01_main", ("MainHighscore", 100), ("Current Shooter", 7));
        GameObject ultra = Find<UltraBallTrigger>().UltraBall;
        Run("enter UltraBallTrigger PaperBall", "enter Score PaperBall", "wait 0.5");
        Assert.True(ultra.activeSelf);
        Run("enter UltraBall PaperBall");
        Assert.Equal(1, Pref("ultraBallOffice"));
        Assert.Equal(1, Pref("ultraBallCount"));
        Assert.Equal("1 of 8 collected", ultra.GetComponent<UltraBall>().ultraBalls.text);
    }

    [Fact]
    public void ExtraLifeButtonsGrantAndTakeTheExtraLife()
    {
        Play("lvl_01_main");
        // The button writes the extra-life pref value, and the other button clears it back to 0.
        Run("click ButtonTest.GimmeExtraLife");
        Assert.Equal(43965, Pref("ExtraPaperBallHealth"));
        Assert.True(Find<Score>().extrahealth);
        Run("click ButtonTest.TakeExtraLife");
        Assert.Equal(0, Pref("ExtraPaperBallHealth"));
        Assert.False(Find<Score>().extrahealth);
    }
}
