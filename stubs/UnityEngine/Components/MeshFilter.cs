// Stands in for UnityEngine.MeshFilter: holds the mesh; `mesh` makes the filter its own copy on
// first access, as Unity does.
namespace UnityEngine {
    public class MeshFilter : Component {
        Mesh m_Mesh;

        public Mesh sharedMesh {
            get { return m_Mesh; }
            set { m_Mesh = value; }
        }

        public Mesh mesh {
            get {
                if (m_Mesh == null) {
                    m_Mesh = new Mesh();
                    m_Mesh.m_Owner = this;
                } else if (!ReferenceEquals(m_Mesh.m_Owner, this)) {
                    Mesh copy = m_Mesh.Copy();
                    copy.name = m_Mesh.name + " Instance";
                    copy.m_Owner = this;
                    m_Mesh = copy;
                }
                return m_Mesh;
            }
            set {
                m_Mesh = value;
                if (value != null) value.m_Owner = this;
            }
        }
    }
}
