// Stands in for UnityEngine.Screen (a fixed 1920 x 1080 screen), UnityEngine.Cursor and
// UnityEngine.CursorLockMode: the values set are kept, nothing is shown.
namespace UnityEngine {
    public class Screen {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public enum CursorLockMode { None = 0, Locked = 1, Confined = 2 }

    public class Cursor {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }

        internal static void ResetState() {
            visible = true;
            lockState = CursorLockMode.None;
        }
    }
}
