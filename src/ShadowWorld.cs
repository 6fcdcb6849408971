using UnityEngine;

/// <summary>
/// Marks an object that exists in one world only. FPSInputController's flip power switches its
/// colliders and materials (with its children) so that it is solid and visible only in its own
/// world. Game fills Game.shadowWorldObjects with these when a level loads.
/// </summary>
public class ShadowWorld : MonoBehaviour {
    public enum WorldType {
        /// <summary>Visible and solid only inside the shadow world.</summary>
        SHADOW,
        /// <summary>Visible and solid only in the real world.</summary>
        REAL
    }

    public WorldType worldType = WorldType.SHADOW;

    /// <summary>
    /// Shows or hides an object with its children (colliders and renderers), for level objects
    /// that vanish and come back on restart. Hidden objects come back only on a restart, and a
    /// restart always returns to the real world, so the colliders of an object that lives only in
    /// the shadow world stay off when it is shown.
    /// </summary>
    static public void setObjectVisible(GameObject gameObject, bool visible) {
        var shadowWorld = gameObject.GetComponentInParent<ShadowWorld>();
        var solid = visible && (shadowWorld == null || shadowWorld.worldType == WorldType.REAL);
        foreach (var collider in gameObject.GetComponentsInChildren<Collider>()) {
            collider.enabled = solid;
        }
        foreach (var renderer in gameObject.GetComponentsInChildren<Renderer>()) {
            renderer.enabled = visible;
        }
    }
}
