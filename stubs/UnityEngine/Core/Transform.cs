// Stands in for UnityEngine.Transform: the hierarchy, local and world position/rotation/scale and
// the conversions between the two spaces.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    public class Transform : Component, IEnumerable {
        internal Transform parentInternal;
        internal List<Transform> children = new List<Transform>();
        internal Vector3 m_LocalPosition = Vector3.zero;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        // Hierarchy

        public Transform parent {
            get { return parentInternal; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays) {
            if (ReferenceEquals(p, parentInternal)) return;
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            if (!(parentInternal is null)) parentInternal.children.Remove(this);
            parentInternal = p;
            if (!(p is null)) p.children.Add(this);
            if (worldPositionStays) {
                position = pos;
                rotation = rot;
                Vector3 ps = p is null ? Vector3.one : p.lossyScale;
                m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            bool isActive = gameObject.activeInHierarchy;
            if (!wasActive && isActive) EngineHost.Activate(gameObject);
            else if (wasActive && !isActive) EngineHost.Deactivate(gameObject);
        }

        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        internal Transform root {
            get {
                Transform t = this;
                while (!(t.parentInternal is null)) t = t.parentInternal;
                return t;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public bool IsChildOf(Transform p) {
            for (Transform t = this; !(t is null); t = t.parentInternal) {
                if (ReferenceEquals(t, p)) return true;
            }
            return false;
        }

        public Transform Find(string n) {
            Transform t = this;
            foreach (string part in n.Split('/')) {
                Transform next = null;
                foreach (Transform c in t.children) {
                    if (!c.destroyed && c.name == part) { next = c; break; }
                }
                if (next is null) return null;
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator() {
            return children.ToArray().GetEnumerator();
        }

        // Local values

        public Vector3 localPosition {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value.normalized; }
        }

        public Vector3 localScale {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 localEulerAngles {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        // World values

        public Vector3 position {
            get { return parentInternal is null ? m_LocalPosition : parentInternal.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = parentInternal is null ? value : parentInternal.InverseTransformPoint(value); }
        }

        public Quaternion rotation {
            get { return parentInternal is null ? m_LocalRotation : parentInternal.rotation * m_LocalRotation; }
            set {
                Quaternion q = parentInternal is null ? value : Quaternion.Inverse(parentInternal.rotation) * value;
                m_LocalRotation = q.normalized;
            }
        }

        /// <summary>
        /// The scales are multiplied axis by axis, ignoring any rotation between levels; Unity
        /// derives lossyScale from the world matrix, so the values differ under a rotated parent
        /// with non-uniform scale.
        /// </summary>
        public Vector3 lossyScale {
            get { return parentInternal is null ? m_LocalScale : Vector3.Scale(parentInternal.lossyScale, m_LocalScale); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public Matrix4x4 localToWorldMatrix {
            get {
                Matrix4x4 local = Matrix4x4.TRS(m_LocalPosition, m_LocalRotation, m_LocalScale);
                return parentInternal is null ? local : parentInternal.localToWorldMatrix * local;
            }
        }

        // Conversions between spaces

        public Vector3 TransformPoint(Vector3 p) {
            Vector3 inParent = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, p);
            return parentInternal is null ? inParent : parentInternal.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 p) {
            Vector3 inParent = parentInternal is null ? p : parentInternal.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_LocalRotation) * (inParent - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }

        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        // Movement (in local space, as Unity's default Space.Self)

        public void Translate(Vector3 translation) { position += TransformDirection(translation); }

        public void Rotate(float xAngle, float yAngle, float zAngle) {
            localRotation = m_LocalRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 axis, float angle) {
            localRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle) {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Vector3 worldPosition) {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(dir, Vector3.up);
        }
    }
}
