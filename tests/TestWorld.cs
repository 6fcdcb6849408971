using System;
using System.IO;
using UnityEngine;
using Xunit;

// Every test drives the one engine stand-in, whose state is static: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh engine world in a data folder of its own, removed afterwards.
/// </summary>
public class TestWorld : IDisposable {
    public readonly string dataPath;

    public TestWorld() {
        dataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "scripts-tests-" + Guid.NewGuid().ToString("N"));
        EngineHost.Reset(dataPath, null);
    }

    public void Dispose() {
        EngineHost.Reset(dataPath, null);
        try { Directory.Delete(dataPath, true); } catch (IOException) { }
    }

    public static void Click(float x, float y) {
        EngineHost.MouseMove(x, y);
        EngineHost.MouseDown(0);
        EngineHost.Step();
        EngineHost.MouseUp(0);
        EngineHost.Step();
    }
}
