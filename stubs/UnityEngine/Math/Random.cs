// Stands in for the Unity engine's Random (xorshift128, seedable with InitState).
using System;

namespace UnityEngine {
    public static class Random {
        static uint s0, s1, s2, s3;

        static Random() {
            InitState(Environment.TickCount);
        }

        public static void InitState(int seed) {
            s0 = (uint)seed;
            s1 = s0 * 1812433253u + 1u;
            s2 = s1 * 1812433253u + 1u;
            s3 = s2 * 1812433253u + 1u;
        }

        static uint Next() {
            uint t = s0 ^ (s0 << 11);
            s0 = s1;
            s1 = s2;
            s2 = s3;
            s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
            return s3;
        }

        // 0..1 inclusive.
        public static float value {
            get { return (Next() & 0x007FFFFFu) * (1f / 8388607f); }
        }

        // min..max inclusive.
        public static float Range(float min, float max) {
            float t = value;
            return min + (max - min) * t;
        }

        // min..max-1; when max < min, max+1..min; min when equal.
        public static int Range(int min, int max) {
            if (min < max)
                return (int)(min + Next() % (uint)(max - min));
            if (min > max)
                return (int)(min - Next() % (uint)(min - max));
            return min;
        }

        public static Vector3 insideUnitSphere {
            get { return OnUnitSphere() * (float)Math.Pow(value, 1.0 / 3.0); }
        }

        /// <summary>
        /// Unity exposes this as the public property onUnitSphere; this stub keeps it private.
        /// </summary>
        static Vector3 OnUnitSphere() {
            float z = Range(-1f, 1f);
            float a = Range(0f, Mathf.PI * 2f);
            float r = (float)Math.Sqrt(1f - z * z);
            return new Vector3(r * (float)Math.Cos(a), r * (float)Math.Sin(a), z);
        }
    }
}
