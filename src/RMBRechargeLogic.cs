/*
 * Builds the recharge list for the tab stored in PlayerDataPool.RMBRechargeTabID and runs the gift
 * preview. InitPanelList, called from Awake, walks every Tab_RMB row and keeps those that pass the
 * tab's filter. It reuses pooled grid children as RMBRechargeItem entries. On tab 2 an entry's
 * click raises Event_BuyRMBGift, which InitGiftShowPanel receives: it stores the row, opens the
 * preview and lists its items. GiftBuyOnClick then pays for that stored row and closes the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;
public class RMBRechargeLogic : ComponentBase
{
    #region MemberFields
    /// <summary>
    /// Row last received through Event_BuyRMBGift; GiftBuyOnClick pays for it. It stays set after
    /// the panel closes.
    /// </summary>
    Tab_RMB vRmbData = null;

    private UIScrollView m_Scroll;
    private UIGrid m_Grid;
    private GameObject m_Item;

    /// <summary>
    /// Computed once in Awake and passed to every preview item's ChangeItem.
    /// </summary>
    int m_BitNum = -1;

    #region Item
    /// <summary>
    /// Pooling roots passed to HideChildren and GetChild, the first for the list grid and the
    /// second for the preview grid.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    #endregion

    #region GiftShow
    private GameObject m_GiftShowPanel;
    private UIGrid m_GiftShowGrid;
    private GameObject m_GiftShowObj;
    #endregion

    #endregion

    #region  Func
    /// <summary>
    /// Pooling roots are created only if missing, then references are read and the list is built.
    /// OnEnable is called directly so the preview subscription exists from Awake on.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5605);
        InitInspector();
        InitPanelList();
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_RMB>(EEventType.Event_BuyRMBGift, InitGiftShowPanel);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_RMB>(EEventType.Event_BuyRMBGift, InitGiftShowPanel);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// References are read by position from the attribute list, so the prefab's order must match
    /// these indices.
    /// </summary>
    void InitInspector()
    {
        AttributeList list = GetAttrList();
        m_Scroll = list.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = list.m_lstGameObj[1].GetComponent<UIGrid>();
        m_Item = list.m_lstGameObj[2];

        #region GiftShow
        m_GiftShowPanel = list.m_lstGameObj[3];
        m_GiftShowGrid = list.m_lstGameObj[5].GetComponent<UIGrid>();
        m_GiftShowObj = list.m_lstGameObj[6];
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(GiftCloseBtnOnClick));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(GiftBuyOnClick));
        #endregion
        #region Item
        #endregion

    }

    /// <summary>
    /// Hides the existing list children, then fills one child per qualifying row. Tabs 0, 1 and 2
    /// each use their own filter; any other tab value skips filtering and lists every row.
    /// </summary>
    void InitPanelList()
    {
        int NowPanel = GameManager.gameManager.PlayerDataPool.RMBRechargeTabID;
        List<Tab_RMB> tRmbTabList = DataInstance<Tab_RMB>.Instance.ListData;

        NGUITools.HideChildren(m_Grid.gameObject, itemRoot01, 0);
        for (int i = 0; i < tRmbTabList.Count; i++)
        {
            Tab_RMB tab = tRmbTabList[i];
            if (NowPanel == 0 && !CanShowRMBItem(tab)) continue;
            else if (NowPanel == 1 && !CanShowDaiJinItem(tab)) continue;
            else if (NowPanel == 2 && !CanShowGiftItem(tab)) continue;

            GameObject rmbItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
            RMBRechargeItem item = this.CheckAndAddComp<RMBRechargeItem>(rmbItem);
            item.InitItem(tab);
            rmbItem.SetActive(true);

        }
        // Layout and scroll are reset after all children are set, so the layout includes the new
        // entries.
        m_Grid.Reposition();
        m_Scroll.ResetPosition();
    }
    /// <summary>
    /// Voucher tab: needs ShopId 0 and a positive TianYu.
    /// </summary>
    bool CanShowDaiJinItem(Tab_RMB vCurTab)
    {
        if (vCurTab.ShopId != 0) //判断是否是元宝商店
            return false;

        if (vCurTab.TianYu <= 0) //判断是否是代金券商店
            return false;

        return true;
    }
    /// <summary>
    /// Main tab: needs ShopId 0 and a positive YuanBao, then passes the channel, product id and
    /// minimum level and VIP checks. A limit of -1 turns that check off.
    /// </summary>
    bool CanShowRMBItem(Tab_RMB vCurTab)
    {
        if (vCurTab.ShopId != 0) //判断是否是元宝商店
            return false;

        if (vCurTab.YuanBao <= 0) //判断是否是元宝商店
            return false;

        // ChannelType -1 shows on every channel. A value of 1 requires Utils.IsLyX7() to be true;
        // any other value requires it to be false.
        if (vCurTab.ChannelType != -1)
        {
            if (vCurTab.ChannelType == 1)
            {
                if (!Utils.IsLyX7())
                    return false;
            }
            else
            {
                if (Utils.IsLyX7())
                    return false;
            }
        }

        // A null, empty or literal "Nil" product id hides the row.
        if (string.IsNullOrEmpty(vCurTab.PlatformProductId) ||
            vCurTab.PlatformProductId.Equals("Nil"))
        {
            return false;
        }

        if (vCurTab.ShowLevelLimit != -1 &&
            vCurTab.ShowLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            return false;
        }
        if (vCurTab.ShowVipLimit != -1 &&
            vCurTab.ShowVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// Gift tab: ShopId must equal the current tab id, so on tab 2 only rows with ShopId 2 qualify.
    /// The row must then pass the prerequisite and level checks, the sale window, and for types 4
    /// and 5 the remaining-purchase check.
    /// </summary>
    static bool CanShowGiftItem(Tab_RMB vCurTab)
    {
        if (vCurTab == null)
        {
            return false;
        }

        if (vCurTab.ShopId != GameManager.gameManager.PlayerDataPool.RMBRechargeTabID)
        {
            return false;
        }

        if (!CanShowItemByLvl(vCurTab))
        {
            return false;
        }

        if (!CanShowItemByTime(vCurTab))
        {
            return false;
        }

        if ((vCurTab.RefreshType == 4 ||
            vCurTab.RefreshType == 5) &&
            !CanShowItemByBuyTime(vCurTab))
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// Mirrors the type 4 and 5 branch of RMBRechargeItem.CanBuyItemByRefresh, so rows that could
    /// not be bought are left out of the list.
    /// </summary>
    static bool CanShowItemByBuyTime(Tab_RMB vCurRMB)
    {
        bool result = true;

        if (vCurRMB.MDId < 0)
        {
            result = false;
            return result;
        }

        var NowTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);

        if (NowTime >= vCurRMB.LimitValue)
        {
            result = false;
            return result;
        }

        return result;
    }
    /// <summary>
    /// Unset bounds default to one day before and after now, so -1 never excludes a row. Set bounds
    /// use the same digit-pair layout as RMBRechargeItem, and both comparisons are strict.
    /// </summary>
    static bool CanShowItemByTime(Tab_RMB vCurRMB)
    {
        bool result = false;

        DateTime NowTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        DateTime OnSaleTime = NowTime.AddDays(-1);
        DateTime OffSaleTime = NowTime.AddDays(+1);
        if (vCurRMB.OnSaleTime != -1)
        {
            OnSaleTime = new DateTime((int)(vCurRMB.OnSaleTime / 100000000) + 2000,
                 (int)(vCurRMB.OnSaleTime / 1000000 % 100),
                 (int)(vCurRMB.OnSaleTime / 10000 % 100),
                 (int)(vCurRMB.OnSaleTime / 100 % 100),
                 (int)(vCurRMB.OnSaleTime % 100),
                 0);
        }

        if (vCurRMB.OffSaleTime != -1)
        {
            OffSaleTime = new DateTime((int)(vCurRMB.OffSaleTime / 100000000) + 2000,
                 (int)(vCurRMB.OffSaleTime / 1000000 % 100),
                 (int)(vCurRMB.OffSaleTime / 10000 % 100),
                 (int)(vCurRMB.OffSaleTime / 100 % 100),
                 (int)(vCurRMB.OffSaleTime % 100),
                 0);
        }
        if (NowTime > OnSaleTime &&
            NowTime < OffSaleTime)
        {
            result = true;
        }
        if (result)
        {
            // The server open date is cut to midnight. OpenServiceDayAct N allows from midnight
            // N-1 days later, so 1 means the open day itself. EndServiceDayAct E allows until
            // midnight E-1 days later, so 3 ends at the start of the third day.
            DateTime ServerDate = GameManager.gameManager.ServerCfg.ServerOpenDate;
            ServerDate = new DateTime(ServerDate.Year, ServerDate.Month, ServerDate.Day);
            if (vCurRMB.OpenServiceDayAct > 0)
            {
                DateTime Date = ServerDate.AddDays(vCurRMB.OpenServiceDayAct - 1);
                result = NowTime >= Date;
            }
            if (result)
            {
                if (vCurRMB.EndServiceDayAct > 0)
                {
                    DateTime Date = ServerDate.AddDays(vCurRMB.EndServiceDayAct - 1);
                    result = NowTime <= Date;
                }
            }
        }

        return result;
    }
    /// <summary>
    /// If LastGiftId names an existing row, a FirstRechargeData record for that row is required; an
    /// unknown id adds no condition. Minimums are inclusive and maximums exclusive:
    /// ShowLevelLimitMax 50 hides the row from level 50 on.
    /// </summary>
    static bool CanShowItemByLvl(Tab_RMB vCurRMB)
    {
        bool result = true;

        if (vCurRMB.LastGiftId != -1)
        {
            Tab_RMB vLastRMBTab = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMB.LastGiftId);
            if (vLastRMBTab != null)
            {
                int Index = GameManager.gameManager.PlayerDataPool.FirstRechargeData.
                    FindIndex(a => a.RMBID == vLastRMBTab.ID);
                if (Index < 0)
                    result = false;
            }
        }

        if (vCurRMB.ShowLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level &&
            vCurRMB.ShowLevelLimit != -1)
        {
            result = false;
        }

        if (vCurRMB.ShowVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl &&
            vCurRMB.ShowVipLimit != -1)
        {
            result = false;
        }

        if (vCurRMB.ShowLevelLimitMax <= GameManager.gameManager.PlayerDataPool.AttrData.Level &&
            vCurRMB.ShowLevelLimitMax != -1)
        {
            result = false;
        }

        if (vCurRMB.ShowVipLimitMax <= GameManager.gameManager.PlayerDataPool.VipLvl &&
            vCurRMB.ShowVipLimitMax != -1)
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Handler for Event_BuyRMBGift. It stores the row for GiftBuyOnClick, opens the panel and
    /// rebuilds its grid from pooled children.
    /// </summary>
    void InitGiftShowPanel(Tab_RMB vrmbTab)
    {
        if (vrmbTab == null)
            return;

        vRmbData = vrmbTab;
        if (!m_GiftShowPanel.activeSelf)
        {
            m_GiftShowPanel.gameObject.SetActive(true);
        }

        NGUITools.HideChildren(m_GiftShowGrid.gameObject, itemRoot02, 0);
        for (int i = 0; i < vrmbTab.ItemIdList.Count; i++)
        {
            int ID = vrmbTab.ItemIdList[i];
            // Negative ids are skipped. ItemCountList is read at the same index, so the two lists
            // must line up.
            if (ID < 0)
                continue;

            GameObject GiftItem = NGUITools.GetChild(m_GiftShowGrid.gameObject, itemRoot02, m_GiftShowObj);
            UIItemCtrl item = this.CheckAndAddComp<UIItemCtrl>(GiftItem);
            var itemData = new CItem();
            itemData.ItemId = vrmbTab.ItemIdList[i];
            itemData.ItemCount = vrmbTab.ItemCountList[i];
            item.ChangeItem(itemData, m_BitNum);
            item.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        m_GiftShowGrid.Reposition();
    }
    private void GiftCloseBtnOnClick()
    {
        if (m_GiftShowPanel.activeSelf)
        {
            m_GiftShowPanel.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Makes the same payment call as RMBRechargeItem.BuyBtnOnClick for the stored row, then closes
    /// the panel right after payment starts.
    /// </summary>
    private void GiftBuyOnClick()
    {
        if (vRmbData == null)
            return;

        var Data = GameManager.gameManager.PlayerDataPool;
        LoginData vLogin = GameManager.gameManager.LoginInfo;

        int TianYu = vRmbData.ShopId > 0 ? 1 : (vRmbData.Price / 10);

        Utils.Pay(vRmbData.Name, vRmbData.ID, 1, vRmbData.Price, vRmbData.Name, Data.Money.GetMoney_YuanBao(),
            Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), Data.MainPlayerBaseAttr.Level, Data.MainPlayerBaseAttr.RoleName, vLogin.AccData.m_nServerId.ToString(),
            vLogin.AccData.m_strServerName, Data.VipLvl.ToString(), vRmbData.PlatformProductId,
            vRmbData.ShopId, TianYu.ToString(), false);

        if (m_GiftShowPanel.activeSelf)
        {
            m_GiftShowPanel.gameObject.SetActive(false);
        }

    }
    #endregion
}
