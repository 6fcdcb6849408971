// Stands in for UnityEngine.SphereCollider: a sphere (center, radius) under the transform.
namespace UnityEngine {
    public class SphereCollider : Collider {
        /// <summary>
        /// No center property, unlike Unity: the center stays at zero.
        /// </summary>
        Vector3 m_Center = Vector3.zero;
        float m_Radius = 0.5f;

        public float radius {
            get { return m_Radius; }
            set { m_Radius = value; }
        }

        internal override void GetWorldBox(out Vector3 min, out Vector3 max) {
            Vector3 c = transform.TransformPoint(m_Center);
            float r = m_Radius * MaxAbs(transform.lossyScale);
            Vector3 rr = new Vector3(r, r, r);
            min = c - rr;
            max = c + rr;
        }
    }
}
