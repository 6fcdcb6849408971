using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A shot of the player's hand: fireball, rocket, teleport or platform projectile (the prefab's
/// CollisionRule says which). It flies under gravity (a rocket flies straight) in fixed steps,
/// scaled by updateModifier, records its flight in path, and reports everything its sphere sweeps
/// through to CollisionRule; GameManager.handleCollisions decides what a hit does and kills it.
/// It dies on its own after LIFETIME seconds.
/// </summary>
public class Projectile : MonoBehaviour {
    /// <summary>
    /// An exit the projectile reaches within the next fixed step: the time until it gets there, or
    /// -1 and no gate.
    /// </summary>
    public struct GateImpact {
        public float impactTime;
        public GameObject gate;
    }

    const float LIFETIME = 2f;
    const float RADIUS = 0.15f;

    // Art of the prefab.
    public GameObject explosion;
    public Material decalMaterial;
    public Material trailMaterial;
    public GameObject trailParticlesPrefab;

    public Path path;
    public Vector3 velocity;
    public bool destroyed = false;
    // The collision batch in which the projectile bounced; the rest of that batch skips it.
    public ulong skipId = 0;
    public float startTime;
    // Seconds after the shot during which hits do not destroy it.
    public float immunity = 0f;
    public float excludeBounceTimestamp = 0f;
    public float updateModifier = 1f;
    public float initialTrailParticleSpawnTime = 0.05f;
    public GameObject owner;
    // A dart the projectile sticks to and rides.
    public GameObject dartParent;
    public GameObject excludeBounce;
    // Speed-ups taken (a rocket is sped up once).
    public int hits = 0;

    CollisionRule rule;
    ProjectileTrail trail;
    GameObject trailParticles;
    bool trailParticlesSpawned = false;
    bool killed = false;

    void Awake() {
        rule = GetComponent<CollisionRule>();
    }

    /// <summary>
    /// Fires prefab from start with velocity. ownerPosition is where the owner stands: whatever lies
    /// between it and start is hit at once, so a shot against a wall does not begin behind it. The
    /// owner is hit only if the shot comes back into it.
    /// </summary>
    static public Projectile shoot(GameObject owner, GameObject prefab, Vector3 start, Vector3 ownerPosition, Vector3 velocity) {
        GameObject shot = Instantiate(prefab, start, Quaternion.LookRotation(velocity));
        shot.transform.parent = Game.transientLevelContainer.transform;

        Projectile projectile = shot.GetComponent<Projectile>();
        projectile.owner = owner;
        projectile.velocity = velocity;
        projectile.startTime = Time.time;
        projectile.path = new Path();
        projectile.addPathPoint(Time.time, start, false);

        GameObject trailObject = new GameObject("ProjectileTrail");
        trailObject.transform.parent = Game.transientLevelContainer.transform;
        projectile.trail = trailObject.AddComponent<ProjectileTrail>();
        projectile.trail.material = projectile.trailMaterial;
        projectile.trail.path = projectile.path;

        projectile.sweep(ownerPosition, start);
        return projectile;
    }

    /// <summary>
    /// Simulates a shot from start with velocity, as a projectile would fly it, into path. Returns
    /// whether it hits something within its lifetime, with the impact point and surface normal.
    /// The owner is never hit; triggers are hit only with hitTriggers.
    /// </summary>
    static public bool generatePath(Path path, Vector3 start, Vector3 velocity, float updateModifier, GameObject owner, bool hitTriggers, out Vector3 impactPosition, out Vector3 impactNormal) {
        impactPosition = Vector3.zero;
        impactNormal = Vector3.up;
        QueryTriggerInteraction triggers = hitTriggers ? QueryTriggerInteraction.Collide : QueryTriggerInteraction.Ignore;

        float time = Time.time;
        Vector3 position = start;
        path.count = 0;
        addPoint(path, time, position, false);
        for (float elapsed = 0f; elapsed < LIFETIME; elapsed += Time.fixedDeltaTime) {
            Vector3 next = advance(ref velocity, position, Time.fixedDeltaTime * updateModifier, true);
            Vector3 delta = next - position;
            foreach (RaycastHit hit in cast(position, delta, triggers)) {
                if (hit.collider.gameObject == owner) {
                    continue;
                }
                impactPosition = hit.point;
                impactNormal = hit.normal;
                addPoint(path, time + Time.fixedDeltaTime * hit.distance / delta.magnitude, position + delta.normalized * hit.distance, false);
                return true;
            }
            position = next;
            time += Time.fixedDeltaTime;
            addPoint(path, time, position, false);
        }
        return false;
    }

    /// <summary>
    /// Appends a point to the path. split marks a jump (through a portal): the trail is not drawn
    /// into it.
    /// </summary>
    public void addPathPoint(float time, Vector3 position, bool split) {
        addPoint(path, time, position, split);
    }

