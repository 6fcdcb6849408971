using UnityEngine;

/// <summary>
/// A platform that the platform power spawns where its projectile lands (under
/// Game.transientLevelContainer). A fireball, a dart or a killing object breaks it, and a restart
/// clears it.
/// </summary>
public class SpawnedPlatform : MonoBehaviour {
    void Start() {
        AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.spawnPlatform, transform.position);
    }

    /// <summary>
    /// A platform with a level object id is recorded for the replay, and while a replay plays only
    /// the replay's own events break it (forceDestroy). One spawned in play has no id: nothing
    /// could name it in a replay, which spawns and breaks its own copy.
    /// </summary>
    public void destroy() {
        var id = Replay.safeId(gameObject);
        if (id != -1) {
            if (!Replay.eventHandlingAllowed()) {
                return;
            }
            Replay.reportEvent(ReplayEvent.SPAWNED_PLATFORM_DESTROY, id);
        }
        forceDestroy();
    }

    public void forceDestroy() {
        AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.destroyPlatform, transform.position);
        Destroy(gameObject);
    }

    void RestartLevelCallback() {
        Destroy(gameObject);
    }
}
