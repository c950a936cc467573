/*
 * Decides whether the player has reached the purchase limit for the direct-buy activity of kind
 * 21, and opens its panel when allowed. The parameterless IsBought finds a server-configured
 * kind-21 activity whose time window contains the current server time and a Tab_IapGift2 row of
 * type 21 with the same IapId. It then checks the limit through the two-argument overload, using
 * the rows keyed by that gift's first RmbIdList entry. ShowXianShiMiaoShaUI opens
 * XianShiMiaoShaLogic only when GameManager.XianShiMiaoShaPanel is false, the activity is open and
 * this check returns false.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;
public class XianShiMiaoShaData
{
    /// <summary>
    /// Returns true when no matching activity is inside its window, so ShowXianShiMiaoShaUI then
    /// does not open the panel.
    /// </summary>
    public bool IsBought()
    {
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        for (int i = 0; i < serverCfg.DirectPurchaseActivities.Count; i++)
        {
            if (serverCfg.DirectPurchaseActivities[i].Kind != 21)
            {
                continue;
            }
            List<Tab_IapGift2> listData = DataInstance<Tab_IapGift2>.Instance.ListData;
            for (int j = 0; j < listData.Count; j++)
            {
                Tab_IapGift2 tab_IapGift = listData[j];
                if (tab_IapGift == null || tab_IapGift.IapId != serverCfg.DirectPurchaseActivities[i].ActivityId || tab_IapGift.Type != 21)
                {
                    continue;
                }
                // StartTime and EndTime are read as DateTime ticks. The window includes the start
                // and excludes the end.
                DateTime startTime = new DateTime(serverCfg.DirectPurchaseActivities[i].StartTime);
                DateTime endTime = new DateTime(serverCfg.DirectPurchaseActivities[i].EndTime);
                if (curDateTime >= startTime && curDateTime < endTime)
                {
                    Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(tab_IapGift.RmbIdList[0]);
                    Tab_IapGiftReward2 dataById2 = DataInstance<Tab_IapGiftReward2>.Instance.GetDataById(tab_IapGift.RmbIdList[0]);
                    return IsBought(dataById2, dataById);
                }
                // Scanning this activity's gift rows stops at the first matching row, even when
                // the time window fails.
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// Null rows, a negative MDId, RefreshType -1 and any unlisted RefreshType all give false.
    /// Types 1, 2 and 3 treat missionValue/100 as a period stamp, which is compared with
    /// CheckRefreshTime of missionValue/1000, and missionValue%100 as the count. For example,
    /// 123405 with LimitValue 5 is bought when 1234 equals that result, since 5 &gt;= 5. Type 4
    /// compares the raw mission value with LimitValue.
    /// </summary>
    public bool IsBought(Tab_IapGiftReward2 vIapGiftReward, Tab_RMB vRMB)
    {
        if (vIapGiftReward == null || vRMB == null)
        {
            return false;
        }
        bool result = false;
        int missionValue = -1;
        int v = -1;
        int num = 0;
        int num2 = 0;
        switch (vIapGiftReward.RefreshType)
        {
            case -1:
                break;
            case 1:
                if (vRMB.MDId < 0)
                {
                    result = false;
                    break;
                }
                num = vIapGiftReward.LimitValue;
                missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                v = TimeCheckHelp.CheckRefreshTime(missionValue / 1000, ERefreshType.ERefresh_Monthly);
                if (missionValue / 100 == v && (num2 = missionValue % 100) >= num)
                {
                    result = true;
                }
                break;
            case 2:
                if (vRMB.MDId < 0)
                {
                    result = false;
                    break;
                }
                num = vIapGiftReward.LimitValue;
                missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                v = TimeCheckHelp.CheckRefreshTime(missionValue / 1000, ERefreshType.ERefresh_Daily);
                if (missionValue / 100 == v && (num2 = missionValue % 100) >= num)
                {
                    result = true;
                }
                break;
            case 3:
                if (vRMB.MDId < 0)
                {
                    result = false;
                    break;
                }
                num = vIapGiftReward.LimitValue;
                missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                v = TimeCheckHelp.CheckRefreshTime(missionValue / 1000, ERefreshType.ERefresh_WeekPerMonday);
                if (missionValue / 100 == v && (num2 = missionValue % 100) >= num)
                {
                    result = true;
                }
                break;
            case 4:
                if (vRMB.MDId < 0)
                {
                    result = false;
                    break;
                }
                num = vIapGiftReward.LimitValue;
                missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRMB.MDId);
                num2 = missionValue;
                if (num2 >= num)
                {
                    result = true;
                }
                break;
        }
        return result;
    }

    public void ShowXianShiMiaoShaUI()
    {
        // When this flag is set, the panel is never opened automatically; XianShiMiaoShaLogic
        // toggles it.
        if (GameManager.gameManager.XianShiMiaoShaPanel)
        {
            return;
        }
        if (ActivityUtils.IsXianshiActOopen((int)Games.GlobeDefine.EActivityType.EActivityType_DirectBuyItem, 21))
        {
            if (!GameManager.gameManager.PlayerDataPool.XianShiMiaoShaData.IsBought())
            {
                UIManager.ShowUI(UIInfo.XianShiMiaoShaLogic);
            }
        }
    }
}
