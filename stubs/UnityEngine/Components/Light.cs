// Stands in for UnityEngine.Light: keeps its values; lights nothing.
namespace UnityEngine {
    public class Light : Behaviour {
        Color m_Color = Color.white;
        float m_Intensity = 1f;

        public Color color {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public float intensity {
            get { return m_Intensity; }
            set { m_Intensity = value; }
        }
    }
}
