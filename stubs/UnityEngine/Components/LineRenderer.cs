// Stands in for UnityEngine.LineRenderer: keeps its positions; draws nothing.
namespace UnityEngine {
    public class LineRenderer : Renderer {
        Vector3[] m_Positions = new Vector3[0];

        public int positionCount {
            get { return m_Positions.Length; }
            set {
                Vector3[] positions = new Vector3[value];
                System.Array.Copy(m_Positions, positions, System.Math.Min(value, m_Positions.Length));
                m_Positions = positions;
            }
        }

        public void SetPosition(int index, Vector3 position) {
            Vector3[] positions = (Vector3[])m_Positions.Clone();
            positions[index] = position;
            m_Positions = positions;
        }

        // Sets as many positions as both the array and positionCount hold.
        public void SetPositions(Vector3[] positions) {
            Vector3[] copy = (Vector3[])m_Positions.Clone();
            System.Array.Copy(positions, copy, System.Math.Min(positions.Length, copy.Length));
            m_Positions = copy;
        }
    }
}
