// Stand-in for NGUI's UITable (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// Lays its children out in rows of `columns` cells (one column if 0), each cell as large as
/// the widest child in its column and the tallest in its row, plus padding.
public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Direction { Down, Up }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public bool keepWithinPanel = false;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    protected bool mReposition = false;

    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    public List<Transform> GetChildList()
    {
        Transform myTrans = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            if (!hideInactive || (t != null && t.gameObject.activeSelf)) list.Add(t);
        }
        System.Comparison<Transform> cmp = null;
        if (sorting == Sorting.Alphabetic) cmp = UIGrid.SortByName;
        else if (sorting == Sorting.Horizontal) cmp = UIGrid.SortHorizontal;
        else if (sorting == Sorting.Vertical) cmp = UIGrid.SortVertical;
        else if (sorting == Sorting.Custom) cmp = onCustomSort;
        if (cmp != null)
        {
            // This insertion sort is stable, so children that compare equal keep their sibling
            // order; NGUI calls List.Sort, which gives no such promise.
            for (int i = 1; i < list.Count; ++i)
            {
                Transform cur = list[i];
                int j = i - 1;
                while (j >= 0 && cmp(list[j], cur) > 0) { list[j + 1] = list[j]; --j; }
                list[j + 1] = cur;
            }
        }
        return list;
    }

    protected virtual void Start()
    {
        Reposition();
    }

    protected virtual void LateUpdate()
    {
        // The table stays enabled after repositioning; NGUI's LateUpdate disables it until
        // repositionNow turns it back on.
        if (mReposition) Reposition();
    }

    public virtual void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        if (list.Count > 0) RepositionVariableSize(list);
        if (keepWithinPanel)
        {
            UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (sv != null) sv.RestrictWithinBounds(true);
        }
        if (onReposition != null) onReposition();
    }

    protected void RepositionVariableSize(List<Transform> children)
    {
        int cols = columns > 0 ? columns : 1;
        int rows = (children.Count + cols - 1) / cols;
        Vector3[] mins = new Vector3[children.Count];
        Vector3[] sizes = new Vector3[children.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];
        for (int i = 0; i < children.Count; ++i)
        {
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(children[i], !hideInactive);
            Vector3 scale = children[i].localScale;
            mins[i] = Vector3.Scale(b.min, scale);
            sizes[i] = Vector3.Scale(b.size, scale);
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], sizes[i].x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], sizes[i].y);
        }
        Vector2 align = NGUIMath.GetPivotOffset(cellAlignment);
        float y = 0f;
        for (int r = 0; r < rows; ++r)
        {
            float x = 0f;
            for (int c = 0; c < cols; ++c)
            {
                int i = r * cols + c;
                if (i >= children.Count) break;
                Vector3 min = mins[i], size = sizes[i];
                Transform t = children[i];
                Vector3 pos = t.localPosition;
                pos.x = x + padding.x - min.x + (colWidth[c] - size.x) * align.x;
                if (direction == Direction.Down)
                    pos.y = -y - padding.y - (min.y + size.y) - (rowHeight[r] - size.y) * (1f - align.y);
                else
                    pos.y = y + padding.y - min.y + (rowHeight[r] - size.y) * align.y;
                t.localPosition = pos;
                x += colWidth[c] + padding.x * 2f;
            }
            y += rowHeight[r] + padding.y * 2f;
        }
        if (pivot == UIWidget.Pivot.TopLeft) return;
        Vector2 po = NGUIMath.GetPivotOffset(pivot);
        float width = 0f;
        foreach (float w in colWidth) width += w + padding.x * 2f;
        float fx = Mathf.Lerp(0f, width, po.x);
        float fy = direction == Direction.Down ? Mathf.Lerp(-y, 0f, po.y) : Mathf.Lerp(0f, y, po.y);
        foreach (Transform t in children)
        {
            Vector3 pos = t.localPosition;
            pos.x -= fx;
            pos.y -= fy;
            t.localPosition = pos;
        }
    }
}
