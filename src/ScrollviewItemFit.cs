using UnityEngine;

/// <summary>
/// Sits on a scroll view and moves its content so that the content's centre lies in the middle of
/// the visible area (MoveToCenter), springing there in about the given time, or at once for 0.
/// Used by the script layer (ILRuntime) to centre short lists.
/// </summary>
public class ScrollviewItemFit : MonoBehaviour
{
    private UIScrollView m_ScrollView;

    private UIScrollView ScrollView
    {
        get
        {
            if (m_ScrollView == null)
            {
                m_ScrollView = GetComponent<UIScrollView>();
            }
            return m_ScrollView;
        }
    }

    public void MoveToCenter(float time)
    {
        UIScrollView scrollView = ScrollView;
        if (scrollView == null || scrollView.panel == null)
        {
            return;
        }
        UIPanel panel = scrollView.panel;
        Vector4 clip = panel.finalClipRegion;
        Vector3 viewCenter = new Vector3(clip.x, clip.y, 0f);
        Vector3 contentCenter = scrollView.bounds.center;
        Vector3 offset = viewCenter - contentCenter;
        if (!scrollView.canMoveHorizontally)
        {
            offset.x = 0f;
        }
        if (!scrollView.canMoveVertically)
        {
            offset.y = 0f;
        }
        offset.z = 0f;
        if (time <= 0f)
        {
            scrollView.MoveRelative(offset);
            return;
        }
        // SpringPanel closes most of the distance in about 1/strength seconds.
        SpringPanel.Begin(panel.gameObject, panel.transform.localPosition + offset, 1f / time);
    }
}
