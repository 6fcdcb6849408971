using UnityEngine;

/// <summary>
/// Destroys the temporary object AudioManager creates for a sound at a position once its
/// AudioSource has stopped playing.
/// </summary>
public class DelayedAudioSourceDestroy : MonoBehaviour {
    AudioSource source;

    void Start() {
        source = GetComponent<AudioSource>();
    }

    void Update() {
        if (!source.isPlaying) {
            Destroy(gameObject);
        }
    }
}
