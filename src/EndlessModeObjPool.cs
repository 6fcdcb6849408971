/*
 * Builds procedurally generated level pieces as child objects and records, for each top-level
 * piece, the z where it ends. The Create methods use the containers, materials and wall mesh that
 * Setup makes. Each Create method puts its objects under one container and passes them to track;
 * RunDestroyCheck walks that list and destroys the entries whose end z lies below the given value.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on endless mode's level object and turns ProcGen packets into objects under it:
/// platforms with their mesh and one box collider a piece, props from Resources "Props/", side
/// walls and premade sections. RunDestroyCheck removes what lies wholly behind a z.
/// </summary>
public class EndlessModeObjPool : MonoBehaviour {
    /// <summary>
    /// Set in Awake, so it refers to the last pool to wake.
    /// </summary>
    static public EndlessModeObjPool instanceRef;

    struct Spawned {
        public GameObject gameObject;
        public float endZ;
    }

    List<Spawned> spawned = new List<Spawned>();
    Transform platformsContainer;
    Transform instancesContainer;
    Transform wallsContainer;
    Transform premadesContainer;
    Material platformMaterial;
    Material wallMaterial;
    Mesh wallMesh;

    void Awake() {
        instanceRef = this;
    }

    /// <summary>
    /// Makes the containers and loads what the pieces share. Game then swaps the materials for the
    /// environment's (scanAndReplaceMaterials).
    /// </summary>
    public void Setup() {
        spawned.Clear();
        // Each container is a new object at the pool's origin with no rotation, so the
        // localPosition values of platforms and walls are relative to the pool's transform.
        platformsContainer = createContainer("Platforms");
        instancesContainer = createContainer("Instances");
        wallsContainer = createContainer("Walls");
        premadesContainer = createContainer("Premades");
        platformMaterial = Resources.Load<Material>("Levels/Materials/EndlessPlatform");
        wallMaterial = Resources.Load<Material>("Levels/Materials/EndlessWall");
        wallMesh = ProcGen.MeshGenerator.GenerateRenderMesh(new ProcGen.MeshGenerator.MeshData[] {
            ProcGen.MeshGenerator.GenerateBox(Vector3.zero, Vector3.one)
        });
    }

    Transform createContainer(string name) {
        var container = new GameObject(name);
        container.transform.SetParent(transform, false);
        return container.transform;
    }

    public void CreatePlatforms(ProcGen.Algorithm.Platform[] platforms) {
        foreach (var platform in platforms) {
            var platformObject = createPlatform(platform, platformsContainer);
            // End z is the platform's z plus the far z of its mesh bounds: at z 40 with bounds
            // reaching 6, it ends at 46.
            track(platformObject, platform.position.z + platform.renderMesh.bounds.max.z);
        }
    }

    GameObject createPlatform(ProcGen.Algorithm.Platform platform, Transform parent) {
        var platformObject = new GameObject("Platform");
        platformObject.transform.SetParent(parent, false);
        platformObject.transform.localPosition = platform.position;
        platformObject.AddComponent<MeshFilter>().sharedMesh = platform.renderMesh;
        platformObject.AddComponent<MeshRenderer>().sharedMaterial = platformMaterial;
        // One BoxCollider per mesh piece, sized to that piece's bounds, so the colliders are boxes
        // aligned to the platform's local axes rather than the exact mesh.
        foreach (var piece in platform.meshData) {
            var boxCollider = platformObject.AddComponent<BoxCollider>();
            boxCollider.center = piece.bounds.center;
            boxCollider.size = piece.bounds.size;
        }
        return platformObject;
    }

    public void CreateInstances(ProcGen.Algorithm.InstanceData[] instances) {
        foreach (var instance in instances) {
            // This Instantiate overload takes a world position and rotation, unlike the local
            // positions set for platforms and walls; a prop is tracked by its own z, not by how
            // far it reaches.
            var instanceObject = Instantiate(Resources.Load<GameObject>("Props/" + instance.prefab), instance.position, instance.rotation, instancesContainer);
            track(instanceObject, instance.position.z);
        }
    }

    public void CreateWalls(ProcGen.Algorithm.Wall[] walls) {
        foreach (var wall in walls) {
            var wallObject = new GameObject("Wall");
            wallObject.transform.SetParent(wallsContainer, false);
            wallObject.transform.localPosition = wall.position;
            wallObject.transform.localScale = wall.size;
            wallObject.AddComponent<MeshFilter>().sharedMesh = wallMesh;
            wallObject.AddComponent<MeshRenderer>().sharedMaterial = wallMaterial;
            // A unit box at the default centre of zero, scaled by localScale to wall.size, so it
            // spans half the size on each side of position; the end z for z 100 and depth 20 is
            // 110.
            wallObject.AddComponent<BoxCollider>().size = Vector3.one;
            track(wallObject, wall.position.z + wall.size.z * 0.5f);
        }
    }

    public void CreatePremades(ProcGen.Algorithm.Premade[] premades) {
        foreach (var premade in premades) {
            var premadeObject = new GameObject(premade.name);
            premadeObject.transform.SetParent(premadesContainer, false);
            premadeObject.transform.localPosition = premade.position;
            var endZ = premade.position.z;
            // Child platforms are not tracked themselves and go when the premade is destroyed;
            // with no platforms, endZ stays at the premade's z.
            foreach (var platform in premade.platforms) {
                createPlatform(platform, premadeObject.transform);
                endZ = Mathf.Max(endZ, premade.position.z + platform.position.z + platform.renderMesh.bounds.max.z);
            }
            track(premadeObject, endZ);
        }
    }

    void track(GameObject spawnedObject, float endZ) {
        spawned.Add(new Spawned { gameObject = spawnedObject, endZ = endZ });
    }

    /// <summary>
    /// Destroys everything that ends before z.
    /// </summary>
    public void RunDestroyCheck(int z) {
        // Walks backward so RemoveAt never shifts an unvisited entry into an index already
        // checked. The test is strict: a piece ending at 46 stays for z 46 and goes for z 47.
        for (var i = spawned.Count - 1; i >= 0; i--) {
            if (spawned[i].endZ < z) {
                Destroy(spawned[i].gameObject);
                spawned.RemoveAt(i);
            }
        }
    }
}
