// The launcher's input script: one event a line, "FRAME VERB ARGS" (frames count from 1, the
// first Step). Lines starting with '#' are comments.
//   click X Y             left button down at X,Y (screen pixels, y down), up next frame
//   rclick X Y            the same with the right button
//   move X Y              the mouse moves to X,Y
//   key KEYCODE           press (a KeyCode name: the keys the scripts read), release next frame
//   holdkey KEYCODE N     press, release N frames later
//   hold ID N             Rewired action ID at 1 for N frames
//   axis ID VALUE N       Rewired action ID at VALUE for N frames
//   text STRING           typed characters (the rest of the line)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class InputScript {
    readonly Dictionary<int, List<Action>> actions = new Dictionary<int, List<Action>>();

    public static InputScript Load(string path) {
        InputScript script = new InputScript();
        string[] lines = File.ReadAllLines(path);
        for (int n = 0; n < lines.Length; n++) {
            string line = lines[n].Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            try {
                script.Parse(line);
            } catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
                throw new FormatException(path + ":" + (n + 1) + ": bad input line '" + line + "'", e);
            }
        }
        return script;
    }

    void Parse(string line) {
        string[] head = line.Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
        int frame = int.Parse(head[0], CultureInfo.InvariantCulture);
        string rest = head.Length > 2 ? head[2] : "";
        string[] a = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        switch (head[1]) {
            case "click":
            case "rclick": {
                int button = head[1] == "click" ? 0 : 1;
                float x = F(a[0]), y = F(a[1]);
                At(frame, () => { EngineHost.MouseMove(x, y); EngineHost.MouseDown(button); });
                At(frame + 1, () => EngineHost.MouseUp(button));
                break;
            }
            case "mousehold": {
                float x = F(a[0]), y = F(a[1]);
                int button = I(a[2]);
                At(frame, () => { EngineHost.MouseMove(x, y); EngineHost.MouseDown(button); });
                At(frame + I(a[3]), () => EngineHost.MouseUp(button));
                break;
            }
            case "move": {
                float x = F(a[0]), y = F(a[1]);
                At(frame, () => EngineHost.MouseMove(x, y));
                break;
            }
            case "key": {
                KeyCode key = Key(a[0]);
                At(frame, () => EngineHost.KeyDown(key));
                At(frame + 1, () => EngineHost.KeyUp(key));
                break;
            }
            case "holdkey": {
                KeyCode key = Key(a[0]);
                At(frame, () => EngineHost.KeyDown(key));
                At(frame + I(a[1]), () => EngineHost.KeyUp(key));
                break;
            }
            case "hold": {
                int id = I(a[0]);
                At(frame, () => Rewired.ReInput.SetAction(id, 1f));
                At(frame + I(a[1]), () => Rewired.ReInput.SetAction(id, 0f));
                break;
            }
            case "axis": {
                int id = I(a[0]);
                float value = F(a[1]);
                At(frame, () => Rewired.ReInput.SetAction(id, value));
                At(frame + I(a[2]), () => Rewired.ReInput.SetAction(id, 0f));
                break;
            }
            case "text":
                At(frame, () => EngineHost.TypeText(rest));
                break;
            case "wheel": {
                float notches = F(a[0]);
                At(frame, () => EngineHost.MouseWheel(notches));
                break;
            }
            default:
                throw new FormatException("unknown verb " + head[1]);
        }
    }

    void At(int frame, Action action) {
        if (!actions.TryGetValue(frame, out List<Action> list)) actions[frame] = list = new List<Action>();
        list.Add(action);
    }

    // Feeds the events of this frame; called before its Step.
    public void Feed(int frame) {
        if (actions.TryGetValue(frame, out List<Action> list)) {
            foreach (Action action in list) action();
        }
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
    static int I(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }
    static KeyCode Key(string s) { return (KeyCode)Enum.Parse(typeof(KeyCode), s, true); }
}
