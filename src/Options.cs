/*
 * Draws the options panel in immediate mode. Each draw call turns the current values in
 * GameSettings.settings into list indices, lays out the rows from top to bottom, and writes a
 * value back only when a widget reports a change. init must run before draw, because draw indexes
 * the value and item tables that init builds. update runs every frame to catch the back action and
 * to clear AudioManager's adjusting flags once ADJUSTING_TIME passes with no volume change.
 * volumeRow restarts that timer, and close clears the flags and saves.
 */
using Rewired;
using UnityEngine;

/// <summary>
/// The options panel, opened from the main menu (inGame false) or from the pause menu (inGame
/// true). It edits GameSettings.settings in place and hands the audio values to AudioManager at
/// once; Back (or the back action) closes it and saves the settings.
/// </summary>
static public class Options {
    static public bool active = false;
    static public bool inGame = false;

    /// <summary>
    /// AudioManager keeps one adjusted group audible alone while its slider moves; the flag drops
    /// this long after the last change.
    /// </summary>
    const float ADJUSTING_TIME = 1.5f;

    /// <summary>
    /// Guards init so the tables are built once; later calls return at once.
    /// </summary>
    static bool inited = false;
    /// <summary>
    /// Starting far in the past makes the timeout count as already elapsed, so update keeps
    /// clearing the flags until the first volume change.
    /// </summary>
    static float adjustingTimestamp = -100f;

    static string[] volumeItems;
    static float[] sensitivityValues;
    static string[] sensitivityItems;
    static float[] fovValues;
    static string[] fovItems;
    static string[] crosshairItems;

    const string COLOR_TEXT = "#debd95";
    const string COLOR_TITLE = "#fdb55e";

    /// <summary>
    /// Column starts: the 420-wide label ends at 820, the 420-wide widget ends at 1260 and the
    /// 240-wide extra ends at 1530, all inside the panel at 360 to 1560.
    /// </summary>
    const float ROW_LABEL_X = 400f;
    const float ROW_WIDGET_X = 840f;
    const float ROW_EXTRA_X = 1290f;
    const float ROW_HEIGHT = 50f;
    const float ROW_STEP = 62f;

    static public void init() {
        if (inited) {
            return;
        }
        inited = true;

        CrosshairPsd.init();

        // Eleven entries from "0%" to "100%"; entry i stands for volume i / 10, which is the
        // mapping volumeRow uses.
        volumeItems = new string[11];
        for (int i = 0; i < volumeItems.Length; i++) {
            volumeItems[i] = (i * 10) + "%";
        }

        // Fifty entries from 0.1 to 5.0 in steps of 0.1.
        sensitivityValues = new float[50];
        sensitivityItems = new string[sensitivityValues.Length];
        for (int i = 0; i < sensitivityValues.Length; i++) {
            sensitivityValues[i] = (i + 1) * 0.1f;
            sensitivityItems[i] = sensitivityValues[i].ToString("0.0");
        }

        // Thirteen entries from 60 to 120 in steps of 5.
        fovValues = new float[13];
        fovItems = new string[fovValues.Length];
        for (int i = 0; i < fovValues.Length; i++) {
            fovValues[i] = 60f + i * 5f;
            fovItems[i] = fovValues[i].ToString("0");
        }

        // The labels are 1-based, so crosshair index 0 shows as "1".
        crosshairItems = new string[Crosshair.COUNT];
        for (int i = 0; i < crosshairItems.Length; i++) {
            crosshairItems[i] = (i + 1).ToString();
        }
    }

    /// <summary>
    /// Called every frame while the panel is open.
    /// </summary>
    static public void update() {
        Player player = ReInput.players.GetPlayer(0);
        // The Rewired action id that closes the panel differs between the editor and a build.
        if (Application.isEditor ? player.GetButtonDown(14) : player.GetButtonDown(13)) {
            close();
        }

        // Unscaled time keeps counting while Time.timeScale is 0, so the timeout still runs when
        // the panel is opened from pause.
        if (Time.unscaledTime - adjustingTimestamp > ADJUSTING_TIME) {
            stopAdjusting();
        }
    }

