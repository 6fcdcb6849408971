// Stands in for UnityEngine.Application: the data folders that EngineHost.Reset sets, Quit (which
// the launcher sees through EngineHost.QuitRequested) and OpenURL (logged, nothing opens).
using System.IO;

namespace UnityEngine {
    public class Application {
        static string m_PersistentDataPath = "";
        static string m_DataPath = "";

        public static string persistentDataPath { get { return m_PersistentDataPath; } }
        public static string dataPath { get { return m_DataPath; } }
        public static bool isEditor { get { return false; } }
        public static int targetFrameRate { get; set; } = -1;

        public static void Quit() { EngineHost.QuitRequested = true; }

        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

        internal static void ResetState(string persistentPath) {
            m_PersistentDataPath = persistentPath;
            m_DataPath = Path.Combine(persistentPath, "Data");
            targetFrameRate = -1;
        }
    }
}
