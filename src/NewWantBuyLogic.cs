using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 拍卖行“购买”页（子面板 501）：把拍卖行已有的三级列表接起来——一级分类
/// （Event_UpdateFirstList2 → NewFirstTypeItem）、二级分类（Event_UpdateSecondList → NewSecondTypeItem，
/// 点击即搜索）、搜索结果（Event_UpdateThirdList → NewThirdTypeItemcs，其按钮走二级密码后打开购买提示）；
/// 页码（Event_UpdatePageInfo，从 1 起）与“没有结果”提示（Event_SetSearchNoticeTrue / False）随之更新，
/// 上一页 / 下一页按原条件重新搜索。
/// AttributeList：物体 0 结果网格，1 结果行模板，2 没有结果提示，3 一级网格，4 一级模板，5 二级网格，
/// 6 二级模板；标签 0 页码；按钮 0 上一页，1 下一页。
/// </summary>
public class NewWantBuyLogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_RowPrefab;
    private GameObject m_NoResultObj;
    private UIGrid m_FirstGrid;
    private GameObject m_FirstPrefab;
    private UIGrid m_SecondGrid;
    private GameObject m_SecondPrefab;
    private UILabel m_PageLabel;
    private GameObject m_ItemRoot;
    private int m_CurPage = 0;
    private int m_TotalPage = 0;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_RowPrefab = attrList.m_lstGameObj[1];
        m_NoResultObj = attrList.m_lstGameObj[2];
        m_FirstGrid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_FirstPrefab = attrList.m_lstGameObj[4];
        m_SecondGrid = attrList.m_lstGameObj[5].GetComponent<UIGrid>();
        m_SecondPrefab = attrList.m_lstGameObj[6];
        m_PageLabel = attrList.m_lstLabel[0];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnPrevPageClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnNextPageClick));
        // The window fills the page's lists as soon as it adds the page (before the page is shown).
        CEventManager.Instance.RegisterEvent<List<Tab_AuctionClass>, int>(EEventType.Event_UpdateFirstList2, UpdateFirstList);
        CEventManager.Instance.RegisterEvent<Tab_AuctionClass, int, int>(EEventType.Event_UpdateSecondList, UpdateSecondList);
        CEventManager.Instance.RegisterEvent<List<SMDAuctionItem>>(EEventType.Event_UpdateThirdList, UpdateList);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdatePageInfo, UpdatePageInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSearchNoticeTrue, ShowNoResult);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSearchNoticeFalse, HideNoResult);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<List<Tab_AuctionClass>, int>(EEventType.Event_UpdateFirstList2, UpdateFirstList);
        CEventManager.Instance.UnRegisterEvent<Tab_AuctionClass, int, int>(EEventType.Event_UpdateSecondList, UpdateSecondList);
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
        UIManager.SetLabel(m_PageLabel, nCurPage + "/" + nTotalPage);
    }

    private void UpdateFirstList(List<Tab_AuctionClass> vList, int nSelectId)
    {
        NGUITools.HideChildren(m_FirstGrid, m_ItemRoot);
        for (int i = 0; i < vList.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_FirstGrid, m_ItemRoot, m_FirstPrefab);
            CheckAndAddComp<NewFirstTypeItem>(go).InitFirstType(vList[i], i);
        }
        m_FirstGrid.Reposition();
    }

    private void UpdateSecondList(Tab_AuctionClass vTab, int nIndex, int nSelect)
    {
        NGUITools.HideChildren(m_SecondGrid, m_ItemRoot);
        for (int i = 0; i < vTab.TypeList.Count; i++)
        {
            GameObject go = NGUITools.GetChild(m_SecondGrid, m_ItemRoot, m_SecondPrefab);
            CheckAndAddComp<NewSecondTypeItem>(go).InitSeconeeType(vTab.TypeList[i]);
        }
        m_SecondGrid.Reposition();
    }

    private void UpdateList(List<SMDAuctionItem> vList)
    {
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        for (int i = 0; vList != null && i < vList.Count; i++)
        {
            GameObject row = NGUITools.GetChild(m_Grid, m_ItemRoot, m_RowPrefab);
            CheckAndAddComp<NewThirdTypeItemcs>(row).InitThirdTypeItem(vList[i]);
        }
        m_Grid.Reposition();
    }

    private void OnPrevPageClick()
    {
        if (m_CurPage > 1)
        {
            SearchPage(m_CurPage - 1);
        }
    }

    private void OnNextPageClick()
    {
        if (m_CurPage < m_TotalPage)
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
