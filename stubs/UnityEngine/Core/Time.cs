// Stands in for UnityEngine.Time: a clock that EngineHost advances by a fixed frame step, with
// FixedUpdate steps of fixedDeltaTime in scaled time.
namespace UnityEngine {
    public class Time {
        static double m_Time, m_FixedTime, m_UnscaledTime;
        static float m_DeltaTime, m_UnscaledDeltaTime;
        static float m_TimeScale = 1f;
        static float m_FixedDeltaTime = 0.02f;
        const float MaximumDeltaTime = 1f / 3f;
        static int m_FrameCount;
        internal static bool inFixedStep;

        public static float time { get { return inFixedStep ? (float)m_FixedTime : (float)m_Time; } }
        public static float deltaTime { get { return inFixedStep ? m_FixedDeltaTime : m_DeltaTime; } }
        public static float fixedTime { get { return (float)m_FixedTime; } }
        public static float unscaledTime { get { return (float)m_UnscaledTime; } }
        public static float unscaledDeltaTime { get { return m_UnscaledDeltaTime; } }
        /// <summary>
        /// Unity averages this over recent frames; here it is just this frame's scaled delta time,
        /// with no smoothing.
        /// </summary>
        public static float smoothDeltaTime { get { return m_DeltaTime; } }
        public static int frameCount { get { return m_FrameCount; } }

        public static float timeScale {
            get { return m_TimeScale; }
            set { m_TimeScale = value < 0f ? 0f : value; }
        }

        public static float fixedDeltaTime {
            get { return m_FixedDeltaTime; }
            set { m_FixedDeltaTime = value; }
        }

        internal static void ResetState() {
            m_Time = m_FixedTime = m_UnscaledTime = 0;
            m_DeltaTime = m_UnscaledDeltaTime = 0f;
            m_TimeScale = 1f;
            m_FixedDeltaTime = 0.02f;
            m_FrameCount = 0;
            inFixedStep = false;
        }

        internal static void BeginFrame(float step) {
            m_FrameCount++;
            m_UnscaledDeltaTime = step;
            m_UnscaledTime += step;
            m_DeltaTime = System.Math.Min(step, MaximumDeltaTime) * m_TimeScale;
            m_Time += m_DeltaTime;
        }

        // Takes the next FixedUpdate step if one fits into the time of this frame.
        internal static bool NextFixedStep() {
            if (m_FixedDeltaTime <= 0f || m_FixedTime + m_FixedDeltaTime > m_Time + 1e-6) return false;
            m_FixedTime += m_FixedDeltaTime;
            return true;
        }
    }
}
