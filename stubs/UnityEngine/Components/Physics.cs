// Stands in for UnityEngine.Physics, plain: every collider is its world axis-aligned bounds.
// Rays use the slab test; sphere and capsule casts sweep the shape's bounds (the target bounds
// are grown by the shape's half extents). Trigger messages come from bounds overlap.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine {
    public enum QueryTriggerInteraction {
        UseGlobal = 0,
        Ignore = 1,
        Collide = 2
    }

    public class Physics {
        internal const int DefaultRaycastLayers = ~(1 << 2);
        internal const int AllLayers = -1;

        static Vector3 s_Gravity = new Vector3(0f, -9.81f, 0f);

        public static Vector3 gravity {
            get { return s_Gravity; }
            set { s_Gravity = value; }
        }

        // A fresh world: default gravity, no touching trigger pairs.
        internal static void ResetState() {
            s_Gravity = new Vector3(0f, -9.81f, 0f);
            s_Touching = new HashSet<(Collider, Collider)>(new PairComparer());
        }

        // Raycasts

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            return Nearest(Sweep(origin, Vector3.zero, direction, maxDistance, layerMask, queryTriggerInteraction, false), out hitInfo);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            return Sweep(origin, Vector3.zero, direction, maxDistance, layerMask, queryTriggerInteraction, false).ToArray();
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            return RaycastAll(ray.origin, ray.direction, maxDistance, layerMask, queryTriggerInteraction);
        }

        // Sphere and capsule casts: the shape's bounds swept along the direction. The *All and
        // NonAlloc forms report shapes that overlap at the start with distance 0, a zero point and
        // the normal against the direction, as Unity does; the single forms skip them.

        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            return Sweep(origin, new Vector3(radius, radius, radius), direction, maxDistance, layerMask, queryTriggerInteraction, true).ToArray();
        }

        public static int CapsuleCastNonAlloc(Vector3 point1, Vector3 point2, float radius, Vector3 direction, RaycastHit[] results, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            return Fill(Sweep((point1 + point2) * 0.5f, CapsuleHalfExtents(point1, point2, radius), direction, maxDistance, layerMask, queryTriggerInteraction, true), results);
        }

        // Overlap checks

        public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            Vector3 r = new Vector3(radius, radius, radius);
            foreach (Collider c in Colliders(layerMask, queryTriggerInteraction)) {
                Vector3 min, max;
                c.GetWorldBox(out min, out max);
                // The capsule is treated as its segment tested against each box grown by the
                // radius along every axis, so near a box's edges and corners this reports touches
                // that Unity, which tests the rounded capsule shape, would not.
                if (SegmentTouchesBox(start, end - start, min - r, max + r)) return true;
            }
            return false;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) {
            List<Collider> found = new List<Collider>();
            foreach (Collider c in Colliders(layerMask, queryTriggerInteraction)) {
                Vector3 min, max;
                c.GetWorldBox(out min, out max);
                if ((ClosestPointOnBox(position, min, max) - position).sqrMagnitude <= radius * radius) found.Add(c);
            }
            return found.ToArray();
        }

        // Trigger messages. Called by the frame loop after each FixedUpdate round. A pair sends
        // messages when at least one of the two is a trigger and at least one moves (has a
        // Rigidbody or is a CharacterController), as in Unity.

        static HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>(new PairComparer());

        internal static void StepTriggers() {
            List<Collider> all = Colliders(AllLayers, QueryTriggerInteraction.Collide);
            int n = all.Count;
            Vector3[] mins = new Vector3[n];
            Vector3[] maxs = new Vector3[n];
            Rigidbody[] bodies = new Rigidbody[n];
            bool[] moving = new bool[n];
            for (int i = 0; i < n; i++) {
                all[i].GetWorldBox(out mins[i], out maxs[i]);
                bodies[i] = all[i].attachedRigidbody;
                moving[i] = all[i] is CharacterController || bodies[i] != null;
            }
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>(new PairComparer());
            for (int i = 0; i < n; i++) {
                if (!moving[i]) continue;
                for (int j = 0; j < n; j++) {
                    if (j == i || (moving[j] && j < i)) continue;
                    if (!all[i].isTrigger && !all[j].isTrigger) continue;
                    if (all[i].gameObject == all[j].gameObject) continue;
                    if (bodies[i] != null && bodies[i] == bodies[j]) continue;
                    if (BoxesOverlap(mins[i], maxs[i], mins[j], maxs[j])) now.Add((all[i], all[j]));
                }
            }
            HashSet<Collider> alive = new HashSet<Collider>(all, new RefComparer());
            List<(Collider, Collider)> exits = new List<(Collider, Collider)>();
            foreach ((Collider, Collider) pair in s_Touching) {
                if (!now.Contains(pair) && alive.Contains(pair.Item1) && alive.Contains(pair.Item2)) exits.Add(pair);
            }
            HashSet<(Collider, Collider)> before = s_Touching;
            s_Touching = now;
            foreach ((Collider, Collider) pair in now) {
                SendPair(before.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter", pair.Item1, pair.Item2);
            }
            foreach ((Collider, Collider) pair in exits) {
                SendPair("OnTriggerExit", pair.Item1, pair.Item2);
            }
        }

        static void SendPair(string message, Collider a, Collider b) {
            if (a != null && b != null) a.gameObject.SendMessage(message, b, SendMessageOptions.DontRequireReceiver);
            if (a != null && b != null) b.gameObject.SendMessage(message, a, SendMessageOptions.DontRequireReceiver);
        }

        // The shared plain-physics helpers (also used by CharacterController).

        // Live, enabled colliders on active objects that pass the layer mask and trigger rule.
        internal static List<Collider> Colliders(int layerMask, QueryTriggerInteraction queryTriggerInteraction) {
            List<Collider> list = new List<Collider>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>()) {
                if (c == null || !c.enabled) continue;
                if (((1 << c.gameObject.layer) & layerMask) == 0) continue;
                if (c.isTrigger && queryTriggerInteraction == QueryTriggerInteraction.Ignore) continue;
                list.Add(c);
            }
            return list;
        }

        // Sweeps a box (center, half extents; zero for a ray) along direction up to maxDistance.
        // Hits are sorted by distance.
        static List<RaycastHit> Sweep(Vector3 center, Vector3 halfExtents, Vector3 direction, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction, bool reportStartOverlaps) {
            List<RaycastHit> hits = new List<RaycastHit>();
            Vector3 dir = direction.normalized;
            foreach (Collider c in Colliders(layerMask, queryTriggerInteraction)) {
                Vector3 min, max;
                c.GetWorldBox(out min, out max);
                Vector3 gmin = min - halfExtents;
                Vector3 gmax = max + halfExtents;
                RaycastHit hit = new RaycastHit();
                hit.m_Collider = c;
                if (Inside(center, gmin, gmax)) {
                    if (!reportStartOverlaps) continue;
                    hit.m_Point = Vector3.zero;
                    hit.m_Normal = -dir;
                    hit.m_Distance = 0f;
                    hits.Add(hit);
                    continue;
                }
                float t;
                Vector3 normal;
                if (!RayEntersBox(center, dir, gmin, gmax, out t, out normal) || t > maxDistance) continue;
                hit.m_Distance = t;
                hit.m_Normal = normal;
                hit.m_Point = ClosestPointOnBox(center + dir * t, min, max);
                hits.Add(hit);
            }
            // Hits always come back nearest first here, so Raycast takes the first; Unity makes no
            // promise about the order of RaycastAll or SphereCastAll results.
            hits.Sort((a, b) => a.m_Distance.CompareTo(b.m_Distance));
            return hits;
        }

        static bool Nearest(List<RaycastHit> hits, out RaycastHit hitInfo) {
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        static int Fill(List<RaycastHit> hits, RaycastHit[] results) {
            int count = Math.Min(hits.Count, results.Length);
            for (int i = 0; i < count; i++) results[i] = hits[i];
            return count;
        }

        static Vector3 CapsuleHalfExtents(Vector3 point1, Vector3 point2, float radius) {
            Vector3 d = (point2 - point1) * 0.5f;
            return new Vector3(Math.Abs(d.x) + radius, Math.Abs(d.y) + radius, Math.Abs(d.z) + radius);
        }

        // Slab test: the distance at which the ray enters the box and the face normal there.
        // A ray that starts inside the box or points away from it does not hit.
        static bool RayEntersBox(Vector3 origin, Vector3 dir, Vector3 min, Vector3 max, out float tEnter, out Vector3 normal) {
            tEnter = float.NegativeInfinity;
            normal = Vector3.zero;
            float tExit = float.PositiveInfinity;
            int axis = -1;
            for (int i = 0; i < 3; i++) {
                if (Math.Abs(dir[i]) < 1e-8f) {
                    if (origin[i] < min[i] || origin[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - origin[i]) / dir[i];
                float t2 = (max[i] - origin[i]) / dir[i];
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                if (t1 > tEnter) { tEnter = t1; axis = i; }
                if (t2 < tExit) tExit = t2;
                if (tEnter > tExit) return false;
            }
            if (axis < 0 || tEnter < 0f) return false;
            normal[axis] = dir[axis] > 0f ? -1f : 1f;
            return true;
        }

        // Whether the segment from start along delta (t in 0..1) meets the box.
        static bool SegmentTouchesBox(Vector3 start, Vector3 delta, Vector3 min, Vector3 max) {
            float tEnter = 0f, tExit = 1f;
            for (int i = 0; i < 3; i++) {
                if (Math.Abs(delta[i]) < 1e-8f) {
                    if (start[i] < min[i] || start[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - start[i]) / delta[i];
                float t2 = (max[i] - start[i]) / delta[i];
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                tEnter = Math.Max(tEnter, t1);
                tExit = Math.Min(tExit, t2);
                if (tEnter > tExit) return false;
            }
            return true;
        }

        static bool Inside(Vector3 p, Vector3 min, Vector3 max) {
            return p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;
        }

        internal static bool BoxesOverlap(Vector3 minA, Vector3 maxA, Vector3 minB, Vector3 maxB) {
            return minA.x < maxB.x && maxA.x > minB.x && minA.y < maxB.y && maxA.y > minB.y && minA.z < maxB.z && maxA.z > minB.z;
        }

        // The world axis-aligned box around a local box (center, size) under a transform.
        internal static void WorldBox(Transform t, Vector3 center, Vector3 size, out Vector3 min, out Vector3 max) {
            Vector3 half = size * 0.5f;
            min = new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
            max = new Vector3(float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity);
            for (int i = 0; i < 8; i++) {
                Vector3 corner = new Vector3(
                    center.x + ((i & 1) == 0 ? -half.x : half.x),
                    center.y + ((i & 2) == 0 ? -half.y : half.y),
                    center.z + ((i & 4) == 0 ? -half.z : half.z));
                Vector3 p = t.TransformPoint(corner);
                min = Vector3.Min(min, p);
                max = Vector3.Max(max, p);
            }
        }

        internal static Vector3 ClosestPointOnBox(Vector3 p, Vector3 min, Vector3 max) {
            return new Vector3(Math.Clamp(p.x, min.x, max.x), Math.Clamp(p.y, min.y, max.y), Math.Clamp(p.z, min.z, max.z));
        }

        class RefComparer : IEqualityComparer<Collider> {
            public bool Equals(Collider a, Collider b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Collider c) { return RuntimeHelpers.GetHashCode(c); }
        }

        // An unordered pair of colliders, by reference.
        class PairComparer : IEqualityComparer<(Collider, Collider)> {
            public bool Equals((Collider, Collider) a, (Collider, Collider) b) {
                return (ReferenceEquals(a.Item1, b.Item1) && ReferenceEquals(a.Item2, b.Item2))
                    || (ReferenceEquals(a.Item1, b.Item2) && ReferenceEquals(a.Item2, b.Item1));
            }

            public int GetHashCode((Collider, Collider) p) {
                return RuntimeHelpers.GetHashCode(p.Item1) ^ RuntimeHelpers.GetHashCode(p.Item2);
            }
        }
    }

    public struct RaycastHit {
        internal Collider m_Collider;
        internal Vector3 m_Point;
        internal Vector3 m_Normal;
        internal float m_Distance;

        public Collider collider { get { return m_Collider; } }

        public Vector3 point {
            get { return m_Point; }
            set { m_Point = value; }
        }

        public Vector3 normal {
            get { return m_Normal; }
            set { m_Normal = value; }
        }

        public float distance {
            get { return m_Distance; }
            set { m_Distance = value; }
        }

        public Transform transform {
            // This is always the collider's transform here; Unity gives the transform of the hit
            // Rigidbody when the collider is attached to one.
            get { return m_Collider != null ? m_Collider.transform : null; }
        }
    }
}
