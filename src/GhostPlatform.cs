using UnityEngine;

/// <summary>
/// A platform that gives way: once the player stands on it in play, or a fireball or dart hits
/// it, it vanishes vanishDelay seconds later, until the next restart.
/// </summary>
public class GhostPlatform : MonoBehaviour {
    /// <summary>
    /// Ghost platforms set off in this attempt; level 47's ritual needs none.
    /// </summary>
    static public int hellikuGhostPlatformsActivated = 0;

    public float vanishDelay = 0.5f;

    float vanishTimestamp = -1f;
    bool vanished = false;
    GameManager gameManager;
    CharacterMotor motor;

    void Start() {
        gameManager = FindObjectOfType<GameManager>();
        if (gameManager) {
            motor = gameManager.GetComponent<CharacterMotor>();
        }
    }

    void FixedUpdate() {
        if (vanishTimestamp < 0f && gameManager && gameManager.gameplayState == GameManager.GameplayState.IN_GAME &&
            motor.grounded && motor.movement.lastHitGround && motor.movement.lastHitGround.transform.IsChildOf(transform)) {
            destroy();
        }
        if (vanishTimestamp >= 0f && !vanished && Time.time >= vanishTimestamp) {
            vanished = true;
            ShadowWorld.setObjectVisible(gameObject, false);
            AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.destroyPlatform, transform.position);
        }
    }

    /// <summary>
    /// Sets the platform off and records it for the replay. While a replay plays, only the
    /// replay's own events get through (forceDestroy).
    /// </summary>
    public void destroy() {
        if (vanishTimestamp >= 0f || !Replay.eventHandlingAllowed()) {
            return;
        }
        Replay.reportEvent(ReplayEvent.GHOST_PLATFORM_DESTROY, Replay.safeId(gameObject));
        forceDestroy();
    }

    public void forceDestroy() {
        if (vanishTimestamp >= 0f) {
            return;
        }
        hellikuGhostPlatformsActivated++;
        vanishTimestamp = Time.time + vanishDelay;
    }

    void RestartLevelCallback() {
        hellikuGhostPlatformsActivated = 0;
        vanishTimestamp = -1f;
        vanished = false;
        ShadowWorld.setObjectVisible(gameObject, true);
    }
}
