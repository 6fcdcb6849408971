using UnityEngine;

/// <summary>
/// A switch set off by a fireball, a dart, or a level's secret. Once per attempt it toggles the
/// objects named in activateTargets (dart guns, moving platforms, animated spikes, axes, ring
/// triggers), which count the triggers they need through triggersRequired.
/// </summary>
public class TriggerObject : MonoBehaviour {
    /// <summary>
    /// Names of the target objects (unique names in a level editor level).
    /// </summary>
    public string[] activateTargets = new string[0];

    bool triggered = false;

    /// <summary>
    /// While a replay plays, only the replay's own TRIGGER events get through.
    /// </summary>
    public void activate() {
        if (triggered || !Replay.eventHandlingAllowed()) {
            return;
        }
        triggered = true;

        // The replay looks the switch up under the object that carries the level object id.
        var levelObjectId = GetComponentInParent<LevelObjectId>();
        Replay.reportEvent(ReplayEvent.TRIGGER, levelObjectId ? levelObjectId.id : -1);

        AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.ignite, transform.position);
        toggleTargets(activateTargets);
    }

    /// <summary>
    /// Toggles every triggerable part of each named object and of its children. A name that is no
    /// longer in the level is skipped.
    /// </summary>
    static public void toggleTargets(string[] targets) {
        foreach (var targetName in targets) {
            var target = GameObject.Find(targetName);
            if (!target) {
                continue;
            }
            foreach (var dartGun in target.GetComponentsInChildren<DartGun>()) {
                dartGun.toggle();
            }
            foreach (var movingPlatform in target.GetComponentsInChildren<MovingPlatform>()) {
                movingPlatform.toggle();
            }
            foreach (var spikesAnimated in target.GetComponentsInChildren<SpikesAnimated>()) {
                spikesAnimated.toggle();
            }
            foreach (var axeAnimation in target.GetComponentsInChildren<AxeAnimation>()) {
                axeAnimation.toggle();
            }
            foreach (var ringTrigger in target.GetComponentsInChildren<RingTrigger>()) {
                ringTrigger.toggle();
            }
        }
    }

    void RestartLevelCallback() {
        triggered = false;
    }
}
