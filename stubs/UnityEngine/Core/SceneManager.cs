// Stands in for UnityEngine.SceneManagement.SceneManager and Scene: a scene is a builder
// registered with EngineHost.RegisterScene; LoadScene takes effect at the end of the frame.
namespace UnityEngine.SceneManagement {
    public struct Scene {
        internal string m_Name;

        public string name { get { return m_Name; } }
    }

    public class SceneManager {
        public static void LoadScene(string sceneName) {
            if (!EngineHost.RequestScene(sceneName)) {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.\nTo add a scene to the build settings use the menu File->Build Settings...");
            }
        }

        public static Scene GetActiveScene() {
            return new Scene { m_Name = EngineHost.activeScene };
        }
    }
}
