/*
 * Row component for a ShenZhuang sub-entry. It binds seven widgets from the attribute list by
 * fixed index and switches between selected and unselected backgrounds. The public data fields and
 * properties (item, tier, index, type, recipe rows) are only stored here for other code to set and
 * read.
 */
using UnityEngine;
using Shark;
using Games.Item;

public class ShenZhuangEquipSubTableItem :  ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public UILabel m_unlockLevelLabel;
    public GameObject m_lockIcon;
    public UISprite m_dianFengIcon;
    public Tab_CommonItem m_commonItem;

    public ShenZhuangEquipTypeItem.EEquipType m_equipType;
    public Tab_ItemCompoundBase m_itemCompoundBase;

    public bool m_isNormalGold;

    /// <summary>
    /// 是否为临近解锁
    /// </summary>
    public bool IsAboutToUnLock
    {
        get;
        set;
    }

	public int ItemId
	{
		get;
		set;
	}

	public int PinJie
	{
		get;
		set;
	}

    public int Index
    {
        get;
        set;
    }

    public Tab_ItemStepUpBase ItemStepUpBase
    {
        get;
        set;
    }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_unlockLevelLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_lockIcon = attrList.m_lstGameObj[5];
        // Index 6 must hold a UISprite, and indexes 2 to 4 must hold UILabels, or the field is
        // left null.
        m_dianFengIcon = attrList.m_lstGameObj[6].GetComponent<UISprite>();
    }

    /// <summary>
    /// Selection is read back from the selected background's activeSelf, with no separate flag, so
    /// changing m_selectedBg directly also changes this value.
    /// </summary>
    public bool Selected
    {
        get
        {
            return m_selectedBg.activeSelf;
        }
        set
        {
            // The two backgrounds are always set to opposite states.
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }
    }

    public void SetName(string sName)
    {
        // Both labels get the same text, so the name stays the same when the selection changes.
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
