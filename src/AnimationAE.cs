/*
 * Holds plain animation data; a default instance has null name and layers.
 */
using UnityEngine;

public struct AnimationAE
{
    public string name;
    public float duration;
    public float step;
    public AnimationAELayer[] layers;
}
