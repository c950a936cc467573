using UnityEngine;

/// <summary>
/// A sprite that can be shown grayed out (locked or unavailable) and back. Gray is the sprite's
/// own color turned to its luminance; ClearGray / SetNormal bring back the color it had.
/// </summary>
public class GrayUISprite : UISprite
{
    private bool m_bIsGray = false;
    private Color m_NormalColor = Color.white;

    public bool IsGray
    {
        get { return m_bIsGray; }
    }

    public void SetGray()
    {
        if (m_bIsGray)
        {
            return;
        }
        m_NormalColor = color;
        float fGray = m_NormalColor.r * 0.299f + m_NormalColor.g * 0.587f + m_NormalColor.b * 0.114f;
        color = new Color(fGray, fGray, fGray, m_NormalColor.a);
        m_bIsGray = true;
    }

    public void ClearGray()
    {
        if (!m_bIsGray)
        {
            return;
        }
        color = m_NormalColor;
        m_bIsGray = false;
    }

    public void SetNormal()
    {
        ClearGray();
    }
}
