// Stand-in for NGUI's UIGrid (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// Lays its children out in cells of cellWidth x cellHeight, maxPerLine to a line.
public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Arrangement { Horizontal, Vertical, CellSnap }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public bool keepWithinPanel = false;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    protected bool mReposition = false;
    protected bool mInitDone = false;

    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    public bool RepositionNow { set { repositionNow = value; } }

    public List<Transform> GetChildList()
    {
        Transform myTrans = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            if (!hideInactive || (t != null && t.gameObject.activeSelf)) list.Add(t);
        }
        if (sorting != Sorting.None && arrangement != Arrangement.CellSnap)
        {
            if (sorting == Sorting.Alphabetic) StableSort(list, SortByName);
            else if (sorting == Sorting.Horizontal) StableSort(list, SortHorizontal);
            else if (sorting == Sorting.Vertical) StableSort(list, SortVertical);
            else if (onCustomSort != null) StableSort(list, onCustomSort);
        }
        return list;
    }

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    public int GetIndex(Transform trans) { return GetChildList().IndexOf(trans); }

    public void AddChild(Transform trans)
    {
        if (trans == null) return;
        trans.parent = transform;
        Reposition();
    }

    /// <summary>
    /// NGUI's UIGrid sorts with List.Sort instead, which does not promise to keep equal items in
    /// their order.
    /// </summary>
    static void StableSort(List<Transform> list, System.Comparison<Transform> cmp)
    {
        // insertion sort keeps equal items in their order
        for (int i = 1; i < list.Count; ++i)
        {
            Transform cur = list[i];
            int j = i - 1;
            while (j >= 0 && cmp(list[j], cur) > 0) { list[j + 1] = list[j]; --j; }
            list[j + 1] = cur;
        }
    }

    /// <summary>
    /// The comparison is ordinal, so "B" (66) comes before "a" (97); NGUI's UIGrid compares names
    /// with string.Compare, which is culture-aware.
    /// </summary>
    public static int SortByName(Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); }
    public static int SortHorizontal(Transform a, Transform b) { return a.localPosition.x.CompareTo(b.localPosition.x); }
    public static int SortVertical(Transform a, Transform b) { return b.localPosition.y.CompareTo(a.localPosition.y); }

    protected virtual void Start()
    {
        mInitDone = true;
        Reposition();
    }

    protected virtual void Update()
    {
        if (mReposition) Reposition();
    }

    /// Places the children in their cells now.
    public virtual void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        ResetPosition(list);
        if (keepWithinPanel)
        {
            UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (sv != null) sv.RestrictWithinBounds(true);
        }
        if (onReposition != null) onReposition();
    }

    protected void ResetPosition(List<Transform> list)
    {
        int x = 0, y = 0, maxX = 0, maxY = 0;
        foreach (Transform t in list)
        {
            Vector3 pos = t.localPosition;
            float depth = pos.z;
            if (arrangement == Arrangement.CellSnap)
            {
                if (cellWidth > 0) pos.x = Mathf.Round(pos.x / cellWidth) * cellWidth;
                if (cellHeight > 0) pos.y = Mathf.Round(pos.y / cellHeight) * cellHeight;
            }
            else if (arrangement == Arrangement.Horizontal) pos = new Vector3(cellWidth * x, -cellHeight * y, depth);
            else pos = new Vector3(cellWidth * y, -cellHeight * x, depth);
            t.localPosition = pos;
            maxX = Mathf.Max(maxX, x);
            maxY = Mathf.Max(maxY, y);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        if (pivot == UIWidget.Pivot.TopLeft || arrangement == Arrangement.CellSnap) return;
        Vector2 po = NGUIMath.GetPivotOffset(pivot);
        float fx, fy;
        if (arrangement == Arrangement.Horizontal)
        {
            fx = Mathf.Lerp(0f, maxX * cellWidth, po.x);
            fy = Mathf.Lerp(-maxY * cellHeight, 0f, po.y);
        }
        else
        {
            fx = Mathf.Lerp(0f, maxY * cellWidth, po.x);
            fy = Mathf.Lerp(-maxX * cellHeight, 0f, po.y);
        }
        foreach (Transform t in list)
        {
            Vector3 pos = t.localPosition;
            pos.x -= fx;
            pos.y -= fy;
            t.localPosition = pos;
        }
    }
}
