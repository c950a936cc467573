// Stand-in for NGUI's NGUITools (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    /// The screen's size in pixels.
    public static Vector2 screenSize { get { return new Vector2(Screen.width, Screen.height); } }

    /// Sounds are not played: there is no audio device.
    public static AudioSource PlaySound(AudioClip clip) { return null; }
    public static AudioSource PlaySound(AudioClip clip, float volume) { return null; }
    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch) { return null; }

    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static GameObject AddChild(this GameObject parent, GameObject prefab) { return AddChild(parent, prefab, true); }

    /// A copy of prefab under parent, with the prefab's name, reset local transform and, when
    /// setLayer is true, the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab, bool setLayer)
    {
        if (prefab == null) return AddChild(parent);
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null)
        {
            go.name = prefab.name;
            if (parent != null)
            {
                Transform t = go.transform;
                t.parent = parent.transform;
                t.localPosition = Vector3.zero;
                t.localRotation = Quaternion.identity;
                t.localScale = Vector3.one;
                if (setLayer) go.layer = parent.layer;
            }
        }
        return go;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }

    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        return comp;
    }

    public static T GetAndAddComponent<T>(this GameObject go) where T : Component { return AddMissingComponent<T>(go); }

    public static T GetAndAddComponent<T>(Component comp) where T : Component { return AddMissingComponent<T>(comp.gameObject); }

    public static T AddWidget<T>(GameObject go) where T : UIWidget
    {
        int depth = CalculateNextDepth(go);
        T widget = AddChild<T>(go);
        widget.width = 100;
        widget.height = 100;
        widget.depth = depth;
        return widget;
    }

    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        return AddSprite(go, atlas, spriteName, CalculateNextDepth(go));
    }

    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName, int depth)
    {
        UISprite sprite = AddChild<UISprite>(go);
        sprite.type = UIBasicSprite.Type.Simple;
        sprite.depth = depth;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    /// Adds a box collider sized to the widget on the object, if it has none.
    public static BoxCollider AddWidgetCollider(GameObject go)
    {
        if (go == null) return null;
        Collider col = Existing<Collider>(go);
        BoxCollider box = col as BoxCollider;
        if (box == null)
        {
            if (col != null) return null;
            box = go.AddComponent<BoxCollider>();
        }
        UIWidget w = Existing<UIWidget>(go);
        if (w != null) w.ResizeCollider();
        return box;
    }

    public static int CalculateNextDepth(GameObject go)
    {
        int depth = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) depth = Mathf.Max(depth, w.depth);
        return depth + 1;
    }

    /// Depth of the topmost widget on or under the object.
    public static int CalculateRaycastDepth(GameObject go)
    {
        UIWidget w = Existing<UIWidget>(go);
        if (w != null) return w.depth;
        UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0) return 0;
        int depth = int.MaxValue;
        foreach (UIWidget wd in widgets) if (wd.enabled) depth = Mathf.Min(depth, wd.depth);
        return depth;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        return FindInParents<T>(go.transform);
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            T comp = Existing<T>(t.gameObject);
            if (comp != null) return comp;
        }
        return null;
    }

    /// The component of type T the object already has, or null. Unlike GetComponent this never
    /// adds one to a placeholder object, so NGUI's own look-ups do not change the objects.
    internal static T Existing<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        T[] found = go.GetComponents<T>();
        return found.Length > 0 ? found[0] : null;
    }

    public static GameObject GetRoot(GameObject go)
    {
        Transform t = go.transform;
        while (t.parent != null) t = t.parent;
        return t.gameObject;
    }

    public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }

    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        // compatibilityMode is ignored, and only go's own active flag changes; NGUI's SetActive
        // also goes through the child objects when activating.
        if (go != null) go.SetActive(state);
    }

    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

    public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }

    public static int GetActiveChildCount(GameObject go) { return go != null ? GetActiveChildCount(go.transform) : 0; }

    public static int GetActiveChildCount(Transform t)
    {
        if (t == null) return 0;
        int count = 0;
        for (int i = 0; i < t.childCount; ++i) if (t.GetChild(i).gameObject.activeSelf) ++count;
        return count;
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
    }

    public static void SetChildLayer(Transform t, int layer)
    {
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            child.gameObject.layer = layer;
            SetChildLayer(child, layer);
        }
    }

    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        if (obj is Transform tr) obj = tr.gameObject;
        if (obj is GameObject go) go.transform.parent = null;
        // Always uses Object.Destroy, whereas NGUI's Destroy switches to DestroyImmediate when the
        // application is not playing.
        Object.Destroy(obj);
    }

    public static void DestroyImmediate(Object obj)
    {
        if (obj != null) Object.DestroyImmediate(obj);
    }

    public static void DestroyChildren(Transform t)
    {
        if (t == null) return;
        while (t.childCount > 0)
        {
            Transform child = t.GetChild(0);
            child.parent = null;
            Object.Destroy(child.gameObject);
        }
    }

    // The game's pool of reusable list items: HideChildren parks a parent's children, hidden,
    // under an item root; GetChild takes one back (or makes one from the prefab) under a parent.

    public static void HideChildren(GameObject parent, GameObject itemRoot) { HideChildren(parent, itemRoot, 0); }

    public static void HideChildren(Component parent, GameObject itemRoot) { HideChildren(parent, itemRoot, 0); }

    public static void HideChildren(Component parent, GameObject itemRoot, int startIndex)
    {
        if (parent != null) HideChildren(parent.gameObject, itemRoot, startIndex);
    }

    /// Hides the parent's children from startIndex on and moves them under itemRoot.
    public static void HideChildren(GameObject parent, GameObject itemRoot, int startIndex)
    {
        if (parent == null) return;
        Transform t = parent.transform;
        for (int i = t.childCount - 1; i >= startIndex; --i) HideChild(itemRoot, t.GetChild(i).gameObject);
    }

    public static void HideChild(GameObject itemRoot, GameObject child)
    {
        if (child == null) return;
        child.SetActive(false);
        if (itemRoot != null) child.transform.parent = itemRoot.transform;
        else Object.Destroy(child);
    }

    public static GameObject GetChild(Component parent, GameObject itemRoot, GameObject prefab)
    {
        return GetChild(parent != null ? parent.gameObject : null, itemRoot, prefab);
    }

    /// A parked child made from prefab (same name) taken back from itemRoot, or a new copy of the
    /// prefab, placed last under parent and shown.
    public static GameObject GetChild(GameObject parent, GameObject itemRoot, GameObject prefab)
    {
        GameObject go = null;
        if (itemRoot != null && prefab != null)
        {
            Transform root = itemRoot.transform;
            for (int i = 0; i < root.childCount; ++i)
            {
                Transform c = root.GetChild(i);
                if (c.name == prefab.name) { go = c.gameObject; break; }
            }
        }
        if (go == null) return Show(AddChild(parent, prefab));
        Transform t = go.transform;
        t.parent = parent != null ? parent.transform : null;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        t.SetAsLastSibling();
        return Show(go);
    }

    static GameObject Show(GameObject go)
    {
        if (go != null && !go.activeSelf) go.SetActive(true);
        return go;
    }
}
