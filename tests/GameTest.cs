using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install: an empty scene at frame 0, no PlayerPrefs, no ad ready or
/// shown, and every static of the game's scripts back at its default.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        AdLog.Reset();
        foreach (FieldInfo field in typeof(Level8Manager).Assembly.GetTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly))
        {
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        }
    }

    protected static GameObject Zone<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject zone = new GameObject(name);
        zone.AddComponent<BoxCollider>();
        zone.AddComponent<MeshRenderer>();
        zone.AddComponent<Animator>();
        zone.AddComponent<T>();
        return zone;
    }

    protected static GameObject Tagged(string name, string tag)
    {
        GameObject thing = new GameObject(name);
        thing.tag = tag;
        thing.AddComponent<BoxCollider>();
        return thing;
    }
}
