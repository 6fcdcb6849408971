// Stands in for UnityEngine.LayerMask, with a fixed layer table: Unity's built-in layers and the
// layer names the scripts use, numbered from 8.
namespace UnityEngine {
    public struct LayerMask {
        static readonly string[] s_Names = {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "CharacterCollision", "LevelEditorObject", "Projectile"
        };

        public static int NameToLayer(string layerName) {
            if (string.IsNullOrEmpty(layerName)) return -1;
            return System.Array.IndexOf(s_Names, layerName);
        }
    }
}
