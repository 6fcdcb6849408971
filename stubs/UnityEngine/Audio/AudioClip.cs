// Stands in for UnityEngine.AudioClip: a name and a length in samples; holds no sound. A clip with
// a length is made with AudioClip.Create; a blank placeholder has length 0.
namespace UnityEngine {
    public enum AudioDataLoadState {
        Unloaded = 0,
        Loaded = 2,
        Failed = 3
    }

    public class AudioClip : Object {
        int m_Samples;
        int m_Frequency = 44100;
        AudioDataLoadState m_LoadState = AudioDataLoadState.Loaded;

        public AudioClip() {
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.m_Samples = lengthSamples;
            clip.m_Frequency = frequency;
            return clip;
        }

        public float length { get { return m_Frequency > 0 ? (float)m_Samples / m_Frequency : 0f; } }
        public int samples { get { return m_Samples; } }
        public int frequency { get { return m_Frequency; } }
        public AudioDataLoadState loadState { get { return m_LoadState; } }

        public bool LoadAudioData() {
            m_LoadState = AudioDataLoadState.Loaded;
            return true;
        }
    }
}
