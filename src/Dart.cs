/*
 * A projectile that moves itself by velocity each physics step and reports whatever its sphere
 * sweep touches through CollisionRule. On kill it leaves an optional decal and explosion, then
 * destroys itself. A trail particle object is spawned once and dragged along. On kill, the trail's
 * emission is switched off instead of the trail being destroyed, so particles already emitted can
 * finish.
 */
using UnityEngine;

public class Dart : MonoBehaviour
{
    public Material trailMaterial;
    public GameObject explosion;
    public Material decalMaterial;
    public GameObject trailParticlesPrefab;
    GameObject trailParticles;
    bool initialTrailParticleSpawned = false;
    AudioSource dartAudioSource;

    public Vector3 velocity;
    bool killed;
    public GameObject teleportAttachment;

    void FixedUpdate()
    {
        // In FixedUpdate, Time.deltaTime is the fixed step, so the dart moves 2 × velocity per
        // second. DartGun's speed of 15 therefore yields 30 units per second.
        float step = Time.deltaTime * 2f;
        Vector3 movement = (velocity * step);

        transform.position += movement;
        // The sweep starts at the already-moved position and reaches one more step ahead. Hits on
        // the dart's own collider are skipped below.
        foreach (RaycastHit hit in Physics.SphereCastAll(transform.position, GetComponent<SphereCollider>().radius, movement.normalized, movement.magnitude))
        {
            if (hit.collider.gameObject != gameObject)
            {
                CollisionRule.reportCollision("DartSpehereCast", gameObject, hit.collider.gameObject, hit.point, hit.normal, 0, false);
            }
        }

        // Turns to face the main camera every step, so the dart's rotation does not follow its
        // direction of travel.
        transform.LookAt(Camera.main.transform.position);

        if(trailParticlesPrefab && !initialTrailParticleSpawned) {
            trailParticles = Instantiate(trailParticlesPrefab, transform.position, Quaternion.identity);
            trailParticles.transform.parent = Game.transientLevelContainer.transform;
            initialTrailParticleSpawned = true;
        }

        if(trailParticles) {
            trailParticles.transform.position = transform.position;
        }
    }

    /// <summary>
    /// The killed flag lets only the first call spawn effects and call Destroy; later calls return
    /// at once. Called without a location, as RestartLevelCallback does, it makes neither a decal
    /// nor an explosion.
    /// </summary>
    public void kill(Vector3? location = null, Vector3? normal = null)
    {
        if (killed)
        {
            return;
        }
        killed = true;

        if(!DebugHud.decalsDisabled && decalMaterial && location != null && normal != null) {
            GameObject decal = GeometryDecal.spawnDecal(location.Value, Quaternion.LookRotation(normal.Value), Vector3.one, decalMaterial, Game.transientLevelContainer.transform);
            decal.AddComponent<DelayedDestroy>().lifetime = 2f;
        }

        if(explosion && location != null) {
            var explosionGo = Instantiate(explosion, location.Value, Quaternion.identity);
            explosionGo.transform.parent = Game.transientLevelContainer.transform;
            explosionGo.AddComponent<DelayedDestroy>().lifetime = 1.5f;
        }

        if(trailParticles) {
            ParticleSystem.EmissionModule trailEmission = trailParticles.GetComponent<ParticleSystem>().emission;
            trailEmission.enabled = false;
        }

        Destroy(gameObject);
    }

    bool inited = false;

    void Start()
    {
        inited = true;
    }

    /// <summary>
    /// Returns early unless inited is true, which Start sets.
    /// </summary>
    public void RestartLevelCallback()
	{
		if (!inited)
		{
			return;
		}
		kill();
	}
}
