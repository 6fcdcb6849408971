using UnityEngine;

/// <summary>
/// A sphere in world space; levels list the environment pieces to remove as spheres.
/// </summary>
public struct Sphere {
    public Vector3 position;
    public float radius;
}
