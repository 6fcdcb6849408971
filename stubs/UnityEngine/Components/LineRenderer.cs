// Stands in for UnityEngine.LineRenderer: keeps its positions; draws nothing.
namespace UnityEngine {
    public class LineRenderer : Renderer {
        Vector3[] m_Positions = new Vector3[0];
        bool m_UseWorldSpace = true;

        public int positionCount {
            get { return m_Positions.Length; }
            set {
                Vector3[] positions = new Vector3[value];
                System.Array.Copy(m_Positions, positions, System.Math.Min(value, m_Positions.Length));
                m_Positions = positions;
            }
        }

        public bool useWorldSpace {
            get { return m_UseWorldSpace; }
            set { m_UseWorldSpace = value; }
        }

        public void SetPosition(int index, Vector3 position) {
            Vector3[] positions = (Vector3[])m_Positions.Clone();
            positions[index] = position;
            m_Positions = positions;
        }

        public Vector3 GetPosition(int index) {
            return m_Positions[index];
        }

        // Sets as many positions as both the array and positionCount hold.
        public void SetPositions(Vector3[] positions) {
            Vector3[] copy = (Vector3[])m_Positions.Clone();
            System.Array.Copy(positions, copy, System.Math.Min(positions.Length, copy.Length));
            m_Positions = copy;
        }
    }
}
