// Stands in for the Unity engine's AnimationCurve.
using System;

namespace UnityEngine {
    [Serializable]
    public class AnimationCurve {
        Keyframe[] m_Keys;

        public AnimationCurve() {
            m_Keys = new Keyframe[0];
        }

        public AnimationCurve(params Keyframe[] keys) {
            this.keys = keys;
        }

        public Keyframe[] keys {
            get { return (Keyframe[])m_Keys.Clone(); }
            set {
                m_Keys = value == null ? new Keyframe[0] : (Keyframe[])value.Clone();
                Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public Keyframe this[int index] {
            get { return m_Keys[index]; }
        }

        public int length { get { return m_Keys.Length; } }

        // Clamped at both ends; between keys a cubic Hermite from the out and in tangents,
        // a step where a tangent is infinite.
        public float Evaluate(float time) {
            int n = m_Keys.Length;
            if (n == 0)
                return 0f;
            // Unity applies preWrapMode and postWrapMode outside the keys; this stub always clamps
            // to the end values.
            if (time <= m_Keys[0].time)
                return m_Keys[0].value;
            if (time >= m_Keys[n - 1].time)
                return m_Keys[n - 1].value;
            int i = 1;
            while (m_Keys[i].time < time)
                i++;
            Keyframe lhs = m_Keys[i - 1];
            Keyframe rhs = m_Keys[i];
            float dx = rhs.time - lhs.time;
            if (dx <= 0f)
                return lhs.value;
            float m1 = lhs.outTangent * dx;
            float m2 = rhs.inTangent * dx;
            if (float.IsInfinity(m1) || float.IsInfinity(m2) || float.IsNaN(m1) || float.IsNaN(m2))
                return lhs.value;
            float t = (time - lhs.time) / dx;
            float t2 = t * t;
            float t3 = t2 * t;
            float a = 2f * t3 - 3f * t2 + 1f;
            float b = t3 - 2f * t2 + t;
            float c = t3 - t2;
            float d = -2f * t3 + 3f * t2;
            return a * lhs.value + b * m1 + c * m2 + d * rhs.value;
        }
    }
}
