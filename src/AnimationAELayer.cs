/*
 * Holds plain layer data; a default instance has a null name and properties array.
 */
using UnityEngine;

public struct AnimationAELayer
{
    public string name;
    public float start;
    public float end;
    public AnimationAEProperty[] properties;
}
