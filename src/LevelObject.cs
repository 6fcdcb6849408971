/*
 * Holds a transform record; its default rotation is all-zero, not Quaternion.identity.
 */
using UnityEngine;

public struct LevelObject
{
    public string originalName;
    public string instance;
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 scale;
}
