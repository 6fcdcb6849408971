using UnityEngine;

/// <summary>
/// A cracked wall or platform that a fireball (or a headbang) breaks. It is gone until the next
/// restart.
/// </summary>
public class CrackedPlatform : MonoBehaviour {
    bool broken = false;

    /// <summary>
    /// Records the break for the replay. While a replay plays, only the replay's own events get
    /// through.
    /// </summary>
    public void destroy() {
        if (broken || !Replay.eventHandlingAllowed()) {
            return;
        }
        broken = true;
        Replay.reportEvent(ReplayEvent.CRACKED_DESTROY, Replay.safeId(gameObject));
        ShadowWorld.setObjectVisible(gameObject, false);
        AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.destroyPlatform, transform.position);
    }

    void RestartLevelCallback() {
        broken = false;
        ShadowWorld.setObjectVisible(gameObject, true);
    }
}
