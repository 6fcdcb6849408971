// Stands in for UnityEngine.GUIStyle, GUIStyleState, GUISkin and TextAnchor: the looks that the
// GUI calls are given. Values are kept; nothing is rendered.
namespace UnityEngine {
    public enum TextAnchor {
        UpperLeft = 0,
        UpperCenter = 1,
        MiddleLeft = 3,
        MiddleCenter = 4,
        MiddleRight = 5,
        LowerLeft = 6,
    }

    public class GUIStyleState {
        public Color textColor = Color.black;
    }

    public class GUIStyle {
        public int fontSize;
        public TextAnchor alignment;
        public Font font;
        public bool wordWrap;
        public GUIStyleState normal = new GUIStyleState();

        static GUIStyle m_None;
        public static GUIStyle none { get { return m_None ?? (m_None = new GUIStyle()); } }
    }

    public sealed class GUISkin : Object {
        public GUIStyle label = new GUIStyle { wordWrap = true };
    }
}
