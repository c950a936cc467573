using UnityEngine;

/// <summary>
/// The common highlight effect around a UI element (a glowing frame): shown or hidden on
/// demand, and when given a size, its widgets are stretched to frame an element of that size.
/// </summary>
public class CommonEffect : ComponentBase
{
    private UIWidget[] m_Widgets;

    public override void Awake()
    {
        m_Widgets = gameObject.GetComponentsInChildren<UIWidget>(true);
    }

    /// <summary>Shows the effect; a width and height above 0 size its frame to them.</summary>
    public void EffectActive(int nWidth = -1, int nHeight = -1)
    {
        gameObject.SetActive(true);
        if (nWidth > 0 && nHeight > 0 && m_Widgets != null)
        {
            for (int i = 0; i < m_Widgets.Length; i++)
            {
                if (m_Widgets[i] != null)
                {
                    m_Widgets[i].width = nWidth;
                    m_Widgets[i].height = nHeight;
                }
            }
        }
    }

    public void EffectInactive()
    {
        gameObject.SetActive(false);
    }
}
