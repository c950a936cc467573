// Stand-in for NGUI's UICenterOnChild (not the real plug-in)
using UnityEngine;

/// Springs the scroll view so that a child of this object (the one asked for, or the one nearest
/// the panel's centre) stands at the centre of the panel.
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    public SpringPanel.OnFinished onFinished;
    public OnCenterCallback onCenter;

    UIScrollView mScrollView;
    GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    void Start() { Recenter(); }

    void OnEnable()
    {
        if (mScrollView != null)
        {
            mScrollView.centerOnChild = this;
            Recenter();
        }
    }

    void OnDisable()
    {
        if (mScrollView != null && mScrollView.centerOnChild == this) mScrollView.centerOnChild = null;
    }

    void OnDragFinished()
    {
        if (enabled) Recenter();
    }

    bool FindScrollView()
    {
        if (mScrollView != null) return true;
        mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (mScrollView == null) return false;
        mScrollView.centerOnChild = this;
        mScrollView.onDragFinished += OnDragFinished;
        return true;
    }

    /// Centres on the active child nearest the panel's centre.
    public void Recenter()
    {
        if (!FindScrollView()) return;
        Vector3 center = PanelCenter();
        Transform closest = null;
        float min = float.MaxValue;
        Transform trans = transform;
        // Only the nearest active child is chosen; NGUI's UICenterOnChild can also step to the
        // next or previous child when a drag ends with enough momentum past its nextPageThreshold,
        // a setting this stub lacks.
        for (int i = 0; i < trans.childCount; ++i)
        {
            Transform t = trans.GetChild(i);
            if (!t.gameObject.activeInHierarchy) continue;
            float d = (t.position - center).sqrMagnitude;
            if (d < min) { min = d; closest = t; }
        }
        CenterOn(closest, center);
    }

    public void CenterOn(Transform target)
    {
        if (!FindScrollView()) return;
        CenterOn(target, PanelCenter());
    }

    Vector3 PanelCenter()
    {
        Vector3[] corners = mScrollView.panel.worldCorners;
        return (corners[2] + corners[0]) * 0.5f;
    }

    void CenterOn(Transform target, Vector3 panelCenter)
    {
        if (target != null && mScrollView != null && mScrollView.panel != null)
        {
            Transform panelTrans = mScrollView.panel.cachedTransform;
            mCenteredObject = target.gameObject;
            Vector3 cp = panelTrans.InverseTransformPoint(target.position);
            Vector3 cc = panelTrans.InverseTransformPoint(panelCenter);
            Vector3 localOffset = cp - cc;
            if (!mScrollView.canMoveHorizontally) localOffset.x = 0f;
            if (!mScrollView.canMoveVertically) localOffset.y = 0f;
            localOffset.z = 0f;
            SpringPanel.Begin(mScrollView.panel.cachedGameObject, panelTrans.localPosition - localOffset, springStrength).onFinished = onFinished;
        }
        else mCenteredObject = null;
        if (onCenter != null) onCenter(mCenteredObject);
    }
}
