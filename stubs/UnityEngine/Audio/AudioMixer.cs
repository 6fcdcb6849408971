// Stands in for UnityEngine.Audio.AudioMixer and AudioMixerGroup: the mixer keeps the values
// written to its exposed parameters; nothing is mixed.
using System.Collections.Generic;

namespace UnityEngine.Audio {
    public class AudioMixer : Object {
        Dictionary<string, float> m_Parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value) {
            m_Parameters[name] = value;
            return true;
        }

        // False, leaving value 0, for a parameter never set.
        public bool GetFloat(string name, out float value) {
            return m_Parameters.TryGetValue(name, out value);
        }

        internal override Object CloneAsset() {
            AudioMixer copy = (AudioMixer)base.CloneAsset();
            copy.m_Parameters = new Dictionary<string, float>(m_Parameters);
            return copy;
        }
    }

    public class AudioMixerGroup : Object {
    }
}
