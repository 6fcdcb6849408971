using UnityEngine;

/// <summary>
/// A mine. Touching it or hitting it with a projectile sets it off at once; touching its
/// MineShell sets it off after delay. The blast is a short-lived killing trigger sphere under the
/// mine, so the player caught in it dies through its CollisionRule (and GameManager names the
/// mine as the cause). The mine is gone until the next restart.
/// </summary>
public class Mine : MonoBehaviour {
    public float delay = 0.5f;
    public float explosionRadius = 3f;
    public float explosionDuration = 0.1f;

    bool exploded = false;
    float explodeTimestamp = -1f;
    GameObject explosion;
    float explosionEndTimestamp;

    public void activate() {
        if (exploded) {
            return;
        }
        explode();
    }

    public void activateDelayed() {
        if (exploded || explodeTimestamp >= 0f) {
            return;
        }
        explodeTimestamp = Time.time + delay;
        AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.minePulse, transform.position);
    }

    void FixedUpdate() {
        if (!exploded && explodeTimestamp >= 0f && Time.time >= explodeTimestamp) {
            explode();
        }
        if (explosion && Time.time >= explosionEndTimestamp) {
            Destroy(explosion);
        }
    }

    void explode() {
        exploded = true;
        // Hidden first, so the blast added below stays solid.
        ShadowWorld.setObjectVisible(gameObject, false);

        explosion = new GameObject("MineExplosion");
        explosion.transform.SetParent(transform, false);
        var sphere = explosion.AddComponent<SphereCollider>();
        sphere.isTrigger = true;
        sphere.radius = explosionRadius;
        explosion.AddComponent<CollisionRule>().canKill = true;
        explosionEndTimestamp = Time.time + explosionDuration;

        AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.mineExplosion, transform.position, 40f);
    }

    void RestartLevelCallback() {
        if (explosion) {
            Destroy(explosion);
        }
        exploded = false;
        explodeTimestamp = -1f;
        ShadowWorld.setObjectVisible(gameObject, true);
    }
}
