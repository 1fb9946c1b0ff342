using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds a scene as the start does and runs the real scripts on the stand-in's frames,
/// with what the game writes out captured.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly StringWriter Output = new();
    readonly TextWriter console = Console.Out;

    protected SceneTest() => Console.SetOut(Output);

    public void Dispose() => Console.SetOut(console);

    protected static void Load(string level)
    {
        Engine.Clear();
        Engine.LevelLoaded = Scenes.Build;
        Scenes.Build(level);
    }

    /// <summary>The scene's object of that name, active or not; null when there is none.</summary>
    protected static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);
}
