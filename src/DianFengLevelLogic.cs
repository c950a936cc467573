using UnityEngine;

/// <summary>
/// A level badge: up to level 350 the level is shown as it is on the plain sprite; above it the
/// badge shows the peak (DianFeng) level counted from 350 on the peak sprite (362 shows "12").
/// The prefab holds the sprite and the label (AttributeList slots 0 and 1).
/// </summary>
public class DianFengLevelLogic : ComponentBase
{
    public const int PeakLevelStart = 350;

    private UISprite m_Sprite;
    private UILabel m_Label;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        if (attrList != null && attrList.m_lstGameObj.Count >= 2)
        {
            m_Sprite = attrList.m_lstGameObj[0].GetComponent<UISprite>();
            m_Label = attrList.m_lstGameObj[1].GetComponent<UILabel>();
        }
        else
        {
            m_Sprite = gameObject.GetComponent<UISprite>();
            m_Label = gameObject.GetComponentInChildren<UILabel>(true);
        }
    }

    /// <summary>
    /// Shows the level. bShowSprite keeps the badge sprite visible for ordinary levels too;
    /// fontSize (0 keeps it), color (an NGUI colour code such as "[36E664FF]") and width (0
    /// keeps it) restyle the label for the place it is shown in.
    /// </summary>
    public void SetLevel(int nLevel, bool bShowSprite = false, int fontSize = 0, string color = null, float width = 0f)
    {
        bool bPeak = nLevel > PeakLevelStart;
        int nShow = bPeak ? nLevel - PeakLevelStart : nLevel;
        if (m_Sprite != null)
        {
            m_Sprite.spriteName = bPeak ? "DianFengLvl_00" : "DianFengLvl_01";
            m_Sprite.gameObject.SetActive(bPeak || bShowSprite);
        }
        if (m_Label != null)
        {
            m_Label.text = string.IsNullOrEmpty(color) ? nShow.ToString() : color + nShow + "[-]";
            if (fontSize > 0)
            {
                m_Label.fontSize = fontSize;
            }
            if (width > 0f)
            {
                m_Label.width = (int)width;
            }
        }
    }
}
