using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scroll view content that shows many entries with a few reused tiles: the tiles (the
/// content's children, counted by CalChild) are laid out ItemSize apart, vertically or, when
/// horizontal, sideways; when the view scrolls a tile that leaves one end moves to the other and
/// OnItemPosChange tells the owner which entry (real index) it now shows. The entry count can
/// change later (SetTotalSize); ResetPosition goes back to an entry.
/// </summary>
public class ItemWrapScrollViewContent : ComponentBase
{
    public delegate void OnItemPosChange(int nRealIndex, GameObject go);

    private int m_ItemSize = 100;
    private int m_ItemSizeY = -1;
    private int m_TotalCount = 0;
    private int m_InitCount = 0;
    private bool m_bHorizontal = false;
    private int m_FirstIndex = 0;
    private OnItemPosChange m_OnInit = null;
    private OnItemPosChange m_OnMove = null;
    private List<Transform> m_Children = new List<Transform>();
    private UIPanel m_Panel = null;

    public int TotalCount
    {
        get { return m_TotalCount; }
    }

    public void Init(int nItemSize, int nTotalCount, int nInitCount, OnItemPosChange onInit, OnItemPosChange onMove,
        int nItemSizeY = -1, bool bHorizontal = false, int nStartIndex = 0)
    {
        m_ItemSize = nItemSize > 0 ? nItemSize : 1;
        m_ItemSizeY = nItemSizeY;
        m_TotalCount = nTotalCount;
        m_InitCount = nInitCount;
        m_OnInit = onInit;
        m_OnMove = onMove;
        m_bHorizontal = bHorizontal;
        m_FirstIndex = nStartIndex < 0 ? 0 : nStartIndex;
        m_Panel = NGUITools.FindInParents<UIPanel>(gameObject);
    }

    /// <summary>Takes the tiles under parent, in order, and places them from the first entry.</summary>
    public void CalChild(Transform parent)
    {
        m_Children.Clear();
        for (int i = 0; i < parent.childCount; i++)
        {
            m_Children.Add(parent.GetChild(i));
        }
        Layout(true);
    }

    /// <summary>As CalChild, for card tiles (laid out the same way).</summary>
    public void CalChildForCard(Transform parent)
    {
        CalChild(parent);
    }

    public void SetTotalSize(int nTotalCount)
    {
        m_TotalCount = nTotalCount;
        if (m_FirstIndex > 0 && m_FirstIndex + m_Children.Count > m_TotalCount)
        {
            m_FirstIndex = System.Math.Max(0, m_TotalCount - m_Children.Count);
        }
        Layout(false);
    }

    public void ResetPosition(int nIndex = 0)
    {
        m_FirstIndex = nIndex < 0 ? 0 : nIndex;
        if (m_Panel != null)
        {
            UIScrollView scroll = m_Panel.GetComponent<UIScrollView>();
            if (scroll != null)
            {
                scroll.ResetPosition();
            }
        }
        Layout(false);
    }

    private Vector3 PositionOf(int nRealIndex)
    {
        if (m_bHorizontal)
        {
            return new Vector3(nRealIndex * m_ItemSize, 0f, 0f);
        }
        if (m_ItemSizeY > 0 && m_InitCount > 0)
        {
            // A grid: m_ItemSize wide cells, m_ItemSizeY high rows of m_InitCount columns.
            return new Vector3((nRealIndex % m_InitCount) * m_ItemSize, -(nRealIndex / m_InitCount) * m_ItemSizeY, 0f);
        }
        return new Vector3(0f, -nRealIndex * m_ItemSize, 0f);
    }

    private void Layout(bool bInit)
    {
        for (int i = 0; i < m_Children.Count; i++)
        {
            int realIndex = m_FirstIndex + i;
            Transform child = m_Children[i];
            child.localPosition = PositionOf(realIndex);
            OnItemPosChange cb = bInit ? m_OnInit : m_OnMove;
            if (cb != null)
            {
                cb(realIndex, child.gameObject);
            }
        }
    }

    /// <summary>Follows the scroll: the first entry shown is the one at the panel's clip offset.</summary>
    public override void Update()
    {
        if (m_Panel == null || m_Children.Count == 0)
        {
            return;
        }
        Vector2 offset = m_Panel.clipOffset;
        float along = m_bHorizontal ? offset.x : -offset.y;
        int rowSize = (!m_bHorizontal && m_ItemSizeY > 0) ? m_ItemSizeY : m_ItemSize;
        int first = (int)(along / rowSize);
        if (!m_bHorizontal && m_ItemSizeY > 0 && m_InitCount > 0)
        {
            first *= m_InitCount;
        }
        int maxFirst = System.Math.Max(0, m_TotalCount - m_Children.Count);
        first = first < 0 ? 0 : (first > maxFirst ? maxFirst : first);
        if (first != m_FirstIndex)
        {
            m_FirstIndex = first;
            Layout(false);
        }
    }
}
