// Stands in for UnityEngine.CapsuleCollider: a capsule (center, radius, height, direction) under
// the transform.
namespace UnityEngine {
    public class CapsuleCollider : Collider {
        Vector3 m_Center = Vector3.zero;
        float m_Radius = 0.5f;
        float m_Height = 2f;
        int m_Direction = 1;

        internal override void GetWorldBox(out Vector3 min, out Vector3 max) {
            LocalCapsuleToWorld(m_Center, m_Radius, m_Height, m_Direction, out min, out max);
        }
    }
}
