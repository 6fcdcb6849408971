using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// The player's options, shared by all accounts, saved with BinaryFormatter to
/// Application.persistentDataPath/settings.sav.
/// </summary>
public class GameSettings {
    [Serializable]
    public class Settings {
        public float masterVolume = 1f;
        public float musicVolume = 1f;
        public float soundsVolume = 1f;
        public float voicesVolume = 1f;
        public bool muteMaster = false;
        public bool muteMusic = false;
        public bool muteSounds = false;
        public bool muteVoices = false;

        /// <summary>
        /// Vertical field of view in degrees, before the speed effect is added.
        /// </summary>
        public float fov = 60f;
        public float mouseSensitivity = 1f;

        /// <summary>
        /// 1 for normal vertical look, -1 for inverted.
        /// </summary>
        public float mouseLookModifierY = 1f;

        public bool screenshake = true;
        public bool fullscreenEffects = true;

        /// <summary>
        /// Rewards unlocked by helliku beers; off until the player turns them on.
        /// </summary>
        public bool drunkMode = false;
        public bool hellium = false;

        /// <summary>
        /// Index into CrosshairPsd's crosshairs.
        /// </summary>
        public int crosshairIndex = 0;

        /// <summary>
        /// Index into QualitySettings.names; the engine's level when first run.
        /// </summary>
        public int qualityLevel = QualitySettings.GetQualityLevel();
    }

    static public Settings settings;

    static string settingsPath() {
        return System.IO.Path.Combine(Application.persistentDataPath, "settings.sav");
    }

    /// <summary>
    /// Loads the saved settings, or the defaults, once, and applies the quality level.
    /// </summary>
    static public void init() {
        if (settings != null) return;

        string path = settingsPath();
        if (File.Exists(path)) {
            using (FileStream stream = File.OpenRead(path)) {
                settings = (Settings)new BinaryFormatter().Deserialize(stream);
            }
        } else {
            settings = new Settings();
        }
        QualitySettings.SetQualityLevel(settings.qualityLevel);
    }

    static public void flushData() {
        using (FileStream stream = File.Create(settingsPath())) {
            new BinaryFormatter().Serialize(stream, settings);
        }
    }

    /// <summary>
    /// The texts in Strings are English only.
    /// </summary>
    static public bool isRussianLanguage() {
        return false;
    }
}
