/*
 * Sub-list entry that, on each timer tick, checks its sprite against the nearest parent scroll
 * view's panel and, when the sprite straddles that panel's bottom edge, deactivates and
 * reactivates its game object.
 */
using UnityEngine;

class DemoGridSubItem : ComponentBase
{
    private UISprite m_BgIcon;
    private UIPanel m_TargetPanel;
    public override void Awake()
    {
        m_BgIcon = transform.GetComponent<UISprite>();
        UIScrollView target = NGUITools.FindInParents<UIScrollView>(m_BgIcon.gameObject);
        m_TargetPanel = target.GetComponent<UIPanel>();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        if (m_TargetPanel != null)
        {
            Vector3[] corners = m_BgIcon.worldCorners;
            Vector3[] parentCorners = m_TargetPanel.worldCorners;
            // Corner 0 is bottom-left and 2 top-right, so this holds when the sprite's bottom is
            // below the panel bottom and its top is above it.
            if (corners[0].y < parentCorners[0].y)
            {
                if (corners[2].y > parentCorners[0].y)
                {
                    gameObject.SetActive(false);
                    gameObject.SetActive(true);
                }
            }
        }
    }
}
