/*
 * Checks the level and vehicle selection screens through the host: which levels and vehicles a
 * stored unlocked-level count opens, the padlocks and arrows, the sharing that opens the second
 * vehicle, and the Loading screen that stands between scenes and opens the scene named in
 * Loading.levelName.
 */
using UnityEngine;
using Xunit;

public class SelectTests : GameTest
{
    [Fact]
    public void UnlockedLevelOpensVehicleSelectThroughLoading()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 3);
        Host.Load("Selectlevel");

        // Level 3 is open when 3 levels are unlocked. The tap passes through Loading with
        // TruckSelection as its target and stores both the level number and the level's scene
        // name.
        Host.Tap("level3");

        Assert.Equal("TruckSelection", Application.loadedLevelName);
        Assert.Equal("TruckSelection", Loading.levelName);
        Assert.Equal(3, MenuPage.currentLevel);
        Assert.Equal("LEVEL3", selectlevel.selectedLevelName);
    }

    [Fact]
    public void LockedLevelKeepsItsPadlockAndIsIgnored()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 3);
        Host.Load("Selectlevel");

        // A padlock shows only for levels beyond the unlocked count.
        Assert.Null(Obj("lock3"));
        Assert.NotNull(Obj("lock4"));
        Host.Tap("level4");
        Assert.Equal("Selectlevel", Application.loadedLevelName);
    }

    [Fact]
    public void LevelPageArrowsSlideTheRowAndSwap()
    {
        Host.Load("Selectlevel");
        Assert.Null(Obj("arrowleft"));

        Host.Tap("arrowright");
        // Each arrow moves the Bikes row 15 units along x and hides itself at the end it reaches.
        Assert.Equal(-15, Obj("Bikes").transform.position.x);
        Assert.Null(Obj("arrowright"));

        Host.Tap("arrowleft");
        Assert.Equal(0, Obj("Bikes").transform.position.x);
        Assert.NotNull(Obj("arrowright"));
        Assert.Null(Obj("arrowleft"));
    }

    [Fact]
    public void UnlockedVehicleOpensTheChosenLevelThroughLoading()
    {
        selectlevel.selectedLevelName = "LEVEL2";
        Host.Load("TruckSelection");

        Host.Tap("flightupg1");

        Assert.Equal("LEVEL2", Application.loadedLevelName);
        Assert.Equal(1, MenuPage.planenumber);
    }

    /// <summary>
    /// Unlocked levels map to vehicles as the data shows: 4 give 3, 6 give 4 and 8 give 5, stored
    /// as Totalflights.
    /// </summary>
    [Theory]
    [InlineData(4, 3)]
    [InlineData(6, 4)]
    [InlineData(8, 5)]
    public void UnlockedLevelsOpenTheVehicles(int levels, int vehicles)
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, levels);
        selectlevel.selectedLevelName = "LEVEL1";
        Host.Load("TruckSelection");

        Assert.Equal(vehicles, Pref(GameEnums.Totalflights));
        Assert.Null(Obj("lockTex" + vehicles));
        Host.Tap("flightupg" + vehicles);
        Assert.Equal(vehicles, MenuPage.planenumber);
    }

    [Fact]
    public void LockedVehiclesAreIgnoredUntilSharingOpensTheSecond()
    {
        selectlevel.selectedLevelName = "LEVEL1";
        Host.Load("TruckSelection");

        // With no unlocked levels stored, only the first vehicle is open, so these taps stay on
        // this screen.
        Host.Tap("flightupg2");
        Host.Tap("flightupg3");
        Assert.Equal("TruckSelection", Application.loadedLevelName);

        Host.Tap("sharebtn");
        Assert.Equal(2, Pref(GameEnums.Totalflights));
        Assert.Null(Obj("sharebtn"));
        // The reload checks that the share reward is kept: the button stays hidden and the second
        // vehicle opens.
        Host.Load("TruckSelection");
        Assert.Null(Obj("sharebtn"));
        Host.Tap("flightupg2");
        Assert.Equal("LEVEL1", Application.loadedLevelName);
    }

    [Fact]
    public void TwoUnlockedLevelsOpenTheSecondVehicleWithoutSharing()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 2);
        selectlevel.selectedLevelName = "LEVEL1";
        Host.Load("TruckSelection");

        Assert.Null(Obj("sharebtn"));
        Host.Tap("flightupg2");
        Assert.Equal(2, MenuPage.planenumber);
    }

    [Fact]
    public void VehicleArrowsStopAtBothEndsOfTheStrip()
    {
        Host.Load("TruckSelection");
        Assert.Null(Obj("arrowlefttsel"));

        // Four steps of 15 along y reach the end of the five-vehicle strip at -60.
        for (int i = 0; i < 4; i++)
            Host.Tap("arrowrighttsel");
        Assert.Equal(-60, Obj("Bikes").transform.position.y);
        Assert.Null(Obj("arrowrighttsel"));

        Host.Tap("arrowlefttsel");
        Assert.Equal(-45, Obj("Bikes").transform.position.y);
        Assert.NotNull(Obj("arrowrighttsel"));
        Assert.NotNull(Obj("arrowlefttsel"));
    }

    [Fact]
    public void LoadingFillsTheScreenThenOpensTheNamedScene()
    {
        Loading.levelName = "Store";
        Application.LoadLevel("Loading");
        // The test expects the first frame to finish the load into Loading and the second to leave
        // the screen texture at 1280 by 800 with Store loaded.
        Engine.Step();
        GUITexture screen = Obj("LoadingScreen").guiTexture;

        Engine.Step();

        Assert.Equal(new Rect(0, 0, 1280, 800), screen.pixelInset);
        Assert.Equal("Store", Application.loadedLevelName);
    }
}
