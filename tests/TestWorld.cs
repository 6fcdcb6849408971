using System;
using System.IO;
using UnityEngine;
using Xunit;

// Every test drives the one engine stand-in, whose state is static: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh engine world in the run's own data folder, emptied first.
/// </summary>
public class TestWorld : IDisposable {
    public readonly string dataPath;

    public TestWorld() {
        // One folder a run, emptied for each world: the game keeps paths under it in statics.
        dataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "scripts-tests-" + Environment.ProcessId);
        if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
        EngineHost.Reset(dataPath, null);
        // The game's own statics outlive a world, as they outlive a scene in the game.
        Accounts.current = null;
        SeumUI.interactive = true;
        SpeedrunSelector.active = false;
        Options.active = false;
        Workshop.active = false;
        Hud.showMenu = false;
        Directory.CreateDirectory(System.IO.Path.Combine(dataPath, "UGC"));   // Workshop.init makes it on its first run only
        SimpleTransition.startIntro();
        LevelTransition.forceOpen();
    }

    public void Dispose() {
        EngineHost.Reset(dataPath, null);
    }

    public static void Click(float x, float y) {
        EngineHost.MouseMove(x, y);
        EngineHost.MouseDown(0);
        EngineHost.Step();
        EngineHost.MouseUp(0);
        EngineHost.Step();
    }
}
