using UnityEngine;

/// <summary>
/// The blood left where the player died: decals on the solid surfaces around the point, found by
/// rays in random directions. The splatter stays until the level restarts.
/// </summary>
public class BloodSplatter : MonoBehaviour {
    const int DROPS = 12;
    const float REACH = 3f;
    const float MIN_SIZE = 0.5f;
    const float MAX_SIZE = 1.5f;

    static public void create(Vector3 position) {
        GameObject splatter = new GameObject("BloodSplatter");
        splatter.transform.position = position;
        splatter.transform.parent = Game.transientLevelContainer.transform;
        splatter.AddComponent<BloodSplatter>();

        if (DebugHud.decalsDisabled) {
            return;
        }

        Material blood = Resources.Load<Material>("Materials/Blood");
        for (int i = 0; i < DROPS; ++i) {
            Vector3 direction = Random.insideUnitSphere.normalized;
            RaycastHit[] hits = Physics.RaycastAll(position, direction, REACH, ~0, QueryTriggerInteraction.Ignore);
            System.Array.Sort(hits, (a, b) => a.distance.CompareTo(b.distance));
            foreach (RaycastHit hit in hits) {
                // The body the blood comes from is not a surface for it.
                if (hit.collider is CharacterController) {
                    continue;
                }
                float size = Random.Range(MIN_SIZE, MAX_SIZE);
                GeometryDecal.spawnDecal(hit.point, Quaternion.LookRotation(-hit.normal), Vector3.one * size, blood, splatter.transform);
                break;
            }
        }
    }

    void RestartLevelCallback() {
        Destroy(gameObject);
    }
}
