using System.Linq;
using UnityEngine;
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
        Run("load 0", "wait 1");
        Assert.Single(Engine.Live.Where(g => g.GetComponent<AdsManager>() != null));
        Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
        Assert.Equal(Find<SceneFader>(), SceneFader.instance);
    }
}
