// Stands in for UnityEngine.Collider. A collider is its world axis-aligned bounds; Physics.cs
// tests those bounds.
namespace UnityEngine {
    public class Collider : Component {
        bool m_Enabled = true;
        bool m_IsTrigger;

        public bool enabled {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public bool isTrigger {
            get { return m_IsTrigger; }
            set { m_IsTrigger = value; }
        }

        public Rigidbody attachedRigidbody {
            get { return GetComponentInParent<Rigidbody>(); }
        }

        public Bounds bounds {
            get {
                Vector3 min, max;
                GetWorldBox(out min, out max);
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }

        public Vector3 ClosestPointOnBounds(Vector3 position) {
            Vector3 min, max;
            GetWorldBox(out min, out max);
            return Physics.ClosestPointOnBox(position, min, max);
        }

        // The world axis-aligned box of this collider. A plain Collider is a point at its position.
        internal virtual void GetWorldBox(out Vector3 min, out Vector3 max) {
            min = max = transform.position;
        }

        // The world axis-aligned box around a local box (center, size) under the transform.
        internal void LocalBoxToWorld(Vector3 center, Vector3 size, out Vector3 min, out Vector3 max) {
            Physics.WorldBox(transform, center, size, out min, out max);
        }

        // The world axis-aligned box around a capsule (center, radius, height, axis 0/1/2).
        internal void LocalCapsuleToWorld(Vector3 center, float radius, float height, int direction, out Vector3 min, out Vector3 max) {
            Vector3 scale = transform.lossyScale;
            float r = radius * MaxAbs(scale);
            Vector3 axis = Vector3.zero;
            axis[direction] = System.Math.Max(0f, height * 0.5f - radius);
            Vector3 a = transform.TransformPoint(center - axis);
            Vector3 b = transform.TransformPoint(center + axis);
            Vector3 rr = new Vector3(r, r, r);
            min = Vector3.Min(a, b) - rr;
            max = Vector3.Max(a, b) + rr;
        }

        internal static float MaxAbs(Vector3 v) {
            return System.Math.Max(System.Math.Abs(v.x), System.Math.Max(System.Math.Abs(v.y), System.Math.Abs(v.z)));
        }
    }
}
