// Stands in for UnityEngine.GUI and UnityEngine.GUIUtility (immediate-mode GUI). Nothing is
// drawn: in the Repaint pass each drawing call notes what it drew (texture name or text, and the
// rect in screen space after GUI.matrix) into EngineHost.LastRepaint. Buttons and text fields
// answer from the event of the pass (Event.current).
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public enum FocusType { Keyboard = 1, Passive = 2 }

    public class GUI {
        static Matrix4x4 m_Matrix = Matrix4x4.identity;
        static GUISkin skinInUse = new GUISkin();
        static List<Vector2> scrollOffsets = new List<Vector2>();
        static List<Rect> scrollClips = new List<Rect>();
        internal static List<DrawRecord> recording;

        public static Color color { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool changed { get; set; }

        public static Matrix4x4 matrix {
            get { return m_Matrix; }
            set { m_Matrix = value; }
        }

        // Unity's default skin; changes to its styles last.
        public static GUISkin skin { get { return skinInUse; } }

        internal static void ResetState() {
            skinInUse = new GUISkin();
            recording = null;
            GUIUtility.hotControl = 0;
            GUIUtility.keyboardControl = 0;
            Event.current = null;
            BeginOnGUI(0);
        }

        // The state that Unity resets before each OnGUI call.
        internal static void BeginOnGUI(int ownerId) {
            m_Matrix = Matrix4x4.identity;
            color = Color.white;
            contentColor = Color.white;
            changed = false;
            scrollOffsets.Clear();
            scrollClips.Clear();
            GUIUtility.BeginIds(ownerId);
        }

        // Space conversions: screen GUI space (top-left origin) <-> the space of the current
        // matrix and scroll views.

        static Vector2 Offset {
            get {
                Vector2 o = Vector2.zero;
                foreach (Vector2 v in scrollOffsets) o += v;
                return o;
            }
        }

        internal static Vector2 ScreenToLocal(Vector2 screen) {
            Vector3 p = m_Matrix.inverse.MultiplyPoint3x4(new Vector3(screen.x, screen.y, 0f));
            return new Vector2(p.x, p.y) - Offset;
        }

        static Vector2 LocalToScreen(Vector2 local) {
            Vector2 l = local + Offset;
            Vector3 p = m_Matrix.MultiplyPoint3x4(new Vector3(l.x, l.y, 0f));
            return new Vector2(p.x, p.y);
        }

        static Rect ScreenRect(Rect r) {
            Vector2 a = LocalToScreen(new Vector2(r.xMin, r.yMin));
            Vector2 b = LocalToScreen(new Vector2(r.xMax, r.yMax));
            return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
        }

        // Whether a screen point lies in the visible rect of the innermost open scroll view (true
        // when none is open): the mouse elsewhere reaches no control inside it.
        internal static bool InScrollClip(Vector2 screen) {
            return scrollClips.Count == 0 || scrollClips[scrollClips.Count - 1].Contains(screen);
        }

        static Event CurrentEvent {
            get {
                if (Event.current == null) throw new ArgumentException("You can only call GUI functions from inside OnGUI.");
                return Event.current;
            }
        }

        static bool IsRepaint { get { return CurrentEvent.type == EventType.Repaint; } }

        static void Record(string what, Rect position) {
            if (recording != null && what.Length > 0) recording.Add(new DrawRecord { what = what, rect = ScreenRect(position), color = color });
        }

        public static void DrawTexture(Rect position, Texture image) {
            if (!IsRepaint) return;
            if (image == null) {
                Debug.LogWarning("null texture passed to GUI.DrawTexture");
                return;
            }
            Record(image.name, position);
        }

        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) {
            if (IsRepaint && image != null) Record(image.name, position);
        }

        // Label and Box only draw.

        public static void Label(Rect position, string text) { Label(position, text, null); }

        public static void Label(Rect position, string text, GUIStyle style) {
            if (IsRepaint) Record(text ?? "", position);
        }

        public static void Box(Rect position, string text) { Box(position, text, null); }

        public static void Box(Rect position, string text, GUIStyle style) {
            if (IsRepaint) Record(text ?? "", position);
        }

        // True on a left MouseDown inside the rect; the event is then used.
        public static bool Button(Rect position, string text) {
            int id = GUIUtility.GetControlID(FocusType.Passive);
            Event e = CurrentEvent;
            switch (e.GetTypeForControl(id)) {
                case EventType.MouseDown:
                    if (e.button == 0 && position.Contains(e.mousePosition)) {
                        changed = true;
                        e.Use();
                        return true;
                    }
                    break;
                case EventType.Repaint:
                    Record(text ?? "", position);
                    break;
            }
            return false;
        }

        // A click inside gives the field the keyboard; typed characters (up to maxLength) and
        // Backspace then edit the text, which is returned.
        public static string TextField(Rect position, string text, int maxLength) {
            if (text == null) text = "";
            int id = GUIUtility.GetControlID(FocusType.Keyboard);
            Event e = CurrentEvent;
            switch (e.GetTypeForControl(id)) {
                case EventType.MouseDown:
                    if (position.Contains(e.mousePosition)) {
                        GUIUtility.keyboardControl = id;
                        e.Use();
                    }
                    break;
                case EventType.KeyDown:
                    if (GUIUtility.keyboardControl != id) break;
                    if (e.keyCode == KeyCode.Backspace) {
                        if (text.Length > 0) text = text.Substring(0, text.Length - 1);
                    } else if (e.character != '\0' && !char.IsControl(e.character)) {
                        if (text.Length < maxLength) text += e.character;
                    } else {
                        break;
                    }
                    changed = true;
                    e.Use();
                    break;
                case EventType.Repaint:
                    Record(text, position);
                    break;
            }
            return text;
        }

        // The content is laid out at position minus the scroll position (no scroll bars); it is
        // visible (and takes the mouse) only inside position, within the enclosing views.
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) {
            GUIUtility.GetControlID(FocusType.Passive);
            Rect clip = ScreenRect(position);
            if (scrollClips.Count > 0) {
                Rect outer = scrollClips[scrollClips.Count - 1];
                clip.xMin = Math.Max(clip.xMin, outer.xMin);
                clip.yMin = Math.Max(clip.yMin, outer.yMin);
                clip.xMax = Math.Min(clip.xMax, outer.xMax);
                clip.yMax = Math.Min(clip.yMax, outer.yMax);
            }
            scrollClips.Add(clip);
            scrollOffsets.Add(new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y));
            return scrollPosition;
        }

        public static void EndScrollView() {
            if (scrollOffsets.Count > 0) scrollOffsets.RemoveAt(scrollOffsets.Count - 1);
            if (scrollClips.Count > 0) scrollClips.RemoveAt(scrollClips.Count - 1);
        }
    }

    public class GUIUtility {
        static int idBase;
        static int idCount;

        public static int hotControl { get; set; }
        public static int keyboardControl { get; set; }

        // Ids count up from a base per script, so they stay the same from one pass to the next as
        // long as the calls come in the same order.
        internal static void BeginIds(int ownerId) {
            idBase = ownerId * 10000;
            idCount = 0;
        }

        public static int GetControlID(FocusType focus) { return idBase + ++idCount; }
    }
}
