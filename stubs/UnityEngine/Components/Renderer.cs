// Stands in for UnityEngine.Renderer, MeshRenderer and SkinnedMeshRenderer: keep their materials
// and flags and draw nothing. `material`/`materials` make the renderer's own copies on first
// access, as Unity does.
namespace UnityEngine {
    public class Renderer : Component {
        bool m_Enabled = true;
        Material[] m_Materials = new Material[0];

        public bool enabled {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public Material sharedMaterial {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set {
                Material[] materials = m_Materials.Length > 0 ? (Material[])m_Materials.Clone() : new Material[1];
                materials[0] = value;
                m_Materials = materials;
            }
        }

        public Material[] sharedMaterials {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material material {
            get {
                if (m_Materials.Length == 0) return null;
                MakeOwnCopies();
                return m_Materials[0];
            }
            set { sharedMaterial = value; }
        }

        public Material[] materials {
            get {
                MakeOwnCopies();
                return (Material[])m_Materials.Clone();
            }
            set { sharedMaterials = value; }
        }

        void MakeOwnCopies() {
            Material[] materials = (Material[])m_Materials.Clone();
            for (int i = 0; i < materials.Length; i++) {
                Material shared = materials[i];
                if (shared == null || ReferenceEquals(shared.m_Owner, this)) continue;
                Material copy = new Material(shared);
                copy.name = shared.name + " (Instance)";
                copy.m_Owner = this;
                materials[i] = copy;
            }
            m_Materials = materials;
        }
    }

    public class MeshRenderer : Renderer {
    }

    /// <summary>
    /// Only the Renderer members are here; Unity's SkinnedMeshRenderer also has its mesh and bones.
    /// </summary>
    public class SkinnedMeshRenderer : Renderer {
    }
}
