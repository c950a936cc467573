// Stand-in for Unity's player loop (not the real engine). EngineHost is the stand-in's own API, not Unity's:
// the host program and the tests run frames, click, drag, tap, type and read the screen through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>
        /// Every frame passes this fixed step to Time.BeginFrame, whatever the wall-clock time was;
        /// Unity measures the real time between frames.
        /// </summary>
        public const float FrameTime = 1f / 30f;

        /// <summary>Children made for each list or array field of a placeholder's component.</summary>
        public static int PlaceholderListCount = 100;
        /// <summary>How deep placeholder objects made to fill fields are themselves filled, counted from the component the code asks for.</summary>
        public static int PlaceholderFillDepth = 2;
        /// <summary>When true RunFrames sleeps so that frames pass at 30 a second of wall-clock time.</summary>
        public static bool RealTime;
        /// <summary>Set by the UI layer (NGUI's UICamera) to route Click; when null Click sends "OnClick".</summary>
        public static Func<GameObject, bool> ClickHandler;

        enum Phase { Idle, Frame, EndOfFrame }

        // The thread that first makes an object or runs a frame (the host's loop) is the main thread.
        static int s_MainThreadId;
        static void NoteMainThread() { if (s_MainThreadId == 0) s_MainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId; }
        internal static bool IsMainThread { get { return s_MainThreadId == 0 || System.Threading.Thread.CurrentThread.ManagedThreadId == s_MainThreadId; } }

        static readonly List<GameObject> s_Roots = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        // The behaviours whose class has a FixedUpdate, Update or LateUpdate with a body, in the order they were added.
        static readonly List<MonoBehaviour>[] s_Frame = { new List<MonoBehaviour>(), new List<MonoBehaviour>(), new List<MonoBehaviour>() };
        static readonly string[] s_FrameMessages = { "FixedUpdate", "Update", "LateUpdate" };
        static readonly Dictionary<Type, MethodInfo[]> s_FrameMethods = new Dictionary<Type, MethodInfo[]>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static Phase s_Phase = Phase.Idle;
        static bool s_DestroyedSince;   // a behaviour was destroyed since the lists were last cleaned
        static int s_FixedSteps;

        class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Name;
            public float Due;
            public float Rate;
            public bool Cancelled;
        }

        // ================= frame loop =================

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++) RunFrame();
        }

        public static void RunFrame()
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            NoteMainThread();
            if (s_DestroyedSince)
            {
                s_DestroyedSince = false;
                s_Behaviours.RemoveAll(b => b.m_Destroyed);
                foreach (var l in s_Frame) l.RemoveAll(b => b.m_Destroyed);
            }
            Application.FlushPendingLogs();
            Time.BeginFrame(FrameTime);
            s_Phase = Phase.Frame;
            try
            {
                while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
                {
                    Time.fixedTime += Time.fixedDeltaTime;
                    s_FixedSteps++;
                    Time.inFixedTimeStep = true;
                    CallAll(0);
                    Time.inFixedTimeStep = false;
                    RunCoroutines(2);
                }
                // Start runs only after the frame's fixed steps, and CallAll skips behaviours not
                // yet started, so a new behaviour misses FixedUpdate in its first frame; in Unity,
                // Start comes before the first FixedUpdate.
                RunStarts();
                CallAll(1);
                RunInvokes();
                RunCoroutines(0);
                CallAll(2);
                s_Phase = Phase.EndOfFrame;
                RunCoroutines(1);
                // Objects whose Destroy has come due are destroyed only after the end-of-frame
                // coroutines have run; Unity destroys them after the Update loop and before
                // rendering, so before WaitForEndOfFrame resumes.
                ProcessDestroyQueue();
            }
            finally
            {
                s_Phase = Phase.Idle;
            }
            if (RealTime)
            {
                int left = (int)(FrameTime * 1000 - watch.ElapsedMilliseconds);
                if (left > 0) System.Threading.Thread.Sleep(left);
            }
        }

        static void RunStarts()
        {
            for (int guard = 0; s_PendingStart.Count > 0 && guard < 100; guard++)
            {
                var batch = s_PendingStart.ToArray();
                s_PendingStart.Clear();
                foreach (var mb in batch)
                {
                    mb.m_StartQueued = false;
                    if (mb.m_Destroyed || mb.m_Started || !mb.m_EnabledCalled) continue;
                    mb.m_Started = true;
                    Call(mb, "Start");
                }
            }
        }

        /// <summary>Sends a message (e.g. OnApplicationQuit) to every live MonoBehaviour, enabled or not.</summary>
        internal static void CallEveryBehaviour(string message)
        {
            foreach (var mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed && mb.m_Awoken) Call(mb, message);
        }

        static void CallAll(int message)
        {
            foreach (var mb in s_Frame[message].ToArray())
            {
                if (mb.m_Destroyed || !mb.m_Started || !mb.m_EnabledCalled) continue;
                Invoke(mb, FrameMethods(mb.GetType())[message], null);
            }
        }

        // A behaviour joins the frame's lists of the messages its class has; a message whose body is empty is not run.
        static void Register(MonoBehaviour mb)
        {
            s_Behaviours.Add(mb);
            MethodInfo[] ms = FrameMethods(mb.GetType());
            for (int i = 0; i < ms.Length; i++) if (ms[i] != null) s_Frame[i].Add(mb);
        }

        static MethodInfo[] FrameMethods(Type type)
        {
            if (s_FrameMethods.TryGetValue(type, out var ms)) return ms;
            ms = new MethodInfo[s_FrameMessages.Length];
            for (int i = 0; i < ms.Length; i++)
            {
                MethodInfo m = FindMessage(type, s_FrameMessages[i]);
                byte[] il = m?.GetMethodBody()?.GetILAsByteArray();
                bool empty = il != null && il.Length > 0 && il[il.Length - 1] == 0x2A && Array.TrueForAll(il, b => b == 0x00 || b == 0x2A) && il.Length <= 2;
                ms[i] = empty ? null : m;
            }
            return s_FrameMethods[type] = ms;
        }

        // ================= reset / host actions =================

        /// <summary>Destroys every object and resets time, coroutines and invokes (for tests).</summary>
        public static void Reset()
        {
            foreach (var root in s_Roots.ToArray()) DestroyNow(root);
            Resources.Clear();
            s_Roots.Clear();
            s_Behaviours.Clear();
            foreach (var l in s_Frame) l.Clear();
            s_PendingStart.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_DestroyQueue.Clear();
            s_FixedSteps = 0;
            s_Phase = Phase.Idle;
            s_MainThreadId = 0;
            Time.Reset();
        }

        /// <summary>The object at a path "Root/child/grandchild" from the root objects, or null.</summary>
        public static GameObject Find(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            path = path.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            GameObject found = null;
            foreach (var root in s_Roots.ToArray())
            {
                if (root.m_Destroyed || root.name != first) continue;
                Transform t = slash < 0 ? root.m_Transform : FindNth(root.m_Transform, path.Substring(slash + 1));
                if (t == null) continue;
                if (t.m_GameObject.activeInHierarchy) return t.m_GameObject;
                if (found == null) found = t.m_GameObject;
            }
            return found;
        }

        // A path part NAME#K is the K-th child (from 0) of those named NAME, as the screen prints
        // copies that share a name (NGUITools.AddChild names each copy as its prefab).
        static Transform FindNth(Transform cur, string path)
        {
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                string name = part;
                int k = 0, hash = part.LastIndexOf('#');
                if (hash > 0 && int.TryParse(part.Substring(hash + 1), out k)) name = part.Substring(0, hash);
                else k = 0;
                Transform next = null;
                foreach (var c in cur.m_Children)
                    if (c.m_GameObject.name == name && k-- == 0) { next = c; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }

        /// <summary>Clicks the object at path (NGUI's OnClick message). Throws when there is no such object.</summary>
        public static GameObject Click(string path)
        {
            GameObject go = Find(path);
            if (go == null) throw new ArgumentException("no object at " + path);
            if (ClickHandler == null || !ClickHandler(go))
                go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
            return go;
        }

        /// <summary>
        /// A finger's drag on the object at path (NGUI's OnPress and OnDrag messages): pressed, moved
        /// by delta (screen pixels), held for holdFrames frames, released. Throws when there is no such object.
        /// </summary>
        public static GameObject Drag(string path, Vector2 delta, int holdFrames)
        {
            GameObject go = Find(path);
            if (go == null) throw new ArgumentException("no object at " + path);
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
            RunFrames(holdFrames);
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            return go;
        }

        /// <summary>
        /// A tap with the mouse at a point of the screen (pixels), as the game reads Input: the left
        /// button goes down in one frame and up in the next.
        /// </summary>
        public static void Tap(Vector3 screenPos)
        {
            Input.SetMouseButton(true, screenPos);
            RunFrames(1);
            Input.SetMouseButton(false, screenPos);
            RunFrames(1);
        }

        /// <summary>Types text into the object at path (its components' OnHostType(string)).</summary>
        public static GameObject Type(string path, string text)
        {
            GameObject go = Find(path);
            if (go == null) throw new ArgumentException("no object at " + path);
            go.SendMessage("OnHostType", text, SendMessageOptions.DontRequireReceiver);
            return go;
        }

        /// <summary>The active objects in hierarchy order, one a line, indented, each with its path and its components' screen text.</summary>
        public static string Screen()
        {
            var sb = new StringBuilder();
            foreach (var root in s_Roots.ToArray())
                if (!root.m_Destroyed && root.activeInHierarchy) PrintTree(sb, root, 0, root.name);
            return sb.ToString();
        }

        static void PrintTree(StringBuilder sb, GameObject go, int depth, string path)
        {
            if (go.m_AutoFilled && !HasText(go)) return;
            sb.Append(' ', depth * 2).Append(path);
            foreach (var c in go.m_Components)
            {
                if (c.m_Destroyed) continue;
                string text = c.ScreenText;
                if (text != null) sb.Append("  [").Append(c.GetType().Name).Append(": ").Append(text).Append(']');
            }
            sb.Append('\n');
            var seen = new Dictionary<string, int>();
            foreach (var ch in go.m_Transform.m_Children.ToArray())
            {
                string n = ch.m_GameObject.name;
                seen.TryGetValue(n, out int k);
                seen[n] = k + 1;
                if (ch.m_GameObject.m_ActiveSelf) PrintTree(sb, ch.m_GameObject, depth + 1, path + "/" + n + (k > 0 ? "#" + k : ""));
            }
        }

        static bool HasText(GameObject go)
        {
            foreach (var c in go.m_Components)
                if (!c.m_Destroyed && !string.IsNullOrEmpty(c.ScreenText)) return true;
            foreach (var ch in go.m_Transform.m_Children)
                if (ch.m_GameObject.m_ActiveSelf && HasText(ch.m_GameObject)) return true;
            return false;
        }

        // ================= roots =================

        internal static void AddRoot(GameObject go)
        {
            NoteMainThread();
            if (!s_Roots.Contains(go)) s_Roots.Add(go);
        }
        internal static void RemoveRoot(GameObject go) { s_Roots.Remove(go); }
        internal static int RootIndex(GameObject go) { return Math.Max(0, s_Roots.IndexOf(go)); }
        internal static void SetRootIndex(GameObject go, int index)
        {
            if (!s_Roots.Remove(go)) return;
            s_Roots.Insert(Mathf.Clamp(index, 0, s_Roots.Count), go);
        }

        /// <summary>The root objects of the scene, in order.</summary>
        public static GameObject[] Roots()
        {
            return s_Roots.Where(g => !g.m_Destroyed).ToArray();
        }

        internal static IEnumerable<GameObject> AllObjects()
        {
            var stack = new Stack<Transform>();
            foreach (var r in s_Roots.ToArray())
            {
                if (r.m_Destroyed) continue;
                stack.Push(r.m_Transform);
                while (stack.Count > 0)
                {
                    Transform t = stack.Pop();
                    yield return t.m_GameObject;
                    for (int i = t.m_Children.Count - 1; i >= 0; i--) stack.Push(t.m_Children[i]);
                }
            }
        }

        /// <summary>
        /// Only objects in the scene and their components are searched; Unity's FindObjectsOfType
        /// also returns loaded assets, such as ScriptableObjects or textures, when asked for their
        /// type.
        /// </summary>
        internal static IEnumerable<Object> FindObjects(Type type, bool first)
        {
            foreach (var go in AllObjects().ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) { yield return go; continue; }
                foreach (var c in go.m_Components.ToArray())
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // ================= components and lifecycle =================

        internal static Component AddComponent(GameObject go, Type type, bool fill) { return AddComponent(go, type, fill ? 0 : -1); }

        // fillLevel: -1 leaves the fields as they are; 0 for a component the code asks for; one more for each object
        // made to fill a field, down to PlaceholderFillDepth.
        static Component AddComponent(GameObject go, Type type, int fillLevel)
        {
            if (go.m_Destroyed) return null;
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface)
            {
                Debug.LogError("AddComponent asking for invalid type " + type);
                return null;
            }
            if (type == typeof(Transform)) return go.m_Transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (t != null && !t.IsAbstract && go.FindComponent(t) == null) AddComponent(go, t, fillLevel);
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (Exception e) { Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); return null; }
            c.m_GameObject = go;
            go.m_Components.Add(c);
            if (fillLevel >= 0 && IsPlaceholder(go)) FillFields(c, go, fillLevel);
            if (c is MonoBehaviour mb)
            {
                Register(mb);
                if (go.activeInHierarchy) Wake(mb);
            }
            return c;
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.m_Destroyed) return;
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
            }
            if (mb.m_Destroyed || mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled && !mb.m_EnabledCalled)
            {
                mb.m_EnabledCalled = true;
                Call(mb, "OnEnable");
                QueueStart(mb);
            }
        }

        static void QueueStart(MonoBehaviour mb)
        {
            if (mb.m_Started || mb.m_StartQueued) return;
            mb.m_StartQueued = true;
            s_PendingStart.Add(mb);
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (!mb.m_EnabledCalled) return;
            mb.m_EnabledCalled = false;
            Call(mb, "OnDisable");
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.m_Awoken || mb.m_Destroyed || mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled)
            {
                if (mb.m_EnabledCalled) return;
                mb.m_EnabledCalled = true;
                Call(mb, "OnEnable");
                QueueStart(mb);
            }
            else Sleep(mb);
        }

        internal static void ActivateTree(GameObject go)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return;
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed && go.activeInHierarchy) Wake(mb);
            foreach (var ch in go.m_Transform.m_Children.ToArray())
                if (ch.m_GameObject.m_ActiveSelf) ActivateTree(ch.m_GameObject);
        }

        internal static void DeactivateTree(GameObject go)
        {
            foreach (var c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.m_Destroyed)
                {
                    Sleep(mb);
                    StopCoroutines(mb, co => true);
                }
            }
            foreach (var ch in go.m_Transform.m_Children.ToArray())
                if (ch.m_GameObject.m_ActiveSelf) DeactivateTree(ch.m_GameObject);
        }

        // ================= destroy =================

        internal static void QueueDestroy(Object obj, float delay)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
        }

        static void ProcessDestroyQueue()
        {
            if (s_DestroyQueue.Count == 0) return;
            var due = s_DestroyQueue.Where(p => p.Value <= Time.time + 1e-5f).ToList();
            s_DestroyQueue.RemoveAll(p => p.Value <= Time.time + 1e-5f);
            foreach (var p in due) DestroyNow(p.Key);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                bool wasActive = go.activeInHierarchy;
                DestroyTree(go, wasActive);
                Transform p = go.m_Transform.m_Parent;
                if (p != null) p.m_Children.Remove(go.m_Transform);
                else s_Roots.Remove(go);
            }
            else if (obj is Transform t)
            {
                Debug.LogError("Can't destroy Transform component of '" + t.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
                if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
            }
            else
            {
                obj.m_Destroyed = true;
                if (obj is ScriptableObject so)
                {
                    CallAny(so, "OnDisable");
                    CallAny(so, "OnDestroy");
                }
            }
        }

        // OnDisable for the whole tree, then OnDestroy, then everything is marked destroyed (so transforms stay
        // usable inside OnDestroy, as in Unity).
        static void DestroyTree(GameObject go, bool active)
        {
            var objects = new List<GameObject>();
            var stack = new Stack<GameObject>();
            stack.Push(go);
            while (stack.Count > 0)
            {
                GameObject g = stack.Pop();
                objects.Add(g);
                for (int i = g.m_Transform.m_Children.Count - 1; i >= 0; i--) stack.Push(g.m_Transform.m_Children[i].m_GameObject);
            }
            foreach (var g in objects)
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed) Sleep(mb);
            foreach (var g in objects)
                foreach (var c in g.m_Components.ToArray()) DestroyComponent(c);
            foreach (var g in objects)
            {
                foreach (var c in g.m_Components) c.m_Destroyed = true;
                g.m_Destroyed = true;
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            if (c is MonoBehaviour mb)
            {
                s_DestroyedSince = true;
                Sleep(mb);
                if (mb.m_Awoken) Call(mb, "OnDestroy");
                StopCoroutines(mb, co => true);
                CancelInvoke(mb, null);
            }
            if (!(c is Transform)) c.m_Destroyed = true;
        }

        // ================= Instantiate =================

        internal static Object Instantiate(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject;
            if (src == null && original is Component oc) src = oc.m_GameObject;
            if (src == null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(src, map);
            foreach (var pair in map)
                if (pair.Key is Component sc && !(sc is Transform))
                    CopySerialized(sc, (Component)pair.Value, map);
            foreach (var v in map.Values)
                if (v is MonoBehaviour mb) Register(mb);

            clone.name = src.name + "(Clone)";
            clone.m_IsAsset = false;
            clone.m_Unlisted = false;
            Transform ct = clone.m_Transform, st = src.m_Transform;
            if (parent == null)
            {
                if (!src.m_IsAsset || st.m_Parent != null) { ct.localPosition = st.position; ct.localRotation = st.rotation; }
                AddRoot(clone);
            }
            else
            {
                ct.m_Parent = parent;
                parent.m_Children.Add(ct);
                if (worldStays && !pos.HasValue)
                {
                    ct.position = st.position;
                    ct.rotation = st.rotation;
                }
            }
            if (pos.HasValue) ct.position = pos.Value;
            if (rot.HasValue) ct.rotation = rot.Value;
            if (clone.activeInHierarchy) ActivateTree(clone);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var dst = new GameObject(src.name, true);
            dst.tag = src.tag;
            dst.layer = src.layer;
            dst.isStatic = src.isStatic;
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.m_Placeholder = IsPlaceholder(src);
            dst.m_AutoFilled = src.m_AutoFilled;
            dst.m_Unlisted = src.m_Unlisted;
            Transform st = src.m_Transform, dt = dst.m_Transform;
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            map[src] = dst;
            map[st] = dt;
            foreach (var c in src.m_Components.ToArray())
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component nc;
                try { nc = (Component)Activator.CreateInstance(c.GetType(), true); }
                catch (Exception e) { Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); continue; }
                nc.m_GameObject = dst;
                if (c is Behaviour b) ((Behaviour)nc).m_Enabled = b.m_Enabled;
                dst.m_Components.Add(nc);
                map[c] = nc;
            }
            foreach (var ch in st.m_Children.ToArray())
            {
                if (ch.m_GameObject.m_Destroyed) continue;
                GameObject dc = CloneTree(ch.m_GameObject, map);
                dc.m_IsAsset = false;
                dc.m_Transform.m_Parent = dt;
                dt.m_Children.Add(dc.m_Transform);
            }
            return dst;
        }

        static readonly object Skip = new object();
        static readonly Dictionary<Type, FieldInfo[]> s_SerializedFields = new Dictionary<Type, FieldInfo[]>();
        static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        // Fields Unity would serialize: public or [SerializeField], not static, readonly, [NonSerialized] or delegates.
        internal static FieldInfo[] SerializedFields(Type type)
        {
            lock (s_SerializedFields)
            {
                if (s_SerializedFields.TryGetValue(type, out var cached)) return cached;
                var list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsLiteral) continue;
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                        if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                        list.Add(f);
                    }
                }
                return s_SerializedFields[type] = list.ToArray();
            }
        }

        static void CopySerialized(object src, object dst, Dictionary<Object, Object> map)
        {
            foreach (var f in SerializedFields(src.GetType()))
            {
                object v = CloneValue(f.GetValue(src), f.FieldType, map, 0);
                if (v != Skip) f.SetValue(dst, v);
            }
        }

        static object CloneValue(object v, Type declared, Dictionary<Object, Object> map, int depth)
        {
            // A null value stays null in the clone, also for a field whose type is a
            // [Serializable] class; Unity's serializer keeps no null for such a field and gives
            // the clone a new instance.
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
            if (depth > 7) return Skip;
            if (t.IsArray)
            {
                var src = (Array)v;
                var arr = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++)
                {
                    object e = CloneValue(src.GetValue(i), t.GetElementType(), map, depth + 1);
                    arr.SetValue(e == Skip ? null : e, i);
                }
                return arr;
            }
            // Lists and arrays whose items are themselves lists or arrays are copied item by item
            // here; Unity's serializer does not serialize such nested containers, so Unity does
            // not copy them.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var src = (IList)v;
                var list = (IList)Activator.CreateInstance(t);
                foreach (var item in src)
                {
                    object e = CloneValue(item, t.GetGenericArguments()[0], map, depth + 1);
                    list.Add(e == Skip ? null : e);
                }
                return list;
            }
            // A [Serializable] class from another assembly is not copied here: the clone's field
            // keeps what its constructor set, and such an item of an array or list becomes null;
            // Unity's serializer copies these classes whatever assembly they come from.
            if (t.IsGenericType || !IsSerializableType(t) || t.Assembly != typeof(EngineHost).Assembly) return Skip;
            object copy = s_MemberwiseClone.Invoke(v, null);
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(copy, null);
            foreach (var f in SerializedFields(t))
            {
                object e = CloneValue(f.GetValue(v), f.FieldType, map, depth + 1);
                if (e != Skip) f.SetValue(copy, e);
            }
            return copy;
        }

        // ================= placeholders =================

        /// <summary>A blank prefab (an asset, not in the scene) that behaves as a wired-up prefab would.</summary>
        public static GameObject CreatePlaceholder(string name)
        {
            var go = new GameObject(name, true);
            go.m_Placeholder = true;
            return go;
        }

        /// <summary>A scene object standing for one of the first scene's wired-up objects (not shipped): it behaves as a
        /// placeholder prefab's copy. To set fields before Awake as a scene does: SetActive(false), AddComponent, set the
        /// fields, SetActive(true).</summary>
        public static GameObject CreateScenePlaceholder(string name)
        {
            var go = new GameObject(name);
            go.m_Placeholder = true;
            return go;
        }

        /// <summary>True for a placeholder prefab, its copies and everything under them.</summary>
        public static bool IsPlaceholder(GameObject go)
        {
            for (Transform t = go.m_Transform; t != null; t = t.m_Parent)
                if (t.m_GameObject.m_Placeholder) return true;
            return false;
        }

        internal static Component AddMissing(GameObject go, Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface || type == typeof(Transform)) return null;
            return AddComponent(go, type, true);
        }

        // GetComponentInChildren on a placeholder: the T asked for, on a child named after its type.
        internal static Component AddMissingInChild(GameObject go, Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface || type == typeof(Transform)) return null;
            GameObject child = MakePath(go.m_Transform, type.Name).m_GameObject;
            if (go.activeInHierarchy) ActivateTree(child);
            return child.GetComponent(type);
        }

        internal static Transform MakePath(Transform from, string path)
        {
            Transform cur = from;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = cur.FindRaw(part);
                cur = next ?? MakeChild(cur.m_GameObject, part, false).m_Transform;
            }
            return cur;
        }

        internal static GameObject MakeChild(GameObject parent, string name, bool autoFilled)
        {
            var go = new GameObject(name, true);
            go.m_Placeholder = true;
            go.m_AutoFilled = autoFilled;
            go.m_Unlisted = autoFilled;
            go.m_IsAsset = false;
            go.m_Transform.m_Parent = parent.m_Transform;
            parent.m_Transform.m_Children.Add(go.m_Transform);
            return go;
        }

        static void FillFields(Component c, GameObject go, int level)
        {
            foreach (var f in SerializedFields(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                object v = MakeFill(f.FieldType, f.Name, go, level);
                if (v != null) f.SetValue(c, v);
            }
        }

        static object MakeFill(Type type, string name, GameObject go, int level)
        {
            if (type == typeof(string)) return "";
            if (typeof(Object).IsAssignableFrom(type)) return MakeObject(type, name, go, level);
            Type elem = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (elem != null && !typeof(Object).IsAssignableFrom(elem) && !IsSerializableType(elem)) return null;
            if (elem != null)
            {
                bool sceneElem = elem == typeof(GameObject) || typeof(Component).IsAssignableFrom(elem);
                int n = Fillable(elem) ? PlaceholderListCount : 0;
                GameObject holder = null;
                if (sceneElem)
                {
                    if (n > 0 && level < PlaceholderFillDepth) holder = MakeChild(go, name, true);
                    else n = 0;
                }
                var items = new List<object>();
                for (int i = 0; i < n; i++)
                {
                    if (sceneElem) items.Add(MakeObject(elem, i.ToString(), holder, level));
                    else if (elem == typeof(string)) items.Add("");
                    else if (typeof(Object).IsAssignableFrom(elem)) items.Add(MakeAsset(elem, name + i));
                    else items.Add(Activator.CreateInstance(elem, true));
                }
                if (type.IsArray)
                {
                    var arr = Array.CreateInstance(elem, n);
                    for (int i = 0; i < n; i++) arr.SetValue(items[i], i);
                    return arr;
                }
                var list = (IList)Activator.CreateInstance(type);
                foreach (var x in items) list.Add(x);
                return list;
            }
            if (type.IsClass && !type.IsAbstract && !type.IsGenericType && IsSerializableType(type) && type.Assembly == typeof(EngineHost).Assembly
                && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(type, true);
            return null;
        }

        static bool IsSerializableType(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsDefined(typeof(SerializableAttribute), false);
        }

        static bool Fillable(Type elem)
        {
            if (elem == typeof(string) || elem.IsPrimitive || elem.IsEnum) return true;
            if (elem.IsAbstract || elem.IsInterface) return false;
            if (typeof(Object).IsAssignableFrom(elem)) return true;
            if (elem.IsValueType) return elem.Assembly == typeof(EngineHost).Assembly;
            return IsSerializableType(elem) && !elem.IsGenericType && elem.Assembly == typeof(EngineHost).Assembly
                && elem.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null) != null;
        }

        static object MakeObject(Type type, string name, GameObject go, int level)
        {
            bool scene = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            if (scene)
            {
                if (level >= PlaceholderFillDepth || type.IsAbstract || type.IsInterface) return null;
                GameObject child = MakeChild(go, name, true);
                if (type == typeof(GameObject)) return child;
                if (type == typeof(Transform)) return child.m_Transform;
                return AddComponent(child, type, level + 1);
            }
            return MakeAsset(type, name);
        }

        /// <summary>A blank asset (texture, material, font, clip ...) of the type asked for, or null if it cannot be made.</summary>
        public static Object MakeAsset(Type type, string name)
        {
            if (type.IsAbstract || type.IsInterface || type == typeof(Object)) return null;
            Object o;
            try
            {
                if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null) != null)
                    o = (Object)Activator.CreateInstance(type, true);
                else
                    o = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            }
            catch (Exception) { return null; }
            if (o is ScriptableObject so) ScriptableObject.Init(so);
            o.name = name;
            return o;
        }

        // ================= messages =================

        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_Messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        /// <summary>The parameterless method `name` of type t or its bases (any access), as Unity finds messages.</summary>
        internal static MethodInfo FindMessage(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            if (s_Messages.TryGetValue(key, out var m)) return m;
            m = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == 0 && !mi.IsGenericMethodDefinition) { m = mi; break; }
                if (m != null) break;
            }
            return s_Messages[key] = m;
        }

        /// <summary>A method `name` taking value (or nothing), as SendMessage and StartCoroutine(string) find it.</summary>
        internal static MethodInfo FindMethod(Type type, string name, object value)
        {
            MethodInfo zero = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name != name || mi.IsGenericMethodDefinition) continue;
                    var ps = mi.GetParameters();
                    if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) return mi;
                    if (ps.Length == 0 && zero == null) zero = mi;
                }
            }
            return zero;
        }

        internal static bool SendMessageTo(GameObject go, string name, object value)
        {
            bool any = false;
            foreach (var c in go.m_Components.ToArray())
            {
                if (c.m_Destroyed || !(c is MonoBehaviour)) continue;
                MethodInfo m = FindMethod(c.GetType(), name, value);
                if (m == null) continue;
                any = true;
                Invoke(c, m, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            return any;
        }

        static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMessage(mb.GetType(), name);
            if (m != null) Invoke(mb, m, null);
        }

        internal static void CallMessage(object target, string name) { CallAny(target, name); }

        static void CallAny(object target, string name)
        {
            MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (m != null && m.DeclaringType != typeof(object)) Invoke(target, m, null);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                object r = m.Invoke(target, args);
                // Every method called through here that returns an IEnumerator starts as a
                // coroutine, Update and LateUpdate included; Unity runs only some messages, such
                // as Start, as coroutines and rejects an Update that returns IEnumerator.
                if (r is IEnumerator e && target is MonoBehaviour mb && mb.m_GameObject != null) StartCoroutine(mb, e, m.Name);
                return r;
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
                return null;
            }
        }

        // ================= invoke =================

        internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
        {
            if (rate == 0f) rate = -1f;
            s_Invokes.Add(new InvokeEntry { Owner = mb, Name = name, Due = Time.time + Math.Max(0f, time), Rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name)
        {
            foreach (var e in s_Invokes)
                if (e.Owner == (object)mb && (name == null || e.Name == name)) e.Cancelled = true;
            s_Invokes.RemoveAll(e => e.Cancelled);
        }

        internal static bool IsInvoking(MonoBehaviour mb, string name)
        {
            foreach (var e in s_Invokes)
                if (!e.Cancelled && e.Owner == (object)mb && (name == null || e.Name == name)) return true;
            return false;
        }

        static void RunInvokes()
        {
            foreach (var e in s_Invokes.ToArray())
            {
                if (e.Cancelled) continue;
                if (e.Owner.m_Destroyed) { e.Cancelled = true; continue; }
                if (Time.time + 1e-5f < e.Due) continue;
                if (e.Rate > 0f) e.Due += e.Rate;
                else e.Cancelled = true;
                MethodInfo m = FindMessage(e.Owner.GetType(), e.Name);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Name + " couldn't be called."); e.Cancelled = true; continue; }
                Invoke(e.Owner, m, null);
            }
            s_Invokes.RemoveAll(e => e.Cancelled);
        }

        // ================= coroutines =================

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (mb.m_Destroyed) return null;
            if (mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_Owner = mb, m_Routine = routine, m_MethodName = methodName };
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
        {
            foreach (var co in s_Coroutines)
                if (!co.m_Done && co.m_Owner == (object)mb && which(co)) Finish(co);
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Stack.Clear();
            co.m_Wait = null;
        }

        static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.m_Done) return;
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    co.m_Stack.Push(nested);
                    continue;
                }
                co.m_Wait = y;
                co.m_WaitFrame = Time.frameCount;
                if (y is WaitForSeconds w) co.m_WaitUntil = Time.time + w.m_Seconds;
                else if (y is WaitForEndOfFrame) co.m_WaitFrame = s_Phase == Phase.Frame ? Time.frameCount : Time.frameCount + 1;
                else if (y is WaitForFixedUpdate) co.m_WaitFrame = s_FixedSteps;
                return;
            }
        }

        // kind 0: after Update; 1: end of frame; 2: after a FixedUpdate step
        static bool Ready(Coroutine co, int kind)
        {
            object y = co.m_Wait;
            if (y is WaitForEndOfFrame) return kind == 1 && Time.frameCount >= co.m_WaitFrame;
            if (y is WaitForFixedUpdate) return kind == 2 && s_FixedSteps > co.m_WaitFrame;
            if (kind != 0) return false;
            if (y is WaitForSeconds) return Time.frameCount > co.m_WaitFrame && Time.time + 1e-5f >= co.m_WaitUntil;
            if (y is Coroutine other) return other.m_Done;
            if (y is AsyncOperation op) return op.isDone && Time.frameCount > co.m_WaitFrame;
            return Time.frameCount > co.m_WaitFrame;
        }

        static void RunCoroutines(int kind)
        {
            foreach (var co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                MonoBehaviour owner = co.m_Owner;
                if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy) { Finish(co); continue; }
                if (Ready(co, kind)) Advance(co);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ================= types by name =================

        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        internal static Type FindType(string name)
        {
            if (s_Types.TryGetValue(name, out var t)) return t;
            t = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                foreach (var x in types)
                    if ((x.Name == name || x.FullName == name) && typeof(Component).IsAssignableFrom(x)) { t = x; break; }
                if (t != null) break;
            }
            return s_Types[name] = t;
        }
    }
}
