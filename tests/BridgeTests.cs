/*
 * Drives the bridge-laying chapter through simulated frames. Each test saves level 19 before
 * building a BridgeChapter and running one frame. It then calls the manager's button handlers or
 * makes contacts through Host, and checks which objects are active, the guide text, saved values
 * and the scripts' static counters. PlayerPrefs and statics start cleared by GameTest's
 * constructor, so the saved score starts from 0. The camera tests check that presses on
 * ConstructorCameras or switchCamera turn on one camera at a time, in turn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BridgeTests : GameTest
{
    /// <summary>
    /// The level key is written before the chapter is built and before the first Host.Frame, so any
    /// script reading it on that frame finds 19.
    /// </summary>
    static BridgeChapter Started()
    {
        PlayerPrefs.SetInt("Level", 19);
        BridgeChapter chapter = new BridgeChapter(1000);
        Host.Frame();
        return chapter;
    }

    [Fact]
    public void Job9_BridgeLaying()
    {
        BridgeChapter chapter = Started();
        Assert.True(chapter.manager.BridgePosition.All(p => p.activeSelf));
        // With no input, the first stop is expected to be hidden after 17.9 seconds of frames.
        Host.RunFor(17.9f);
        Assert.False(chapter.manager.firstBridgeFirstStop.activeSelf);

        chapter.Play();
        Assert.True(chapter.manager.Bridges.All(b => b.activeSelf));
        Assert.False(chapter.manager.InternalSmallConstBridge.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level19"));
        // The score starts at 0, so completing level 19 adds its reward of 200 less its charge of
        // 2000, the same pair LevelEndTests lists for level 19: 200 - 2000 = -1800.
        Assert.Equal(200 - 2000, PlayerPrefs.GetInt("Score"));
        Assert.True(chapter.complete.LevelCompletePanel.activeSelf);
    }

    [Fact]
    public void TheConstructorAtTheSecondPillarDoesNotRerunTheFirstStop()
    {
        BridgeChapter chapter = Started();
        GameObject[] points = chapter.manager.AllStoppingPoints;
        chapter.Reach(chapter.manager.firstBridgeFirstStop, chapter.manager.OnPntrUpForward, chapter.constructor, 6);
        chapter.Reach(points[0], chapter.manager.OnPntrUpAsmblyForward, chapter.rodHead, 2);
        chapter.Wait(() => chapter.manager.RodAssemblyDownBtn.activeSelf);
        chapter.manager.downRodBTn();
        chapter.Reach(points[2], chapter.manager.OnPntrUpForward, chapter.constructor, 6);
        Host.Frame();

        // After the constructor reaches the third point, the guide moves on to the hydraulic push.
        // The first point and the rod's forward control stay hidden, and the hydraulic animation
        // counter stays at 0.
        Assert.Equal("Now press the Hydrulic Push to Pic up the Constructor", chapter.manager.guideText.text);
        Assert.True(points[3].activeSelf);
        Assert.False(points[0].activeSelf);
        Assert.False(chapter.manager.RodAssemblyFrwd.activeSelf);
        Assert.Equal(0, RotateHydrulic.hydrulicAnim);
    }

    [Fact]
    public void ConstructorStopAnotherBridgeDrivesTheSecondSegmentsStep()
    {
        BridgeChapter chapter = Started();
        GameObject zone = Zone<ConstructorStopAnotherBridge>("SecondBridgeStop");
        Host.Frame();
        Assert.True(Host.Contact(zone, chapter.constructor));
        Host.Frame();

        // One contact counts one hit and turns off the zone's collider, so the zone cannot fire
        // again.
        Assert.Equal(1, Forward.hit);
        Assert.False(zone.GetComponent<BoxCollider>().enabled);
        Assert.True(chapter.manager.SecondBridgeStoppingPoints[1].activeSelf);
        Assert.Equal("Now move the Rod Assenbly and adjust it properly", chapter.manager.guideText.text);
        Assert.Equal(0, Level8Manager.constructorReach);
    }

    [Fact]
    public void Job10_DrivingAndCameras()
    {
        BridgeChapter chapter = Started();
        Transform tyre = chapter.constructor.transform.GetChild(0);
        chapter.manager.OnPntrUpForward();
        Host.RunFor(1);
        // The precision of 1 compares z to one decimal place; one second of forward travel reaches
        // z 12.
        Assert.Equal(12, chapter.constructor.transform.position.z, 1);
        Assert.NotEqual(0, tyre.rotation.eulerAngles.x);
        chapter.manager.OnPntrStayForward();
        chapter.manager.OnPntrUpBackward();
        Host.RunFor(0.5f);
        // Backward travel brings z from 12 to 6 in half a second, that is 12 units a second, and
        // the tyre flag drops back to 0.
        Assert.Equal(6, chapter.constructor.transform.position.z, 1);
        Assert.Equal(0, TyreRotate.tyreForward);

        GameObject[] cameras = chapter.manager.BridgeCOnstructorCamera;
        // With only camera 0 on, presses go to camera 1, then 2, then back to 0: press % 3 == 0 is
        // true only on the third press.
        for (int i = 1; i < cameras.Length; i++) cameras[i].SetActive(false);
        for (int press = 1; press <= 3; press++)
        {
            chapter.manager.ConstructorCameras();
            Assert.Equal(press % 3 == 0, cameras[0].activeSelf);
            Assert.Equal(press == 1, cameras[1].activeSelf);
            Assert.Equal(press == 2, cameras[2].activeSelf);
        }

        DriveConstCamera drive = new GameObject("DriveCameras").AddComponent<DriveConstCamera>();
        Host.Fill(drive, 3);
        Host.Frame();
        drive.switchCamera();
        // allOff acts once: the next frame turns every drive camera and the rcccamera off and
        // clears the flag to 0, so the rcccamera switched on again afterwards stays on.
        DriveConstCamera.allOff = 1;
        Host.Frame();
        Assert.False(drive.drivecameras.Any(c => c.activeSelf) || drive.rcccamera.activeSelf);
        Assert.Equal(0, DriveConstCamera.allOff);
        drive.rcccamera.SetActive(true);
        Host.Frame();
        Assert.True(drive.rcccamera.activeSelf);
    }

    [Fact]
    public void DriveCamerasCycleInFourSteps()
    {
        DriveConstCamera drive = new GameObject("DriveCameras").AddComponent<DriveConstCamera>();
        Host.Fill(drive, 3);
        Host.Frame();
        // With all three drive cameras off, presses turn on drive cameras 0, 1 and 2 in turn, and
        // the fourth press turns on only the rcccamera.
        foreach (GameObject camera in drive.drivecameras) camera.SetActive(false);
        for (int press = 1; press <= 4; press++)
        {
            drive.switchCamera();
            Assert.Equal(press == 4, drive.rcccamera.activeSelf);
            Assert.Equal(new[] { press == 1, press == 2, press == 3 }, drive.drivecameras.Select(c => c.activeSelf));
        }
    }

    [Fact]
    public void ForwardStopsAtAStopZoneAndThePressLiftsItForHalfASecond()
    {
        BridgeChapter chapter = Started();
        GameObject stop = Zone<Level8BridgeConstructorStop>("Stop");
        chapter.manager.OnPntrUpForward();
        Host.RunFor(0.5f);
        // Half a second forward reaches the stop zone at z 6 (12 units a second). The next half
        // second leaves z at 6, so the contact halted the constructor.
        Assert.True(Host.Contact(stop, chapter.constructor));
        Host.RunFor(0.5f);
        Assert.Equal(6, chapter.constructor.transform.position.z, 1);
        Assert.Equal(0, TyreRotate.tyreForward);

        GameObject pressStop = Zone<Level8BridgeConstructorStop>("PressStop");
        chapter.manager.HydrulicPressDownObj.GetComponent<BoxCollider>().enabled = true;
        Assert.True(Host.Contact(pressStop, chapter.manager.HydrulicPressDownObj));
        Host.RunFor(2);
        // Two seconds after the press contact, the constructor sits at y 1, and both constructorUp
        // and HyrulicDown.hit are back at 0, so the lift and its counters have finished within
        // that time.
        Assert.Equal(1, chapter.constructor.transform.position.y, 1);
        Assert.Equal(0, Forward.constructorUp);
        Assert.Equal(0, HyrulicDown.hit);
    }
}
