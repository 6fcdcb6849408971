// Stands in for UnityEngine.AssetBundle: it reads no bundle format, so LoadFromFile fails for every
// file as the engine does for a file that isn't a bundle, and no bundle is ever loaded.
namespace UnityEngine {
    public class AssetBundle : Object {
        public static AssetBundle LoadFromFile(string path) {
            Debug.LogError("Unable to read header from archive file: " + path);
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object { return null; }

        public void Unload(bool unloadAllLoadedObjects) { destroyed = true; }
    }
}
