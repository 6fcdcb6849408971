// Not part of Unity: the stand-in's own driver, which does the engine player's part. It holds
// the world (scene objects, live components, coroutines), runs one frame per Step() in Unity's
// order and takes the input that the launcher or a test feeds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {
    // What one GUI call drew in the last Repaint pass: a texture name or a text, the rect in
    // screen space (after GUI.matrix) and GUI.color.
    public struct DrawRecord {
        public string what;
        public Rect rect;
        public Color color;

        // "what @ x,y wxh", and the colour when it isn't white, as the launcher's --show prints it.
        public override string ToString() { return what + " @ " + N(rect.x) + "," + N(rect.y) + " " + N(rect.width) + "x" + N(rect.height) + (color.Equals(Color.white) ? "" : " " + color); }

        static string N(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }
    }

    public static class EngineHost {
        // The fixed frame step.
        const float FrameStep = 1f / 60f;

        // World
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Component> live = new List<Component>();
        internal static bool buildingAsset;
        static bool deferAwake;
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<Object> destroyQueue = new List<Object>();

        // Scenes and prefabs
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>(StringComparer.OrdinalIgnoreCase);
        static Dictionary<string, GameObject> builtPrefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        internal static string activeScene = "";
        static string pendingScene;

        static bool focusSent;
        static bool quitSent;

        public static string ResourcesRoot { get; private set; }
        public static bool QuitRequested { get; internal set; }
        public static event Action<string> SceneLoaded;
        public static List<DrawRecord> LastRepaint = new List<DrawRecord>();

        // A fresh world, clock and input. Registered scenes and prefab builders stay; the objects of
        // the previous world (and built prefabs) are gone and compare equal to null; assets
        // (textures, placeholders) stay.
        public static void Reset(string persistentDataPath, string resourcesRoot) {
            foreach (GameObject go in objects) MarkDestroyed(go);
            foreach (GameObject go in builtPrefabs.Values) MarkDestroyed(go);
            objects.Clear();
            live.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            builtPrefabs.Clear();
            buildingAsset = false;
            deferAwake = false;
            activeScene = "";
            pendingScene = null;
            focusSent = false;
            quitSent = false;
            QuitRequested = false;
            LastRepaint = new List<DrawRecord>();

            if (persistentDataPath == null) persistentDataPath = Path.Combine(Directory.GetCurrentDirectory(), "data");
            persistentDataPath = Path.GetFullPath(persistentDataPath);
            Directory.CreateDirectory(persistentDataPath);
            ResourcesRoot = resourcesRoot != null ? Path.GetFullPath(resourcesRoot) : FindResourcesRoot();

            Application.ResetState(persistentDataPath);
            Time.ResetState();
            Input.ResetState();
            GUI.ResetState();
            Resources.ResetState();
            Cursor.ResetState();
            Screen.ResetState();
            QualitySettings.ResetState();
            RenderSettings.ResetState();
            Physics.ResetState();
        }

        // The Resources folder next to Program.sln, above the working folder, the program, or (for
        // builds whose output is outside the tree) this source file.
        static string FindResourcesRoot([CallerFilePath] string sourceFile = "") {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory, Path.GetDirectoryName(sourceFile) }) {
                if (string.IsNullOrEmpty(start) || !Directory.Exists(start)) continue;
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent) {
                    if (File.Exists(Path.Combine(d.FullName, "Program.sln"))) return Path.Combine(d.FullName, "Resources");
                }
            }
            return null;
        }

        static void MarkDestroyed(GameObject go) {
            if (go is null) return;
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform t in go.transform.children) MarkDestroyed(t.gameObject);
        }

        public static void RegisterScene(string name, Action build) {
            scenes[name] = build;
        }

        public static void RegisterPrefab(string path, Func<GameObject> build) {
            prefabs[path] = build;
            builtPrefabs.Remove(path);
        }

        // Input feed: applies to the next Step().
        public static void MouseMove(float x, float y) { Input.Feed(Input.FeedKind.Move, x, y, KeyCode.None, null); }
        public static void MouseDown(int button) { Input.Feed(Input.FeedKind.Down, button, 0, KeyCode.None, null); }
        public static void MouseUp(int button) { Input.Feed(Input.FeedKind.Up, button, 0, KeyCode.None, null); }
        public static void KeyDown(KeyCode key) { Input.Feed(Input.FeedKind.KeyDown, 0, 0, key, null); }
        public static void KeyUp(KeyCode key) { Input.Feed(Input.FeedKind.KeyUp, 0, 0, key, null); }
        public static void TypeText(string text) { Input.Feed(Input.FeedKind.Text, 0, 0, KeyCode.None, text); }
        // The mouse wheel, in notches (positive: away from the user).
        public static void MouseWheel(float delta) { Input.Feed(Input.FeedKind.Wheel, delta, 0, KeyCode.None, null); }

        // One frame, in Unity's order.
        public static void Step() {
            // Every frame advances the clock by exactly 1/60 s, however much real time passes,
            // whereas Unity uses the measured frame time.
            Time.BeginFrame(FrameStep);
            Input.BeginFrame();

            RunStarts();
            if (!focusSent && live.Count > 0) {
                focusSent = true;
                foreach (Component c in live.ToArray()) {
                    if (!c.destroyed && c.m_GameObject.activeInHierarchy) SendWithValue(c, "OnApplicationFocus", true);
                }
            }

            while (Time.NextFixedStep()) {
                Time.inFixedStep = true;
                try {
                    CallAll("FixedUpdate");
                    // Trigger messages from bounds overlaps (Components/Physics.cs).
                    Physics.StepTriggers();
                } finally {
                    Time.inFixedStep = false;
                }
            }

            RunStarts();
            CallAll("Update");
            RunCoroutines();
            CallAll("LateUpdate");
            RunGUI();

            ProcessDestroyQueue();
            if (QuitRequested && !quitSent) {
                quitSent = true;
                foreach (Component c in live.ToArray()) {
                    if (!c.destroyed && c.m_GameObject.activeInHierarchy) Send(c, "OnApplicationQuit");
                }
            }
            if (pendingScene != null) LoadPendingScene();
            objects.RemoveAll(o => o.destroyed);
            live.RemoveAll(c => c.destroyed);
        }

        // Messages

        static Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo FindMessage(Type type, string name) {
            if (messageCache.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType) {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) {
                        found = m;
                        break;
                    }
                }
                if (found != null) break;
            }
            messageCache[(type, name)] = found;
            return found;
        }

        internal static bool Send(Component c, string name) {
            MethodInfo m = FindMessage(c.GetType(), name);
            if (m == null) return false;
            Invoke(c, m, null, false);
            return true;
        }

        internal static bool SendWithValue(Component c, string name, object value) {
            MethodInfo m = FindMessage(c.GetType(), name);
            if (m == null) return false;
            Invoke(c, m, value, true);
            return true;
        }

        static object Invoke(Component c, MethodInfo m, object value, bool hasValue) {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1) {
                Type pt = ps[0].ParameterType;
                args = new object[] { hasValue && value != null ? value : (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
            }
            try {
                object result = m.Invoke(c, args);
                if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
                return result;
            } catch (TargetInvocationException e) {
                Debug.LogException(e.InnerException);
            } catch (ArgumentException e) {
                Debug.LogException(e);
            }
            return null;
        }

        static void CallAll(string message) {
            foreach (Component c in live.ToArray()) {
                if (c is Behaviour b && b.started && b.isActiveAndEnabled) Send(b, message);
            }
        }

        static void RunStarts() {
            bool any = true;
            while (any) {
                any = false;
                foreach (Component c in live.ToArray()) {
                    if (c is Behaviour b && !b.started && b.awoken && b.isActiveAndEnabled) {
                        b.started = true;
                        any = true;
                        Send(b, "Start");
                    }
                }
            }
        }

        // Lifecycle

        internal static void ComponentAdded(Component c) {
            if (c.m_GameObject.isAsset) return;
            live.Add(c);
            Awaken(c);
        }

        static void Awaken(Component c) {
            if (deferAwake || c.destroyed || !c.m_GameObject.activeInHierarchy) return;
            if (!c.awoken) {
                c.awoken = true;
                Send(c, "Awake");
            }
            if (c is Behaviour b && b.m_Enabled && !b.enableSent && !b.destroyed && b.m_GameObject.activeInHierarchy) {
                b.enableSent = true;
                Send(b, "OnEnable");
            }
        }

        internal static void Activate(GameObject go) {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) Awaken(c);
            foreach (Transform child in go.transform.children.ToArray()) Activate(child.gameObject);
        }

        internal static void Deactivate(GameObject go) {
            foreach (Component c in go.components.ToArray()) Disable(c);
            foreach (Transform child in go.transform.children.ToArray()) {
                if (child.gameObject.m_ActiveSelf) Deactivate(child.gameObject);
            }
        }

        static void Disable(Component c) {
            if (c.enableSent) {
                c.enableSent = false;
                Send(c, "OnDisable");
            }
            if (c is MonoBehaviour mb) StopCoroutines(mb);
        }

        internal static void EnabledChanged(Behaviour b) {
            if (b.m_GameObject is null || !b.awoken || deferAwake || !b.m_GameObject.activeInHierarchy) return;
            if (b.m_Enabled && !b.enableSent) {
                b.enableSent = true;
                Send(b, "OnEnable");
            } else if (!b.m_Enabled && b.enableSent) {
                b.enableSent = false;
                Send(b, "OnDisable");
            }
        }

        internal static void QueueDestroy(Object obj) { destroyQueue.Add(obj); }

        // Destroys queued while destroying (in OnDestroy) are done too.
        static void ProcessDestroyQueue() {
            while (destroyQueue.Count > 0) {
                Object[] queue = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in queue) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj) {
            if (obj.destroyed) return;
            if (obj is GameObject go) {
                DestroyGameObject(go);
            } else if (obj is Transform) {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the game object instead.");
            } else if (obj is Component c) {
                Disable(c);
                if (c.awoken) Send(c, "OnDestroy");
                c.destroyed = true;
                c.m_GameObject.components.Remove(c);
            } else {
                obj.destroyed = true;
            }
        }

        static void DestroyGameObject(GameObject go) {
            List<GameObject> all = new List<GameObject>();
            CollectHierarchy(go, all);
            foreach (GameObject o in all) {
                foreach (Component c in o.components.ToArray()) Disable(c);
            }
            foreach (GameObject o in all) {
                foreach (Component c in o.components.ToArray()) {
                    if (c.awoken && !c.destroyed) Send(c, "OnDestroy");
                }
            }
            foreach (GameObject o in all) {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
            Transform p = go.transform.parentInternal;
            if (!(p is null)) {
                p.children.Remove(go.transform);
                go.transform.parentInternal = null;
            }
        }

        static void CollectHierarchy(GameObject go, List<GameObject> into) {
            if (go.destroyed) return;
            into.Add(go);
            foreach (Transform child in go.transform.children) CollectHierarchy(child.gameObject, into);
        }

        internal static List<Object> FindLive(Type type) {
            List<Object> result = new List<Object>();
            foreach (GameObject go in objects) {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) {
                    result.Add(go);
                    continue;
                }
                foreach (Component c in go.components) {
                    if (!c.destroyed && type.IsInstanceOfType(c)) result.Add(c);
                }
            }
            return result;
        }

        // Instantiate

        internal static Object Clone(Object original, Transform parent, Vector3 position, Quaternion rotation, bool setPose) {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject;
            if (original is Component oc) source = oc.gameObject;
            if (source is null) {
                Object copy = original.CloneAsset();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone = CloneHierarchy(source, map, pairs);
            foreach (KeyValuePair<Component, Component> pair in pairs) CopyFields(pair.Key, pair.Value, map);
            foreach (KeyValuePair<Component, Component> pair in pairs) pair.Value.AfterClone(pair.Key);
            clone.name = source.name + "(Clone)";

            Transform t = clone.transform;
            if (!setPose && !(source.transform.parentInternal is null)) {
                setPose = true;
                position = source.transform.position;
                rotation = source.transform.rotation;
                t.m_LocalScale = source.transform.lossyScale;
            }
            if (!(parent is null)) {
                t.parentInternal = parent;
                parent.children.Add(t);
            }
            if (setPose) {
                t.position = position;
                t.rotation = rotation;
            }
            Activate(clone);
            return original is Component ? (Object)map[original] : clone;
        }

        static GameObject CloneHierarchy(GameObject src, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs) {
            GameObject dst = new GameObject(src.name);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.transform.m_LocalPosition = src.transform.m_LocalPosition;
            dst.transform.m_LocalRotation = src.transform.m_LocalRotation;
            dst.transform.m_LocalScale = src.transform.m_LocalScale;
            foreach (Component c in src.components) {
                if (c.destroyed || c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.Attach(n);
                if (n is Behaviour nb) nb.m_Enabled = ((Behaviour)c).m_Enabled;
                if (!dst.isAsset) live.Add(n);
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in src.transform.children) {
                if (child.destroyed) continue;
                GameObject childClone = CloneHierarchy(child.gameObject, map, pairs);
                childClone.transform.parentInternal = dst.transform;
                dst.transform.children.Add(childClone.transform);
            }
            return dst;
        }

        static Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        static List<FieldInfo> CopiedFields(Type type) {
            if (fieldCache.TryGetValue(type, out List<FieldInfo> fields)) return fields;
            fields = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType) {
                fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            }
            fieldCache[type] = fields;
            return fields;
        }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map) {
            // Every instance field declared below MonoBehaviour is copied, including private and
            // non-serialized ones, whereas Unity's Instantiate carries over only serialized fields
            // and leaves the rest at their defaults.
            foreach (FieldInfo f in CopiedFields(src.GetType())) f.SetValue(dst, Remap(f.GetValue(src), map));
        }

        static object Remap(object value, Dictionary<object, object> map) {
            if (value == null) return null;
            if (value is Object) return map.TryGetValue(value, out object mapped) ? mapped : value;
            if (value is Array array && array.Rank == 1) {
                Array copy = (Array)array.Clone();
                if (!array.GetType().GetElementType().IsValueType) {
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                IList source = (IList)value;
                IList copy = (IList)Activator.CreateInstance(type, source.Count);
                foreach (object item in source) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        // Prefabs: built once per path as assets (no messages, not in the scene).
        internal static GameObject LoadPrefab(string path) {
            if (!prefabs.TryGetValue(path, out Func<GameObject> build)) return null;
            if (builtPrefabs.TryGetValue(path, out GameObject built) && built != null) return built;
            bool was = buildingAsset;
            buildingAsset = true;
            try {
                built = build();
            } finally {
                buildingAsset = was;
            }
            builtPrefabs[path] = built;
            return built;
        }

        // Scenes

        internal static bool RequestScene(string name) {
            if (!scenes.ContainsKey(name)) return false;
            pendingScene = name;
            return true;
        }

        static void LoadPendingScene() {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.ToArray()) {
                if (!go.destroyed && go.transform.parentInternal is null && !go.dontDestroyOnLoad) DestroyGameObject(go);
            }
            objects.RemoveAll(o => o.destroyed);
            live.RemoveAll(c => c.destroyed);
            activeScene = name;

            int first = live.Count;
            deferAwake = true;
            try {
                scenes[name]();
            } finally {
                deferAwake = false;
            }
            foreach (Component c in live.GetRange(first, live.Count - first).ToArray()) Awaken(c);
            SceneLoaded?.Invoke(name);
        }

        // Coroutines: a yield of null (or any other value) waits a frame, a WWW until it is done,
        // a Coroutine until it ends; an IEnumerator runs nested, at once.

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy) {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        // Stops the coroutines of a behaviour (deactivated or destroyed).
        static void StopCoroutines(MonoBehaviour owner) {
            foreach (Coroutine co in coroutines) {
                if (ReferenceEquals(co.owner, owner)) co.done = true;
            }
        }

        static void Advance(Coroutine co) {
            while (!co.done) {
                if (co.stack.Count == 0) {
                    co.done = true;
                    return;
                }
                IEnumerator top = co.stack.Peek();
                bool more;
                try {
                    more = top.MoveNext();
                } catch (Exception e) {
                    Debug.LogException(e);
                    co.done = true;
                    return;
                }
                if (co.done) return;
                if (!more) {
                    co.stack.Pop();
                    continue;
                }
                object waitFor = top.Current;
                if (waitFor is IEnumerator inner) {
                    co.stack.Push(inner);
                    continue;
                }
                co.waitFor = waitFor;
                co.readyFrame = Time.frameCount + 1;
                return;
            }
        }

        static bool Ready(Coroutine co) {
            if (co.waitFor is WWW www) return www.isDone;
            if (co.waitFor is Coroutine other) return other.done;
            // Any yielded value other than a WWW or a Coroutine resumes on the next frame, so a
            // WaitForSeconds, which Unity holds for its duration, resumes after one frame here.
            return Time.frameCount >= co.readyFrame;
        }

        static void RunCoroutines() {
            for (int i = 0; i < coroutines.Count; i++) {
                Coroutine co = coroutines[i];
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.m_GameObject.activeInHierarchy) {
                    co.done = true;
                    continue;
                }
                if (Ready(co)) Advance(co);
            }
            // A coroutine that waits for another one goes on in the frame where that one ends.
            bool again = true;
            while (again) {
                again = false;
                for (int i = 0; i < coroutines.Count; i++) {
                    Coroutine co = coroutines[i];
                    if (!co.done && co.waitFor is Coroutine other && other.done) {
                        Advance(co);
                        again = true;
                    }
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        // GUI: one OnGUI pass per queued input event, then the Repaint pass.
        static void RunGUI() {
            // Only the queued input events and one Repaint reach OnGUI; Unity also sends a Layout
            // event before each of them, which never happens here.
            foreach (Event e in Input.frameEvents) {
                DispatchGUI(e);
                if (e.type == EventType.MouseDown) GUIUtility.keyboardControl = 0;
            }
            List<DrawRecord> drawn = new List<DrawRecord>();
            GUI.recording = drawn;
            try {
                DispatchGUI(Event.Repaint());
            } finally {
                GUI.recording = null;
            }
            LastRepaint = drawn;
        }

        static void DispatchGUI(Event e) {
            Event.current = e;
            try {
                foreach (Component c in live.ToArray()) {
                    if (!(c is MonoBehaviour mb) || !mb.isActiveAndEnabled) continue;
                    MethodInfo m = FindMessage(c.GetType(), "OnGUI");
                    if (m == null) continue;
                    GUI.BeginOnGUI(c.GetInstanceID());
                    Invoke(c, m, null, false);
                }
            } finally {
                Event.current = null;
            }
        }
    }
}
