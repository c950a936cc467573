/*
 * Shows two lists of auction deal records, one for purchases and one for sales, each in its own
 * recycling scroll view. Awake binds the widgets, creates a wrap-content helper for each list with
 * a render callback, and registers for the record-update event. When that event fires, each list
 * is rebuilt after a short delay from the auction manager's deal records. Each list is filtered by
 * state, sorted newest first, and handed to its helper as a count. The helper then calls the
 * render callback for each visible row, which indexes into the cached list.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System.Collections;
using System;

public class RealRecordPanelLogic : ComponentBase
{
    private UIScrollView m_BuyScrollView;
    private UICustomWrapContent m_BuyWrapContent;
    private UIWrapContentHelper m_BuyWrapContentHelper;
    private List<SMDAuctionDealRecord> m_BuyRecordList;
    private UIScrollView m_SaleScrollView;
    private UICustomWrapContent m_SaleWrapContent;
    private UIWrapContentHelper m_SaleWrapContentHelper;
    private List<SMDAuctionDealRecord> m_SaleRecordList;
    private UILabel m_HelpTitle;
    /// <summary>
    /// These are reset positions for the wrap content: before each refresh the sale list returns to
    /// m_OrgPos and the buy list to m_BuyPos.
    /// </summary>
    Vector3 m_OrgPos = new Vector3(-25, 108f, 0);
    Vector3 m_BuyPos = new Vector3(30, 108f, 0);

    private void InitInspector()
    {
        var attlist = transform.Find("MainPanel").GetComponent<AttributeList>();

        var list_go = attlist.m_lstGameObj;
        var list_btn = attlist.m_lstUIButton;

        m_BuyScrollView = list_go[0].GetComponent<UIScrollView>();
        m_BuyWrapContent = list_go[1].GetComponent <UICustomWrapContent>();
        m_SaleScrollView = list_go[2].GetComponent<UIScrollView>();
        m_SaleWrapContent = list_go[3].GetComponent<UICustomWrapContent>();
        m_HelpTitle = list_go[4].GetComponent<UILabel>();

        list_btn[0].onClick.Add(new EventDelegate(OnCloseClick));
    }

    private void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.DealRecordPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
    }

    public override void Awake()
    {
        InitInspector();
        m_BuyWrapContentHelper = UIWrapContentHelper.Create(m_BuyWrapContent);
        m_BuyWrapContentHelper.OnRenderEvent = OnRenderBuyWrapContent;
        m_SaleWrapContentHelper = UIWrapContentHelper.Create(m_SaleWrapContent);
        m_SaleWrapContentHelper.OnRenderEvent = OnRenderSaleWrapContent;
        m_HelpTitle.text = StrDictionary.GetClientDictionaryString(3340);
        // Calls OnEnable directly so the update event is registered as soon as the panel wakes.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRecordList, UpdateRecordList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRecordList, UpdateRecordList);
    }

    private void UpdateRecordList()
    {
        // The two refreshes start as separate coroutines, and each waits 0.1 seconds before
        // rebuilding its list.
        AddAndProcessCoroutine(StartRefreshBuyList());
        AddAndProcessCoroutine(StartRefreshSaleList());
    }

    private IEnumerator StartRefreshBuyList()
    {
        yield return new WaitForSeconds(0.1f);
        RefreshBuyRecordList();
    }

    private IEnumerator StartRefreshSaleList()
    {
        yield return new WaitForSeconds(0.1f);
        RefreshSaleRecordList();
    }

    private void RefreshSaleRecordList()
    {
        // The position is reset and the scroll rewound before Refresh, so the rebuilt list starts
        // from its first row.
        m_SaleWrapContent.transform.localPosition = m_OrgPos;
        m_SaleRecordList = GetSaleRecordList();
        m_SaleWrapContentHelper.ResetScroll();
        m_SaleWrapContentHelper.Refresh(m_SaleRecordList.Count);
    }

    void OnRenderSaleWrapContent(GameObject nObj, int nIndex)
    {
        // Skips rendering before the first refresh or after an empty one. Otherwise nIndex must be
        // below the count passed to Refresh.
        if (m_SaleRecordList != null && m_SaleRecordList.Count > 0)
        {
            SMDAuctionDealRecord record = m_SaleRecordList[nIndex];
            var dealItem = this.CheckAndAddComp<DealItem>(nObj);
            dealItem.SetDealItemInfo(record);
        }
    }

    private List<SMDAuctionDealRecord> GetSaleRecordList()
    {
        var list = new List<SMDAuctionDealRecord>();
        var src = GameManager.gameManager.AuctionManager.AuctionData.DealRecords;
        for (int i = 0; i < src.Count; i++)
        {
            // Sales include both the Sale and OverTimeOk states. Records with ItemId -1 are left
            // out of both lists.
            if ((src[i].State == (int)ESMDAuctionDealState.Sale || src[i].State == (int)ESMDAuctionDealState.OverTimeOk) && src[i].ItemId != -1)
            {
                list.Add(src[i]);
            }
        }
        // Sorts descending by BeginTime. For left 100 and right 200 the comparer returns 100, so
        // the 200 record comes first.
        list.Sort((left, right) => {
            return (int)(right.BeginTime - left.BeginTime);
        });
        return list;
    }

    private void RefreshBuyRecordList()
    {
        m_BuyWrapContent.transform.localPosition = m_BuyPos;
        m_BuyRecordList = GetBuyRecordList();
        m_BuyWrapContentHelper.ResetScroll();
        m_BuyWrapContentHelper.Refresh(m_BuyRecordList.Count);
    }

    void OnRenderBuyWrapContent(GameObject nObj, int nIndex)
    {
        if (m_BuyRecordList != null && m_BuyRecordList.Count > 0)
        {
            SMDAuctionDealRecord record = m_BuyRecordList[nIndex];
            var dealItem = this.CheckAndAddComp<DealItem>(nObj);
            dealItem.SetDealItemInfo(record);
        }
    }

    private List<SMDAuctionDealRecord> GetBuyRecordList()
    {
        var list = new List<SMDAuctionDealRecord>();
        var src = GameManager.gameManager.AuctionManager.AuctionData.DealRecords;
        for (int i = 0; i < src.Count; i++)
        {
            // Only the Buy state qualifies for this list.
            if (src[i].State == (int)ESMDAuctionDealState.Buy && src[i].ItemId != -1)
            {
                list.Add(src[i]);
            }
        }
        list.Sort((left, right) =>
        {
            return (int)(right.BeginTime - left.BeginTime);
        });
        return list;
    }
}
