/*
 * Loads the Store and Settings scenes through the test host and checks what they show and write:
 * panel positions, the preference counters set by the unlock methods, billing messages for unpaid
 * purchases, and the Settings logo scale and cloud scroll.
 */
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
    [Fact]
    public void StoreSlidesItsPanelsInAndItsUnlocksSetThePrefs()
    {
        Host.Load("Store");
        Assert.Equal(-3.1f, Obj("noads").transform.position.x);
        Assert.Equal(3.2f, Obj("unlockall2").transform.position.x);

        Store.obj.unlockAllPlanes();
        Assert.Equal(5, Pref(GameEnums.Totalflights));
        // The planes-only unlock leaves the level count at zero; only the combined unlock sets it,
        // to 11.
        Assert.Equal(0, Pref(GameEnums.TotalUnlockedLevs));
        Store.obj.unlockAllPlanesNLevels();
        Assert.Equal(11, Pref(GameEnums.TotalUnlockedLevs));
    }

    [Theory]
    [InlineData("noadsbtn", "noads")]
    [InlineData("unlockplanesbtn", "unlockplanes")]
    [InlineData("unlockall2", "unlockplanesnlevels")]
    public void BuyButtonsAskBillingAndUnpaidUnlockNothing(string button, string sku)
    {
        Host.Load("Store");

        // Each tap must report the uncompleted purchase by its sku, and the counters must then
        // stay at zero.
        Assert.Contains("purchase of " + sku + " was not completed", Output(() => Host.Tap(button)));
        Assert.Equal(0, Pref(GameEnums.Totalflights));
        Assert.Equal(0, Pref(GameEnums.TotalUnlockedLevs));
    }

    [Fact]
    public void SettingsAnimatesAndScrollsItsClouds()
    {
        Host.Load("Settings");

        Assert.Equal(new Vector3(1, 0.85f, 1), Obj("PromiseLogo").transform.localScale);
        // The cloud offset moves 0.06 units per second of game time, so it reads 0.6 at ten
        // seconds.
        Assert.Equal(Time.time * 0.06f, Obj("cloudes3").renderer.material.mainTextureOffset.x);
    }
}
