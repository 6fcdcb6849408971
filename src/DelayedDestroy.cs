using UnityEngine;

/// <summary>
/// Destroys its object lifetime seconds after it starts (decals, explosions). Callers set lifetime
/// right after AddComponent, before Start runs.
/// </summary>
public class DelayedDestroy : MonoBehaviour {
    public float lifetime = 1f;

    float destroyTime;

    void Start() {
        destroyTime = Time.time + lifetime;
    }

    void Update() {
        if (Time.time >= destroyTime) {
            Destroy(gameObject);
        }
    }
}
