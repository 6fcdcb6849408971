using UnityEngine;

/// <summary>
/// One side of a portal pair. Whatever enters it (the player, projectiles, darts) comes out of
/// destinationPortal at the same local position, turned like the portals are.
/// </summary>
public class PortalRenderer : MonoBehaviour {
    public GameObject destinationPortal;
}
