// Stands in for UnityEngine.CapsuleCollider: a capsule (center, radius, height, direction) under
// the transform.
namespace UnityEngine {
    public class CapsuleCollider : Collider {
        Vector3 m_Center = Vector3.zero;
        float m_Radius = 0.5f;
        float m_Height = 2f;
        int m_Direction = 1;

        public Vector3 center {
            get { return m_Center; }
            set { m_Center = value; }
        }

        public float radius {
            get { return m_Radius; }
            set { m_Radius = value; }
        }

        public float height {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public int direction {
            get { return m_Direction; }
            set { m_Direction = value; }
        }

        internal override void GetWorldBox(out Vector3 min, out Vector3 max) {
            LocalCapsuleToWorld(m_Center, m_Radius, m_Height, m_Direction, out min, out max);
        }
    }
}
