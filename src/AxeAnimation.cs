using UnityEngine;

/// <summary>
/// A swinging axe (it kills through its CollisionRule). It swings about its local z axis,
/// angleRange degrees to each side, its phase running at speed degrees per second from offset
/// degrees, while active. Time counts from the restart (Game.restartTimestamp), so a replay sees
/// it where the run did. Triggers toggle it (TriggerObject), as they do a DartGun.
/// </summary>
public class AxeAnimation : MonoBehaviour {
    public float speed = 90f;
    public float angleRange = 60f;
    public float offset = 0f;
    public bool startActiveValue = true;

    /// <summary>
    /// -1: every toggle applies at once. Otherwise the state changes once that many have come.
    /// </summary>
    public int triggersRequired = -1;

    bool active = true;
    int triggersFired = 0;
    float activeTime = 0f;
    float previousAngle = 0f;
    Quaternion originalLocalRotation;
    AudioSource axeAudioSource;

    void Awake() {
        originalLocalRotation = transform.localRotation;
    }

    void Start() {
        axeAudioSource = AudioManager.create3DSource(gameObject);
    }

    void FixedUpdate() {
        if (!active) {
            return;
        }
        activeTime += Time.deltaTime;
        var angle = swing();

        // Whoosh each time the blade passes the bottom of its swing.
        if (previousAngle < 0f != angle < 0f) {
            AudioManager.play3DSound(axeAudioSource, AudioManager.sounds3D.axeWhoosh);
        }
        previousAngle = angle;
    }

    // Turns the axe to its angle at activeTime and returns the angle.
    float swing() {
        var angle = angleRange * Mathf.Sin((activeTime * speed + offset) * Mathf.Deg2Rad);
        transform.localRotation = originalLocalRotation * Quaternion.AngleAxis(angle, Vector3.forward);
        return angle;
    }

    public void toggle() {
        if (triggersRequired != -1) {
            triggersFired += 1;
        }
        if (triggersRequired == -1 || triggersFired >= triggersRequired) {
            active = !active;
        }
    }

    /// <summary>
    /// An axe that starts active has been swinging since the restart time, which a replay puts in
    /// the past.
    /// </summary>
    void RestartLevelCallback() {
        active = startActiveValue;
        triggersFired = 0;
        activeTime = active ? Time.time - Game.restartTimestamp : 0f;
        previousAngle = swing();
    }
}
