using UnityEngine;

/// <summary>
/// What touching an object means (exit, bounce pad, killer, collectible...), and the collector of
/// the contacts GameManager.handleCollisions acts on. Every CollisionRule gathers the trigger
/// entries and exits of its object and, on the player, its controller hits; projectiles and darts
/// report what their sweeps meet through reportCollision. All go into the shared
/// pairs[0..pairCount) while collectReports is set. Pairs reported while a batch is processed are
/// kept for the next batch.
/// </summary>
public class CollisionRule : MonoBehaviour {
    public enum CollisionType {
        OnTriggerEnter,
        OnTriggerExit,
        OnControllerColliderHit
    }

    /// <summary>
    /// A contact between first and second at location. normal points from second toward first
    /// (for a hit, the surface normal of second).
    /// </summary>
    public struct Pair {
        public GameObject first;
        public GameObject second;
        public Vector3 normal;
        public Vector3 location;
        public CollisionType type;
    }

    const int MAX_PAIRS = 1024;

    static public Pair[] pairs = new Pair[MAX_PAIRS];
    static public int pairCount = 0;
    static public bool collectReports = false;

    static Pair[] laterPairs = new Pair[MAX_PAIRS];
    static int laterPairCount = 0;
    static bool processing = false;

    public bool isExit = false;
    public bool isBounce = false;
    public bool canKill = false;
    public bool removesPowerup = false;
    public bool isRocket = false;
    public bool isRocketSpeedup = false;
    public bool isTeleport = false;
    public bool isProjectilePlatform = false;
    public bool isCracked = false;
    public bool isSpawnedPlatform = false;
    public bool isGhostPlatform = false;
    // Launch strength of a bounce pad for the player and for projectiles (1 is the normal pad).
    public float bounceFactor = 1f;
    public float bounceFactorProjectile = 1f;
    public CollectibleType collectible = CollectibleType.NONE;

    /// <summary>
    /// Opens a batch: pairs reported from now on wait for the next batch.
    /// </summary>
    static public void beginProcessing() {
        processing = true;
    }

    /// <summary>
    /// Closes the batch: the processed pairs are dropped and the ones reported meanwhile take
    /// their place.
    /// </summary>
    static public void endProcessing() {
        processing = false;
        System.Array.Copy(laterPairs, pairs, laterPairCount);
        pairCount = laterPairCount;
        laterPairCount = 0;
    }

    /// <summary>
    /// Records a contact. tag names the reporter. force records it even when reports are not being
    /// collected. The same two objects are recorded once per type and batch, in either order.
    /// </summary>
    static public void reportCollision(string tag, GameObject first, GameObject second, Vector3 location, Vector3 normal, CollisionType type, bool force) {
        if (!collectReports && !force) {
            return;
        }
        Pair pair = new Pair();
        pair.first = first;
        pair.second = second;
        pair.location = location;
        pair.normal = normal;
        pair.type = type;
        if (processing) {
            add(laterPairs, ref laterPairCount, pair);
        } else {
            add(pairs, ref pairCount, pair);
        }
    }

    static void add(Pair[] list, ref int count, Pair pair) {
        for (int i = 0; i < count; ++i) {
            if (list[i].type == pair.type &&
                ((ReferenceEquals(list[i].first, pair.first) && ReferenceEquals(list[i].second, pair.second)) ||
                 (ReferenceEquals(list[i].first, pair.second) && ReferenceEquals(list[i].second, pair.first)))) {
                return;
            }
        }
        if (count < list.Length) {
            list[count++] = pair;
        }
    }

    void OnTriggerEnter(Collider other) {
        collect(other, CollisionType.OnTriggerEnter);
    }

    void OnTriggerExit(Collider other) {
        collect(other, CollisionType.OnTriggerExit);
    }

    void OnControllerColliderHit(ControllerColliderHit hit) {
        if (hit.gameObject.GetComponentInParent<Projectile>()) {
            return;
        }
        reportCollision("OnControllerColliderHit", gameObject, hit.gameObject, hit.point, hit.normal, CollisionType.OnControllerColliderHit, false);
    }

    void collect(Collider other, CollisionType type) {
        // Projectiles report their own contacts from their sweeps, which know the owner and the
        // exact hit point.
        if (GetComponent<Projectile>() || other.GetComponentInParent<Projectile>()) {
            return;
        }
        Vector3 location = other.ClosestPointOnBounds(transform.position);
        Vector3 normal = (transform.position - location).normalized;
        if (normal == Vector3.zero) {
            normal = (transform.position - other.bounds.center).normalized;
        }
        reportCollision(type.ToString(), gameObject, other.gameObject, location, normal, type, false);
    }
}
