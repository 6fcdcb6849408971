using UnityEngine;

/// <summary>
/// A level gate of the hub. It hums with the portal ambience; LevelSelector turns audioSource's
/// volume up for the gate the camera looks at.
/// </summary>
public class Gate : MonoBehaviour {
    public AudioSource audioSource;

    void Awake() {
        audioSource = AudioManager.create3DSource(gameObject, true);
        AudioManager.play3DSound(audioSource, AudioManager.sounds3D.portalAmbience, false);
    }
}
