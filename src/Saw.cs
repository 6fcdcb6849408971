using UnityEngine;

/// <summary>
/// A spinning saw blade (it kills through its CollisionRule). It turns about its local z axis at
/// rotationSpeed degrees per second, in the sense of initialDirection (1 or -1), on the level
/// clock (time since Game.restartTimestamp), so a replay sees it where the run did.
/// </summary>
public class Saw : MonoBehaviour {
    public float rotationSpeed = 360f;
    public float initialDirection = 1f;

    Quaternion originalLocalRotation;
    AudioSource sawAudioSource;

    void Awake() {
        originalLocalRotation = transform.localRotation;
    }

    void Start() {
        sawAudioSource = AudioManager.create3DSource(gameObject, true);
        AudioManager.playRandom3DSound(sawAudioSource, AudioManager.sounds3D.saw);
    }

    void FixedUpdate() {
        var angle = (Time.time - Game.restartTimestamp) * rotationSpeed * initialDirection;
        transform.localRotation = originalLocalRotation * Quaternion.AngleAxis(Mathf.Repeat(angle, 360f), Vector3.forward);
    }
}
