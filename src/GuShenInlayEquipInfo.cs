/*
 * InitData finds the unit's table row to get the god id and part number, renames the object after
 * the part, and fills the icon. It then lights the socket icons and the red point from GuShenData
 * for that god and part. A null unit or a missing row gives part 0, which hides every socket and
 * turns the red point off. UpdateDiamondList and SetRedPoint can be called again on their own
 * after an inlay change, reusing the stored god and part.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 古神镶嵌界面左侧的一件装备：图标、选中框、红点，以及各镶嵌孔是否已镶嵌宝石的小图标。
/// 物体名设为装备的部位号（Tab_OldGodItemBase.Component），面板按名字找部位。
/// AttributeList：物体 0 图标（GuShenItemCtrl），1 选中框，2 红点，3 镶嵌孔小图标的父节点
/// （第 i 个子物体对应第 i 个孔）。
/// </summary>
public class GuShenInlayEquipInfo : ComponentBase
{
    private GuShenItemCtrl m_ItemCtrl;
    private GameObject m_SelectObj;
    private GameObject m_RedPointObj;
    private Transform m_DiamondRoot;

    private SMDOldGodItemUnit m_Unit;
    private int m_GodId = 0;
    private int m_Component = 0;

    private GuShenData GuShenData { get { return GameManager.gameManager.PlayerDataPool.GuShenData; } }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        // Awake expects the AttributeList to hold at least four objects, in the documented order.
        m_ItemCtrl = CheckAndAddComp<GuShenItemCtrl>(attrList.m_lstGameObj[0]);
        m_SelectObj = attrList.m_lstGameObj[1];
        m_RedPointObj = attrList.m_lstGameObj[2];
        m_DiamondRoot = attrList.m_lstGameObj[3].transform;
    }

    public void InitData(SMDOldGodItemUnit vUnit)
    {
        m_Unit = vUnit;
        Tab_OldGodItemBase tab = vUnit != null ? DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id) : null;
        m_GodId = tab != null ? tab.GodId : 0;
        m_Component = tab != null ? tab.Component : 0;
        // An empty unit names the object "0".
        gameObject.name = m_Component.ToString();
        // With a null unit the icon keeps whatever it showed before.
        if (m_ItemCtrl != null && vUnit != null)
        {
            m_ItemCtrl.ChangeItem(vUnit);
        }
        UpdateDiamondList();
        SetRedPoint();
    }

    public void SetClickState(bool bSelect)
    {
        if (m_SelectObj != null)
        {
            m_SelectObj.SetActive(bSelect);
        }
    }

    // 已镶嵌宝石的孔亮起
    public void UpdateDiamondList()
    {
        if (m_DiamondRoot == null)
        {
            return;
        }
        for (int i = 0; i < m_DiamondRoot.childCount; i++)
        {
            // Every socket icon is hidden first, so a removed gem's icon goes dark.
            m_DiamondRoot.GetChild(i).gameObject.SetActive(false);
        }
        if (m_Component <= 0)
        {
            return;
        }
        List<SMDOldGodIndexUnit> lst = GuShenData.GetDiamonIndexListByComponent(m_GodId, m_Component);
        for (int i = 0; i < lst.Count; i++)
        {
            SMDOldGodIndexUnit unit = lst[i];
            // The unit must hold a diamond and its index must name an existing child. With three
            // children, index 2 lights the third icon and index 3 is ignored.
            if (unit != null && unit.Diamond != null && unit.Index >= 0 && unit.Index < m_DiamondRoot.childCount)
            {
                m_DiamondRoot.GetChild(unit.Index).gameObject.SetActive(true);
            }
        }
    }

    public void SetRedPoint()
    {
        if (m_RedPointObj != null)
        {
            m_RedPointObj.SetActive(m_Component > 0 && GuShenData.CheckInlayRedPointByComponent(m_GodId, m_Component));
        }
    }
}
