// Stand-in for Unity's UnityEngine.GameObject (not the real engine)
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public enum PrimitiveType
    {
        Sphere = 0,
        Capsule = 1,
        Cylinder = 2,
        Cube = 3,
        Plane = 4,
        Quad = 5
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        internal bool m_IsAsset;          // a loaded prefab: not in the scene, never awakened
        internal bool m_Placeholder;      // a blank stand-in for a prefab that is not shipped
        internal bool m_AutoFilled;       // made to fill a serialized field of a placeholder
        internal bool m_Unlisted;         // so made and left where the placeholder put it: not among its parent's children
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (var t in components) AddComponent(t);
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_IsAsset = asset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (!asset) EngineHost.AddRoot(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return m_Transform; } }

        /// <summary>
        /// Any value is stored here. Unity instead rejects a layer outside 0 to 31 with an error.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Any string is accepted and null becomes "Untagged". Unity throws when a tag is not
        /// defined.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
        public bool CompareTag(string tag) { return m_Tag == tag; }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public bool activeInHierarchy
        {
            get
            {
                for (GameObject g = this; ; )
                {
                    if (!g.m_ActiveSelf) return false;
                    Transform p = g.m_Transform.m_Parent;
                    if (ReferenceEquals(p, null) || p.m_Destroyed) return !g.m_IsAsset;
                    g = p.m_GameObject;
                }
            }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (was != now)
            {
                if (now) EngineHost.ActivateTree(this);
                else EngineHost.DeactivateTree(this);
            }
        }

        /// <summary>
        /// Gives a bare object named after the shape, holding only its Transform. Unity also adds a
        /// mesh filter, a renderer and a collider that fit the shape.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type) { return new GameObject(type.ToString()); }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType) { return EngineHost.AddComponent(this, componentType, true); }

        internal Component FindComponent(Type type)
        {
            foreach (var c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            Component c = FindComponent(type);
            // Unity's GetComponent only looks and gives null for a type that is absent. Here, on a
            // placeholder, a miss instead returns whatever EngineHost.AddMissing makes for that
            // type.
            if (c == null && EngineHost.IsPlaceholder(this)) c = EngineHost.AddMissing(this, type);
            return c;
        }
        public Component GetComponent(string type)
        {
            Type t = EngineHost.FindType(type);
            return t == null ? null : GetComponent(t);
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }

        // On a placeholder, none of the type asked for adds one, as GetComponent does; a prefab that holds more says so
        // in its view data (ViewData.cs: "Type[i]").
        public T[] GetComponents<T>() { var l = new List<T>(); GetComponents(l); return l.ToArray(); }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (var c in GetComponents(typeof(T))) if (c is T t) results.Add(t);
        }
        public Component[] GetComponents(Type type)
        {
            var l = new List<Component>();
            foreach (var c in m_Components.ToArray()) if (!c.m_Destroyed && type.IsInstanceOfType(c)) l.Add(c);
            if (l.Count == 0 && EngineHost.IsPlaceholder(this) && EngineHost.AddMissing(this, type) is Component added) l.Add(added);
            return l.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component c = FindInChildren(this, type, includeInactive);
            // Likewise, on a placeholder a miss across the whole tree goes to
            // EngineHost.AddMissingInChild, where Unity would give null.
            if (c == null && EngineHost.IsPlaceholder(this)) c = EngineHost.AddMissingInChild(this, type);
            return c;
        }
        static Component FindInChildren(GameObject go, Type type, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy && !go.m_IsAssetTree) return null;
            Component c = go.FindComponent(type);
            if (c != null) return c;
            foreach (var ch in go.m_Transform.m_Children.ToArray())
            {
                c = FindInChildren(ch.m_GameObject, type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { var l = new List<T>(); GetComponentsInChildren(includeInactive, l); return l.ToArray(); }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            var all = new List<Component>();
            CollectInChildren(this, typeof(T), includeInactive, all);
            foreach (var c in all) results.Add((T)(object)c);
        }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var all = new List<Component>();
            CollectInChildren(this, type, includeInactive, all);
            return all.ToArray();
        }
        static void CollectInChildren(GameObject go, Type type, bool includeInactive, List<Component> into)
        {
            if (!includeInactive && !go.activeInHierarchy && !go.m_IsAssetTree) return;
            foreach (var c in go.m_Components.ToArray()) if (!c.m_Destroyed && type.IsInstanceOfType(c)) into.Add(c);
            foreach (var ch in go.m_Transform.m_Children.ToArray()) CollectInChildren(ch.m_GameObject, type, includeInactive, into);
        }

        // Prefab assets are never active in the scene; lookups on them treat activeSelf as Unity does for prefabs.
        internal bool m_IsAssetTree
        {
            get
            {
                if (!m_ActiveSelf) return false;
                Transform p = m_Transform.m_Parent;
                return p == null ? m_IsAsset : p.m_GameObject.m_IsAssetTree;
            }
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public T GetComponentInParent<T>(bool includeInactive) { return (T)(object)GetComponentInParent(typeof(T), includeInactive); }
        public Component GetComponentInParent(Type type) { return GetComponentInParent(type, false); }
        public Component GetComponentInParent(Type type, bool includeInactive)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                GameObject go = t.m_GameObject;
                if (!includeInactive && !go.activeInHierarchy && !go.m_IsAssetTree) continue;
                Component c = go.FindComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            var l = new List<T>();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                GameObject go = t.m_GameObject;
                if (!includeInactive && !go.activeInHierarchy && !go.m_IsAssetTree) continue;
                foreach (var c in go.m_Components) if (!c.m_Destroyed && c is T x) l.Add(x);
            }
            return l.ToArray();
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!EngineHost.SendMessageTo(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(this, methodName, parameter) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        static bool Broadcast(GameObject go, string methodName, object parameter)
        {
            if (!go.activeInHierarchy) return false;
            bool any = EngineHost.SendMessageTo(go, methodName, parameter);
            foreach (var ch in go.m_Transform.m_Children.ToArray()) any |= Broadcast(ch.m_GameObject, methodName, parameter);
            return any;
        }

        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (Transform t = m_Transform; t != null; t = t.m_Parent) any |= EngineHost.SendMessageTo(t.m_GameObject, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
        }

        // ---- finding ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                foreach (var root in EngineHost.Roots())
                {
                    if (root.name != first) continue;
                    Transform t = slash < 0 ? root.m_Transform : root.m_Transform.FindRaw(path.Substring(slash + 1));
                    if (t != null && t.m_GameObject.activeInHierarchy) return t.m_GameObject;
                }
                return null;
            }
            foreach (var go in EngineHost.AllObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        /// <summary>
        /// A tag that is not defined just finds nothing and gives null here, unlike Unity, which
        /// throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var go in EngineHost.AllObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) return go;
            return null;
        }
    }
}
