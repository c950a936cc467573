/*
 * Answers questions about server-sent direct-buy activities by pairing
 * ServerCfg.DirectBuyActivitys with client tables and per-player mission data. It finds an
 * activity's trigger by activity or base ID, gives its end time and open window, works out bought
 * and limit counts, and checks for a claimable reward for red points. The two public base-ID
 * fields are shared with the UI panels, and the middle panel sets and resets CurOpenMiddleBaseID.
 * Bought counts are read from mission-data integers by dividing by 1000 and 100 and taking the
 * remainder of 100.
 */
using Games.GlobeDefine;
using Shark;
using System;
public class ActivityDaZhiGouData
{
    public int CurOpenDaZhiGouBaseID = -1;
    public int CurOpenMiddleBaseID = -1;

    public SMDActivityTrigger GetActivityDataByActivityId(int activityId)
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        if (serverConfig.DirectBuyActivitys == null)
        {
            return null;
        }

        // Linear scan; returns the first entry with this activity ID, or null when the list is
        // missing or has no match.
        for (int ii = 0; ii < serverConfig.DirectBuyActivitys.Count; ++ii)
        {
            if (serverConfig.DirectBuyActivitys[ii].ActivityId == activityId)
            {
                return serverConfig.DirectBuyActivitys[ii];
            }
        }

