using UnityEngine;

/// <summary>
/// A wrap content whose rows show entries 0 to Count-1 of a list: rows past the end are hidden.
/// UIWrapContentHelper drives it.
/// </summary>
public class UICustomWrapContent : UIWrapContent
{
    public int Count = 0;

    /// <summary>
    /// Lays the rows out from the top again and fills every row.
    /// </summary>
    public void ResetRows()
    {
        minIndex = 0;
        maxIndex = Mathf.Max(0, Count - 1);
        SortBasedOnScrollMovement();
        for (int i = 0; i < mChildren.Count; i++)
        {
            UpdateItem(mChildren[i], i);
        }
        WrapContent();
    }

    /// <summary>
    /// Rows that the culling shows again stay hidden when they are past the end of the list.
    /// </summary>
    public override void WrapContent()
    {
        base.WrapContent();
        for (int i = 0; i < mChildren.Count; i++)
        {
            Transform t = mChildren[i];
            int realIndex = mHorizontal ? Mathf.RoundToInt(t.localPosition.x / itemSize) : -Mathf.RoundToInt(t.localPosition.y / itemSize);
            if (t.gameObject.activeSelf && (realIndex < 0 || realIndex >= Count))
            {
                t.gameObject.SetActive(false);
            }
        }
    }
}
