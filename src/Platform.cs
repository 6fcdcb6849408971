using UnityEngine;

/// <summary>
/// Base of level pieces that move on their own (MovingPlatform, RealTimeRotation). Before each
/// move they store where they were, so what stands on them can follow the change from
/// previousLocalToWorldMatrix to the current localToWorldMatrix.
/// </summary>
public class Platform : MonoBehaviour {
    public Matrix4x4 previousLocalToWorldMatrix;

    void Awake() {
        previousLocalToWorldMatrix = transform.localToWorldMatrix;
    }
}
