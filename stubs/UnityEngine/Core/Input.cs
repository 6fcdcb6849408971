// Stands in for UnityEngine.Input: keys, mouse buttons, mouse position, axes and typed text,
// all from what EngineHost was fed before the frame. Also keeps the frame's GUI events (Event).
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public class Input {
        internal enum FeedKind { Move, Down, Up, KeyDown, KeyUp, Text, Wheel }

        struct FeedItem {
            public FeedKind kind;
            public float a, b;
            public KeyCode key;
            public string text;
        }

        static List<FeedItem> pending = new List<FeedItem>();
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static HashSet<KeyCode> up = new HashSet<KeyCode>();
        static Vector2 guiMouse;
        static Vector2 mouseDelta;
        static float wheel;
        static string typed = "";
        internal static List<Event> frameEvents = new List<Event>();

        // Mouse axes: the pixel delta times Unity's default mouse sensitivity.
        const float MouseSensitivity = 0.1f;

        internal static void ResetState() {
            pending.Clear();
            held.Clear();
            down.Clear();
            up.Clear();
            guiMouse = new Vector2(Screen.width / 2f, Screen.height / 2f);
            mouseDelta = Vector2.zero;
            wheel = 0f;
            typed = "";
            frameEvents = new List<Event>();
        }

        internal static void Feed(FeedKind kind, float a, float b, KeyCode key, string text) {
            pending.Add(new FeedItem { kind = kind, a = a, b = b, key = key, text = text });
        }

        // Applies what was fed since the last frame.
        internal static void BeginFrame() {
            down.Clear();
            up.Clear();
            wheel = 0f;
            typed = "";
            frameEvents = new List<Event>();
            Vector2 start = guiMouse;
            foreach (FeedItem f in pending) {
                switch (f.kind) {
                    case FeedKind.Move: {
                        guiMouse = new Vector2(f.a, f.b);
                        for (int i = 0; i < 7; i++) {
                            if (held.Contains(KeyCode.Mouse0 + i)) {
                                Event drag = NewEvent(EventType.MouseDrag);
                                drag.button = i;
                                frameEvents.Add(drag);
                                break;
                            }
                        }
                        break;
                    }
                    case FeedKind.Down: {
                        KeyCode k = KeyCode.Mouse0 + (int)f.a;
                        held.Add(k);
                        down.Add(k);
                        Event e = NewEvent(EventType.MouseDown);
                        e.button = (int)f.a;
                        frameEvents.Add(e);
                        break;
                    }
                    case FeedKind.Up: {
                        KeyCode k = KeyCode.Mouse0 + (int)f.a;
                        held.Remove(k);
                        up.Add(k);
                        Event e = NewEvent(EventType.MouseUp);
                        e.button = (int)f.a;
                        frameEvents.Add(e);
                        break;
                    }
                    case FeedKind.KeyDown: {
                        held.Add(f.key);
                        down.Add(f.key);
                        if (f.key == KeyCode.Backspace) typed += "\b";
                        if (f.key == KeyCode.Return || f.key == KeyCode.KeypadEnter) typed += "\n";
                        Event e = NewEvent(EventType.KeyDown);
                        e.keyCode = f.key;
                        frameEvents.Add(e);
                        break;
                    }
                    case FeedKind.KeyUp: {
                        held.Remove(f.key);
                        up.Add(f.key);
                        Event e = NewEvent(EventType.KeyUp);
                        e.keyCode = f.key;
                        frameEvents.Add(e);
                        break;
                    }
                    case FeedKind.Text:
                        typed += f.text;
                        foreach (char c in f.text) {
                            Event e = NewEvent(EventType.KeyDown);
                            e.character = c;
                            frameEvents.Add(e);
                        }
                        break;
                    case FeedKind.Wheel: {
                        wheel += f.a;
                        // The ScrollWheel event carries no scroll amount in this stub, unlike
                        // Unity, where Event.delta holds it.
                        frameEvents.Add(NewEvent(EventType.ScrollWheel));
                        break;
                    }
                }
            }
            pending.Clear();
            mouseDelta = guiMouse - start;
        }

        static Event NewEvent(EventType type) {
            return new Event { type = type, screenMouse = guiMouse };
        }

        // The mouse in GUI space (top-left origin), for the Repaint event.
        internal static Vector2 guiMousePosition { get { return guiMouse; } }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }

        public static bool anyKeyDown { get { return down.Count > 0; } }
        public static string inputString { get { return typed; } }

        public static Vector3 mousePosition { get { return new Vector3(guiMouse.x, Screen.height - guiMouse.y, 0f); } }
        /// <summary>
        /// Only a vertical wheel amount is fed, so x is always 0 in this stub, unlike Unity, which
        /// reports horizontal scrolling in x.
        /// </summary>
        public static Vector2 mouseScrollDelta { get { return new Vector2(0f, wheel); } }

        // The mouse axes of the project: this frame's mouse movement and wheel, no smoothing.
        public static float GetAxis(string axisName) {
            switch (axisName) {
                case "SeumMouseAxis1":
                    return mouseDelta.x * MouseSensitivity;
                case "SeumMouseAxis2":
                    return -mouseDelta.y * MouseSensitivity;
                case "MouseAxis3":
                    return wheel;
            }
            throw new ArgumentException("Input Axis " + axisName + " is not setup.\n To change the input settings use: Edit -> Settings -> Input");
        }
    }
}