    /// <summary>
    /// Draws the panel in the caller's matrix (layout px).
    /// </summary>
    static public void draw() {
        GameSettings.Settings settings = GameSettings.settings;

        if (inGame) {
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
        }
        SeumUI.quad(new Rect(360f, 50f, 1200f, 980f), SeumUI.transparentBlackDarker);
        SeumUI.label(new Rect(360f, 70f, 1200f, 80f), Strings.UI.options, 48, TextAnchor.MiddleCenter, COLOR_TITLE, "black");

        // Rows start below the title and are ROW_STEP apart, which leaves a 12 px gap under each
        // 50 px row.
        float y = 170f;

        volumeRow(y, "Master volume", ref settings.masterVolume, ref AudioManager.masterVolume, ref AudioManager.adjustingMaster);
        if (SeumUI.checkbox(extraRect(y), ref settings.muteMaster, false, "Mute")) {
            AudioManager.muteMaster = settings.muteMaster;
        }
        y += ROW_STEP;

        volumeRow(y, "Music volume", ref settings.musicVolume, ref AudioManager.musicVolume, ref AudioManager.adjustingMusic);
        if (SeumUI.checkbox(extraRect(y), ref settings.muteMusic, false, "Mute")) {
            AudioManager.muteMusic = settings.muteMusic;
        }
        y += ROW_STEP;

        // Only the sounds and voices rows play a test clip, and only on a change.
        if (volumeRow(y, "Sounds volume", ref settings.soundsVolume, ref AudioManager.soundsVolume, ref AudioManager.adjustingSounds)) {
            AudioManager.playClean2DSound(AudioManager.soundsTest.soundVolumeAdjustment);
        }
        if (SeumUI.checkbox(extraRect(y), ref settings.muteSounds, false, "Mute")) {
            // Muting sounds also mutes UI sounds through the same value.
            AudioManager.muteSounds = AudioManager.muteSoundsUI = settings.muteSounds;
        }
        y += ROW_STEP;

        if (volumeRow(y, "Voices volume", ref settings.voicesVolume, ref AudioManager.voicesVolume, ref AudioManager.adjustingVoices)) {
            AudioManager.playClean2DSound(AudioManager.soundsTest.voicesVolumeAdjustment);
        }
        if (SeumUI.checkbox(extraRect(y), ref settings.muteVoices, false, "Mute")) {
            AudioManager.muteVoices = settings.muteVoices;
        }
        y += ROW_STEP;

        // A stored value off the grid shows as its nearest entry: 1.23 selects index 11 ("1.2").
        // The setting snaps to that entry only when the user changes the list.
        int sensitivity = closestIndex(sensitivityValues, settings.mouseSensitivity);
        rowLabel(y, "Mouse sensitivity");
        if (SeumUI.list(widgetRect(y), ref sensitivity, sensitivityItems)) {
            settings.mouseSensitivity = sensitivityValues[sensitivity];
        }
        // Inversion is the sign of the modifier; toggling it flips the sign and keeps the
        // magnitude.
        bool invertY = settings.mouseLookModifierY < 0f;
        if (SeumUI.checkbox(extraRect(y), ref invertY, false, "Invert Y")) {
            float magnitude = Mathf.Abs(settings.mouseLookModifierY);
            settings.mouseLookModifierY = invertY ? -magnitude : magnitude;
        }
        y += ROW_STEP;

        int fov = closestIndex(fovValues, settings.fov);
        rowLabel(y, "Field of view");
        if (SeumUI.list(widgetRect(y), ref fov, fovItems)) {
            settings.fov = fovValues[fov];
        }
        y += ROW_STEP;

        // The stored level is used directly as an index into QualitySettings.names. A change is
        // applied at once, and Game.syncEffectPrefab runs after it.
        int quality = settings.qualityLevel;
        rowLabel(y, "Quality");
        if (SeumUI.list(widgetRect(y), ref quality, QualitySettings.names)) {
            settings.qualityLevel = quality;
            QualitySettings.SetQualityLevel(quality);
            Game.syncEffectPrefab();
        }
        y += ROW_STEP;

        int crosshair = settings.crosshairIndex;
        rowLabel(y, "Crosshair");
        if (SeumUI.list(widgetRect(y), ref crosshair, crosshairItems, "", true)) {
            settings.crosshairIndex = crosshair;
        }
        // The preview sits right of the picker; the crosshair is laid out at the screen centre.
        Crosshair.draw(ROW_EXTRA_X - CrosshairPsd.crosshair1_x, y + ROW_HEIGHT * 0.5f - CrosshairPsd.crosshair1_y - CrosshairPsd.crosshair1_height * 0.5f);
        y += ROW_STEP;

        // The paired checkboxes sit at 400 and 980, each 540 wide, so the right one ends at 1520.
        SeumUI.checkbox(new Rect(ROW_LABEL_X, y, 540f, ROW_HEIGHT), ref settings.screenshake, false, "Screen shake");
        SeumUI.checkbox(new Rect(ROW_LABEL_X + 580f, y, 540f, ROW_HEIGHT), ref settings.fullscreenEffects, false, "Fullscreen effects");
        y += ROW_STEP;

        SeumUI.checkbox(new Rect(ROW_LABEL_X, y, 540f, ROW_HEIGHT), ref settings.hellium, false, "Hellium");
        // Drunk mode is the reward of its helliku; it shows once that beer is found.
        if (Accounts.current.levels[LevelMetadata.HELLIKU_DRUNK_MODE].tauntFound) {
            SeumUI.checkbox(new Rect(ROW_LABEL_X + 580f, y, 540f, ROW_HEIGHT), ref settings.drunkMode, false, "Drunk mode");
        }

        if (SeumUI.button(new Rect(818f, 875f, 284f, 141f), Strings.UI.back)) {
            close();
        }
    }

