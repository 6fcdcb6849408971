// Stands in for UnityEngine.Screen (1920 x 1080 until SetResolution), UnityEngine.FullScreenMode,
// UnityEngine.Cursor and UnityEngine.CursorLockMode: the values set are kept, nothing is shown.
namespace UnityEngine {
    public class Screen {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static FullScreenMode fullScreenMode { get; private set; }

        public static void SetResolution(int width, int height, FullScreenMode fullscreenMode) {
            // Width and height change at once here; Unity applies a new resolution only when the
            // current frame ends.
            Screen.width = width;
            Screen.height = height;
            fullScreenMode = fullscreenMode;
        }

        internal static void ResetState() {
            SetResolution(1920, 1080, FullScreenMode.ExclusiveFullScreen);
        }
    }

    public enum FullScreenMode { ExclusiveFullScreen = 0, FullScreenWindow = 1, MaximizedWindow = 2, Windowed = 3 }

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
