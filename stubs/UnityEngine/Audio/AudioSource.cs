// Stands in for UnityEngine.AudioSource: keeps its settings and plays nothing, but its playback
// clock runs as Unity's does: `time` advances with the unscaled game clock times the pitch,
// wraps when looping, and playback stops at the end of the clip.
using UnityEngine.Audio;

namespace UnityEngine {
    public enum AudioRolloffMode {
        Logarithmic = 0,
        Linear = 1
    }

    public class AudioSource : Behaviour {
        AudioClip m_Clip;
        float m_Volume = 1f;
        float m_Pitch = 1f;
        bool m_Loop;
        float m_SpatialBlend;
        AudioRolloffMode m_RolloffMode = AudioRolloffMode.Logarithmic;
        float m_MinDistance = 1f;
        float m_MaxDistance = 500f;
        bool m_PlayOnAwake = true;
        AudioMixerGroup m_OutputAudioMixerGroup;

        bool m_Playing;
        // Playback position in seconds, as of clock time m_Since.
        float m_Position;
        float m_Since;
        float m_OneShotUntil = float.NegativeInfinity;

        // Unity plays a source set to play on awake when it is enabled.
        void OnEnable() {
            if (m_PlayOnAwake && m_Clip != null) Play();
        }

        static float Now { get { return Time.unscaledTime; } }

        public AudioClip clip {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        public float volume {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp01(value); }
        }

        public float pitch {
            get { return m_Pitch; }
            set {
                Advance();
                m_Pitch = value;
            }
        }

        public bool loop {
            get { return m_Loop; }
            set {
                Advance();
                m_Loop = value;
            }
        }

        public float spatialBlend {
            get { return m_SpatialBlend; }
            set { m_SpatialBlend = value; }
        }

        public AudioRolloffMode rolloffMode {
            get { return m_RolloffMode; }
            set { m_RolloffMode = value; }
        }

        public float minDistance {
            get { return m_MinDistance; }
            set { m_MinDistance = value; }
        }

        public float maxDistance {
            get { return m_MaxDistance; }
            set { m_MaxDistance = value; }
        }

        public bool playOnAwake {
            get { return m_PlayOnAwake; }
            set { m_PlayOnAwake = value; }
        }

        public AudioMixerGroup outputAudioMixerGroup {
            get { return m_OutputAudioMixerGroup; }
            set { m_OutputAudioMixerGroup = value; }
        }

        public bool isPlaying {
            get {
                Advance();
                return m_Playing || Now < m_OneShotUntil;
            }
        }

        public float time {
            get {
                Advance();
                return m_Position;
            }
            set {
                Advance();
                m_Position = value;
            }
        }

        public int timeSamples {
            get { return m_Clip != null ? (int)(time * m_Clip.frequency) : 0; }
            set { if (m_Clip != null) time = (float)value / m_Clip.frequency; }
        }

        // Starts from the position set while stopped; a source already playing restarts.
        public void Play() {
            if (m_Clip == null) return;
            Advance();
            if (m_Playing) m_Position = 0f;
            m_Playing = true;
            m_Since = Now;
        }

        public void Stop() {
            m_Playing = false;
            m_Position = 0f;
            m_OneShotUntil = float.NegativeInfinity;
        }

        // Brings the position up to the clock; stops at the clip's end unless looping.
        void Advance() {
            if (!m_Playing) return;
            float now = Now;
            float position = m_Position + (now - m_Since) * m_Pitch;
            m_Since = now;
            float length = m_Clip != null ? m_Clip.length : 0f;
            if (m_Loop) {
                m_Position = length > 0f ? position % length : 0f;
            } else if (position >= length) {
                m_Playing = false;
                m_Position = 0f;
            } else {
                m_Position = position;
            }
        }
    }
}
