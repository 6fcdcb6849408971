using UnityEngine;

/// <summary>
/// A ring to fly through, as the player or as a teleport projectile. While ACTIVE, passing it
/// toggles the objects named in activateTargets, once per attempt. Another trigger can switch
/// the ring itself on and off.
/// </summary>
public class RingTrigger : MonoBehaviour {
    public string[] activateTargets = new string[0];

    /// <summary>
    /// The state the ring starts each attempt in (the editor's "startActive").
    /// </summary>
    public TriggerState triggeredState = TriggerState.ACTIVE;

    TriggerState state;

    void Start() {
        state = triggeredState;
    }

    /// <summary>
    /// controller is the player, also when the player's teleport projectile passes the ring.
    /// While a replay plays, only the replay's own RING_TRIGGER events get through.
    /// </summary>
    public void passThrough(FPSInputController controller) {
        if (state != TriggerState.ACTIVE || !Replay.eventHandlingAllowed()) {
            return;
        }
        state = TriggerState.TRIGGERED;
        Replay.reportEvent(ReplayEvent.RING_TRIGGER, Replay.safeId(gameObject));
        AudioManager.play2DSound(AudioManager.sounds2D.taskCompleted);
        TriggerObject.toggleTargets(activateTargets);
    }

    /// <summary>
    /// Switches an untriggered ring between ACTIVE and INACTIVE.
    /// </summary>
    public void toggle() {
        if (state == TriggerState.ACTIVE) {
            state = TriggerState.INACTIVE;
        } else if (state == TriggerState.INACTIVE) {
            state = TriggerState.ACTIVE;
        }
    }

    void RestartLevelCallback() {
        state = triggeredState;
    }
}
