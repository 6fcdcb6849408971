/*
 * Holds a position, a time and a flag; the default timestamp is zero and split is false.
 */
using UnityEngine;

public struct PathPoint
{
    public Vector3 position;
    public float timeStamp;
    public bool split;
}
