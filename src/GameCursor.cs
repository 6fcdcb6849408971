using UnityEngine;

/// <summary>
/// The software cursor. The hardware cursor is kept hidden inside the window while locked, and
/// the game draws its own cursor and hit-tests against it. The device position is sampled from
/// Input.mousePosition (screen px, origin bottom-left) once a frame and kept on the screen.
/// </summary>
static public class GameCursor {
    public const float SIZE = 32f;

    /// <summary>
    /// Whether draw() shows the cursor; the scenes set it every frame.
    /// </summary>
    static public bool show = false;

    static bool inited = false;
    static bool locked = false;
    static Texture texture;

    static Vector2 devicePosition;
    static int sampledFrame = -1;

    /// <summary>
    /// The cursor in the space of the current GUI.matrix (layout px, y down), so it can be tested
    /// against the rects drawn under that matrix.
    /// </summary>
    static public Vector2 position {
        get {
            sample();
            Vector3 screenPoint = new Vector3(devicePosition.x, Screen.height - devicePosition.y, 0f);
            Vector3 point = GUI.matrix.inverse.MultiplyPoint3x4(screenPoint);
            return new Vector2(point.x, point.y);
        }
    }

    /// <summary>
    /// The cursor in screen px with the origin at the bottom left, as Camera.ScreenPointToRay
    /// takes it.
    /// </summary>
    static public Vector2 positionDeviceYRev() {
        sample();
        return devicePosition;
    }

    static public void init() {
        if (inited) {
            return;
        }
        inited = true;

        texture = Resources.Load<Texture>("GameCursor/cursor");
    }

    /// <summary>
    /// Called once a frame from Update: takes this frame's mouse position.
    /// </summary>
    static public void performUpdate() {
        sampledFrame = -1;
        sample();
    }

    /// <summary>
    /// Draws the cursor with its tip at position, on Repaint, when show is set.
    /// </summary>
    static public void draw() {
        if (!show || Event.current.type != EventType.Repaint) {
            return;
        }
        Vector2 point = position;
        GUI.DrawTexture(new Rect(point.x, point.y, SIZE, SIZE), texture);
    }

    /// <summary>
    /// Captures the mouse: the hardware cursor is hidden and kept inside the window.
    /// </summary>
    static public void lockCursor() {
        locked = true;
        syncCursorLock();
    }

    static public void unlockCursor() {
        locked = false;
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    /// <summary>
    /// Applies the lock again; the system drops it when the window loses the focus.
    /// </summary>
    static public void syncCursorLock() {
        if (locked) {
            Cursor.lockState = CursorLockMode.Confined;
            Cursor.visible = false;
        }
    }

    static void sample() {
        if (sampledFrame == Time.frameCount) {
            return;
        }
        sampledFrame = Time.frameCount;
        Vector3 mouse = Input.mousePosition;
        devicePosition = new Vector2(Mathf.Clamp(mouse.x, 0f, Screen.width), Mathf.Clamp(mouse.y, 0f, Screen.height));
    }
}
