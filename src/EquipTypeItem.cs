using UnityEngine;
using Shark;

/// <summary>
/// Top-level type row of the equipment compound tree; the arrow shows whether it is expanded.
/// The divine-gear tree (ShenZhuangEquipTypeItem) numbers its types from 20 on.
/// </summary>
public class EquipTypeItem : ComponentBase
{
    public enum EEquipType
    {
        /// <summary>Ordinary equipment: the compound takes equipment by tier, class and star.</summary>
        Normal = 0,
        /// <summary>Stepping up a set piece: the compound takes one exact item.</summary>
        StepUp = 1,
        Ring = 2,
    }

    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public GameObject m_arrow;

    public int Index { get; set; }
    public bool IsSingle { get; set; }

    public Tab_EquipCompoundType m_equipCompoundType;
    public EEquipType m_equipType = EEquipType.Normal;
    private bool m_bSelected;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_arrow = attrList.m_lstGameObj[4];
    }

    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            m_bSelected = value;
            if (!IsSingle)
            {
                m_arrow.transform.rotation = value ? Quaternion.Euler(0, 0, 180) : Quaternion.Euler(0, 0, 0);
            }
        }
    }

    public void SetBgState(bool state)
    {
        m_selectedBg.SetActive(state);
        m_unSelectedBg.SetActive(!state);
    }

    public void SetName(string sName)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
