// Stands in for UnityEngine.LayerMask, with a fixed layer table: Unity's built-in layers and the
// layer names the scripts use, numbered from 8.
namespace UnityEngine {
    public struct LayerMask {
        static readonly string[] s_Names = {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "CharacterCollision", "LevelEditorObject", "Projectile"
        };

        int m_Mask;

        public int value {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public static implicit operator int(LayerMask mask) {
            return mask.m_Mask;
        }

        public static implicit operator LayerMask(int intVal) {
            LayerMask mask = new LayerMask();
            mask.m_Mask = intVal;
            return mask;
        }

        public static int NameToLayer(string layerName) {
            if (string.IsNullOrEmpty(layerName)) return -1;
            return System.Array.IndexOf(s_Names, layerName);
        }

        public static string LayerToName(int layer) {
            return layer >= 0 && layer < s_Names.Length ? s_Names[layer] : "";
        }

        public static int GetMask(params string[] layerNames) {
            int mask = 0;
            foreach (string name in layerNames) {
                int layer = NameToLayer(name);
                if (layer != -1) mask |= 1 << layer;
            }
            return mask;
        }
    }
}
