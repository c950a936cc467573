/*
 * Awake caches the widgets and wires the buy button, so it must run before SetUI or a click. SetUI
 * picks one product from the gift and stores it in m_RmbData. It then fills the labels and the
 * item grid. OnBuyBtnClick reads only that stored product, so a click before any successful SetUI
 * does nothing.
 */
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// 直购礼包的一个商品：Tab_IapGift.RmbIdList 中第 index 个有效（大于 0）的 Tab_RMB 商品，显示名字、
/// 价格（以分存，显示为元）和商品里的物品，点击购买走 Utils.Pay（与整包购买相同的参数）。
/// AttributeList：标签 0 名字，1 价格；物体 0 物品网格，1 物品模板；按钮 0 购买。
/// </summary>
public class IapGiftUIItemLogic : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_PriceLabel;
    private UIGrid m_ItemGrid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;
    private Tab_RMB m_RmbData;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_PriceLabel = attrList.m_lstLabel[1];
        m_ItemGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        // Shown items are placed under this empty node, which the grid helpers below take as their
        // parent.
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBuyBtnClick));
    }

    public void SetUI(Tab_IapGift vGift, Tab_IapGiftUI vGiftUI, int index)
    {
        // Cleared first so that a gift with no match for index leaves nothing to buy from an
        // earlier call.
        m_RmbData = null;
        int nFound = 0;
        for (int i = 0; vGift != null && i < vGift.RmbIdList.Count; i++)
        {
            if (vGift.RmbIdList[i] <= 0)
            {
                continue;
            }
            // index counts only the positive ids. For RmbIdList [0, 101, -1, 102] and index 1: 0
            // is skipped, 101 is match 0, -1 is skipped, and 102 is chosen.
            if (nFound == index)
            {
                m_RmbData = DataInstance<Tab_RMB>.Instance.GetDataById(vGift.RmbIdList[i]);
                break;
            }
            nFound++;
        }
        // Reached when vGift is null, when fewer positive ids exist than index + 1, or when the
        // table has no row for the chosen id.
        if (m_RmbData == null)
        {
            gameObject.SetActive(false);
            return;
        }
        UIManager.SetLabel(m_NameLabel, m_RmbData.Name);
        // Integer division drops the fraction: a Price of 1999 shows as "19".
        UIManager.SetLabel(m_PriceLabel, (m_RmbData.Price / 100).ToString());

        // The grid's earlier children are hidden before the loop fetches one child for each item
        // to show.
        NGUITools.HideChildren(m_ItemGrid, m_ItemRoot);
        // Worked out once and passed unchanged to every item's ChangeItem.
        int bitNum = Utils.GetBitNumOfItemShowTypeList(3701);
        // Both lists bound the loop, so lists of different lengths never index past the shorter
        // one. Ids and counts stay paired by position even when entries are skipped.
        for (int i = 0; i < m_RmbData.ItemIdList.Count && i < m_RmbData.ItemCountList.Count; i++)
        {
            if (m_RmbData.ItemIdList[i] <= 0)
            {
                continue;
            }
            GameObject obj = NGUITools.GetChild(m_ItemGrid, m_ItemRoot, m_ItemPrefab);
            CItem item = new CItem();
            item.ItemId = m_RmbData.ItemIdList[i];
            item.ItemCount = m_RmbData.ItemCountList[i];
            CheckAndAddComp<UIItemCtrl>(obj).ChangeItem(item, bitNum);
        }
        // Run once after all children are added, so the grid lays them out together.
        m_ItemGrid.Reposition();
    }

    private void OnBuyBtnClick()
    {
        // Guards clicks that come before a successful SetUI, or after one that hid the row.
        if (m_RmbData == null)
        {
            return;
        }
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        // One unit when the product has a ShopId; otherwise Price / 10, so a Price of 600 gives
        // "60".
        int num2 = m_RmbData.ShopId > 0 ? 1 : (m_RmbData.Price / 10);
        Utils.Pay(m_RmbData.Name, m_RmbData.ID, 1, m_RmbData.Price, m_RmbData.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), m_RmbData.PlatformProductId, m_RmbData.ShopId, num2.ToString(), false);
    }
}
