// Stands in for UnityEngine.Object: names, instance ids, Destroy at the end of the frame, Unity's
// rule that a destroyed object compares equal to null, Instantiate (deep clone of a GameObject
// hierarchy), DontDestroyOnLoad and FindObject(s)OfType.
using System.Collections.Generic;

namespace UnityEngine {
    public class Object {
        static int nextInstanceId;
        int instanceId = ++nextInstanceId;
        string m_Name = "";
        internal bool destroyed;

        public string name {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }

        public int GetInstanceID() { return instanceId; }

        public override string ToString() {
            return name + " (" + GetType().FullName + ")";
        }

        static bool IsNull(Object o) {
            return o is null || o.destroyed;
        }

        public static bool operator ==(Object x, Object y) {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        public override bool Equals(object other) {
            if (other is Object o) return this == o;
            return other == null && destroyed;
        }

        public override int GetHashCode() { return instanceId; }

        // At the end of the frame.
        public static void Destroy(Object obj) {
            if (IsNull(obj)) return;
            EngineHost.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj) {
            if (IsNull(obj)) return;
            EngineHost.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target) {
            GameObject go = target as GameObject;
            if (target is Component c) go = c.gameObject;
            if (go == null) return;
            // Called on a child, this marks the child's root here, unlike Unity, which warns and
            // acts only on root GameObjects.
            go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        // A shallow copy for assets that are not GameObjects or Components (materials, meshes...).
        internal virtual Object CloneAsset() {
            Object copy = (Object)MemberwiseClone();
            copy.instanceId = ++nextInstanceId;
            copy.destroyed = false;
            return copy;
        }

        public static Object Instantiate(Object original) {
            return EngineHost.Clone(original, null, Vector3.zero, Quaternion.identity, false);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            return EngineHost.Clone(original, null, position, rotation, true);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) {
            return EngineHost.Clone(original, parent, position, rotation, true);
        }

        public static T Instantiate<T>(T original) where T : Object {
            return (T)Instantiate((Object)original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object {
            return (T)Instantiate((Object)original, position, rotation, parent);
        }

        // Live objects on active GameObjects of the world (not assets).
        public static T FindObjectOfType<T>() where T : Object {
            List<Object> found = EngineHost.FindLive(typeof(T));
            return found.Count > 0 ? (T)found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object {
            List<Object> found = EngineHost.FindLive(typeof(T));
            T[] result = new T[found.Count];
            for (int i = 0; i < result.Length; i++) result[i] = (T)found[i];
            return result;
        }
    }
}
