// Stand-in for NGUI's UIWrapContent (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// Reuses a few children for a long list: children are laid out itemSize apart along the scroll
/// view's axis, and one that scrolls out past one end moves to the other end, with
/// onInitializeItem called to fill it for its new place (realIndex).
public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public bool cullContent = true;
    public int minIndex = 0;
    public int maxIndex = 0;
    public bool hideInactive = false;
    public bool IsChangeScale = false;
    public OnInitializeItem onInitializeItem;

    protected Transform mTrans;
    protected UIPanel mPanel;
    protected UIScrollView mScroll;
    protected bool mHorizontal = false;
    protected List<Transform> mChildren = new List<Transform>();

    protected virtual void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        if (mPanel != null) mPanel.onClipMove += OnMove;
    }

    protected virtual void OnMove(UIPanel panel) { WrapContent(); }

    protected bool CacheScrollView()
    {
        mTrans = transform;
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        mScroll = mPanel != null ? NGUITools.Existing<UIScrollView>(mPanel.gameObject) : null;
        if (mScroll == null) return false;
        mHorizontal = mScroll.movement == UIScrollView.Movement.Horizontal;
        return true;
    }

    public void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView()) return;
        CollectChildren();
        if (mHorizontal) mChildren.Sort(UIGrid.SortHorizontal);
        else mChildren.Sort(UIGrid.SortVertical);
        ResetChildPositions();
    }

    void CollectChildren()
    {
        mChildren.Clear();
        for (int i = 0; i < mTrans.childCount; ++i)
        {
            Transform t = mTrans.GetChild(i);
            if (hideInactive && !t.gameObject.activeInHierarchy) continue;
            mChildren.Add(t);
        }
    }

    protected virtual void ResetChildPositions()
    {
        for (int i = 0; i < mChildren.Count; ++i)
        {
            Transform t = mChildren[i];
            t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(t, i);
        }
    }

    /// Moves children that left the visible span to the other end and refills them.
    public virtual void WrapContent()
    {
        if (mPanel == null || mChildren.Count == 0) return;
        float extents = itemSize * mChildren.Count * 0.5f;
        Vector3[] corners = mPanel.worldCorners;
        Vector3 center = Vector3.zero;
        for (int i = 0; i < 4; ++i) center += mTrans.InverseTransformPoint(corners[i]);
        center *= 0.25f;
        float ext2 = extents * 2f;
        bool allWithinRange = true;
        for (int i = 0; i < mChildren.Count; ++i)
        {
            Transform t = mChildren[i];
            Vector3 pos = t.localPosition;
            float distance = mHorizontal ? pos.x - center.x : pos.y - center.y;
            float step = 0f;
            if (distance < -extents) step = ext2;
            else if (distance > extents) step = -ext2;
            if (step != 0f)
            {
                if (mHorizontal) pos.x += step; else pos.y += step;
                // Vertical indices are negated here, so they count up going down the list, where
                // real NGUI uses the raw y / itemSize, which is negative below the first item,
                // both for this range check and for UpdateItem.
                int realIndex = mHorizontal ? Mathf.RoundToInt(pos.x / itemSize) : -Mathf.RoundToInt(pos.y / itemSize);
                if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
                {
                    t.localPosition = pos;
                    UpdateItem(t, i);
                }
                else allWithinRange = false;
            }
            if (cullContent)
            {
                float d = mHorizontal ? t.localPosition.x - center.x : t.localPosition.y - center.y;
                float half = mHorizontal ? mPanel.finalClipRegion.z * 0.5f : mPanel.finalClipRegion.w * 0.5f;
                bool visible = Mathf.Abs(d) < half + itemSize;
                if (t.gameObject.activeSelf != visible) t.gameObject.SetActive(visible);
            }
        }
        mScroll.restrictWithinPanel = !allWithinRange;
    }

    protected virtual void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem == null) return;
        int realIndex = mHorizontal ? Mathf.RoundToInt(item.localPosition.x / itemSize) : -Mathf.RoundToInt(item.localPosition.y / itemSize);
        onInitializeItem(item.gameObject, index, realIndex);
    }
}
