// What every test shares: a fresh engine and fresh game statics, frames of 1/30 s, taps and keys,
// and what the last frame drew. The engine and the scripts hold static state, so tests run one at
// a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    /// <summary>The build indexes the scripts asked to load, in order.</summary>
    protected readonly List<int> loads = new List<int>();

    /// <summary>Every static field of the game's classes with the value it starts with.</summary>
    static readonly (FieldInfo field, object value)[] statics = typeof(GamePlay).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly && !field.FieldType.ContainsGenericParameters)
        .Select(field => (field, field.GetValue(null))).ToArray();

    protected Play()
    {
        Host.Reset();
        foreach (var (field, value) in statics) field.SetValue(null, value);
        Screen.width = 1280;
        Screen.height = 720;
        Host.build = index =>
        {
            loads.Add(index);
            Scenes.Build(index);
        };
    }

    protected static void Run(int frames = 1)
    {
        for (int i = 0; i < frames; i++) Host.Frame(1 / 30f);
    }

    protected static void Wait(float seconds) => Run((int)Math.Round(seconds * 30));

    protected static void Tap(float x, float y)
    {
        Host.tap = new Vector3(x, y, 0);
        Run();
    }

    /// <summary>Taps the middle of the button, texture or label of that name that the last frame drew.</summary>
    protected static void Tap(string what)
    {
        var rect = Drawn(what).rect;
        Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
    }

    protected static void Press(KeyCode key)
    {
        Host.pressed.Add(key);
        Run();
    }

    protected static Drawn Drawn(string what) => Host.drawn.First(drawn => drawn.what == what);
    protected static bool Shows(string what) => Host.drawn.Any(drawn => drawn.what == what);
    protected static int Count(string what) => Host.drawn.Count(drawn => drawn.what == what);

    /// <summary>Loads a level of the example (1 to 10) and presses its Continue button.</summary>
    protected static void StartLevel(int level)
    {
        Host.Load(level + 1);
        Run();
        Scenes.start.continueBtn();
        Run();
    }

    protected static GameObject Player()
    {
        var player = new GameObject("Player");
        player.AddComponent<CapsuleCollider>();
        new GameObject("Terrain").AddComponent<Terrain>();
        return player;
    }
}
