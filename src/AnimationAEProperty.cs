/*
 * Holds six floats; a default instance zeroes all of them, including both scales and alpha.
 */
using UnityEngine;

public struct AnimationAEProperty
{
    public float x;
    public float y;
    public float rotation;
    public float scaleX;
    public float scaleY;
    public float alpha;
}
