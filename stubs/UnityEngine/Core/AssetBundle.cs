// Stands in for UnityEngine.AssetBundle: no bundle is shipped, so LoadFromFile gives null where
// the file is missing, and a bundle read from an existing file holds no assets.
using System.IO;

namespace UnityEngine {
    public class AssetBundle : Object {
        public static AssetBundle LoadFromFile(string path) {
            if (!File.Exists(path)) {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return new AssetBundle { name = Path.GetFileName(path) };
        }

        public T LoadAsset<T>(string name) where T : Object { return null; }

        public void Unload(bool unloadAllLoadedObjects) { destroyed = true; }
    }
}
