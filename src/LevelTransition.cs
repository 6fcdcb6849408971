using UnityEngine;

/// <summary>
/// The black fade between scenes and levels. An outro closes the screen and it stays closed until
/// the next intro (or forceOpen) opens it again. Timed with Time.unscaledTime, so a paused game
/// (timeScale 0) still fades.
/// </summary>
static public class LevelTransition {
    public const float DURATION = 0.5f;

    enum Phase { OPEN, INTRO_WAIT, INTRO, OUTRO, CLOSED }

    static Phase phase = Phase.OPEN;
    static float startTime;
    static int introStartFrame;

    /// <summary>
    /// Sets the transition open, as a scene starts without one.
    /// </summary>
    static public void init() {
        phase = Phase.OPEN;
    }

    /// <summary>
    /// Opens the screen from closed. The fade waits delayFrames frames first, so the hitches of a
    /// scene's first frames do not eat it.
    /// </summary>
    static public void startIntro(int delayFrames = 0) {
        phase = Phase.INTRO_WAIT;
        introStartFrame = Time.frameCount + delayFrames;
    }

    /// <summary>
    /// Closes the screen. A fade already under way continues from its current cover. withSound
    /// plays the UI transition sound.
    /// </summary>
    static public void startOutro(bool withSound = false) {
        if (phase == Phase.CLOSED) {
            return;
        }
        float cover = coverAmount();
        phase = Phase.OUTRO;
        startTime = Time.unscaledTime - cover * DURATION;
        if (withSound && AudioManager.instance != null) {
            AudioManager.playClean2DSound(AudioManager.soundsUI.changeLevelAnimation);
        }
    }

    static public void forceOpen() {
        phase = Phase.OPEN;
    }

    /// <summary>
    /// True when no fade is running: after an intro opened the screen or an outro closed it.
    /// </summary>
    static public bool transitionEnded() {
        advance();
        return phase == Phase.OPEN || phase == Phase.CLOSED;
    }

    static public bool inProgress() {
        return !transitionEnded();
    }

    /// <summary>
    /// Covers the whole screen, whatever matrix is active, with the current cover.
    /// </summary>
    static public void draw() {
        if (Event.current.type != EventType.Repaint) {
            return;
        }
        float cover = coverAmount();
        if (cover <= 0f) {
            return;
        }
        SeumUI.fullscreenQuad(new Color(0f, 0f, 0f, cover));
    }

    static void advance() {
        if (phase == Phase.INTRO_WAIT && Time.frameCount >= introStartFrame) {
            phase = Phase.INTRO;
            startTime = Time.unscaledTime;
        }
        if (phase == Phase.INTRO && Time.unscaledTime - startTime >= DURATION) {
            phase = Phase.OPEN;
        }
        if (phase == Phase.OUTRO && Time.unscaledTime - startTime >= DURATION) {
            phase = Phase.CLOSED;
        }
    }

    /// <summary>
    /// 0 for an open screen, 1 for a closed one.
    /// </summary>
    static float coverAmount() {
        advance();
        switch (phase) {
            case Phase.INTRO_WAIT:
            case Phase.CLOSED:
                return 1f;
            case Phase.INTRO:
                return 1f - Mathf.Clamp01((Time.unscaledTime - startTime) / DURATION);
            case Phase.OUTRO:
                return Mathf.Clamp01((Time.unscaledTime - startTime) / DURATION);
            default:
                return 0f;
        }
    }
}
