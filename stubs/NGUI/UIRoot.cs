// Stand-in for NGUI's UIRoot (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public enum Scaling { Flexible, Constrained, ConstrainedOnMobiles }

    public static List<UIRoot> list = new List<UIRoot>();

    public Scaling scalingStyle = Scaling.Constrained;
    public int manualWidth = 1280;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;
    public bool fitWidth = false;
    public bool fitHeight = true;

    /// Virtual height of the UI: the manual height, or the screen height when flexible.
    public int activeHeight
    {
        get
        {
            // ConstrainedOnMobiles is handled here exactly like Constrained on every platform,
            // whereas NGUI treats it as Flexible except on mobile devices.
            if (scalingStyle == Scaling.Flexible)
            {
                int h = (int)NGUITools.screenSize.y;
                return Mathf.Clamp(h, minimumHeight, maximumHeight);
            }
            Vector2 screen = NGUITools.screenSize;
            if (fitWidth && !fitHeight && screen.x > 0f)
                return Mathf.RoundToInt(manualWidth * screen.y / screen.x);
            return manualHeight;
        }
    }

    public float pixelSizeAdjustment
    {
        get
        {
            int h = (int)NGUITools.screenSize.y;
            return h > 0 ? GetPixelSizeAdjustment(h) : 1f;
        }
    }

    public static float GetPixelSizeAdjustment(GameObject go)
    {
        UIRoot root = NGUITools.FindInParents<UIRoot>(go);
        return root != null ? root.pixelSizeAdjustment : 1f;
    }

    public float GetPixelSizeAdjustment(int height)
    {
        height = Mathf.Max(2, height);
        return (float)activeHeight / height;
    }

    protected virtual void Awake() { }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this)) list.Add(this);
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }

    protected virtual void Start()
    {
        UpdateScale();
    }

    /// Scales the root so that activeHeight units fill the screen's height, as NGUI does.
    public void UpdateScale()
    {
        int h = (int)NGUITools.screenSize.y;
        if (h <= 0) return;
        float size = 2f / activeHeight;
        // Only the scale is set; NGUI also has the children update their anchors when the scale
        // changes.
        transform.localScale = new Vector3(size, size, size);
    }
}
