// The host's part for the example and the tests: builds the scenes that Unity would load, from the
// game's own scripts and the engine stand-in's placeholders, and plays the bridge level as a player
// would, reporting each contact as the engine would when the moving part reaches its stop.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>"Loading": the title scene.</summary>
    public static Loading Loading()
    {
        return new GameObject("Loading").AddComponent<Loading>();
    }

    /// <summary>"LevelSelection": the mode panel up, only the first level's instruction and button
    /// shown, the other panels hidden.</summary>
    public static LevelManage LevelSelection()
    {
        LevelManage manage = new GameObject("LevelManage").AddComponent<LevelManage>();
        Host.Fill(manage, 12);
        for (int i = 1; i < 12; i++)
        {
            manage.LevelInstruction[i].SetActive(false);
            manage.LevelButtons[i].gameObject.SetActive(false);
        }
        foreach (GameObject panel in new[] { manage.LoadingPanel, manage.lessPanel, manage.LevelSelection_const,
            manage.LevelSelection_crane, manage.LevelSelection_craneBri, manage.LevelSelection_bridge,
            manage.LevelSelection_cityForest, manage.CompletGame[0], manage.CompletGame[1] })
        {
            panel.SetActive(false);
        }
        return manage;
    }
}

/// <summary>"Chapter1": the gameplay manager, the end panels (hidden) and the level timer.</summary>
public class Chapter1
{
    public readonly GameManger game;
    public readonly LevelComplete complete;
    public readonly TimeControl timer;

    public Chapter1(float levelTime)
    {
        game = new GameObject("GameManger").AddComponent<GameManger>();
        Host.Fill(game, 3);
        complete = new GameObject("LevelComplete").AddComponent<LevelComplete>();
        Host.Fill(complete, 0);
        complete.LevelCompletePanel.SetActive(false);
        complete.LevelfailedPanel.SetActive(false);
        timer = new GameObject("TimeControl").AddComponent<TimeControl>();
        timer.levelTime = levelTime;
    }
}

/// <summary>
/// "Chapter1" for the bridge levels 19 and 20: Level8Manager with the stop-zone scripts where the
/// scene has them, the bridge constructor and its moving parts. Stop zones, placed bridges and the
/// buttons the player waits for start hidden; the game shows them.
/// </summary>
public class BridgeChapter : Chapter1
{
    public readonly Level8Manager manager;
    public readonly GameObject constructor, rear, rodHead;
    public Action<string> say = text => { };
    string lastGuide = string.Empty;

    public BridgeChapter(float levelTime) : base(levelTime)
    {
        manager = new GameObject("Level8Manager").AddComponent<Level8Manager>();
        Host.Fill(manager, 7);
        Array.Resize(ref manager.BridgePosition, 5);
        Array.Resize(ref manager.Bridges, 5);
        Zones<Level8BridgeConstructorStop>(manager.AllStoppingPoints.Append(manager.firstBridgeFirstStop).Append(manager.BridgePosition[0]));
        Zones<ConstructorReach_NextBridge>(manager.SecondBridgeStoppingPoints.Append(manager.BridgePosition[1]).Append(manager.BackConstStopPoint));
        Zones<Constructor_ThirdBridge>(manager.ThirdBridgeStoppingPoints.Append(manager.BridgePosition[2]));
        Zones<Constructor_FourthBridge>(manager.FourthBridgeStoppingPoints.Append(manager.BridgePosition[3]));
        Zones<Constructor_FifthBridge>(new[] { manager.lastBridgeThirdStopPoint, manager.BridgePosition[4] });
        foreach (GameObject hidden in manager.Bridges.Append(manager.RodAssemblyDownBtn).Append(manager.loadBridgeBtn))
        {
            hidden.SetActive(false);
        }

        constructor = Part("BridgeConstructor", "Constructor", null);
        constructor.AddComponent<Rigidbody>();
        constructor.AddComponent<Forward>();
        Part("Tyre", "Untagged", constructor).AddComponent<TyreRotate>();
        rear = Part("ConstructorRear", "BackStop", constructor);
        manager.RodAssembly.transform.parent = constructor.transform;
        manager.RodAssembly.AddComponent<ParentChild>();
        rodHead = Part("rodassemblyHead", "Untagged", manager.RodAssembly);
        Mount(manager.HydrulicPressDownObj, "HydrulicDown", constructor).AddComponent<HyrulicDown>();
        manager.Hydrulic.AddComponent<RotateHydrulic>();
        Mount(manager.BridgeDownObj, "Untagged", constructor);
        BridgeDown rig = manager.BridgeDownObj.AddComponent<BridgeDown>();
        rig.LoaderBridge = manager.LoaderBridge;
        rig.ConstructorBridge = Mount(manager.InternalConstBridge, "ConstructorBridge", manager.BridgeDownObj);
        Mount(manager.InternalSmallConstBridge, "ConstructorBridge", manager.BridgeDownObj);
        foreach (GameObject part in new[] { manager.RodAssembly, manager.HydrulicPressDownObj, manager.InternalConstBridge, manager.InternalSmallConstBridge })
        {
            part.GetComponent<BoxCollider>().enabled = false;
        }
    }

