// The start: does the engine player's part and nothing more. It loads the first scene, steps
// frames at the fixed step until Application.Quit or N frames, feeds the input script, and prints
// every log line, "scene: NAME" on each scene load and (--show N) what frame N's Repaint drew.
//   dotnet run --project launcher -- [--scene NAME] [--frames N] [--input FILE] [--data DIR] [--show N]
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {
    public static int Main(string[] args) {
        string scene = Scenes.First;
        string inputFile = null;
        string dataDir = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "data");
        int frames = 600;
        int show = -1;
        for (int i = 0; i < args.Length; i++) {
            string value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i]) {
                case "--scene": scene = value; i++; break;
                case "--frames": frames = int.Parse(value, CultureInfo.InvariantCulture); i++; break;
                case "--input": inputFile = value; i++; break;
                case "--data": dataDir = value; i++; break;
                case "--show": show = int.Parse(value, CultureInfo.InvariantCulture); i++; break;
                default:
                    Console.Error.WriteLine("usage: launcher [--scene NAME] [--frames N] [--input FILE] [--data DIR] [--show N]");
                    return 2;
            }
        }

        try {
            EngineHost.Reset(dataDir, null);
            Scenes.RegisterAll();
            EngineHost.SceneLoaded += name => Console.WriteLine("scene: " + name);
            InputScript input = inputFile != null ? InputScript.Load(inputFile) : new InputScript();

            SceneManager.LoadScene(scene);
            for (int frame = 1; frame <= frames && !EngineHost.QuitRequested; frame++) {
                input.Feed(frame);
                EngineHost.Step();
                // An unknown first scene: Unity's error line was printed and nothing loaded.
                if (frame == 1 && !string.Equals(SceneManager.GetActiveScene().name, scene, StringComparison.OrdinalIgnoreCase)) return 1;
                if (frame == show) PrintRepaint();
            }
            return 0;
        } catch (Exception e) {
            Console.WriteLine("exception: " + e);
            return 1;
        }
    }

    // One line a drawing call: "what @ x,y wxh" in screen space, and its colour when not white.
    static void PrintRepaint() {
        foreach (DrawRecord d in EngineHost.LastRepaint) Console.WriteLine(d.ToString());
    }
}
