using UnityEngine;

/// <summary>
/// The level editor's move gizmo: three axis arrows at position (drawn by
/// Battlehub.RTHandles.RuntimeHandles.DoPositionHandle). A left click on an arrow grabs that axis;
/// while dragging, the mouse ray is projected on the grabbed axis and the move is snapped to the
/// grid, one grid step at a time.
/// </summary>
static public class PositionGizmo {
    /// <summary>
    /// Arrow length as a share of the camera distance, so the arrows keep their screen size.
    /// </summary>
    const float HANDLE_SCALE = 0.2f;

    /// <summary>
    /// How close (screen px) the cursor must be to an arrow to grab it.
    /// </summary>
    const float GRAB_DISTANCE = 12f;

    static readonly Vector3[] axes = new Vector3[] { Vector3.right, Vector3.up, Vector3.forward };

    /// <summary>
    /// The grid step for moves and placement; 0 until the editor sets it.
    /// </summary>
    static public float EffectiveGridSize { get; set; }

    /// <summary>
    /// Where the gizmo stands; the editor keeps it on the selection's centre.
    /// </summary>
    static public Vector3 position { get; set; }

    /// <summary>
    /// The snapped move of the last OnDrag.
    /// </summary>
    static public Vector3 moved;

    static int grabbedAxis = -1;
    static Vector3 grabOrigin;
    static float grabParameter;
    static float appliedDistance;

    /// <summary>
    /// Called on a left mouse down; true when the cursor is on one of the arrows, which is then
    /// grabbed.
    /// </summary>
    static public bool OnBeginDrag() {
        moved = Vector3.zero;
        grabbedAxis = -1;

        Camera camera = Camera.main;
        Vector2 cursor = GameCursor.positionDeviceYRev();
        Vector3 origin = camera.WorldToScreenPoint(position);
        if (origin.z <= 0f) {
            return false;
        }
        float length = Vector3.Distance(camera.transform.position, position) * HANDLE_SCALE;
        float bestDistance = GRAB_DISTANCE;
        for (int i = 0; i < axes.Length; i++) {
            Vector3 tip = camera.WorldToScreenPoint(position + axes[i] * length);
            if (tip.z <= 0f) {
                continue;
            }
            float distance = distanceToSegment(cursor, new Vector2(origin.x, origin.y), new Vector2(tip.x, tip.y));
            if (distance < bestDistance) {
                bestDistance = distance;
                grabbedAxis = i;
            }
        }
        if (grabbedAxis == -1) {
            return false;
        }

        grabOrigin = position;
        grabParameter = axisParameter(camera, cursor);
        appliedDistance = 0f;
        return true;
    }

    /// <summary>
    /// Called every frame of a drag: sets moved to the new whole grid steps along the grabbed axis
    /// and moves position with it.
    /// </summary>
    static public void OnDrag() {
        moved = Vector3.zero;
        if (grabbedAxis == -1) {
            return;
        }
        float distance = roundToEffectiveGridSize(axisParameter(Camera.main, GameCursor.positionDeviceYRev()) - grabParameter);
        moved = axes[grabbedAxis] * (distance - appliedDistance);
        appliedDistance = distance;
        position += moved;
    }

    static public float roundToEffectiveGridSize(float value) {
        return Mathf.Round(value / EffectiveGridSize) * EffectiveGridSize;
    }

    /// <summary>
    /// The point of the grabbed axis line closest to the cursor's ray, as a distance from where
    /// the drag began. A ray along the axis keeps the last value.
    /// </summary>
    static float axisParameter(Camera camera, Vector2 cursor) {
        Ray ray = camera.ScreenPointToRay(cursor);
        Vector3 axis = axes[grabbedAxis];
        Vector3 offset = grabOrigin - ray.origin;
        float b = Vector3.Dot(axis, ray.direction);
        float d = Vector3.Dot(axis, offset);
        float e = Vector3.Dot(ray.direction, offset);
        float denominator = 1f - b * b;
        if (denominator < 0.0001f) {
            return grabParameter + appliedDistance;
        }
        return (b * e - d) / denominator;
    }

    static float distanceToSegment(Vector2 point, Vector2 a, Vector2 b) {
        Vector2 ab = b - a;
        float t = ab.sqrMagnitude > 0f ? Mathf.Clamp01(Vector2.Dot(point - a, ab) / ab.sqrMagnitude) : 0f;
        return Vector2.Distance(point, a + ab * t);
    }
}
