// Stands in for UnityEngine.CharacterController: a Y-axis capsule collider that Move slides axis
// by axis against the bounds of the other solid colliders, stopping on contact.
using System.Collections.Generic;

namespace UnityEngine {
    public enum CollisionFlags {
        None = 0,
        Sides = 1,
        Above = 2,
        Below = 4
    }

    public class ControllerColliderHit {
        internal Collider m_Collider;
        internal Vector3 m_Point;
        internal Vector3 m_Normal;

        public GameObject gameObject { get { return m_Collider.gameObject; } }
        public Vector3 point { get { return m_Point; } }
        public Vector3 normal { get { return m_Normal; } }
    }

    public class CharacterController : Collider {
        const float Epsilon = 1e-3f;

        float m_Height = 2f;
        float m_Radius = 0.5f;
        Vector3 m_Center = Vector3.zero;
        float m_SkinWidth = 0.08f;
        float m_StepOffset = 0.3f;

        public float height {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public float radius {
            get { return m_Radius; }
            set { m_Radius = value; }
        }

        public Vector3 center {
            get { return m_Center; }
            set { m_Center = value; }
        }

        public float skinWidth {
            get { return m_SkinWidth; }
            set { m_SkinWidth = value; }
        }

        internal override void GetWorldBox(out Vector3 min, out Vector3 max) {
            LocalCapsuleToWorld(m_Center, m_Radius, m_Height, 1, out min, out max);
        }

        // First, as Unity's overlap recovery does, a controller that stands inside a solid box
        // (spawned or placed into it) is pushed out of it the shortest way. Then it moves up first
        // when rising (then sideways), or sideways first and then down, as Unity's controller
        // does. Each axis stops at the first solid box ahead. While moving down (or not at all
        // vertically) a box whose top is at most stepOffset above the feet lifts the controller
        // onto it, so a platform that rose into it carries it; sideways such a box doesn't stop
        // it, so it steps up onto it.
        public CollisionFlags Move(Vector3 motion) {
            if (!enabled) return CollisionFlags.None;
            List<Collider> solids = new List<Collider>();
            List<Vector3> mins = new List<Vector3>();
            List<Vector3> maxs = new List<Vector3>();
            foreach (Collider c in Physics.Colliders(Physics.AllLayers, QueryTriggerInteraction.Ignore)) {
                if (c == this || c.transform.IsChildOf(transform)) continue;
                Vector3 cmin, cmax;
                c.GetWorldBox(out cmin, out cmax);
                solids.Add(c);
                mins.Add(cmin);
                maxs.Add(cmax);
            }
            Vector3 min, max;
            GetWorldBox(out min, out max);
            Vector3 recovery = Vector3.zero;
            for (int i = 0; i < solids.Count; i++) {
                int axis = -1;
                float push = 0f;
                for (int a = 0; a < 3; a++) {
                    float up = maxs[i][a] - (min[a] + recovery[a]);
                    float down = mins[i][a] - (max[a] + recovery[a]);
                    if (up <= Epsilon || down >= -Epsilon) { axis = -1; break; }
                    float shortest = up < -down ? up : down;
                    if (axis < 0 || System.Math.Abs(shortest) < System.Math.Abs(push)) { axis = a; push = shortest; }
                }
                if (axis >= 0) recovery[axis] += push;
            }
            transform.position += recovery;
            min += recovery;
            max += recovery;
            Vector3 start = transform.position;
            Vector3 moved = Vector3.zero;
            CollisionFlags flags = CollisionFlags.None;
            List<ControllerColliderHit> hits = new List<ControllerColliderHit>();
            int[] order = motion.y > 0f ? new int[] { 1, 0, 2 } : new int[] { 0, 2, 1 };
            foreach (int axis in order) {
                float amount = motion[axis];
                if (amount == 0f && axis != 1) continue;
                Vector3 smin = min + moved;
                Vector3 smax = max + moved;
                float allowed = amount;
                int blocker = -1;
                for (int i = 0; i < solids.Count; i++) {
                    if (!OverlapsBeside(axis, smin, smax, mins[i], maxs[i])) continue;
                    if (axis != 1 && motion.y <= 0f && maxs[i].y - smin.y <= m_StepOffset + Epsilon) continue;
                    if (amount > 0f) {
                        if (mins[i][axis] < smax[axis] - Epsilon) continue;
                        float gap = mins[i][axis] - smax[axis];
                        if (gap < allowed) { allowed = System.Math.Max(0f, gap); blocker = i; }
                    } else if (axis == 1) {
                        float top = maxs[i].y - smin.y;
                        if (top > m_StepOffset + Epsilon || top < amount) continue;
                        if (top > allowed || (blocker < 0 && top >= allowed)) { allowed = top; blocker = i; }
                    } else {
                        if (maxs[i][axis] > smin[axis] + Epsilon) continue;
                        float gap = maxs[i][axis] - smin[axis];
                        if (gap > allowed) { allowed = System.Math.Min(0f, gap); blocker = i; }
                    }
                }
                moved[axis] += allowed;
                if (blocker < 0) continue;
                Vector3 normal = Vector3.zero;
                if (axis == 1) {
                    flags |= amount > 0f ? CollisionFlags.Above : CollisionFlags.Below;
                    normal.y = amount > 0f ? -1f : 1f;
                } else {
                    flags |= CollisionFlags.Sides;
                    normal[axis] = amount > 0f ? -1f : 1f;
                }
                Vector3 face = (min + max) * 0.5f + moved;
                face[axis] = normal[axis] < 0f ? mins[blocker][axis] : maxs[blocker][axis];
                ControllerColliderHit hit = new ControllerColliderHit();
                hit.m_Collider = solids[blocker];
                hit.m_Point = Physics.ClosestPointOnBox(face, mins[blocker], maxs[blocker]);
                hit.m_Normal = normal;
                hits.Add(hit);
            }
            transform.position = start + moved;
            foreach (ControllerColliderHit hit in hits) {
                if (this == null) break;
                gameObject.SendMessage("OnControllerColliderHit", hit, SendMessageOptions.DontRequireReceiver);
            }
            return flags;
        }

        // Whether two boxes overlap on the two axes other than the moving one.
        static bool OverlapsBeside(int axis, Vector3 minA, Vector3 maxA, Vector3 minB, Vector3 maxB) {
            for (int i = 0; i < 3; i++) {
                if (i == axis) continue;
                if (minA[i] >= maxB[i] - Epsilon || maxA[i] <= minB[i] + Epsilon) return false;
            }
            return true;
        }
    }
}
