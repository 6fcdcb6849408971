// Stands in for UnityEngine.Component and UnityEngine.Behaviour: the owner GameObject, forwards
// to it, and the enabled flag with its OnEnable/OnDisable messages.
namespace UnityEngine {
    public class Component : Object {
        internal GameObject m_GameObject;
        internal bool awoken;
        internal bool started;
        internal bool enableSent;

        // Called on each component of an Instantiate clone once all fields are copied from the
        // original (references into the cloned hierarchy remapped). Built-in components whose
        // state lives in objects of their own copy it here.
        internal virtual void AfterClone(Component original) { }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject?.transform; } }

        internal override string GetName() { return m_GameObject is null ? "" : m_GameObject.name; }
        internal override void SetName(string value) { if (!(m_GameObject is null)) m_GameObject.name = value; }

        public bool CompareTag(string tag) { return m_GameObject.tag == tag; }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

        public void SendMessage(string methodName, object value, SendMessageOptions options) {
            m_GameObject.SendMessage(methodName, value, options);
        }
    }

    public class Behaviour : Component {
        internal bool m_Enabled = true;

        public bool enabled {
            get { return m_Enabled; }
            set {
                if (m_Enabled == value) return;
                m_Enabled = value;
                EngineHost.EnabledChanged(this);
            }
        }

        public bool isActiveAndEnabled {
            get { return m_Enabled && !destroyed && m_GameObject != null && m_GameObject.activeInHierarchy; }
        }
    }
}
