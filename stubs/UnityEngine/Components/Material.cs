// Stands in for UnityEngine.Material: keeps the shader and the property values set on it; draws
// nothing.
using System.Collections.Generic;

namespace UnityEngine {
    public class Material : Object {
        Shader m_Shader;
        Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();
        Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        Vector2 m_MainTextureScale = Vector2.one;
        // The renderer that made this material as its own instance (Renderer.material).
        internal Renderer m_Owner;

        public Material() {
        }

        public Material(Shader shader) {
            m_Shader = shader;
        }

        public Material(Material source) {
            name = source.name;
            m_Shader = source.m_Shader;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Floats = new Dictionary<string, float>(source.m_Floats);
            m_Vectors = new Dictionary<string, Vector4>(source.m_Vectors);
            m_Textures = new Dictionary<string, Texture>(source.m_Textures);
            m_MainTextureScale = source.m_MainTextureScale;
        }

        internal override Object CloneAsset() {
            return new Material(this);
        }

        public Shader shader {
            get { return m_Shader; }
            set { m_Shader = value; }
        }

        public Color color {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureScale {
            get { return m_MainTextureScale; }
            set { m_MainTextureScale = value; }
        }

        // An unset colour reads as white, the default of the usual colour properties.
        public Color GetColor(string name) {
            Color value;
            return m_Colors.TryGetValue(name, out value) ? value : Color.white;
        }

        public void SetColor(string name, Color value) {
            m_Colors[name] = value;
        }

        public float GetFloat(string name) {
            float value;
            return m_Floats.TryGetValue(name, out value) ? value : 0f;
        }

        public void SetFloat(string name, float value) {
            m_Floats[name] = value;
        }

        public void SetVector(string name, Vector4 value) {
            m_Vectors[name] = value;
        }

        public Texture GetTexture(string name) {
            Texture value;
            return m_Textures.TryGetValue(name, out value) ? value : null;
        }

        public void SetTexture(string name, Texture value) {
            m_Textures[name] = value;
        }

        public bool HasProperty(string name) {
            return m_Colors.ContainsKey(name) || m_Floats.ContainsKey(name) || m_Vectors.ContainsKey(name)
                || m_Textures.ContainsKey(name);
        }

        // No shader here carries tags, so every tag reads as the default.
        public string GetTag(string tag, bool searchFallbacks) {
            return GetTag(tag, searchFallbacks, "");
        }

        public string GetTag(string tag, bool searchFallbacks, string defaultValue) {
            return defaultValue;
        }
    }
}
