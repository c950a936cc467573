/*
 * InitShowItem stores the shop entry, fills name and icon from the item id, then calls
 * RefreshItemNum. RefreshItemNum can also be called alone when purchases change, and recomputes
 * the remaining count from the player's purchase records.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// 星域商店上方的限量展示项（PlayerData.LimitShopInfo 中的一条）：物品图标、名字与剩余数量
/// （限量减去玩家已购买的数量，-1 为不限量），买完时显示“已兑换”。
/// AttributeList：物体 0 物品图标（UIItemCtrl），1 已兑换标记；标签 0 名字，1 剩余数量。
/// </summary>
public class RandomShopShowItem : ComponentBase
{
    private SMDRandomShopData m_Info = null;
    private UIItemCtrl m_ShowItem;
    private GameObject m_SoldOutObj;
    private UILabel m_ItemName;
    private UILabel m_RemainLabel;
    /// <summary>
    /// Display bits for the star shop item style, computed once in Awake and passed to every
    /// ChangeItem.
    /// </summary>
    private int m_BitNum;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ItemShowTypeList.StarLondShopItem);
        AttributeList sl = GetAttrList();
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(sl.m_lstGameObj[0], true);
        m_SoldOutObj = sl.m_lstGameObj[1];
        m_ItemName = sl.m_lstLabel[0];
        m_RemainLabel = sl.m_lstLabel[1];
    }

    public void InitShowItem(SMDRandomShopData vData)
    {
        m_Info = vData;
        // A null entry clears m_Info so later refreshes do nothing, but the labels keep what they
        // last showed.
        if (m_Info == null)
        {
            return;
        }
        Tab_CommonItem cfg = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Info.m_ItemId);
        if (cfg != null)
        {
            m_ItemName.text = cfg.Name;
        }
        CItem item = new CItem();
        item.ItemId = m_Info.m_ItemId;
        m_ShowItem.ChangeItem(item, m_BitNum);
        RefreshItemNum();
    }

    public void RefreshItemNum()
    {
        if (m_Info == null)
        {
            return;
        }
        if (m_Info.m_CountLimit == -1)
        {
            m_RemainLabel.text = string.Empty;
            m_SoldOutObj.SetActive(false);
            return;
        }
        long bought = 0;
        List<SMDRandomShopData> personalInfo = GameManager.gameManager.PlayerDataPool.PurchaseInfo;
        // Sums every record with the same shop id, not item id, so several records for one entry
        // add up.
        for (int i = 0; i < personalInfo.Count; i++)
        {
            if (personalInfo[i].m_ShopId == m_Info.m_ShopId)
            {
                bought += personalInfo[i].m_ItemCount;
            }
        }
        long remain = m_Info.m_CountLimit - bought;
        // Clamped so buying past the limit still reads 0. Example: limit 5 with 3 bought shows
        // "2/5"; with 6 bought it shows "0/5" and the sold-out mark. A limit of 0 shows "0/0" and
        // sold out.
        if (remain < 0)
        {
            remain = 0;
        }
        m_RemainLabel.text = remain + "/" + m_Info.m_CountLimit;
        m_SoldOutObj.SetActive(remain == 0);
    }
}
