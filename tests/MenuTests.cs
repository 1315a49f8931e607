/*
 * Runs the menu through the host and checks its effects: the intro ad, the plane and the cloud
 * scroll, stored progress kept across a load, the scene changes from its buttons, and taps ignored
 * while the more-games page counts as open.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuOpensWithIntroAdAndScrollingCloudsAndKeepsProgress()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 3);
        string printed = Output(() => Host.Load("Menu"));

        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Contains("MENU ad", printed);
        Assert.Equal(new Vector3(0, 1, 0), Obj("Aeroplane").transform.position);
        // Expects the cloud texture to scroll 0.02 units along x per second of game time.
        Assert.Equal(Time.time * 0.02f, Obj("cloudes1").renderer.material.mainTextureOffset.x);
        Assert.Equal(3, Pref(GameEnums.TotalUnlockedLevs));
    }

    [Fact]
    public void PlayFliesThePlaneOffThenOpensLevelSelect()
    {
        Host.Load("Menu");
        GameObject plane = Obj("Aeroplane");

        Host.Tap("playbtn");

        Assert.Equal(-10, plane.transform.position.x);
        Assert.Equal("Selectlevel", Application.loadedLevelName);
    }

    [Fact]
    public void ButtonsOpenSettingsHomeStoreAndMoreGames()
    {
        Host.Load("Menu");

        Host.Tap("settingsbtn");
        Assert.Equal("Settings", Application.loadedLevelName);
        Host.Tap("homebtn");
        Assert.Equal("Menu", Application.loadedLevelName);
        Host.Tap("storebtn");
        Assert.Equal("Store", Application.loadedLevelName);
        Assert.Contains("more games page would open", Output(() => Host.Tap("moregamesbtn")));
    }

    [Fact]
    public void TapsAreDroppedWhileMoreGamesShows()
    {
        Host.Load("Menu");
        // Set by hand, because the ads stub never opens the page itself.
        PromiseAdsManager.Instance.IsMoreGamesShowing = true;

        Host.Tap("storebtn");

        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
