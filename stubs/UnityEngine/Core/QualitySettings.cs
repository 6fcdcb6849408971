// Stands in for UnityEngine.QualitySettings and UnityEngine.RenderSettings: the values set are
// kept; nothing is rendered.
using System;

namespace UnityEngine {
    public class QualitySettings {
        // The project's quality levels, lowest first (the names the scripts look up); the player
        // starts at the highest, as a standalone build does by default.
        static readonly string[] levelNames = { "SeumLowest", "SeumNormal", "SeumUltra" };
        static int level = levelNames.Length - 1;

        public static string[] names { get { return (string[])levelNames.Clone(); } }

        public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }

        public static void SetQualityLevel(int index, bool applyExpensiveChanges) {
            level = Math.Clamp(index, 0, levelNames.Length - 1);
        }
        public static int GetQualityLevel() { return level; }

        internal static void ResetState() { level = levelNames.Length - 1; }
    }

    public class RenderSettings {
        public static Material skybox { get; set; }

        internal static void ResetState() { skybox = null; }
    }
}
