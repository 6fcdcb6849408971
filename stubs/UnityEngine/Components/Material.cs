// Stands in for UnityEngine.Material: keeps the property values set on it; draws nothing.
using System.Collections.Generic;

namespace UnityEngine {
    public class Material : Object {
        Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        Vector2 m_MainTextureScale = Vector2.one;
        // The renderer that made this material as its own instance (Renderer.material).
        internal Renderer m_Owner;

        public Material() {
        }

        public Material(Material source) {
            name = source.name;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Textures = new Dictionary<string, Texture>(source.m_Textures);
            m_MainTextureScale = source.m_MainTextureScale;
        }

        internal override Object CloneAsset() {
            return new Material(this);
        }

        public Vector2 mainTextureScale {
            get { return m_MainTextureScale; }
            set { m_MainTextureScale = value; }
        }

        public void SetColor(string name, Color value) {
            m_Colors[name] = value;
        }

        public Texture GetTexture(string name) {
            Texture value;
            return m_Textures.TryGetValue(name, out value) ? value : null;
        }

        public void SetTexture(string name, Texture value) {
            m_Textures[name] = value;
        }

        // No shader here carries tags, so every tag reads as the default.
        public string GetTag(string tag, bool searchFallbacks, string defaultValue) {
            return defaultValue;
        }
    }
}
