// Stand-in for NGUI's UICamera (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// Keeps NGUI's event state (current touch, hovered and selected objects) and sends NGUI's
/// messages (OnPress, OnClick, OnSelect ...) to objects with SendMessage.
public class UICamera : MonoBehaviour
{
    public enum ControlScheme { Mouse, Touch, Controller }

    public delegate void VoidDelegate(GameObject go);

    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public float pressTime = 0f;
        public float clickTime = 0f;
    }

    public static List<UICamera> list = new List<UICamera>();
    public static UICamera current;
    public static Camera currentCamera;
    public static ControlScheme currentScheme = ControlScheme.Mouse;
    public static MouseOrTouch currentTouch = new MouseOrTouch();
    public static Vector3 lastWorldPosition = Vector3.zero;
    public static RaycastHit lastHit;

    static GameObject mHovered;
    static GameObject mSelected;

    Camera mCam;

    public Camera cachedCamera { get { if (mCam == null) mCam = GetComponent<Camera>(); return mCam; } }

    public static Camera mainCamera
    {
        get
        {
            UICamera cam = eventHandler;
            return cam != null && cam.cachedCamera != null ? cam.cachedCamera : Camera.main;
        }
    }

    public static UICamera eventHandler { get { return list.Count > 0 ? list[0] : null; } }

    public static GameObject hoveredObject
    {
        get { return mHovered; }
        set
        {
            if (mHovered == value) return;
            if (mHovered != null) Notify(mHovered, "OnHover", false);
            mHovered = value;
            if (mHovered != null) Notify(mHovered, "OnHover", true);
        }
    }

    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            if (mSelected != null) Notify(mSelected, "OnSelect", false);
            mSelected = value;
            if (mSelected != null) Notify(mSelected, "OnSelect", true);
        }
    }

    public static bool IsHighlighted(GameObject go)
    {
        return go != null && (mHovered == go || currentTouch.pressed == go);
    }

    public static Ray ScreenPointToRay(Vector2 pos)
    {
        Camera cam = currentCamera != null ? currentCamera : mainCamera;
        return cam != null ? cam.ScreenPointToRay(pos) : new Ray(new Vector3(pos.x, pos.y, 0f), Vector3.forward);
    }

    /// Sends a message to the object if it is active.
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy)
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    /// Routes the engine host's Click through NGUI's event path (Click below).
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void RouteHostClicks()
    {
        EngineHost.ClickHandler = go => { Click(go); return true; };
    }

    /// A full click on an object as a person's touch would give it: press, release, click (a touch
    /// does not hover); with words, the touch lands on those words of the object's label (a link).
    public static void Click(GameObject go, string words = null)
    {
        if (go == null) return;
        currentCamera = mainCamera;
        current = eventHandler;
        currentTouch.last = currentTouch.current;
        currentTouch.current = go;
        currentTouch.delta = Vector2.zero;
        currentTouch.totalDelta = Vector2.zero;
        lastWorldPosition = words == null ? go.transform.position : PointOf(go.GetComponent<UILabel>(), words);
        currentTouch.pressed = go;
        currentTouch.pressTime = Time.realtimeSinceStartup;
        Notify(go, "OnPress", true);
        selectedObject = go;
        currentTouch.pressed = null;
        Notify(go, "OnPress", false);
        if (!go.activeInHierarchy) return;
        Notify(go, "OnClick", null);
        float now = Time.realtimeSinceStartup;
        if (currentTouch.clickTime + 0.35f > now && currentTouch.last == go) Notify(go, "OnDoubleClick", null);
        currentTouch.clickTime = now;
    }

    /// Where the label shows the first character of the words, found by the label's own hit test.
    static Vector3 PointOf(UILabel label, string words)
    {
        int at = label != null ? label.text.IndexOf(words, System.StringComparison.Ordinal) : -1;
        if (at < 0) throw new System.ArgumentException("no label showing " + words);
        label.UpdateNGUIText();
        Vector2 size = NGUIText.CalculatePrintedSize(label.text);
        Vector3 corner = label.localCorners[1];
        for (float y = NGUIText.LineHeight / 2f; y < size.y; y += NGUIText.LineHeight)
            for (float x = NGUIText.fontSize / 4f; x < size.x; x += NGUIText.fontSize / 4f)
            {
                Vector3 point = label.cachedTransform.TransformPoint(corner + new Vector3(x, -y, 0f));
                if (label.GetCharacterIndexAtPosition(point) == at) return point;
            }
        throw new System.ArgumentException(label.name + " does not show " + words);
    }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this)) list.Add(this);
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }
}
