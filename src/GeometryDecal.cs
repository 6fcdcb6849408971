using UnityEngine;

/// <summary>
/// Decals laid on level geometry (scorch marks, blood). The rotation's forward axis points into the
/// surface, as callers pass Quaternion.LookRotation of the direction into it; the decal is a unit
/// quad across that axis, lifted a little off the surface toward the viewer.
/// </summary>
public static class GeometryDecal {
    const float SURFACE_OFFSET = 0.01f;

    static public GameObject spawnDecal(Vector3 position, Quaternion rotation, Vector3 scale, Material material, Transform parent) {
        GameObject decal = new GameObject("GeometryDecal");
        decal.transform.parent = parent;
        decal.transform.position = position - rotation * Vector3.forward * SURFACE_OFFSET;
        decal.transform.rotation = rotation;
        decal.transform.localScale = scale;

        Mesh mesh = decal.AddComponent<MeshFilter>().mesh;
        mesh.Clear();
        mesh.vertices = new Vector3[] {
            new Vector3(-0.5f, -0.5f, 0f),
            new Vector3(0.5f, -0.5f, 0f),
            new Vector3(0.5f, 0.5f, 0f),
            new Vector3(-0.5f, 0.5f, 0f)
        };
        mesh.uv = new Vector2[] {
            new Vector2(0f, 0f),
            new Vector2(1f, 0f),
            new Vector2(1f, 1f),
            new Vector2(0f, 1f)
        };
        // Wound to face back along -forward, out of the surface.
        mesh.triangles = new int[] { 0, 3, 2, 0, 2, 1 };

        decal.AddComponent<MeshRenderer>().material = material;
        return decal;
    }
}
