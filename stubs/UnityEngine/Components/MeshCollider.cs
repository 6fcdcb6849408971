// Stands in for UnityEngine.MeshCollider: the bounds of its mesh (the MeshFilter's when none is
// set, as Unity assigns on AddComponent), or a unit box when there is no mesh or it is empty.
namespace UnityEngine {
    public class MeshCollider : Collider {
        Mesh m_SharedMesh;
        bool m_Convex;

        public Mesh sharedMesh {
            get { return m_SharedMesh; }
            set { m_SharedMesh = value; }
        }

        public bool convex {
            get { return m_Convex; }
            set { m_Convex = value; }
        }

        internal override void GetWorldBox(out Vector3 min, out Vector3 max) {
            Mesh mesh = m_SharedMesh;
            if (mesh == null) {
                MeshFilter filter = GetComponent<MeshFilter>();
                if (filter != null) mesh = filter.sharedMesh;
            }
            if (mesh == null || mesh.vertexCount == 0) {
                LocalBoxToWorld(Vector3.zero, Vector3.one, out min, out max);
                return;
            }
            Bounds b = mesh.bounds;
            LocalBoxToWorld(b.center, b.size, out min, out max);
        }
    }
}
