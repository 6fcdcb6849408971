// Stands in for UnityEngine.TrailRenderer: keeps its values; draws nothing.
namespace UnityEngine {
    public class TrailRenderer : Renderer {
        float m_Time = 5f;

        public float time {
            get { return m_Time; }
            set { m_Time = value; }
        }

        // There is no trail to clear.
        public void Clear() {
        }
    }
}
