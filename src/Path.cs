using UnityEngine;

/// <summary>
/// A projectile path: timestamped points, of which the first count are in use. Projectile fills
/// it; ProjectileTrail draws it and FPSInputController follows it for a teleport.
/// </summary>
public class Path {
    // A projectile lives at most 2 s: 100 fixed steps plus the points portals add.
    const int CAPACITY = 512;

    public PathPoint[] points = new PathPoint[CAPACITY];
    public uint count = 0;
}
