using UnityEngine;

/// <summary>
/// Smooths a transform that moves in fixed steps for drawing at the frame rate. Each fixed step
/// records the position; between steps the drawn position blends from the previous recorded
/// position to the latest, by the time passed since that step (one step behind, never ahead).
/// </summary>
public class TransformInterpolation {
    Vector3 previousPosition;
    Vector3 currentPosition;
    float currentTime;

    /// <summary>
    /// Snaps to where the transform is now, with nothing to blend from.
    /// </summary>
    static public void initTo(TransformInterpolation interpolation, Transform transform) {
        interpolation.previousPosition = transform.position;
        interpolation.currentPosition = transform.position;
        interpolation.currentTime = Time.fixedTime;
    }

    /// <summary>
    /// Records the position after a fixed step.
    /// </summary>
    static public void addFixedUpdate(TransformInterpolation interpolation, Transform transform) {
        interpolation.previousPosition = interpolation.currentPosition;
        interpolation.currentPosition = transform.position;
        interpolation.currentTime = Time.fixedTime;
    }

    static public Vector3 interpolatePosition(TransformInterpolation interpolation) {
        float fraction = Mathf.Clamp01((Time.time - interpolation.currentTime) / Time.fixedDeltaTime);
        return Vector3.Lerp(interpolation.previousPosition, interpolation.currentPosition, fraction);
    }
}
