using UnityEngine;

/// <summary>
/// The content of a bag-like scroll view: ResetPosition lays its children out again (its UIGrid)
/// and scrolls the view back to the start.
/// </summary>
public class WrapScrollViewContent : ComponentBase
{
    public void ResetPosition()
    {
        UIGrid grid = gameObject.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
        UIScrollView scroll = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (scroll != null)
        {
            scroll.ResetPosition();
        }
    }
}
