/*
 * Loads a flight level through the host and checks what its scripts set up: which plane carries
 * the Player tag, the size of the on-screen keys, the camera aiming from cam at CamTarget, and the
 * gear handle following a drag and stopping at its limits.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void ChosenPlaneFliesWithTheCameraAndControls()
    {
        MenuPage.planenumber = 3;
        Assert.Contains("GAME_PLAY ad", Output(() => Host.Load("LEVEL1")));

        Assert.Equal("Player", Obj("flight3").tag);
        Assert.Null(Obj("flight"));
        Assert.Equal(85, Obj("AccelerationKey").guiTexture.pixelInset.width);

        Obj("cam").transform.position = new Vector3(0, 2, -5);
        Obj("CamTarget").transform.position = new Vector3(0, 0, 5);
        // One frame is expected to be enough for the camera to take cam's position and face
        // CamTarget.
        Host.Wait(Engine.FrameTime);
        Transform camera = Camera.main.transform;
        Vector3 toTarget = new Vector3(0, -2, 10).normalized;
        Assert.Equal(new Vector3(0, 2, -5), camera.position);
        Assert.Equal(toTarget.y, camera.forward.y, 4);
        Assert.Equal(toTarget.z, camera.forward.z, 4);

        Host.Drag("GearBox", 100);
        Assert.Equal(626, Obj("GearBox").guiTexture.pixelInset.y, 3);
    }

    [Theory]
    [InlineData(200, 640)]
    [InlineData(-200, 416)]
    public void GearHandleStopsAtItsBounds(float dy, float y)
    {
        Host.Load("LEVEL1");

        Host.Drag("GearBox", dy);

        Assert.Equal(y, Obj("GearBox").guiTexture.pixelInset.y, 3);
    }
}
