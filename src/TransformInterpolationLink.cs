using UnityEngine;

/// <summary>
/// Keeps a linked object (link) on the smoothed pose of this one, which moves in fixed steps: the
/// position is interpolated between steps, the rotation copied. Shadow world switching treats the
/// link like its source.
/// </summary>
public class TransformInterpolationLink : MonoBehaviour {
    public GameObject link;

    TransformInterpolation interpolation;

    void Awake() {
        interpolation = new TransformInterpolation();
        TransformInterpolation.initTo(interpolation, transform);
    }

    void FixedUpdate() {
        TransformInterpolation.addFixedUpdate(interpolation, transform);
    }

    void LateUpdate() {
        if (link) {
            link.transform.position = TransformInterpolation.interpolatePosition(interpolation);
            link.transform.rotation = transform.rotation;
        }
    }
}
