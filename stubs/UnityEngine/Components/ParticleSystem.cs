// Stands in for UnityEngine.ParticleSystem and ParticleSystemRenderer: the play state and module
// values are kept and the system's clock runs with Time; no particles exist (particleCount is 0).
namespace UnityEngine {
    public class ParticleSystem : Component {
        bool m_Playing;
        bool m_Paused;
        float m_StartTime;
        float m_PausedTime;
        bool m_EmissionEnabled = true;
        float m_Duration = 5f;
        bool m_Loop = true;
        bool m_PlayOnAwake = true;

        // Unity starts a system set to play on awake when it comes alive.
        void Awake() {
            if (m_PlayOnAwake) Play(false);
        }

        public int particleCount { get { return 0; } }

        // Seconds the system has run.
        public float time {
            get { return m_Playing ? Time.time - m_StartTime : m_PausedTime; }
        }

        public EmissionModule emission { get { return new EmissionModule(this); } }

        public void Play(bool withChildren = true) {
            foreach (ParticleSystem ps in Systems(withChildren)) {
                if (ps.m_Playing) continue;
                ps.m_StartTime = Time.time - (ps.m_Paused ? ps.m_PausedTime : 0f);
                ps.m_Playing = true;
                ps.m_Paused = false;
            }
        }

        // There are no particles to remove.
        public void Clear(bool withChildren = true) {
        }

        // Runs the clock forward by t seconds (from 0 when restart) and leaves the system paused,
        // as Unity does.
        public void Simulate(float t, bool withChildren = true, bool restart = true, bool fixedTimeStep = true) {
            foreach (ParticleSystem ps in Systems(withChildren)) {
                float elapsed = restart ? 0f : ps.time;
                ps.m_PausedTime = elapsed + t;
                ps.m_Playing = false;
                ps.m_Paused = true;
            }
        }

        // Alive while playing or paused, until a non-looping system has run its duration.
        public bool IsAlive(bool withChildren = true) {
            foreach (ParticleSystem ps in Systems(withChildren)) {
                if ((ps.m_Playing || ps.m_Paused) && (ps.m_Loop || ps.time < ps.m_Duration)) return true;
            }
            return false;
        }

        ParticleSystem[] Systems(bool withChildren) {
            return withChildren ? GetComponentsInChildren<ParticleSystem>() : new ParticleSystem[] { this };
        }

        public struct EmissionModule {
            ParticleSystem m_System;

            internal EmissionModule(ParticleSystem system) {
                m_System = system;
            }

            public bool enabled {
                get { return m_System.m_EmissionEnabled; }
                set { m_System.m_EmissionEnabled = value; }
            }
        }
    }

    public class ParticleSystemRenderer : Renderer {
        Mesh m_Mesh;

        public Mesh mesh {
            get { return m_Mesh; }
            set { m_Mesh = value; }
        }
    }
}
