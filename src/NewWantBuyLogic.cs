using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// 拍卖行“购买”页：列出搜索结果（AuctionManager 收到后发 Event_UpdateThirdList），每行显示物品、
/// 名字与价格，点一行打开购买提示（UIInfo.AuctionBuyTip，Event_InitAuctionBuyTip 传物品）；
/// 页码（Event_UpdatePageInfo）与“没有结果”提示（Event_SetSearchNoticeTrue / False）随之更新，
/// 上一页 / 下一页按原条件重新搜索。
/// AttributeList：物体 0 列表网格，1 行模板（子物体 "Item" 为物品图标，"Name"、"Price" 为标签），
/// 2 没有结果提示；标签 0 页码；按钮 0 上一页，1 下一页。
/// </summary>
public class NewWantBuyLogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_RowPrefab;
    private GameObject m_NoResultObj;
    private UILabel m_PageLabel;
    private GameObject m_ItemRoot;
    private List<SMDAuctionItem> m_Items = new List<SMDAuctionItem>();
    private int m_CurPage = 0;
    private int m_TotalPage = 0;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_RowPrefab = attrList.m_lstGameObj[1];
        m_NoResultObj = attrList.m_lstGameObj[2];
        m_PageLabel = attrList.m_lstLabel[0];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnPrevPageClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnNextPageClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<SMDAuctionItem>>(EEventType.Event_UpdateThirdList, UpdateList);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdatePageInfo, UpdatePageInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSearchNoticeTrue, ShowNoResult);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSearchNoticeFalse, HideNoResult);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<SMDAuctionItem>>(EEventType.Event_UpdateThirdList, UpdateList);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdatePageInfo, UpdatePageInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSearchNoticeTrue, ShowNoResult);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSearchNoticeFalse, HideNoResult);
    }

    private void ShowNoResult() { m_NoResultObj.SetActive(true); }
    private void HideNoResult() { m_NoResultObj.SetActive(false); }

    private void UpdatePageInfo(int nCurPage, int nTotalPage)
    {
        m_CurPage = nCurPage;
        m_TotalPage = nTotalPage;
        UIManager.SetLabel(m_PageLabel, (nCurPage + 1) + "/" + Mathf.Max(1, nTotalPage));
    }

    private void UpdateList(List<SMDAuctionItem> vList)
    {
        m_Items.Clear();
        if (vList != null)
        {
            m_Items.AddRange(vList);
        }
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        int bitNum = Utils.GetBitNumOfItemShowTypeList(3701);
        for (int i = 0; i < m_Items.Count; i++)
        {
            SMDAuctionItem auctionItem = m_Items[i];
            CItem item = ToCItem(auctionItem);
            GameObject row = NGUITools.GetChild(m_Grid, m_ItemRoot, m_RowPrefab);
            row.SetActive(true);
            row.name = i.ToString();
            Transform itemTrans = row.transform.Find("Item");
            if (itemTrans != null && item != null)
            {
                CheckAndAddComp<UIItemCtrl>(itemTrans.gameObject).ChangeItem(item, bitNum);
            }
            SetRowLabel(row, "Name", item != null ? item.GetName() : string.Empty);
            SetRowLabel(row, "Price", auctionItem.Price.ToString());
            UIEventListener.Get(row).onClick = OnRowClick;
        }
        m_Grid.Reposition();
    }

    private static CItem ToCItem(SMDAuctionItem auctionItem)
    {
        if (auctionItem.EquipItem != null)
        {
            return new CItem(auctionItem.EquipItem);
        }
        if (auctionItem.ComItem != null)
        {
            return new CItem(auctionItem.ComItem);
        }
        return null;
    }

    private void SetRowLabel(GameObject row, string childName, string text)
    {
        Transform child = row.transform.Find(childName);
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), text);
        }
    }

    private void OnRowClick(GameObject go)
    {
        int index;
        if (!int.TryParse(go.name, out index) || index < 0 || index >= m_Items.Count)
        {
            return;
        }
        SMDAuctionItem auctionItem = m_Items[index];
        CItem item = ToCItem(auctionItem);
        if (item == null)
        {
            return;
        }
        bool bHavePassword = !string.IsNullOrEmpty(auctionItem.Password);
        UIManager.ShowUI(UIInfo.AuctionBuyTip, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<object, EAuctionItemType, bool>(EEventType.Event_InitAuctionBuyTip, item, EAuctionItemType.CommonItem, bHavePassword);
        });
    }

    private void OnPrevPageClick()
    {
        if (m_CurPage > 0)
        {
            SearchPage(m_CurPage - 1);
        }
    }

    private void OnNextPageClick()
    {
        if (m_CurPage + 1 < m_TotalPage)
        {
            SearchPage(m_CurPage + 1);
        }
    }

    private void SearchPage(int nPage)
    {
        AuctionManager mgr = GameManager.gameManager.AuctionManager;
        mgr.SearchItemByItemId(mgr.CacheSearchId, nPage, mgr.CacheSearchChannel, mgr.CacheSearchType, mgr.CacheSearchMenpai, mgr.CacheSearchComponent, mgr.CacheSearchQuality, mgr.CacheSearchJieLvl, mgr.CacheAuctionTypeId, mgr.CacheSearchStarCount, mgr.CacheSearchAuctionItemType);
    }
}
