using System.IO;
using UnityEngine;

/// <summary>
/// Cosmetic mod flags: the crosshair colour (the first set CrossColor wins, else white) and the
/// projectile trail colour (the first set Trail flag wins). All off by default; on first use a key
/// with a flag's name and the value "true" in the optional Config.yaml turns that flag on.
/// </summary>
public static class ModLoader {
    static ModLoader() {
        load();
    }

    public static void load() {
        string path = System.IO.Path.Combine(Application.persistentDataPath, "Config.yaml");
        var config = File.Exists(path) ? DebugHud.parseYaml(File.ReadAllText(path), path) : null;
        if (config == null) return;
        foreach (var field in typeof(ModLoader).GetFields()) {
            string value;
            if (config.TryGetValue(field.Name, out value) && value == "true") {
                field.SetValue(null, true);
            }
        }
    }

    static public bool CrossColor1 = false;
    static public bool CrossColor2 = false;
    static public bool CrossColor3 = false;
    static public bool CrossColor4 = false;
    static public bool CrossColor5 = false;
    static public bool CrossColor6 = false;
    static public bool CrossColor7 = false;
    static public bool CrossColor8 = false;
    static public bool CrossColor9 = false;

    static public bool TrailRed = false;
    static public bool TrailYellow = false;
    static public bool TrailBlue = false;
    static public bool TrailGreen = false;
    static public bool TrailBlack = false;
    static public bool TrailMagenta = false;
    static public bool TrailWhite = false;
    static public bool TrailLerp1 = false;
    static public bool TrailLerp2 = false;
    static public bool TrailLerp3 = false;
    static public bool TrailLerp4 = false;
    static public bool TrailLerp5 = false;
    static public bool TrailLerp6 = false;
}
