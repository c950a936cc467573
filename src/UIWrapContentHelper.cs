/*
 * Connects a UICustomWrapContent's item-initialize callback to a render delegate. Create hooks
 * OnInitializeItem onto the wrap content. OnInitializeItem shows a row only when its realIndex
 * lies in 0 to Count-1, then passes the row and its index to OnRenderEvent. Refresh sets Count and
 * ResetScroll rewinds the enclosing UIScrollView, and both end with ResetRows.
 */
using UnityEngine;

/// <summary>
/// Fills a UICustomWrapContent from a list of a given length: each row shown for entry i calls
/// OnRenderEvent(row, i); rows beyond the list are hidden.
/// </summary>
public class UIWrapContentHelper
{
    public delegate void UIWrapContentRenderDelegate(GameObject obj, int index);

    public UIWrapContentRenderDelegate OnRenderEvent;

    private UICustomWrapContent m_WrapContent;

    public static UIWrapContentHelper Create(UICustomWrapContent wrapContent)
    {
        UIWrapContentHelper helper = new UIWrapContentHelper();
        helper.m_WrapContent = wrapContent;
        if (wrapContent != null)
        {
            // This replaces any initializer already set on the wrap content. With a null
            // wrapContent the helper is still returned, and Refresh and ResetScroll then do
            // nothing.
            wrapContent.onInitializeItem = helper.OnInitializeItem;
        }
        return helper;
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Example with Count 5: realIndex 0 to 4 are shown and rendered, while -1 or 5 hide the
        // row and skip OnRenderEvent.
        bool inList = realIndex >= 0 && realIndex < m_WrapContent.Count;
        if (go.activeSelf != inList)
        {
            go.SetActive(inList);
        }
        if (inList && OnRenderEvent != null)
        {
            OnRenderEvent(go, realIndex);
        }
    }

    public void Refresh(int count)
    {
        if (m_WrapContent == null)
        {
            return;
        }
        // Count is set before ResetRows, so rows initialized afterwards are checked against the
        // new length.
        m_WrapContent.Count = count;
        m_WrapContent.ResetRows();
    }

    public void ResetScroll()
    {
        if (m_WrapContent == null)
        {
            return;
        }
        // Only the nearest UIScrollView among the parents is reset. Without one, only the rows are
        // reset.
        UIScrollView scroll = NGUITools.FindInParents<UIScrollView>(m_WrapContent.gameObject);
        if (scroll != null)
        {
            scroll.ResetPosition();
        }
        m_WrapContent.ResetRows();
    }
}
