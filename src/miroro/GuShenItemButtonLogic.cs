/*
 * Drives the single button of the GuShen item tips. Awake must run before InitGuShenItemBtn,
 * because it fetches the button and label from the AttributeList and hooks the click.
 * InitGuShenItemBtn checks the player's bag list once to see whether the unit is in the bag. That
 * one flag picks both the label text and the request sent on click.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 古神装备 Tips 的按钮：背包里的装备显示“装备”（CG_EquipOldGod_Ask），已穿戴的显示“卸下”
/// （CG_UnEquipOldGod_Ask）；古神编号取自 Tab_OldGodItemBase.GodId。点击后关闭 Tips。
/// AttributeList：按钮 0，标签 0 按钮文字。
/// </summary>
public class GuShenItemButtonLogic : ComponentBase
{
    private UIButton m_Btn;
    private UILabel m_BtnLabel;
    private SMDOldGodItemUnit m_ItemUnit;
    private bool m_bInBag = false;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Btn = attrList.m_lstUIButton[0];
        m_BtnLabel = attrList.m_lstLabel[0];
        m_Btn.onClick.Add(new EventDelegate(OnBtnClick));
    }

    public void InitGuShenItemBtn(SMDOldGodItemUnit vUnit)
    {
        m_ItemUnit = vUnit;
        m_bInBag = false;
        List<SMDOldGodItemUnit> lstBag = GameManager.gameManager.PlayerDataPool.GuShenData.BagItemList;
        // Units are matched by Guid. A unit not found in the bag, or a null bag list, leaves
        // m_bInBag false, so the cell is treated as worn.
        for (int i = 0; vUnit != null && lstBag != null && i < lstBag.Count; i++)
        {
            if (lstBag[i] != null && lstBag[i].Guid == vUnit.Guid)
            {
                m_bInBag = true;
                break;
            }
        }
        UIManager.SetLabel(m_BtnLabel, StrDictionary.GetClientDictionaryString(m_bInBag ? 1662158 : 1662137)); // 装备 / 卸下
        // A null unit hides the button, and OnBtnClick also returns early for it.
        m_Btn.gameObject.SetActive(vUnit != null);
    }

    private void OnBtnClick()
    {
        if (m_ItemUnit == null)
        {
            return;
        }
        // The request needs the god id from the item's table row. Without a row nothing is sent
        // and the tips stay open.
        Tab_OldGodItemBase tab = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(m_ItemUnit.Id);
        if (tab == null)
        {
            return;
        }
        if (m_bInBag)
        {
            CG_EquipOldGod_Ask ask = new CG_EquipOldGod_Ask();
            ask.GodId = tab.GodId;
            ask.Guid = m_ItemUnit.Guid;
            NetworkSystem.Instance.SendMessage(ask);
        }
        else
        {
            CG_UnEquipOldGod_Ask ask = new CG_UnEquipOldGod_Ask();
            ask.GodId = tab.GodId;
            ask.Guid = m_ItemUnit.Guid;
            NetworkSystem.Instance.SendMessage(ask);
        }
        // The tips close right after the request is sent, without waiting for the server's answer.
        UIManager.CloseUI(UIInfo.TipItemUI, true, false, null, new object[0]);
    }
}