    public GateImpact futureGateImpactDeltaTime() {
        GateImpact impact = new GateImpact();
        impact.impactTime = -1f;
        if (destroyed || dartParent) {
            return impact;
        }
        Vector3 from = transform.position;
        Vector3 stepVelocity = velocity;
        Vector3 delta = advance(ref stepVelocity, from, Time.fixedDeltaTime * updateModifier, !rule.isRocket) - from;
        foreach (RaycastHit hit in cast(from, delta, QueryTriggerInteraction.Collide)) {
            GameObject other = hit.collider.gameObject;
            if (other == gameObject) {
                continue;
            }
            CollisionRule otherRule = other.GetComponent<CollisionRule>();
            if (otherRule && otherRule.isExit) {
                impact.gate = other;
                impact.impactTime = hit.distance / delta.magnitude * Time.fixedDeltaTime;
                break;
            }
            // A solid object in front stops it first.
            if (!hit.collider.isTrigger) {
                break;
            }
        }
        return impact;
    }

    /// <summary>
    /// Ends the projectile, with a decal and an explosion where it hit (when told where).
    /// </summary>
    public void kill(Vector3? location = null, Vector3? normal = null) {
        if (killed) {
            return;
        }
        killed = true;
        destroyed = true;

        if (!DebugHud.decalsDisabled && decalMaterial && location != null && normal != null) {
            GameObject decal = GeometryDecal.spawnDecal(location.Value, Quaternion.LookRotation(normal.Value), Vector3.one, decalMaterial, Game.transientLevelContainer.transform);
            decal.AddComponent<DelayedDestroy>().lifetime = 2f;
        }

        if (explosion && location != null) {
            GameObject explosionObject = Instantiate(explosion, location.Value, Quaternion.identity);
            explosionObject.transform.parent = Game.transientLevelContainer.transform;
            explosionObject.AddComponent<DelayedDestroy>().lifetime = 1.5f;
        }

        Destroy(gameObject);
    }

    /// <summary>
    /// However the projectile goes (killed, or with the dart it rides), its trail and trail
    /// particles stop and fade out on their own.
    /// </summary>
    void OnDestroy() {
        if (trail) {
            trail.kill();
        }
        if (trailParticles) {
            ParticleSystem.EmissionModule trailEmission = trailParticles.GetComponent<ParticleSystem>().emission;
            trailEmission.enabled = false;
        }
    }

    void FixedUpdate() {
        if (destroyed) {
            return;
        }
        if (Time.time - startTime > LIFETIME) {
            kill();
            return;
        }

        if (dartParent) {
            // Carried by the dart.
            addPathPoint(Time.time, transform.position, false);
        } else {
            Vector3 from = transform.position;
            Vector3 to = advance(ref velocity, from, Time.deltaTime * updateModifier, !rule.isRocket);
            transform.position = to;
            if (velocity != Vector3.zero) {
                transform.rotation = Quaternion.LookRotation(velocity);
            }
            addPathPoint(Time.time, to, false);
            sweep(from, to);
        }

        if (trailParticlesPrefab && !trailParticlesSpawned && Time.time - startTime >= initialTrailParticleSpawnTime) {
            trailParticles = Instantiate(trailParticlesPrefab, transform.position, Quaternion.identity);
            trailParticles.transform.parent = Game.transientLevelContainer.transform;
            trailParticlesSpawned = true;
        }

        if (trailParticles) {
            trailParticles.transform.position = transform.position;
        }
    }

    void RestartLevelCallback() {
        kill();
    }

    /// <summary>
    /// Reports everything the projectile enters from one point to the next, nearest first.
    /// </summary>
    void sweep(Vector3 from, Vector3 to) {
        foreach (RaycastHit hit in cast(from, to - from, QueryTriggerInteraction.Collide)) {
            GameObject other = hit.collider.gameObject;
            if (other != gameObject) {
                CollisionRule.reportCollision("ProjectileSphereCast", gameObject, other, hit.point, hit.normal, CollisionRule.CollisionType.OnTriggerEnter, false);
            }
        }
    }

    /// <summary>
    /// What the projectile's sphere enters moving by delta, nearest first. Shapes it is already in
    /// at the start were met when it entered them (or, after a portal, are the portal it came out
    /// of), so they are left out.
    /// </summary>
    static List<RaycastHit> cast(Vector3 from, Vector3 delta, QueryTriggerInteraction triggers) {
        List<RaycastHit> hits = new List<RaycastHit>();
        foreach (RaycastHit hit in Physics.SphereCastAll(from, RADIUS, delta.normalized, delta.magnitude, ~0, triggers)) {
            if (hit.distance > 0f) {
                hits.Add(hit);
            }
        }
        hits.Sort((a, b) => a.distance.CompareTo(b.distance));
        return hits;
    }

    /// <summary>
    /// One step of flight: gravity (unless it flies straight), then the move.
    /// </summary>
    static Vector3 advance(ref Vector3 velocity, Vector3 position, float deltaTime, bool falls) {
        if (falls) {
            velocity += Physics.gravity * deltaTime;
        }
        return position + velocity * deltaTime;
    }

    static void addPoint(Path path, float time, Vector3 position, bool split) {
        PathPoint point = new PathPoint();
        point.position = position;
        point.timeStamp = time;
        point.split = split;
        path.points[path.count] = point;
        path.count++;
    }
}
