// Stands in for UnityEngine.Mesh: keeps the vertex data; bounds and normals are computed from it
// as Unity does. Nothing is uploaded or drawn.
using System.Collections.Generic;

namespace UnityEngine {
    public class Mesh : Object {
        Vector3[] m_Vertices = new Vector3[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector2[] m_Uv = new Vector2[0];
        Color[] m_Colors = new Color[0];
        int[][] m_Triangles = { new int[0] };
        Bounds m_Bounds;
        // The MeshFilter that made this mesh as its own instance (MeshFilter.mesh).
        internal MeshFilter m_Owner;

        public Mesh() {
        }

        internal Mesh Copy() {
            Mesh copy = (Mesh)CloneAsset();
            copy.m_Owner = null;
            return copy;
        }

        public int vertexCount { get { return m_Vertices.Length; } }

        // Setting the vertices recalculates the bounds, as in Unity.
        public Vector3[] vertices {
            get { return (Vector3[])m_Vertices.Clone(); }
            set {
                m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone();
                RecalculateBounds();
            }
        }

        public Vector2[] uv {
            get { return (Vector2[])m_Uv.Clone(); }
            set { m_Uv = value == null ? new Vector2[0] : (Vector2[])value.Clone(); }
        }

        public Color[] colors {
            get { return (Color[])m_Colors.Clone(); }
            set { m_Colors = value == null ? new Color[0] : (Color[])value.Clone(); }
        }

        // All submeshes' triangles together.
        public int[] triangles {
            get {
                List<int> all = new List<int>();
                foreach (int[] sub in m_Triangles) all.AddRange(sub);
                return all.ToArray();
            }
            // No index is checked against the vertex count here, unlike Unity, which rejects a
            // triangle array that refers to vertices out of range; such an array is kept as given,
            // and RecalculateNormals then throws on it.
            set { m_Triangles = new int[][] { value == null ? new int[0] : (int[])value.Clone() }; }
        }

        public Bounds bounds {
            get { return m_Bounds; }
            set { m_Bounds = value; }
        }

        public void Clear() {
            m_Vertices = new Vector3[0];
            m_Normals = new Vector3[0];
            m_Uv = new Vector2[0];
            m_Colors = new Color[0];
            m_Triangles = new int[][] { new int[0] };
            m_Bounds = new Bounds();
        }

        public void RecalculateBounds() {
            if (m_Vertices.Length == 0) {
                m_Bounds = new Bounds();
                return;
            }
            Vector3 min = m_Vertices[0], max = m_Vertices[0];
            foreach (Vector3 v in m_Vertices) {
                min = Vector3.Min(min, v);
                max = Vector3.Max(max, v);
            }
            m_Bounds = new Bounds((min + max) * 0.5f, max - min);
        }

        // Each vertex normal is the normalised sum of the normals of the triangles that use it.
        public void RecalculateNormals() {
            Vector3[] normals = new Vector3[m_Vertices.Length];
            foreach (int[] sub in m_Triangles) {
                for (int i = 0; i + 2 < sub.Length; i += 3) {
                    Vector3 a = m_Vertices[sub[i]], b = m_Vertices[sub[i + 1]], c = m_Vertices[sub[i + 2]];
                    Vector3 n = Vector3.Cross(b - a, c - a);
                    normals[sub[i]] += n;
                    normals[sub[i + 1]] += n;
                    normals[sub[i + 2]] += n;
                }
            }
            for (int i = 0; i < normals.Length; i++) normals[i] = normals[i].normalized;
            m_Normals = normals;
        }
    }
}
