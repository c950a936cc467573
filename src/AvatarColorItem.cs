using UnityEngine;

/// <summary>
/// A colour swatch of the dye screen: a colour (or an empty slot), a name/number label, a
/// highlight while selected and a lock while the colour is not unlocked.
/// </summary>
public class AvatarColorItem : ComponentBase
{
    public int Id = -1;

    private UISprite m_ColorSprite;
    private UILabel m_Label;
    private GameObject m_SelectObj;
    private GameObject m_LockObj;
    private GameObject m_EmptyObj;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ColorSprite = attrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_SelectObj = attrList.m_lstGameObj[1];
        m_LockObj = attrList.m_lstGameObj[2];
        m_EmptyObj = attrList.m_lstGameObj[3];
        m_Label = attrList.m_lstLabel.Count > 0 ? attrList.m_lstLabel[0] : null;
    }

    /// <summary>Shows the colour (0xRRGGBB).</summary>
    public void SetColor(int nColor)
    {
        m_EmptyObj.SetActive(false);
        m_ColorSprite.gameObject.SetActive(true);
        m_ColorSprite.color = FittingTool.ConvetIntToColor(nColor);
    }

    public void SetEmpty()
    {
        Id = -1;
        m_ColorSprite.gameObject.SetActive(false);
        m_EmptyObj.SetActive(true);
        HideLabel();
    }

    public void SetLabel(string text)
    {
        if (m_Label != null)
        {
            m_Label.gameObject.SetActive(true);
            m_Label.text = text;
        }
    }

    public void HideLabel()
    {
        if (m_Label != null)
        {
            m_Label.gameObject.SetActive(false);
        }
    }

    public void SetSelect(bool bSelect)
    {
        m_SelectObj.SetActive(bSelect);
    }

    public void SetLock(bool bLock)
    {
        m_LockObj.SetActive(bLock);
    }
}
