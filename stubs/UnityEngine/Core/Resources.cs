// Stands in for UnityEngine.Resources: TextAssets from the files under EngineHost.ResourcesRoot,
// prefabs from the builders registered with EngineHost.RegisterPrefab, and blank placeholders for
// the art that is not shipped (textures, materials, sounds, fonts, meshes...). Paths are
// case-insensitive, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
    public class Resources {
        static Dictionary<string, Object> cache = new Dictionary<string, Object>();

        static readonly HashSet<string> artTypes = new HashSet<string> {
            "Texture", "Texture2D", "RenderTexture", "Cubemap", "Material", "Shader", "Mesh",
            "AudioClip", "Font", "Sprite", "PhysicMaterial", "AnimationClip",
        };

        static readonly string[] textExtensions = { ".bytes", ".txt", ".json", ".xml", ".csv", ".yaml", ".html", ".htm" };

        internal static void ResetState() { cache.Clear(); }

        public static T Load<T>(string path) where T : Object {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance) {
            Type type = systemTypeInstance;
            if (type.IsAssignableFrom(typeof(GameObject))) {
                GameObject prefab = EngineHost.LoadPrefab(path);
                if (prefab != null) return prefab;
            } else if (typeof(Component).IsAssignableFrom(type)) {
                GameObject prefab = EngineHost.LoadPrefab(path);
                return prefab != null ? prefab.GetComponent(type) : null;
            }
            if (type.IsAssignableFrom(typeof(TextAsset))) {
                TextAsset text = LoadText(path);
                if (text != null) return text;
            }
            // Any art type listed above gives a blank object here, even when nothing exists at the
            // path; Unity returns null in that case. An untyped Load asks for type Object, and the
            // set has no "Object" entry, so it gives null for art paths that Unity would load.
            if (artTypes.Contains(type.Name) && typeof(Object).IsAssignableFrom(type)) return Placeholder(path, type);
            return null;
        }

        // A texture loaded as Texture is a Texture2D, as in Unity.
        static Object Placeholder(string path, Type type) {
            if (type == typeof(Texture)) type = typeof(Texture2D);
            string key = type.Name + ":" + path.ToLowerInvariant();
            if (cache.TryGetValue(key, out Object found) && found != null) return found;
            Object o = (Object)Activator.CreateInstance(type, true);
            o.name = path.Substring(path.LastIndexOf('/') + 1);
            cache[key] = o;
            return o;
        }

        static TextAsset LoadText(string path) {
            string key = "TextAsset:" + path.ToLowerInvariant();
            if (cache.TryGetValue(key, out Object found) && found != null) return (TextAsset)found;
            if (EngineHost.ResourcesRoot == null) return null;
            foreach (string ext in textExtensions) {
                string file = FindFile(EngineHost.ResourcesRoot, path + ext);
                if (file == null) continue;
                string fileName = Path.GetFileName(file);
                TextAsset t = new TextAsset(fileName.Substring(0, fileName.Length - ext.Length), File.ReadAllBytes(file));
                cache[key] = t;
                return t;
            }
            return null;
        }

        // The file at root/relative, matching each part of the path without regard to case.
        internal static string FindFile(string root, string relative) {
            string exact = Path.Combine(root, relative);
            if (File.Exists(exact)) return exact;
            if (!Directory.Exists(root)) return null;
            string dir = root;
            string[] parts = relative.Split('/', '\\');
            for (int i = 0; i < parts.Length; i++) {
                bool last = i == parts.Length - 1;
                string next = null;
                IEnumerable<string> entries = last ? Directory.EnumerateFiles(dir) : Directory.EnumerateDirectories(dir);
                foreach (string e in entries) {
                    if (string.Equals(Path.GetFileName(e), parts[i], StringComparison.OrdinalIgnoreCase)) {
                        next = e;
                        break;
                    }
                }
                if (next == null) return null;
                dir = next;
            }
            return dir;
        }

        public static void UnloadAsset(Object assetToUnload) {
            foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(cache)) {
                if (ReferenceEquals(kv.Value, assetToUnload)) cache.Remove(kv.Key);
            }
        }
    }
}
