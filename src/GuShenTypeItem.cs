/*
 * Shows one top-level category tab; GuShenType tells whether it belongs to equipment or diamonds.
 * The selection flag and the backgrounds are handled apart: Selected stores the flag and, for tabs
 * with a sub list, turns the arrow, while SetBgState switches the backgrounds. Callers that want
 * both must call both.
 */
using System;
using UnityEngine;
using Common;
using Shark;

public class GuShenTypeItem : ComponentBase
{
    /// <summary>
    /// Also the type of GuShenSubTableItem.m_gushenType.
    /// </summary>
    public enum GuShenType { Equip, Diamond }

    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public GameObject m_arrow;
    public Tab_EquipCompoundType m_equipCompoundType;
    public Shark.Tab_ItemCompoundType m_itemCompoundType;
    /// <summary>
    /// Starts false; the arrow keeps its scene rotation until Selected is first set.
    /// </summary>
    private bool m_bSelected = false;
    public GuShenType m_gushenType;
    public int Index { get; set; }

    /// <summary>
    /// 是否为单个或有子表的类型 false表示有子表
    /// </summary>
    public bool IsSingle { get; set; }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        var listTrans = GetAttrList();
        m_selectedBg = listTrans.m_lstGameObj[0];
        m_unSelectedBg = listTrans.m_lstGameObj[1];
        m_selectedNameLabel = listTrans.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = listTrans.m_lstGameObj[3].GetComponent<UILabel>();
        m_arrow = listTrans.m_lstGameObj[4];
    }

    public Boolean Selected
    {
        get
        {
            return m_bSelected;
        }

        set
        {
            m_bSelected = value;
            // With IsSingle true the arrow is never turned. Otherwise selected turns it 180
            // degrees about z and unselected sets it back to 0. It sets the world rotation, so any
            // rotation from parents is overridden.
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

    /// <summary>
    /// Doesn't touch m_bSelected, so Selected can read false while the selected background is
    /// showing.
    /// </summary>
    public void SetBgState(bool state)
    {
        m_selectedBg.SetActive(state);
        m_unSelectedBg.SetActive(!state);
    }

    public void SetName(string sName)
    {
        // Both labels get the same text, so switching backgrounds never changes the shown name.
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }


}
