using UnityEngine;

/// <summary>
/// Math and hit helpers of the main layer.
/// </summary>
public static class GfxUtils
{
    /// <summary>
    /// Signed angle in radians that turns the direction (x1, z1) onto (x2, z2) on the ground plane,
    /// positive the way Unity's yaw turns (from +z towards +x); between -PI and PI. A zero
    /// direction gives 0.
    /// </summary>
    public static float GetRotateAngle(float x1, float z1, float x2, float z2)
    {
        float cross = z1 * x2 - x1 * z2;
        float dot = x1 * x2 + z1 * z2;
        if (cross == 0f && dot == 0f)
        {
            return 0f;
        }
        return Mathf.Atan2(cross, dot);
    }

    /// <summary>
    /// Whether a ray hit at point on the UI object is visible: the object is active and the point
    /// lies inside the clip region of every clipping panel above it.
    /// </summary>
    public static bool IsHitVisibal(Vector3 point, GameObject go)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return false;
        }
        Transform trans = go.transform;
        while (trans != null)
        {
            UIPanel panel = trans.GetComponent<UIPanel>();
            if (panel != null && panel.clipping != UIDrawCall.Clipping.None && !panel.IsVisible(point))
            {
                return false;
            }
            trans = trans.parent;
        }
        return true;
    }
}
