/*
 * Opens a shop purchase panel for an item by chaining three config lookups: the item, its
 * acquisition path list, and the one path entry chosen by pathInfoType. The path entry's fourth
 * parameter decides which panel opens, and the value 5 also requires a guild-level check. The
 * caller's callback waits in a static field until the panel's show callback runs.
 */
using Shark;
using System;
using System.Collections.Generic;


/// <summary>
/// 商城相关的辅助类
/// </summary>
internal class ShopHelper
{
    public delegate void OpenShopCallBack();
    /// <summary>
    /// Every call to OpenShopBuyItemById overwrites this field, so only the latest caller's
    /// callback can run.
    /// </summary>
    private static OpenShopCallBack m_callBack;
    /// <summary>
    /// 通过物品ID打开商城购买界面
    /// </summary>
    /// <param name="nItemId">物品ID</param>
    /// <param name="vCallBack">购买成功后的回调</param>
    /// <param name="pathInfoType">点击购买区域，UIShopItemInfo的m_nType</param>
    public static void OpenShopBuyItemById(int nItemId, OpenShopCallBack vCallBack = null, int pathInfoType = 0)
    {
        Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (commonItem == null)
        {
            LogModule.ErrorLog(string.Format("Get commonItem error {0}", nItemId));
            return;
        }
        Tab_GetPathInfo getPathInfoCfg = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(commonItem.GetPathID);
        if (getPathInfoCfg == null)
        {
            LogModule.ErrorLog(string.Format("Get getPathInfo error {0}", commonItem.GetPathID));
            return;
        }
        // pathInfoType is used directly as an index into GetPathInfoIDList, so it must be within
        // that list's bounds.
        Tab_GetPathBase getPathBase = DataInstance<Tab_GetPathBase>.Instance.GetDataById(getPathInfoCfg.GetPathInfoIDList[pathInfoType]);
        if (getPathBase == null)
        {
            LogModule.ErrorLog(string.Format("Get getPathBase error  {0}", getPathInfoCfg.GetPathInfoIDList[pathInfoType]));
            return;
        }

        m_callBack = vCallBack;

        //获得商城购买
        if (getPathBase.ParamList[3] != 4 && getPathBase.ParamList[3] != 5)
        {
            // The item and path index are packed into one int, so item 1203 with pathInfoType 2
            // gives 12032. The two stay separable only while pathInfoType is 0 to 9.
            UIManager.ShowUI(UIInfo.ExchangeShopPanelItem, OnShowShopPanel, nItemId * 10 + pathInfoType);
        }
        //活跃度商城购买
        else
        {
            if (getPathBase.ParamList[3] == 5 && !HaveEnoughGuildLevel(getPathBase))
            {
                return;
            }
            UIManager.ShowUI(UIInfo.UIZhiyuandanDuihuan, OnShowShopPanel, nItemId * 10 + pathInfoType);
        }
    }

    public static bool HaveEnoughGuildLevel(Tab_GetPathBase getPathBase)
    {
        bool bRet = false;
        // A GuildGuid of -1 gets its own tip, and the level check never runs.
        if(ObjManager.Instance.MainPlayer.GuildGuid == -1)
        {
            MessageTipManager.ShowTips(TipReferId.GulidLevelLack1);
            return false;
        }
        if(getPathBase != null)
        {
            int curGuildLevel = GameManager.gameManager.PlayerDataPool.GuildLevel;
            // The third path parameter holds the required level. A null path returns false without
            // showing a tip.
            int needGuildLevel = getPathBase.ParamList[2];
            
            if(curGuildLevel >= needGuildLevel)
            {
                bRet = true;
            }
            else
            {
                MessageTipManager.ShowTips(TipReferId.GulidLevelLack2);
                return false;
            }
        }

        return bRet;
    }

    private static void OnShowShopPanel(bool bSucc, object[] param)
    {
        if (param == null || param.Length == 0)
        {
            return;
        }
        int tabInfo = Convert.ToInt32(param[0]);

        // The tab value is forwarded whether or not showing succeeded, but the stored callback
        // runs only on success.
        CEventManager.Instance.FireEvent(EEventType.Event_ExShopBuyTab, tabInfo);

        if (m_callBack != null && bSucc)
            m_callBack();
    }

    public static int GetItemMoneyCost(int nItemId, int nGoldType)
    {
        List<Tab_ShopItem> list = DataInstance<Tab_ShopItem>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].ItemID == nItemId && list[i].GoldType == nGoldType)
            {
                // The first row matching both the item and the currency wins, and -1 means no row
                // matched.
                return list[i].PayGold;
            }
        }
        return -1;
    }
}
