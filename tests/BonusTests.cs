/*
 * Tests the trip from a level's portal into a bonus level and back, and the key each bonus level
 * gives. Play writes the given prefs and loads a scene, Run sends command strings to the program,
 * and each assertion reads prefs, the active scene or the printed lines. Each test has a single
 * prefs file, so values saved by one Play are still there at the next Play in the same test. The
 * first test follows one run into the bonus level and back out. The other two go through tables of
 * levels, portals and lock values.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

public class BonusTests : GameTest
{
    [Fact]
    public void PortalLeadsToABonusLevelWhoseGameOverReturnsWithTheRunRestored()
    {
        // Starting at 16, the basket after the miss gives the 17 checked below, and the miss
        // leaves 2 of the 3 balls; both are saved before the bonus scene loads so the run can be
        // put back later.
        Play("lvl_01_main", ("Current Score", 16));
        Run("enter MissAndDestroy PaperBall", "enter Score PaperBall", "enter PortalWarp PaperBall");
        Assert.Equal(1, Pref("Previous Level"));
        Assert.Equal(17, Pref("Current Score"));
        Assert.Equal(2, Pref("Paperball Count"));
        // The scene changes only after a fade, so the active scene is read after 0.6 s.
        Run("wait 0.6");
        Assert.Equal("lvl_11_bonus_spaceship", Scene);
        // Eight bonus baskets give the score text, the bonus high score and the spawned extra-life
        // prefab that the next lines use.
        Repeat(8, "enter Score_BonusLvl PaperBall");
        Score_BonusLvl bonus = Find<Score_BonusLvl>();
        Assert.Equal("Score: 8", bonus.scoreText.text);
        Assert.Equal(8, Pref("SpaceShipBonusHighscore"));
        Assert.Contains("[spawn] oneExtraLife(Clone)", Lines);
        // The miss takes one ball and the pickup gives one back, so the bonus count ends at 3.
        Run("enter MissAndDestroy_BonusLvl PaperBall", "enter ExtraLife_BonusLvl PaperBall");
        Assert.Equal(3, bonus.paperBallCount);
        // Four misses end the bonus run; the main level comes back with the saved 17 and 2, not
        // the bonus score of 8, and the bonus flag is cleared.
        Repeat(4, "enter MissAndDestroy_BonusLvl PaperBall");
        Run("wait 0.1");
        Assert.Equal("lvl_01_main", Scene);
        Assert.Equal("Score: 17", Find<Score>().scoreText.text);
        Assert.Equal(2, Find<Score>().paperBallCount);
        Assert.Equal(0, Pref("Into Bonus Level"));
    }

    [Fact]
    public void EachLevelsPortalLeadsToItsBonusLevel()
    {
        // Each row lists a level, the score its portal appears at, and the bonus scene that portal
        // loads.
        var portals = new (string level, int score, string bonus)[]
        {
            ("lvl_01_main", 17, "lvl_11_bonus_spaceship"), ("lvl_02_volcano", 11, "lvl_12_bonus_antarctica"),
            ("lvl_03_antarctica", 13, "lvl_13_bonus_canyon"), ("lvl_04_spaceship", 18, "lvl_08_bonus_moon"),
            ("lvl_05_moon", 18, "lvl_09_bonus_mars"),
        };
        foreach (var (level, score, bonus) in portals)
        {
            // Starting from score - 1, one basket lands exactly on the row's score, e.g. 16 → 17
            // on the main level.
            Play(level, ("Current Score", score - 1));
            Run("enter Score PaperBall", "enter PortalWarp PaperBall", "wait 0.6");
            Assert.Equal(bonus, Scene);
        }
        // When the spaceship lock already holds its value, reaching 17 on the main level spawns no
        // portal.
        Play("lvl_01_main", ("SpaceShip LvlLock", 17135455), ("Current Score", 16));
        Run("enter Score PaperBall");
        Assert.Null(UnityEngine.GameObject.Find("Portal(Clone)"));

        Play("lvl_01_main");
        // Sixteen baskets from zero bring the volcano portal, which is reached without a Current
        // Score pref.
        Repeat(16, "enter Score PaperBall");
        Run("enter PortalVolcano PaperBall", "wait 0.6");
        Assert.Equal("lvl_10_bonus_volcano", Scene);

        Play("lvl_01_main", ("Current Score", 39));
        // At 40 the random portal opens one of five bonus scenes, picked by the program's seeded
        // random, and arriving this way hides the bonus instructions.
        Run("enter Score PaperBall", "enter PortalWarpRandom PaperBall", "wait 0.6");
        Assert.Equal(1, Pref("FromRandomPortal"));
        Assert.Matches("lvl_(08|09|10|11|12)_bonus_", Scene);
        Assert.False(Find<Score_BonusLvl>().bonusLvlInstructions.activeSelf);

        Play("lvl_01_main");
        // Entering the moon rock bonus from a fresh run saves the full 3 balls as the count to
        // return to.
        Run("click Score.SpawnMoonRockBonus", "enter BonusLevelMoonRock PaperBall", "wait 0.1");
        Assert.Equal("lvl_08_bonus_moon", Scene);
        Assert.Equal(3, Pref("Previous Level Paperball Count"));
    }

    [Fact]
    public void EachBonusLevelGivesTheKeyToItsLevel()
    {
        // Each row lists a bonus scene, the baskets its key needs, and the lock name and value
        // that the key writes.
        var keys = new (string bonus, int baskets, string key, int value)[]
        {
            ("lvl_08_bonus_moon", 18, "Moon LvlLock", 17633611), ("lvl_09_bonus_mars", 10, "Mars LvlLock", 954731552),
            ("lvl_10_bonus_volcano", 5, "Volcano LvlLock", 4633156), ("lvl_11_bonus_spaceship", 18, "SpaceShip LvlLock", 17135455),
            ("lvl_12_bonus_antarctica", 10, "Antarctica LvlLock", 7557395), ("lvl_13_bonus_canyon", 5, "Canyon LvlLock", 315765343),
        };
        foreach (var (bonus, baskets, key, value) in keys)
        {
            Play(bonus);
            // One basket short of the key, e.g. 17 of 18 on the moon bonus, leaves no key in the
            // scene.
            Repeat(baskets - 1, "enter Score_BonusLvl PaperBall");
            Assert.Null(UnityEngine.GameObject.Find("levelKey(Clone)"));
            Run("enter Score_BonusLvl PaperBall", "enter LvlKey PaperBall");
            Assert.Equal(value, Pref(key));
        }
        // After a random portal the canyon bonus spawns no key at its 5 baskets, even with its
        // lock cleared.
        Play("lvl_13_bonus_canyon", ("FromRandomPortal", 1), ("Canyon LvlLock", 0));
        Repeat(5, "enter Score_BonusLvl PaperBall");
        Assert.Null(UnityEngine.GameObject.Find("levelKey(Clone)"));
    }
}
