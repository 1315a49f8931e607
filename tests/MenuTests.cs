using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuOpensWithIntroAdAndScrollingClouds()
    {
        string printed = Output(() => Host.Load("Menu"));

        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Contains("MENU ad", printed);
        Assert.Equal(new Vector3(0, 1, 0), Obj("Aeroplane").transform.position);
        Assert.Equal(Time.time * 0.02f, Obj("cloudes1").renderer.material.mainTextureOffset.x);
    }
}