    static void Zones<T>(IEnumerable<GameObject> stops) where T : MonoBehaviour, new()
    {
        foreach (GameObject stop in stops)
        {
            stop.AddComponent<T>();
            stop.SetActive(false);
        }
    }

    static GameObject Part(string name, string tag, GameObject parent)
    {
        GameObject part = new GameObject(name);
        part.AddComponent<BoxCollider>();
        return Mount(part, tag, parent);
    }

    static GameObject Mount(GameObject part, string tag, GameObject parent)
    {
        part.tag = tag;
        if (parent != null) part.transform.parent = parent.transform;
        return part;
    }

    /// <summary>Runs frames until done holds, reporting each new guide text; fails after a minute.</summary>
    public void Wait(Func<bool> done)
    {
        for (int i = 0; i < 3000 && !done(); i++)
        {
            Host.Frame();
            string guide = manager.guideText.text;
            if (guide != lastGuide && guide != string.Empty) say("guide: " + guide);
            lastGuide = guide;
        }
        if (!done()) throw new InvalidOperationException("the game did not get there");
    }

    /// <summary>
    /// Waits for the game to show the stop, presses the button, lets the moving part travel the
    /// distance and reports its contact with the stop.
    /// </summary>
    public void Reach(GameObject stop, Action press, GameObject mover, float distance)
    {
        Wait(() => stop.activeInHierarchy);
        press();
        Vector3 start = mover.transform.position;
        Wait(() => Travelled(start, mover.transform.position) >= distance);
        if (!Host.Contact(stop, mover)) throw new InvalidOperationException(mover.name + " cannot touch " + stop.name);
        say(mover.name + " reached " + stop.name);
    }

    static float Travelled(Vector3 from, Vector3 to)
    {
        return Math.Abs(to.x - from.x) + Math.Abs(to.y - from.y) + Math.Abs(to.z - from.z);
    }

    /// <summary>One segment up to the placed bridge: points are its stop zones in the order the game shows them.</summary>
    public void LaySegment(GameObject[] points, GameObject position)
    {
        Reach(points[0], manager.OnPntrUpForward, constructor, 6);
        Reach(points[1], manager.OnPntrUpAsmblyForward, rodHead, 2);
        Wait(() => manager.RodAssemblyDownBtn.activeSelf);
        manager.downRodBTn();
        Reach(points[3], manager.OnPntrUpForward, constructor, 6);
        Reach(points[4], manager.OnPntrUpHydrulicDown, manager.HydrulicPressDownObj, 1);
        Reach(points[5], manager.OnPntrUpAsmblyForward, rodHead, 2);
        Reach(points[6], manager.OnPntrUpForward, constructor, 6);
        Reach(position, manager.OnPntrUpBridgeDown, manager.InternalConstBridge, 1);
    }

    /// <summary>Back to the loader and load the next segment.</summary>
    public void Load()
    {
        Reach(manager.BackConstStopPoint, manager.OnPntrUpBackward, rear, 6);
        Wait(() => manager.loadBridgeBtn.activeSelf);
        manager.loadBridge();
    }

    /// <summary>All five segments, from the start of the level to the complete panel.</summary>
    public void Play()
    {
        GameObject[] first = manager.AllStoppingPoints.Prepend(manager.firstBridgeFirstStop).ToArray();
        GameObject[][] segments = { first, manager.SecondBridgeStoppingPoints, manager.ThirdBridgeStoppingPoints, manager.FourthBridgeStoppingPoints };
        for (int i = 0; i < 4; i++)
        {
            say("segment " + (i + 1));
            LaySegment(segments[i], manager.BridgePosition[i]);
            Load();
        }
        say("segment 5");
        Reach(manager.lastBridgeThirdStopPoint, manager.OnPntrUpForward, constructor, 6);
        Reach(manager.BridgePosition[4], manager.OnPntrUpBridgeDown, manager.InternalSmallConstBridge, 1);
        Wait(() => complete.LevelCompletePanel.activeSelf);
    }
}
