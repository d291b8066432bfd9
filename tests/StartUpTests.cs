/*
 * Drives start-up through the GameTest harness: Run feeds text commands such as wait and load, and
 * each test then reads the current Scene, the captured Lines log and the live objects to check
 * that both splash scenes lead to the menu, that the intro mute preference silences the music and
 * that the splash video plays through.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Video;
using Xunit;

public class StartUpTests : GameTest
{
    [Fact]
    public void LoadingPassesBothSplashesToTheMenuKeepingOneOfEachSingleton()
    {
        Run("wait 20");
        Assert.Equal("_menu", Scene);
        Assert.Contains("[scene] _splash1", Lines);
        Assert.Contains("[scene] _splash2", Lines);
        Assert.Contains("[sound] introMusic", Lines);
        // Loading index 0 again must not create second copies of the objects that persist across
        // scenes, which the counts below check.
        Run("load 0", "wait 1");
        foreach (System.Type kept in new[] { typeof(AdsManager), typeof(IAPManager), typeof(SoundManager), typeof(MakeSingleton), typeof(SceneFader) })
            Assert.Single(Engine.Live, g => g.GetComponent(kept) != null);
        Assert.Equal(2, System.Linq.Enumerable.Count(Engine.Live, g => g.GetComponent<DontDestroy>() != null));
        Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
        Assert.Equal(Find<SceneFader>(), SceneFader.instance);
    }

    [Fact]
    public void IntroMusicStaysSilentWhenMuted()
    {
        ObscuredPrefs.SetInt("introMuted", 1);
        Run("wait 1");
        Assert.DoesNotContain("[sound] introMusic", Lines);
    }

    [Fact]
    public void SplashVideoIsPreparedShownAndPlayedToItsEnd()
    {
        Run("load _splash1", "wait 0.1");
        PlayVideo video = Find<PlayVideo>();
        Assert.Contains("[log] Done Preparing Video", Lines);
        Assert.NotNull(video.image.texture);
        Assert.True(video.GetComponent<VideoPlayer>().isPlaying);
        Run("wait 3.1");
        Assert.Equal("_splash1", Scene);
        Assert.Contains("[log] Done Playing Video", Lines);
        Assert.Contains("[warning] Video Time: 2", Lines);
    }
}