    /// <summary>
    /// The flags are cleared before saving, so no group stays audible alone once the panel is gone.
    /// </summary>
    static void close() {
        active = false;
        stopAdjusting();
        GameSettings.flushData();
    }

    /// <summary>
    /// Clearing all four flags first leaves only the flag that volumeRow sets right after this
    /// call, so one group is adjusted at a time.
    /// </summary>
    static void startAdjusting() {
        stopAdjusting();
        adjustingTimestamp = Time.unscaledTime;
    }

    static void stopAdjusting() {
        AudioManager.adjustingMaster = false;
        AudioManager.adjustingMusic = false;
        AudioManager.adjustingSounds = false;
        AudioManager.adjustingVoices = false;
    }

    static void rowLabel(float y, string text) {
        SeumUI.label(new Rect(ROW_LABEL_X, y, 420f, ROW_HEIGHT), text, 28, TextAnchor.MiddleLeft, COLOR_TEXT);
    }

    static Rect widgetRect(float y) {
        return new Rect(ROW_WIDGET_X, y, 420f, ROW_HEIGHT);
    }

    static Rect extraRect(float y) {
        return new Rect(ROW_EXTRA_X, y, 240f, ROW_HEIGHT);
    }

    /// <summary>
    /// A volume row in steps of 10%: a change goes to the setting and to AudioManager at once and
    /// marks that group as the one being adjusted. True when the volume changed.
    /// </summary>
    static bool volumeRow(float y, string caption, ref float setting, ref float audioVolume, ref bool adjusting) {
        // The stored volume maps to an index: 0.74 gives RoundToInt(7.4) = 7, shown as "70%". The
        // clamp keeps out-of-range values within volumeItems.
        int volume = Mathf.Clamp(Mathf.RoundToInt(setting * 10f), 0, 10);
        rowLabel(y, caption);
        if (!SeumUI.list(widgetRect(y), ref volume, volumeItems)) {
            return false;
        }
        // Both the setting and AudioManager's live value get the snapped step, for example 7
        // becomes 0.7.
        setting = audioVolume = volume / 10f;
        startAdjusting();
        // This must follow startAdjusting, which would otherwise clear the flag again.
        adjusting = true;
        return true;
    }

    /// <summary>
    /// Linear scan for the nearest value. The strict &lt; keeps the lower index on a tie, so a fov
    /// of 62.5 picks 60. An empty array returns 0.
    /// </summary>
    static int closestIndex(float[] values, float value) {
        int best = 0;
        for (int i = 1; i < values.Length; i++) {
            if (Mathf.Abs(values[i] - value) < Mathf.Abs(values[best] - value)) {
                best = i;
            }
        }
        return best;
    }
}
