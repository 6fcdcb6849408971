using UnityEngine;

/// <summary>
/// Base of level pieces that move on their own (MovingPlatform, RealTimeRotation).
/// RealTimeRotation stores previousLocalToWorldMatrix, where it was, before each move.
/// </summary>
public class Platform : MonoBehaviour {
    public Matrix4x4 previousLocalToWorldMatrix;
}
