/*
 * Holds debug switches and, once per run, reads an optional Config.yaml from the persistent data
 * path, applying decal, frame-rate and screen overrides. parseYaml is a small line-based reader
 * that accepts only key: "quoted value" pairs. It returns a string dictionary, or null on
 * malformed input. init feeds it, and parseConfigInt converts integer entries, using -1 to mean
 * not set. The update, draw and render hooks are empty, and isCapturingMouse always returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Rewired;

public static class DebugHud {
    public const bool debugAudioVisualEditorActive = false;
    public const bool disableMovementEasterEggs = false;
    public const bool debugDisableCameraEffects = false;
    public const bool debugFeedbackActive = false;
    public const bool debugDisableMetalSign = false;
    public const bool debugDrawLines = false;
    public const bool disableRegularHud = false;
    public const bool showShootingDebug = false;
    public const bool debugLightningMode = false;

    public const float modifiedTimescale = 1.0f;
    public const float frozenTime = 0;


    public const bool flyMode = false;

    public static bool decalsDisabled = false;

    public static int forceWidth = -1;
    public static int forceHeight = -1;
    public static int forceWindowMode = -1;

    static Dictionary<string, string> optionalConfig;
    /// <summary>
    /// These builders are shared static state, so two parseYaml calls running at the same time
    /// would mix their text; each call clears both builders at its start.
    /// </summary>
    static StringBuilder sharedTextBuilder = new StringBuilder(1024);
    static StringBuilder sharedLookupBuilder = new StringBuilder(64);
    /// <summary>
    /// Works in three modes: reading a key up to ':', skipping ahead to an opening quote, then
    /// reading the quoted value. For example, title: "a\nb" yields key title and value a, newline,
    /// b. Spaces and tabs in a key are dropped, so my key becomes mykey. A later duplicate key
    /// overwrites an earlier one. If a newline arrives before the opening quote, the key text is
    /// kept and gets prefixed onto the next line's key.
    /// </summary>
    public static Dictionary<string, string> parseYaml(string text, string debugLocation = "") {
        var returnObj = new Dictionary<string, string>();

        sharedTextBuilder.Length = 0;
        sharedLookupBuilder.Length = 0;

        var inLookup = true;
        var inString = false;
        var currentLine = 1;
        var inEscapeSequence = false;

        foreach (char c in text) {
            if(inLookup) {
                if(c == ' ' || c == '\t' || c == '\r') {
                    // ignore these
                } else if(c == '\n') {
                    // In key mode a newline is accepted only while the key is empty. Blank lines
                    // pass through, but a key line without ':' is rejected.
                    if(sharedLookupBuilder.Length != 0) {
                        Debug.LogError("New line not expected at line " + currentLine + " in file " + debugLocation + ".yaml");
                        return null;
                    }
                } else if(c == ':') {
                    inLookup = false;
                } else {
                    sharedLookupBuilder.Append(c);
                }
            } else if(inString) {
                if(inEscapeSequence) {
                    if(c == 'n') {
                        sharedTextBuilder.Append('\n');
                    } else {
                        sharedTextBuilder.Append(c);
                    }
                    inEscapeSequence = false;
                } else if(c == '\\') {
                    inEscapeSequence = true;
                } else if(c == '"') {
                    var value = sharedTextBuilder.ToString();
                    var key = sharedLookupBuilder.ToString();

                    returnObj[key] = value;

                    sharedLookupBuilder.Length = 0;
                    sharedTextBuilder.Length = 0;
                    inString = false;
                    if(inEscapeSequence) {
                        Debug.LogError("Didn't expect to end string with escaping activated! At line " + currentLine + " in file " + debugLocation + ".yaml");
                        return null;
                    }
                } else {
                    // A value must close on its own line; a raw newline inside quotes aborts the
                    // whole parse.
                    if(c == '\n') {
                        Debug.LogError("New line not expected at line " + currentLine + " in file " + debugLocation + ".yaml");
                        return null;
                    }
                    sharedTextBuilder.Append(c);
                }
            } else {
                // After a closing quote, characters up to the newline are skipped, unless one of
                // them is another quote.
                if(c == '"') {
                    inString = true;
                } else if(c == '\n') {
                    inLookup = true;
                }
            }

            if(c == '\n') {
                currentLine++;
            }
        }

        // A value still open at the end of the text is discarded without an error.
        return returnObj;
    }

    /// <summary>
    /// Returns defaultValue when the key is absent or its text is not an integer.
    /// </summary>
    static int parseConfigInt(Dictionary<string, string> config, string name, int defaultValue = -1) {
        int returnVal = defaultValue;
        if(optionalConfig.ContainsKey(name)) {
            // A failed TryParse sets returnVal to 0, so the else branch restores defaultValue.
            if(Int32.TryParse(optionalConfig[name], out returnVal)) {
                Debug.Log("Setting '" + name + "' to: " + returnVal);
            } else {
                returnVal = defaultValue;
            }
        }
        return returnVal;
    }

    static bool optionalConfigChecked = false;

    /// <summary>
    /// Guarded by optionalConfigChecked, so the file is read only on the first call; later calls do
    /// nothing, even if the file has changed. A malformed file makes parseYaml return null, and
    /// then no setting is applied.
    /// </summary>
    public static void init() {
        if(!optionalConfigChecked) {
            optionalConfigChecked = true;
            string optionalConfigPath = System.IO.Path.Combine(Application.persistentDataPath, "Config.yaml");
            if(File.Exists(optionalConfigPath)) {
                optionalConfig = DebugHud.parseYaml(File.ReadAllText(optionalConfigPath), optionalConfigPath);
                if(optionalConfig != null) {
                    if(optionalConfig.ContainsKey("decalsDisabled")) {
                        Boolean decalsEnabledTmp = false;
                        // Only text Boolean.TryParse accepts, such as true or False, changes
                        // decalsDisabled; anything else leaves its current value.
                        Boolean outVerified = Boolean.TryParse(optionalConfig["decalsDisabled"], out decalsEnabledTmp);
                        if(outVerified) {
                            decalsDisabled = decalsEnabledTmp;
                            Debug.Log("Setting 'decalsDisabled' to: " + decalsEnabledTmp);
                        }
                    }

                    int targetFrameRate = parseConfigInt(optionalConfig, "targetFrameRate", -1);
                    // -1 doubles as absent, so a configured value of -1 is treated as not set.
                    if(targetFrameRate != -1) {
                        Application.targetFrameRate = targetFrameRate;
                    }

                    
                    // Width and height are applied in separate SetResolution calls, each taking
                    // the other dimension and the mode from Screen at that moment. The local
                    // variable shadows the static field, which is why the assignment uses the
                    // DebugHud prefix.
                    int forceWidth                  = parseConfigInt(optionalConfig, "forceWidth")                ;
                    if(forceWidth != -1) {
                        DebugHud.forceWidth = forceWidth;
                        Screen.SetResolution(forceWidth, Screen.height, Screen.fullScreenMode);
                    }
                    
                    int forceHeight                 = parseConfigInt(optionalConfig, "forceHeight");
                    if(forceHeight != -1) {
                        DebugHud.forceHeight = forceHeight;
                        Screen.SetResolution(Screen.width, forceHeight, Screen.fullScreenMode);
                    }
                    
                    int forceWindowMode             = parseConfigInt(optionalConfig, "forceWindowMode");
                    if(forceWindowMode != -1) {
                        DebugHud.forceWindowMode = forceWindowMode;
                        // The integer is cast straight to FullScreenMode, so configured values
                        // follow that enum's numbering.
                        Screen.SetResolution(Screen.width, Screen.height, (FullScreenMode)forceWindowMode);
                    }
                    
                } 

                return;
                
            } else {
                Debug.Log("No optional config found at: " + optionalConfigPath);
            }
        }
    }

    /// <summary>
    /// Left empty, as are draw and performPostRender below, so calling them has no effect.
    /// </summary>
    public static void performUpdate() {
    }


    public static bool isCapturingMouse()
    {
        return false;
    }

    public static void draw(MonoBehaviour referenceForWebRequests) {
    }

    public static void performPostRender() {
    }
}
