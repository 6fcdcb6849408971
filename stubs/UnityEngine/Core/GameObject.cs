// Stands in for UnityEngine.GameObject: active flags, tag, layer, components, SendMessage and Find.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public sealed class GameObject : Object {
        internal List<Component> components = new List<Component>();
        internal bool m_ActiveSelf = true;
        // Made by a prefab builder: not part of the world, gets no messages, not found by Find.
        internal bool isAsset;
        internal bool dontDestroyOnLoad;
        Transform m_Transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) {
            this.name = name;
            isAsset = EngineHost.buildingAsset;
            m_Transform = new Transform();
            Attach(m_Transform);
            if (!isAsset) EngineHost.objects.Add(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is kept as the layer in this stub, unlike Unity, which logs an error for a layer
        /// outside 0 to 31.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy {
            get { return !isAsset && !destroyed && activeInOwnHierarchy; }
        }

        // Active as far as this hierarchy goes; a prefab asset counts as active here.
        internal bool activeInOwnHierarchy {
            get {
                Transform p = m_Transform.parentInternal;
                return m_ActiveSelf && (p is null || p.gameObject.activeInOwnHierarchy);
            }
        }

        public void SetActive(bool value) {
            if (m_ActiveSelf == value) return;
            bool wasActive = activeInHierarchy;
            m_ActiveSelf = value;
            bool isActive = activeInHierarchy;
            if (!wasActive && isActive) EngineHost.Activate(this);
            else if (wasActive && !isActive) EngineHost.Deactivate(this);
        }

        internal void Attach(Component c) {
            c.m_GameObject = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        // The components named by [RequireComponent] come first.
        public Component AddComponent(Type componentType) {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true)) {
                if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            EngineHost.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type) {
            foreach (Component c in components) {
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive) {
            return (T)(object)FindInChildren(typeof(T), includeInactive);
        }

        Component FindInChildren(Type type, bool includeInactive) {
            if (!includeInactive && !activeInOwnHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform child in m_Transform.children) {
                c = child.gameObject.FindInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() {
            List<T> result = new List<T>();
            CollectInChildren(result);
            return result.ToArray();
        }

        void CollectInChildren<T>(List<T> into) {
            if (!activeInOwnHierarchy) return;
            foreach (Component c in components) {
                if (!c.destroyed && c is T t) into.Add(t);
            }
            foreach (Transform child in m_Transform.children) child.gameObject.CollectInChildren(into);
        }

        public T GetComponentInParent<T>() {
            for (Transform t = m_Transform; !(t is null); t = t.parentInternal) {
                if (!t.gameObject.activeInOwnHierarchy) continue;
                Component c = t.gameObject.GetComponent(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }

        public void SendMessage(string methodName, SendMessageOptions options) {
            SendMessage(methodName, null, options);
        }

        // Calls the named method (private ones too) on every component that has it.
        public void SendMessage(string methodName, object value, SendMessageOptions options) {
            bool received = false;
            foreach (Component c in components.ToArray()) {
                if (c.destroyed) continue;
                if (EngineHost.SendWithValue(c, methodName, value)) received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver) {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        // Active objects only; a name with '/' is a path from a root object.
        public static GameObject Find(string name) {
            if (name.Contains("/")) {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in EngineHost.objects) {
                    if (go.destroyed || !(go.transform.parentInternal is null) || go.name != rootName) continue;
                    Transform t = slash < 0 ? go.transform : go.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in EngineHost.objects) {
                if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
            }
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) {
            List<GameObject> result = new List<GameObject>();
            foreach (GameObject go in EngineHost.objects) {
                if (!go.destroyed && go.tag == tag && go.activeInHierarchy) result.Add(go);
            }
            return result.ToArray();
        }
    }
}
