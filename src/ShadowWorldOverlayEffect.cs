using UnityEngine;

/// <summary>
/// Screen overlay of the weapon camera for the shadow world. intensity is the time in seconds since
/// the last switch (the transition runs over the first second); activeEffect is 0 inside the shadow
/// world and 1 outside it.
/// </summary>
public class ShadowWorldOverlayEffect : MonoBehaviour {
    public float intensity = 1000f;
    public float activeEffect = 1f;
}
