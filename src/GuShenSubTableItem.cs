/*
 * Holds the view for one entry of a sub list: selected and unselected backgrounds with a name
 * label in each, an unlock-level label, a lock icon and a sprite, plus data slots that other code
 * fills. Selected switches the two backgrounds, and SetName writes both labels so the text is
 * right in either state.
 */
using System;
using UnityEngine;
using Common;
using Shark;

public class GuShenSubTableItem : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public UILabel m_unlockLevelLabel;
    public GameObject m_lockIcon;
    public UISprite m_dianFengIcon;

    /// <summary>
    /// None of these fields and properties is read or written inside this class; callers assign and
    /// read them.
    /// </summary>
    public Shark.Tab_CommonItem m_commonItem;
    public GuShenTypeItem.GuShenType m_gushenType;
    public Tab_ItemCompoundBase m_itemCompoundBase;
    public int ItemId { get; set; }
    public int PinJie { get; set; }
    public int Index { get; set; }
    public bool IsAboutToUnLock { get; set; }
    public Tab_ItemStepUpBase ItemStepUpBase { get; set; }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        // The attribute list must hold at least seven entries, indices 0 to 6, in the order
        // assigned below.
        var listTrans = GetAttrList();
        m_selectedBg = listTrans.m_lstGameObj[0];
        m_unSelectedBg = listTrans.m_lstGameObj[1];
        m_selectedNameLabel = listTrans.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = listTrans.m_lstGameObj[3].GetComponent<UILabel>();
        m_unlockLevelLabel = listTrans.m_lstGameObj[4].GetComponent<UILabel>();
        m_lockIcon = listTrans.m_lstGameObj[5];
        m_dianFengIcon = listTrans.m_lstGameObj[6].GetComponent<UISprite>();
    }

    public Boolean Selected
    {
        get { return m_selectedBg.activeSelf; }
        // The selected state is just the selected background's active flag, so the getter and the
        // visuals can't disagree.
        set { m_selectedBg.SetActive(value); m_unSelectedBg.SetActive(!value); }
    }

    public void SetName(string sName)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
