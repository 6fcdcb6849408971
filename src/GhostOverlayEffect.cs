using UnityEngine;

/// <summary>
/// Screen overlay of the weapon camera while a split is open: intensity 1 while the split lasts,
/// fading to 0 as the rewind merges the player back.
/// </summary>
public class GhostOverlayEffect : MonoBehaviour {
    public float intensity = 0f;
}
