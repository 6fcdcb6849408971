using UnityEngine;

/// <summary>
/// A plain full-screen fade to a colour and back, used around the comic strips and the DLC intro
/// and outro. After an outro the screen stays covered, across scene loads, until startIntro.
/// Timed with Time.unscaledTime.
/// </summary>
static public class SimpleTransition {
    public const float DURATION = 1f;

    enum Phase { OPEN, INTRO, OUTRO, CLOSED }

    static Texture texture;
    static Phase phase = Phase.OPEN;
    static float startTime;
    static Color color = Color.black;

    /// <summary>
    /// Runs in every scene's common init. It takes the fade texture and keeps the state, so a
    /// cover left by the previous scene stays until startIntro.
    /// </summary>
    static public void init() {
        texture = Texture2D.whiteTexture;
    }

    /// <summary>
    /// Uncovers the screen, starting fully covered in the last outro's colour.
    /// </summary>
    static public void startIntro() {
        phase = Phase.INTRO;
        startTime = Time.unscaledTime;
    }

    static public void startOutro(Color outroColor) {
        color = outroColor;
        phase = Phase.OUTRO;
        startTime = Time.unscaledTime;
    }

    static public bool inProgress() {
        advance();
        return phase == Phase.INTRO || phase == Phase.OUTRO;
    }

    /// <summary>
    /// Covers the whole screen, whatever matrix is active.
    /// </summary>
    static public void draw() {
        if (Event.current.type != EventType.Repaint) {
            return;
        }
        advance();
        float cover = 0f;
        if (phase == Phase.CLOSED) {
            cover = 1f;
        } else if (phase == Phase.INTRO) {
            cover = 1f - Mathf.Clamp01((Time.unscaledTime - startTime) / DURATION);
        } else if (phase == Phase.OUTRO) {
            cover = Mathf.Clamp01((Time.unscaledTime - startTime) / DURATION);
        }
        if (cover <= 0f) {
            return;
        }
        Matrix4x4 originalMatrix = GUI.matrix;
        Color originalColor = GUI.color;
        GUI.matrix = Matrix4x4.identity;
        GUI.color = new Color(color.r, color.g, color.b, cover);
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), texture);
        GUI.color = originalColor;
        GUI.matrix = originalMatrix;
    }

    static void advance() {
        if (phase == Phase.INTRO && Time.unscaledTime - startTime >= DURATION) {
            phase = Phase.OPEN;
        }
        if (phase == Phase.OUTRO && Time.unscaledTime - startTime >= DURATION) {
            phase = Phase.CLOSED;
        }
    }
}
