/*
 * Tests the road roller, crane pillar, waypoint, early-level trigger and road material scripts,
 * each added to a bare GameObject. They are driven by setting their public static flags or by
 * Host.Contact, with time stepped through Host.Frame and Host.RunFor. Where a check reads the
 * level complete panel or the chapter cameras, a Chapter1 is built first. The roller tests give
 * each car a BezierMover and check positions against the curve its four points define.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SiteTests : GameTest
{
    static Level4RollerWork RollerSite()
    {
        Level4RollerWork roller = new GameObject("Level4RollerWork").AddComponent<Level4RollerWork>();
        Host.Fill(roller, 3);
        // Each of the three cars gets a disabled BezierMover on the curve (0,0,0), (0,0,10),
        // (10,0,10), (10,0,0) at speed 0.5; p0 stays at the origin, where a new transform's
        // position starts.
        foreach (GameObject car in roller.cars)
        {
            BezierMover mover = car.AddComponent<BezierMover>();
            mover.point0 = new GameObject("p0").transform;
            mover.point1 = new GameObject("p1").transform;
            mover.point1.position = new Vector3(0, 0, 10);
            mover.point2 = new GameObject("p2").transform;
            mover.point2.position = new Vector3(10, 0, 10);
            mover.point3 = new GameObject("p3").transform;
            mover.point3.position = new Vector3(10, 0, 0);
            mover.speed = 0.5f;
            mover.enabled = false;
        }
        // The concrete pieces and the selection panel start hidden so the test can see the flags
        // reveal them.
        foreach (GameObject hidden in roller.Concrete.Append(roller.SelectPanel)) hidden.SetActive(false);
        Host.Frame();
        return roller;
    }

    [Fact]
    public void Job11_RoadRollerSite()
    {
        Level4RollerWork roller = RollerSite();
        // Setting collide to 1 reveals only the first concrete piece on the next frame.
        Level4RollerWork.collide = 1;
        Host.Frame();
        Assert.Equal(new[] { true, false, false }, roller.Concrete.Select(c => c.activeSelf));

        Level4RollerWork.carSelectionTimeStart = 1;
        Host.Frame();
        Assert.True(roller.Concrete.All(c => c.activeSelf) && roller.cars.All(c => c.activeSelf));
        Assert.True(roller.cameras[0].GetComponent<Animator>().enabled);
        Assert.False(roller.RccRoadRollerCam.activeSelf);
        // The selection panel appears between 2.4 and 2.6 seconds after the start flag, when
        // camera 0's animator is switched off.
        Host.RunFor(2.4f);
        Assert.False(roller.SelectPanel.activeSelf);
        Host.RunFor(0.2f);
        Assert.True(roller.SelectPanel.activeSelf);
        Assert.False(roller.cameras[0].GetComponent<Animator>().enabled);

        // Left moves the choice from camera 0 to camera 1. Select then keeps only car 1 with its
        // follow camera and hides the panel and the choice cameras.
        roller.Left();
        Assert.True(roller.cameras[1].activeSelf && roller.btns[1].activeSelf);
        roller.Select();
        Assert.Equal(new[] { false, true, false }, roller.cars.Select(c => c.activeSelf));
        Assert.True(roller.carFollowCameras[1].activeSelf);
        Assert.False(roller.SelectPanel.activeSelf || roller.cameras.Any(c => c.activeSelf));
        Host.RunFor(1);
        // One second at speed 0.5 gives t = 0.5 on the cubic curve, which weights the four points
        // 1/8, 3/8, 3/8 and 1/8: x = 3/8·10 + 1/8·10 = 5 and z = 3/8·10 + 3/8·10 = 7.5.
        Vector3 halfway = roller.cars[1].transform.position;
        Assert.Equal(5, halfway.x, 2);
        Assert.Equal(7.5, halfway.z, 2);

        // allCarStop halts every mover, so x stays at the halfway value of 5.
        Level4RollerWork.allCarStop = 1;
        Host.RunFor(0.5f);
        Assert.True(roller.cars.All(c => !c.GetComponent<BezierMover>().enabled));
        Assert.Equal(halfway.x, roller.cars[1].transform.position.x, 1);
    }

    [Fact]
    public void RollerChoiceStopsAtBothEnds()
    {
        Level4RollerWork roller = RollerSite();
        // Three presses of Left stop at camera 2 with button 0 hidden. Three presses of right
        // bring the choice back to camera 0 with button 1 hidden, and Select then starts car 0's
        // mover.
        roller.Left();
        roller.Left();
        roller.Left();
        Assert.True(roller.cameras[2].activeSelf);
        Assert.False(roller.btns[0].activeSelf);

        roller.right();
        roller.right();
        roller.right();
        Assert.Equal(new[] { true, false, false }, roller.cameras.Select(c => c.activeSelf));
        Assert.True(roller.btns[0].activeSelf);
        Assert.False(roller.btns[1].activeSelf);
        roller.Select();
        Assert.Equal(new[] { true, false, false }, roller.cars.Select(c => c.activeSelf));
        Assert.True(roller.cars[0].GetComponent<BezierMover>().enabled);
    }

    static Level5PillarManager PillarSite(int level)
    {
        PlayerPrefs.SetInt("Level", level);
        Level5PillarManager pillars = new GameObject("Level5PillarManager").AddComponent<Level5PillarManager>();
        Host.Fill(pillars, 4);
        // The pillars and the first child of TRuckPillarBlink[1] start hidden, and L7Position is
        // placed at (3, 4, 5) for the hook check.
        foreach (GameObject hidden in pillars.Pillars.Append(pillars.TRuckPillarBlink[1].transform.GetChild(0).gameObject)) hidden.SetActive(false);
        pillars.L7Position.transform.position = new Vector3(3, 4, 5);
        return pillars;
    }

    /// <summary>
    /// One drop raises the flags one frame apart, in this order: hook pick, reverse, then release
    /// with flag set, which is what counts the drop.
    /// </summary>
    static void Drop()
    {
        Level5PillarManager.HockPick = 1;
        Host.Frame();
        Level5PillarManager.PillarReverse = 1;
        Host.Frame();
        Level5PillarManager.flag = true;
        Level5PillarManager.waterDropPillar = 1;
        Host.Frame();
    }

    [Fact]
    public void Job12_PillarPlacementWithTheCrane()
    {
        // The Chapter1 supplies the level complete panel checked at the end.
        Chapter1 chapter = new Chapter1(100);
        Level5PillarManager pillars = PillarSite(5);
        GameObject crane = new GameObject("CraneBody");
        crane.AddComponent<RotateCraneBody>();
        CraneButtonControl buttons = new GameObject("CraneButtons").AddComponent<CraneButtonControl>();
        Host.Frame();
        // Holding right for one second turns the crane body to y 30, that is 30 degrees a second;
        // after pointer up, it stays at 30.
        buttons.OnPointerDownRight();
        Host.RunFor(1);
        Assert.Equal(30, crane.transform.rotation.eulerAngles.y, 1);
        buttons.OnPointerUp();
        Host.RunFor(1);
        Assert.Equal(30, crane.transform.rotation.eulerAngles.y, 1);

        Drop();
        Assert.True(pillars.Pillars[0].activeSelf);
        Assert.False(pillars.PillarPosition[0].activeSelf);
        Assert.True(pillars.TRuckPillarBlink[1].transform.GetChild(0).gameObject.activeSelf);
        // The hook takes L7Position's z of 5.
        Assert.Equal(5, pillars.L7WireHock.transform.position.z);
        Assert.True(pillars.cranecontrols.activeSelf);

        Drop();
        Assert.True(pillars.Pillars[1].activeSelf);
        // The second drop at level 5 finishes the job: the crane controls hide, the complete panel
        // shows between 1.9 and 2.1 seconds, and level 5's reward of 100 is added to a score of 0.
        Assert.False(pillars.cranecontrols.activeSelf);
        Host.RunFor(1.9f);
        Assert.False(chapter.complete.LevelCompletePanel.activeSelf);
        Host.RunFor(0.2f);
        Assert.True(chapter.complete.LevelCompletePanel.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void ADropCountsOnlyWithTheFlagAndLevel7StartsAtPillar2()
    {
        Level5PillarManager pillars = PillarSite(7);
        Host.Frame();
        Level5PillarManager.HockPick = 1;
        // Without flag, the drop is consumed and waterDropPillar goes back to 0, but nothing is
        // placed; level 7 starts at pillar 2.
        Level5PillarManager.waterDropPillar = 1;
        Host.Frame();
        Assert.True(pillars.Pillars[2].activeSelf);
        Assert.False(pillars.Pillars[0].activeSelf);
        Assert.True(pillars.PillarPosition[2].activeSelf);
        Assert.Equal(0, Level5PillarManager.waterDropPillar);

        // With flag set, the same drop hides position 2, shows the crane controls and clears flag.
        Level5PillarManager.flag = true;
        Level5PillarManager.waterDropPillar = 1;
        Host.Frame();
        Assert.False(pillars.PillarPosition[2].activeSelf);
        Assert.True(pillars.cranecontrols.activeSelf);
        Assert.False(Level5PillarManager.flag);
    }

    [Fact]
    public void Job13_Waypoints()
    {
        foreach (GameObject point in new[] { Zone<Level6StoppingPoint>("Level6Point"), Zone<Level7StopPoint>("Level7Point") })
        {
            GameObject waypoint = new GameObject("Waypoint");
            // For both point scripts, the point is parented to the waypoint, and a contact with a
            // Player-tagged object hides the waypoint.
            point.transform.parent = waypoint.transform;
            Assert.True(Host.Contact(point, Tagged("Roller", "Player")));
            Assert.False(waypoint.activeSelf);
        }
    }

    [Fact]
    public void Job14_Level1And2Triggers()
    {
        PlayerPrefs.SetInt("Level", 1);
        Chapter1 chapter = new Chapter1(100);
        GameObject hit = Zone<ColliderHit>("ColliderHit");
        GameObject top = Zone<ConstStopL1>("ConstStopL1");
        GameObject enter = Zone<Enter2>("Enter2");
        GameObject constructor = Tagged("Constructor", "Constructor");
        constructor.AddComponent<Rigidbody>();
        Host.Frame();

        // At level 1, ColliderHit keeps its collider for the Constructor tag and turns it off for
        // Player.
        Host.Contact(hit, constructor);
        Assert.True(hit.GetComponent<BoxCollider>().enabled);
        Host.Contact(hit, Tagged("Player", "Player"));
        Assert.False(hit.GetComponent<BoxCollider>().enabled);

        // ConstStopL1 makes the constructor's body kinematic, turns its own collider off and
        // completes level 1 within 0.1 seconds.
        Host.Contact(top, constructor);
        Assert.True(constructor.GetComponent<Rigidbody>().isKinematic);
        Assert.False(top.GetComponent<BoxCollider>().enabled);
        Host.RunFor(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
        Assert.True(chapter.complete.LevelCompletePanel.activeSelf);

        // Enter2 switches the chapter to camera 1 of three on the next frame.
        Host.Contact(enter, constructor);
        Host.Frame();
        Assert.Equal(new[] { false, true, false }, chapter.game.cameras.Select(c => c.activeSelf));
    }

    [Fact]
    public void ColliderHitKeepsItsColliderOnOtherLevels()
    {
        PlayerPrefs.SetInt("Level", 3);
        GameObject hit = Zone<ColliderHit>("ColliderHit");
        // At level 3, the Player contact leaves the collider on.
        Host.Contact(hit, Tagged("Player", "Player"));
        Assert.True(hit.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void Job15_LevelMaterial()
    {
        foreach (int level in new[] { 9, 3 })
        {
            // Level 9 gets Tex[0] in the first slot, and level 3 gets Tex[1].
            PlayerPrefs.SetInt("Level", level);
            GameObject road = new GameObject("Road");
            road.AddComponent<MeshRenderer>().materials = new[] { new Material(), new Material() };
            ChangeMat change = road.AddComponent<ChangeMat>();
            change.Tex = new[] { new Material(), new Material() };
            Host.Frame();
            // GetComponent<Renderer> finds the MeshRenderer because the lookup matches subclasses,
            // and Assert.Same holds because the stub's materials getter hands back the same
            // Material objects.
            Assert.Same(change.Tex[level == 9 ? 0 : 1], road.GetComponent<Renderer>().materials[0]);
        }
    }
}
