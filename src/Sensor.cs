using UnityEngine;

/// <summary>
/// An invisible switch. GameManager activates it when what target names touches it: 0 the player
/// (on entry), 1 a killing projectile, 2 a teleport projectile, 3 a platform projectile. Once per
/// attempt it toggles the objects named in activateTargets, as a TriggerObject does.
/// </summary>
public class Sensor : MonoBehaviour {
    public int target = 0;
    public string[] activateTargets = new string[0];

    bool activated = false;

    public void activate() {
        if (activated) {
            return;
        }
        activated = true;
        TriggerObject.toggleTargets(activateTargets);
    }

    void RestartLevelCallback() {
        activated = false;
    }
}