        return null;
    }

    public SMDActivityTrigger GetActivityDataByBaseId(int baseId)
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        if (serverConfig.DirectBuyActivitys == null)
        {
            return null;
        }

        for (int ii = 0; ii < serverConfig.DirectBuyActivitys.Count; ++ii)
        {
            if (serverConfig.DirectBuyActivitys[ii].BaseId == baseId)
            {
                return serverConfig.DirectBuyActivitys[ii];
            }
        }

        return null;
    }

    public DateTime GetActivityEndTimeByBaseId(int baseId)
    {
        var sMDActivityTrigger = GetActivityDataByBaseId(baseId);
        if (sMDActivityTrigger != null)
        {
            // EndTime is treated as a tick count by the DateTime(long) constructor.
            return new DateTime(sMDActivityTrigger.EndTime);
        }
        // The fallback date is in the past, so callers treat an unknown activity as ended.
        return new DateTime(1970,1,1);
    }

    public bool IsOpenActivityByBaseId(int baseId)
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        if (serverConfig.DirectBuyActivitys == null)
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        for (int ii = 0; ii < serverConfig.DirectBuyActivitys.Count; ++ii)
        {
            if (serverConfig.DirectBuyActivitys[ii].BaseId == baseId)
            {
                DateTime startTime = new DateTime(serverConfig.DirectBuyActivitys[ii].StartTime);
                DateTime endTime = new DateTime(serverConfig.DirectBuyActivitys[ii].EndTime);
                // The window is half-open: open from StartTime and closed once EndTime is reached.
                // Every entry with this base ID is checked, not just the first.
                if (nowTime >= startTime && nowTime < endTime)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool IsBought(Tab_IapGiftReward m_IapGiftReward, out int MaxNum, out int NowNum)
    {
        bool isBought = false;
        int missdate = -1;
        int checkdate = -1;
        // The outputs default to 0, and a missing price row or an unhandled RefreshType reports
        // not bought.
        MaxNum = 0;
        NowNum = 0;
        var rmb = DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGiftReward.RmbId);
        if (rmb == null)
        {
            return false;
        }
        switch (m_IapGiftReward.RefreshType)
        {
            // Type -1 has no purchase limit, so the method returns false with both counts at 0.
            case -1:
                break;
            //每天刷新购买次数  注（特殊）-- 因成功后后台会刷盘.需要本地更新下数据
            case 1:
                {
                    if (rmb.MDId < 0)
                    {
                        isBought = false;
                    }
                    else
                    {
                        MaxNum = m_IapGiftReward.LimitValue;
                        // For an example value of 1234502, 1234 goes to the refresh check, 12345
                        // is compared with its result, and the count is 2.
                        missdate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId);
                        checkdate = TimeCheckHelp.CheckRefreshTime(missdate / (int)1e3, ERefreshType.DAILY);
                        // If the stored value fails this check, NowNum stays 0 and the item counts
                        // as buyable for the new period.
                        if (missdate / (int)1e2 == checkdate)
                        {
                            NowNum = missdate % (int)1e2;
                            if (NowNum >= MaxNum)
                            {
                                isBought = true;
                            }
                        }
                    }
                    break;
                }
            //每天刷新购买次数 0点  注（特殊）-- 因成功后后台会刷盘.需要本地更新下数据
            case 2:
                {
                    if (rmb.MDId < 0)
                    {
                        isBought = false;
                    }
                    else
                    {
                        MaxNum = m_IapGiftReward.LimitValue;
                        missdate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId);
                        // Same decoding as type 1; only the refresh rule passed to
                        // CheckRefreshTime differs.
                        checkdate = TimeCheckHelp.CheckRefreshTime(missdate / (int)1e3, ERefreshType.HOURLY_ZERO);
                        if (missdate / (int)1e2 == checkdate)
                        {
                            NowNum = missdate % (int)1e2;
                            if (NowNum >= MaxNum)
                            {
                                isBought = true;
                            }
                        }
                    }
                    break;
                }
            //每周刷新购买次数
            case 3:
                {
                    if (rmb.MDId < 0)
                    {
                        isBought = false;
                    }
                    else
                    {
                        MaxNum = m_IapGiftReward.LimitValue;
                        missdate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId);
                        // Same decoding with the weekly rule.
                        checkdate = TimeCheckHelp.CheckRefreshTime(missdate / (int)1e3, ERefreshType.SUNDAY);
                        if (missdate / (int)1e2 == checkdate)
                        {
                            NowNum = missdate % (int)1e2;
                            if (NowNum >= MaxNum)
                            {
                                isBought = true;
                            }
                        }
                    }
                    break;
                }
            //未刷新购买次数
            case 4:
                {
                    if (rmb.MDId < 0)
                    {
                        isBought = false;
                    }
                    else
                    {
                        MaxNum = m_IapGiftReward.LimitValue;
                        missdate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId) rmb.MDId);
                        // Type 4 stores the raw purchase count with no refresh, so a LimitValue of
                        // 1 is reached after one purchase.
                        NowNum = missdate;
                        if (NowNum >= MaxNum)
                        {
                            isBought = true;
                        }
                    }
                    break;
                }
        }
        return isBought;
    }

    public bool IsBought(int baseId)
    {
        // Starts as true, so an unknown base ID, no matching gift row or a missing reward row all
        // report the activity as bought.
        bool isBought = true;
        SMDActivityTrigger sMDActivityTrigger = GetActivityDataByBaseId(baseId);
        if (sMDActivityTrigger == null)
        {
            return isBought;
        }

        var tabIapGiftList = DataInstance<Tab_IapGift>.Instance.ListData;
        for (int i = 0; i < tabIapGiftList.Count; i++)
        {
            var item = tabIapGiftList[i];
            if (item.IapId != sMDActivityTrigger.ActivityId)
            {
                continue;
            }

            // Uses the same inclusive world-level match as the panel, so both pick the same gift
            // row.
            if (item.WorldLvList[0] > sMDActivityTrigger.WorldLv || item.WorldLvList[1] < sMDActivityTrigger.WorldLv)
            {
                continue;
            }

            if (item != null)
            {
                var tabIapGiftReward = DataInstance<Tab_IapGiftReward>.Instance.GetDataById(item.RmbIdList[0]);
                if (tabIapGiftReward != null)
                {
                    int MaxNum;
                    int NowNum;
                    isBought = IsBought(tabIapGiftReward, out MaxNum, out NowNum);
                    return isBought;
                }
            }
            // Only the first row that matches the activity and world level is considered; later
            // rows are never tried.
            break;
        }

        return isBought;
    }

    public bool CheckActivityRedPointByBaseId(int baseId)
    {
        var tabActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (tabActivityBase == null)
        {
            return false;
        }
        // The checks run in order: the ActivityBase row, the function-unlock bit when
        // FunctionBaseID is positive, the open window, the trigger, then a claimable reward.
        if (tabActivityBase.FunctionBaseID > 0)
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, tabActivityBase.FunctionBaseID))
            {
                return false;
            }
        }

        bool isOpen = IsOpenActivityByBaseId(baseId);
        if (!isOpen)
        {
            return false;
        }
        var sMDActivityTrigger = GetActivityDataByBaseId(baseId);
        if (sMDActivityTrigger == null)
        {
            return false;
        }

        if (CanGetRewardByActivityId(sMDActivityTrigger.ActivityId))
        {
            return true;
        }

        return false;
    }

    public bool CanGetRewardByActivityId(int activityId)
    {
        var dataList = DataInstance<Tab_ActivityDaZhiGouReward>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            var ele = dataList[i];
            if (ele.TriggerId != activityId)
            {
                continue;
            }

            int missdate;
            // Indexes up to 18 count up from MD_ACTIVITY_DAZHIGOU_1 (5 gives _1 + 5); from 19 they
            // count up from MD_ACTIVITY_DAZHIGOU_6, so 19 maps to _6 and 20 to _6 + 1.
            if (ele.MDIndex > 18)
            {
                missdate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.MD_ACTIVITY_DAZHIGOU_6 + (ele.MDIndex - 19)));
            }
            else
            {
                missdate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.MD_ACTIVITY_DAZHIGOU_1 + ele.MDIndex));
            }
            int checkdate = TimeCheckHelp.CheckRefreshTime(missdate / (int)1e3, ERefreshType.DAILY);
            // Unlike IsBought, the whole stored value is compared with the daily check. The first
            // reward row whose value differs makes the reward claimable; with no matching rows the
            // result is false.
            if (missdate != checkdate)
            {
                return true;
            }
        }

        return false;
    }
}
