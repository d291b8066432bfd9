/*
 * Tests timed scene effects and one-off prompts: the canyon wind's breeze cycle, the time-warp
 * level's speed cycle, the level instructions, first-time hints, and the sounds and removal on
 * contact. Each test loads a level with Play and then advances the clock with "wait" commands. The
 * effects are read from active flags, Time.timeScale, prefs and printed lines.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    [Fact]
    public void WindCyclesThroughItsBreezes()
    {
        Play("lvl_07_canyon");
        Wind wind = Find<Wind>();
        Assert.Contains("[sound] strongWind", Lines);
        // The waits add up to 8.1, 16.1, 21.1 and 29.1 s, and each stage is checked just after its
        // switch.
        Run("wait 8.1");
        Assert.False(wind.strongWindsLeft.activeSelf);
        Assert.True(wind.lightBreezeLeft.activeSelf);
        Run("wait 8");
        Assert.True(wind.calmBreeze.activeSelf);
        Run("wait 5");
        Assert.True(wind.lightBreezeRight.activeSelf);
        Run("wait 8");
        Assert.True(wind.strongWindsRight.activeSelf);
        Assert.False(wind.lightBreezeRight.activeSelf);
    }

    [Fact]
    public void TimeWarpCyclesTheGameSpeed()
    {
        Play("lvl_14_timewarp");
        SpeedTime speed = Find<SpeedTime>();
        // TimeSpeed 10 is written as soon as the level starts, before any speed change.
        Assert.Equal(10, Pref("TimeSpeed"));
        // The speed changes about every 6 s: 1.25 at 3.2 s, 0.75 at 9.3, 2 at 15.5, then 1 again
        // at 21.6.
        Run("wait 3.2");
        Assert.Equal(1.25f, Time.timeScale);
        Assert.True(speed.speedPlus25.activeSelf);
        Run("wait 6.1");
        Assert.Equal(0.75f, Time.timeScale);
        Assert.True(speed.speedMinus25.activeSelf);
        Run("wait 6.2");
        Assert.Equal(2f, Time.timeScale);
        Run("wait 6.1");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(speed.normalSpeed.activeSelf);

        // With Current Shooter 5 the pref still moves to 125, but the game's time scale stays at
        // 1.
        Play("lvl_14_timewarp", ("Current Shooter", 5));
        Run("wait 3.2");
        Assert.Equal(125, Pref("TimeSpeed"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void InstructionsShowOnTheFirstPlayOnly()
    {
        Play("lvl_02_volcano");
        DEMO demo = Find<DEMO>();
        Assert.True(demo.demoObj.activeSelf);
        Run("click DEMO.HideInstructions");
        Assert.True(demo.animOut.activeSelf);
        Assert.False(demo.button.activeSelf);
        // The outro stays up for 12 s; only after that is the instructions object hidden.
        Run("wait 12.1");
        Assert.False(demo.demoObj.activeSelf);
        // The second play of the same level starts with the instructions hidden, because of what
        // the first play left behind.
        Play("lvl_02_volcano");
        Assert.False(Find<DEMO>().demoObj.activeSelf);
    }

    [Fact]
    public void FirstTimePlayerGetsHintsUntilTheFirstBasket()
    {
        Play("lvl_01_main");
        FirstTimePlay firstTime = Find<FirstTimePlay>();
        Run("enter MissAndDestroy PaperBall");
        Assert.True(firstTime.firstTimeHint.activeSelf);
        Run("enter Score PaperBall");
        Assert.False(firstTime.firstTimeHint.activeSelf);
        Assert.Contains("[spawn] firstTimeReward(Clone)", Lines);
        Assert.Equal(1, Pref("First Basket"));
        // Once the first basket is recorded, a later miss brings no hint back.
        Run("enter MissAndDestroy PaperBall");
        Assert.False(firstTime.firstTimeHint.activeSelf);
    }

    [Fact]
    public void ContactsPlayTheirSoundsAndDestroy()
    {
        Play("lvl_01_main");
        Run("hit ImpactSound SpitBall", "hit ImpactSound GoldenBall", "hit ImpactSound PaperBall");
        Assert.Contains("[sound] SpitBall", Lines);
        // Assert.Single with a value requires exactly one "[sound] PaperBall" line, even after
        // three hits.
        Assert.Single(Lines, "[sound] PaperBall");
        Run("enter PlaySoundOnTrigger PaperBall");
        Assert.Contains("[sound] portalSplash", Lines);
        Run("enter DestroyOnContact SpitBall");
        Assert.Null(GameObject.FindWithTag("SpitBall"));
    }
}
