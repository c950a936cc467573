/*
 * Header row for a ShenZhuang equip type. It keeps its selected flag apart from its backgrounds.
 * Selected stores the flag and turns the arrow (180 degrees when selected, 0 when not) unless
 * IsSingle is set. SetBgState switches the backgrounds. Callers that want both effects must call
 * both.
 */
using UnityEngine;
using Shark;

public class ShenZhuangEquipTypeItem : ComponentBase
{
    public enum EEquipType
    {
        /// <summary>
        /// ShenZhuangStepUp is 20 and ShenZhuangEquip is 21. The later members follow as 22, 23 and
        /// 24.
        /// </summary>
        ShenZhuangStepUp = 20,

        ShenZhuangEquip = 21,
        ShenZhuangRing,
        HongMengWeapond,
        HongMengStepUp,
    }

    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public GameObject m_arrow;

    public int Index
    {
        get;
        set;
    }

    public bool IsSingle
    {
        get;
        set;
    }

    public Tab_EquipCompoundTypeShenZhuang m_equipCompoundType;
    public Tab_ItemCompoundType m_itemCompoundType;
    /// <summary>
    /// Backing value for Selected. SetBgState does not change it.
    /// </summary>
    private bool m_bSelected;
    public EEquipType m_equipType;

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
        // Game object 4 must exist even for single rows, because SetAttributes reads it
        // unconditionally.
        m_arrow = attrList.m_lstGameObj[4];
    }

    public bool Selected
    {
        get
        {
            return m_bSelected;
        }
        set
        {
            m_bSelected = value;
            // Single rows still store the flag but leave the arrow as it is.
            if (!IsSingle)
            {
                if (value)
                {
                    m_arrow.transform.rotation = Quaternion.Euler(0, 0, 180);
                }
                else
                {
                    m_arrow.transform.rotation = Quaternion.Euler(0, 0, 0);
                }
            }
        }
    }

    public void SetBgState(bool state)
    {
        // The two backgrounds are always set to opposite states.
        m_selectedBg.SetActive(state);
        m_unSelectedBg.SetActive(!state);
    }

    public void SetName(string sName)
    {

        // Both labels get the same text, so the name matches whichever background is shown.
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
