// Stands in for UnityEngine.Rigidbody. There is no rigid-body solver: a Rigidbody marks its
// colliders as moving bodies (trigger messages need one, as in Unity) and keeps isKinematic.
namespace UnityEngine {
    public class Rigidbody : Component {
        bool m_IsKinematic;

        public bool isKinematic {
            get { return m_IsKinematic; }
            set { m_IsKinematic = value; }
        }
    }
}
