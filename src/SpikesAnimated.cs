using UnityEngine;

/// <summary>
/// Spikes that shoot out and retract (they kill through the CollisionRule of this object or its
/// children). While active: after startDelay they are out for upTime, then in for downTime, and
/// again. Out, they stand at their placed position and their colliders are on; in, they sit
/// retractDistance lower along their local up with colliders off. Time counts from the restart
/// (Game.restartTimestamp), so a replay sees them where the run did. Triggers toggle them
/// (TriggerObject), as they do a DartGun.
/// </summary>
public class SpikesAnimated : MonoBehaviour {
    public float startDelay = 0f;
    public float upTime = 1f;
    public float downTime = 1f;
    public bool activeOnStartup = true;
    public bool muteSound = false;

    /// <summary>
    /// -1: every toggle applies at once. Otherwise the state changes once that many have come.
    /// </summary>
    public int triggersRequired = -1;

    public float retractDistance = 1f;

    bool active = true;
    int triggersFired = 0;
    float activeTime = 0f;
    bool spikesOut = true;
    Vector3 originalLocalPosition;
    Collider[] spikeColliders;
    AudioSource spikesAudioSource;

    void Awake() {
        originalLocalPosition = transform.localPosition;
        spikeColliders = GetComponentsInChildren<Collider>();
    }

    void Start() {
        spikesAudioSource = AudioManager.create3DSource(gameObject);
    }

    void FixedUpdate() {
        if (active) {
            activeTime += Time.deltaTime;
        }
        var shouldBeOut = outNow();
        if (shouldBeOut && !spikesOut && !muteSound) {
            AudioManager.play3DSound(spikesAudioSource, AudioManager.sounds3D.spikes);
        }
        setOut(shouldBeOut);
    }

    bool outNow() {
        var cycleTime = activeTime - startDelay;
        return active && cycleTime >= 0f && Mathf.Repeat(cycleTime, upTime + downTime) < upTime;
    }

    void setOut(bool isOut) {
        spikesOut = isOut;
        transform.localPosition = isOut ? originalLocalPosition : originalLocalPosition - transform.localRotation * Vector3.up * retractDistance;
        foreach (var spikeCollider in spikeColliders) {
            spikeCollider.enabled = isOut;
        }
    }

    public void toggle() {
        if (triggersRequired != -1) {
            triggersFired += 1;
        }
        if (triggersRequired == -1 || triggersFired >= triggersRequired) {
            active = !active;
        }
    }

    void RestartLevelCallback() {
        active = activeOnStartup;
        triggersFired = 0;
        activeTime = active ? Time.time - Game.restartTimestamp : 0f;
        setOut(outNow());
    }
}
