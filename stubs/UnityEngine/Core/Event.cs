// Stands in for UnityEngine.Event and EventType: the IMGUI event of the current OnGUI pass.
// EngineHost makes one per queued input event and one Repaint event a frame.
namespace UnityEngine {
    public enum EventType {
        MouseDown = 0,
        MouseUp = 1,
        MouseMove = 2,
        MouseDrag = 3,
        KeyDown = 4,
        KeyUp = 5,
        ScrollWheel = 6,
        Repaint = 7,
        Layout = 8,
        Ignore = 11,
        Used = 12,
    }

    public sealed class Event {
        // The mouse in screen GUI space (top-left origin), before GUI.matrix and scroll views.
        internal Vector2 screenMouse;

        // Null outside OnGUI, as in Unity.
        public static Event current { get; internal set; }

        public EventType type { get; internal set; }
        public int button { get; internal set; }
        public KeyCode keyCode { get; internal set; }
        public char character { get; internal set; }

        // In the space of the current GUI.matrix and scroll views.
        public Vector2 mousePosition { get { return GUI.ScreenToLocal(screenMouse); } }

        internal static Event Repaint() {
            return new Event { type = EventType.Repaint, screenMouse = Input.guiMousePosition };
        }

        // Marks the event used, so later controls see EventType.Used. A Repaint event can't be
        // used (Unity warns and keeps it).
        public void Use() {
            if (type == EventType.Repaint || type == EventType.Layout) {
                Debug.LogWarning("Event.Use() should not be called for events of type " + type);
                return;
            }
            type = EventType.Used;
        }

        // While a control holds GUIUtility.hotControl, other controls don't get mouse events;
        // otherwise a control in a scroll view gets none while the mouse is out of its visible rect.
        public EventType GetTypeForControl(int controlID) {
            switch (type) {
                case EventType.MouseDown:
                case EventType.MouseUp:
                case EventType.MouseMove:
                case EventType.MouseDrag:
                    if (GUIUtility.hotControl != 0) return GUIUtility.hotControl == controlID ? type : EventType.Ignore;
                    return GUI.InScrollClip(screenMouse) ? type : EventType.Ignore;
            }
            return type;
        }
    }
}
