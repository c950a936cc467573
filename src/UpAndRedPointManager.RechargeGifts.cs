/*
 * Decides whether many feature badges ("red points") should show, mostly by reading mission-data
 * counters and bit flags and comparing them with table rows. Four checks (collect suit, destiny
 * blood, long hun, destiny) add or remove a top-left red point themselves and then fire
 * Event_UpdateBottomMenuRedPoint. The other checks only return a bool for the caller. Several
 * members share state across calls: nCheckCollectSuit and nCheckCollectSuitCount move a rotating
 * scan window, SCLst caches first-recharge gift IDs, and CheckBossGBRedPoint stores the current
 * reward row in mCurRewardTab before calling CanGet, which reads it. Most claim checks treat a
 * clear bit in a mission-data value as "not yet claimed".
 */
using Games.GlobeDefine;
using Shark;
using UnityEngine;
using System.Collections.Generic;

public partial class UpAndRedPointManager
{
    public enum ESelectType
    {
        RedPoint = 0,
        LevelMission = 1,
        ItemMission = 2,
    }

    private enum EStageType
    {
        Type_Opened = 0,
        Type_CanOpen = 1,
        Type_NoOpen = 2,
    }

    /// <summary>
    /// Checks only a small slice of the suit list on each call, so the full list is covered over
    /// many calls. It returns true early, without touching the red point or firing the event, when
    /// the feature switch is off, there is no main player, or the player has no suits.
    /// </summary>
    public bool CheckCollectSuit()
    {
        int index = (int)FunctionSwitch.FunctionSwitch_CollectSuit;
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, index))
        {
            return true;
        }

        Games.LogicObj.Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;

        if (null == mainPlayer)
        {
            return true;
        }

        List<SMDWuShuangSuit> suits = GameManager.gameManager.PlayerDataPool.CollectSuitData.Suits;
        if (suits.Count <= 0)
            return true;

        bool bChanged = false;
        // Each call moves the start one place. For example, with 90 suits and a counter of 95, the
        // start is 95 % 90 = 5.
        nCheckCollectSuit = (nCheckCollectSuitCount++) % suits.Count;
        // The window holds suits.Count/30 entries (integer division) and stops at the list end
        // without wrapping. With 90 suits starting at 5, it checks 5, 6 and 7. With fewer than 30
        // suits, the window is empty, so bChanged stays false and the red point is removed.
        for (int i = nCheckCollectSuit; i < suits.Count && i < (nCheckCollectSuit + (suits.Count/30)); ++i)
        {
            Tab_TaoZhuangBase pData = DataInstance<Tab_TaoZhuangBase>.Instance.GetDataById(suits[i].BaseID);
            if (null != pData)
            {
                bool isShow = false;
                // A negative SuitID makes the lookup use the first attribute row of the base,
                // BaseID*100+1, so BaseID 12 gives row 1201. Otherwise the lookup uses the row
                // after the current SuitID. Either way the suit qualifies once enough pieces are
                // unlocked to reach that row's Quantity.
                if (suits[i].SuitID < 0)
                {
                    int index10002 = suits[i].BaseID * 100 + 1;
                    Tab_TaoZhuangAttr pAttrData = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(index10002);
                    if (null != pAttrData)
                    {
                        int unlockNum = GetUnLockNum(pData);
                        if (unlockNum >= pAttrData.Quantity)
                        {
                            isShow = true;
                        }
                    }
                }
                else
                {
                    int index10003 = suits[i].SuitID + 1;
                    Tab_TaoZhuangAttr pAttrData = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(index10003);
                    if (null != pAttrData)
                    {
                        int unlockNum = GetUnLockNum(pData);
                        if (unlockNum >= pAttrData.Quantity)
                        {
                            isShow = true;
                        }
                    }
                }

                // The loop breaks on the first hit, so bChanged is true only if some suit in the
                // window qualified.
                bChanged = isShow;
                if(isShow)
                    break;
            }
        }

        if (bChanged)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_CollectSuit);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_CollectSuit);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);

        // A false result means no suit in the window qualified and the window did not start at
        // index 0.
        return bChanged || nCheckCollectSuit == 0;
    }

    /// <summary>
    /// Counts unlocked pieces of one suit, up to seven. Locations 0–3 come from the first four
    /// ItemIdList entries. Hair, clothes and weapon use locations 4, 5 and 6, taken from the
    /// MenPai-specific lists at the index CollectSuitUILogic gives. A -1 entry in those lists means
    /// the piece does not exist and is not counted.
    /// </summary>
    int GetUnLockNum(Tab_TaoZhuangBase m_data)
    {
        int num = 0;
        for (int i = 0; i <= 3; i++)
        {
            int itemID = m_data.ItemIdList[i];
            int location = i;
            if (CollectSuitUILogic.IsUnlock(itemID, location))
            {
                num = num + 1;
            }
        }
        int tabDataIndexByMenPai = CollectSuitUILogic.GetTabDataIndexByMenPai();
        if (m_data.MenPaiHairList[tabDataIndexByMenPai] != -1)
        {
            if (CollectSuitUILogic.IsUnlock(m_data.MenPaiHairList[tabDataIndexByMenPai], 4))
            {
                num = num + 1;
            }
        }
        if (m_data.MenPaiClothesList[tabDataIndexByMenPai] != -1)
        {
            if (CollectSuitUILogic.IsUnlock(m_data.MenPaiClothesList[tabDataIndexByMenPai], 5))
            {
                num = num + 1;
            }
        }
        if(m_data.MenPaiWeaponList[tabDataIndexByMenPai] != -1)
        {
            if (CollectSuitUILogic.IsUnlock(m_data.MenPaiWeaponList[tabDataIndexByMenPai], 6))
            {
                num = num + 1;
            }
        }
        return num;
    }

    /// <summary>
    /// When the feature switch is off, this returns before the red point is updated or the event is
    /// fired, so any existing red point is left as it was.
    /// </summary>
    public void CheckDestinyBloodRedPoint()
    {
        int index = (int)FunctionSwitch.FunctionSwitch_Destiny;
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, index)) //功能是否开启
            return;

        bool bShow = DestinyUI_Blood.IsMeetCondition();

        if (bShow)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_DestinyBlood);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_DestinyBlood);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    /// <summary>
    /// Follows the same pattern as the destiny blood check, but takes its decision from
    /// LongHunData.
    /// </summary>
    public void CheckLongHunRedPoint()
    {
        int index = (int)FunctionSwitch.FunctionSwitch_BingPo;
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, index)) //功能是否开启
            return;

        bool bShow = GameManager.gameManager.PlayerDataPool.LongHunData.CanShowLongHunRedPoint();

        if (bShow)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_LongHun);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_LongHun);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    public bool CheckMergeRankRedPointByBaseId(int baseId)
    {
        return GameManager.gameManager.PlayerDataPool.MergeConsumeRankData.CheckMergeRankRedPoint(baseId);
    }

    public bool NewRechRedPoint(int baseId)
    {
        return GameManager.gameManager.PlayerDataPool.NewRechargeDate.NewRechargeRedPoint(baseId);
    }

    public bool RealPayTotalRechargeRedPoint(int baseId)
    {
        return GameManager.gameManager.PlayerDataPool.RealPayTotalRechargeData.RealPayTotalRechargeRedPoint(baseId);
    }

    public bool CheckActivityZaDanRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.ActivityZaDanData.CheckActivityEggRedPoint();
    }

    public bool CheckActivityAppleRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.ActivityZaDanData.CheckActivityAppleRedPoint();
    }

    /// <summary>
    /// Looks up the claim flag for the current day of the event. TimeSpan.Days truncates toward
    /// zero, so 2 days 3 hours after the start gives day 2, and a moment just before the start also
    /// gives 0.
    /// </summary>
    public bool BaiWanJiJieRedPoint()
    {
        ServerConfig mConfig = GameManager.gameManager.ServerCfg;
        System.DateTime now = ServerTimeHelper.GetCurDateTime();
        int days = (now - mConfig.BaiWanJiJieStartTime).Days;
        // Only days 0–5 are valid, giving six consecutive mission-data IDs that start at
        // RECEIVE_FLAG_BAIWANJIJIE.
        if (days < 0 || days > 5)
            return false;

        int nID = days + (int)EMissionDataId.RECEIVE_FLAG_BAIWANJIJIE;
        if(nID < (int)EMissionDataId.RECEIVE_FLAG_BAIWANJIJIE || nID > (int)EMissionDataId.RECEIVE_FLAG_BAIWANJIJIE_MAX_END)
            return false;

        // A stored value of exactly 1 for that day's ID is what shows the red point. Any other
        // value hides it.
        if (GetMissionMD((EMissionDataId)(nID)) == 1)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Works the same as BaiWanJiJieRedPoint, but uses the second start time and the
    /// RECEIVE_FLAG_BAIWANJIJIE2 ID range.
    /// </summary>
    public bool BaiWanJiJieRedPoint2()
    {
        ServerConfig mConfig = GameManager.gameManager.ServerCfg;
        System.DateTime now = ServerTimeHelper.GetCurDateTime();
        int days = (now - mConfig.BaiWanJiJieStartTime2).Days;
        if (days < 0 || days > 5)
            return false;

        int nID = days + (int)EMissionDataId.RECEIVE_FLAG_BAIWANJIJIE2;
        if (nID < (int)EMissionDataId.RECEIVE_FLAG_BAIWANJIJIE2 || nID > (int)EMissionDataId.RECEIVE_FLAG_BAIWANJIJIE2_MAX_END)
            return false;

        if (GetMissionMD((EMissionDataId)(nID)) == 1)
        {
            return true;
        }

        return false;
    }

    public bool JuBaoRedPoint()
    {
        bool bPen = GameManager.gameManager.PlayerDataPool.JubaoData.IsPenRedPoint();
        bool bFuDai = GameManager.gameManager.PlayerDataPool.JubaoData.IsFuDaiRedPoint();
        // The non-short-circuit | evaluates both JubaoData checks on every call.
        return bPen | bFuDai;
    }

    /// <summary>
    /// Scans stages 0 to CurrentStage-1, so Data must hold at least that many entries. A null stage
    /// ends the scan.
    /// </summary>
    public bool CheckVIPHaoLiRedPoint()
    {
        Shark.SMDVipHaoliData datas = GameManager.gameManager.PlayerDataPool.VipHaoliData;
        if (datas == null)
            return false;

        for (int i = 0; i < datas.CurrentStage; i++)
        {
            if (datas.Data[i] == null)
            { break; }
            int getnum = 0;
            for (int j = 0; j < datas.Data[i].TaskList.Count; j++)
            {
                if (j >= datas.Data[i].TaskList.Count)
                    break;
                // A task with status 1 shows the red point at once. Status 2 tasks are counted
                // toward the stage-complete test below.
                if (datas.Data[i].TaskList[j].Status == 1)
                { return true; }
                else if (datas.Data[i].TaskList[j].Status == 2)
                {
                    getnum++;
                }
            }
            // A stage whose tasks all have status 2 and whose Reward is still false shows the red
            // point. A stage with an empty task list meets this test, since 0 == 0.
            if (getnum == datas.Data[i].TaskList.Count && !datas.Data[i].Reward)
            {
                return true;
            }
        }
        return false;
    }


    #region 畅季好礼
    /// <summary>
    /// True if any Tab_ChongJiGift row has been bought but its reward is not yet claimed.
    /// </summary>
    public bool ChongJiGiftRedPoint()
    {
        List<Tab_ChongJiGift> TabList = DataInstance<Tab_ChongJiGift>.Instance.ListData;
        for (int i = 0; i < TabList.Count; i++)
        {
            if (HasBuyAndNoGet(TabList[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Applies the same test as ChongJiGiftRedPoint, but only to rows whose Id is greater than 10.
    /// </summary>
    public bool BiChongRedPoint()
    {
        List<Tab_ChongJiGift> TabList = DataInstance<Tab_ChongJiGift>.Instance.ListData;
        for (int i = 0; i < TabList.Count; i++)
        {
            if (HasBuyAndNoGet(TabList[i]) && TabList[i].Id > 10)
            {
                return true;
            }
        }
        return false;
    }

    //已购买并且未领取奖励
    private bool HasBuyAndNoGet(Tab_ChongJiGift vTab)
    {
        // Bit MDIndex of MD_CHONGJIMONTHCARD_STATE marks a claimed reward. With MDIndex 3 and a
        // state of 5 (binary 101), bit 3 (value 8) is clear, so the reward is still claimable.
        int nowValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_CHONGJIMONTHCARD_STATE);
        bool bCanGet = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_CHONGJIMONTHCARD_STATE) & (1 << vTab.MDIndex)) == 0;

        int value = 0;
        // A row counts as purchased when the mission-data counter named by its Tab_RMB row is
        // above zero. A missing RmbId or RMB row leaves value at 0, so the result is false.
        if (vTab.RmbId > 0)
        {
            Tab_RMB data = DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RmbId);
            if (data != null)
            {
                value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)data.MDId);
            }
        }

        return value > 0 && bCanGet;
    }

    //已购买
    public bool HasBiChongAllBuyAndGet()
    {
        List<Tab_ChongJiGift> TabList = DataInstance<Tab_ChongJiGift>.Instance.ListData;
        Tab_ChongJiGift curTab = null;
        for (int i = 0; i < TabList.Count; i++)
        {
            if (TabList[i].Id < 10)
            {
                continue;
            }
            curTab = TabList[i];
            if (BiChongHasBuy(curTab))
            {
                bool bHasGet = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_CHONGJIMONTHCARD_STATE) & (1 << curTab.MDIndex)) != 0;
                if (bHasGet == false)
                    return false;
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    //已购买
    private bool BiChongHasBuy(Tab_ChongJiGift vTab)
    {
        int value = 0;
        if (vTab.RmbId > 0)
        {
            Tab_RMB data = DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RmbId);
            if (data != null)
            {
                value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)data.MDId);
            }
        }

        return value > 0;
    }

    #endregion

    /// <summary>
    /// Looks at the gift rows listed in m_NewRechargeTabId. A row shows the red point when total
    /// recharge reaches its Param, its day bit is clear, and enough days have passed.
    /// </summary>
    public bool NewFirstRedPoint()
    {
        int day = -1;
        int nowValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_RECHARGE);
        // FirstRechargeTime is read as ticks. buyTime is the difference between today's
        // day-of-month and that date's day-of-month.
        int buyTime = ServerTimeHelper.GetCurDateTime().Day - new System.DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime).Day;
        for (int i = 0; i < m_NewRechargeTabId.Length; i++)
        {
            Tab_OperationActivityGift TabData = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(m_NewRechargeTabId[i]);
            if (TabData == null)
            {
                continue;
            }
            // The last two digits of the ID give the day index. ID 1302 gives day 3, which checks
            // bit 3 of the row's MDId value and needs buyTime of at least 2.
            day = (TabData.ID % 100) + 1;
            bool bCanGet = false;
            bCanGet = nowValue >= TabData.Param;
            if (bCanGet &&  (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)TabData.MDId) & (1 << day)) == 0 && buyTime >= day-1)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Type 1 rows compare the player's level with charLv. Type 2 rows compare the
    /// MD_SHENMOSHENMAOUPDATE1 value with charLv. Rows of any other type never show the red point,
    /// and a row already in BaiWanHaoLiRewardList is skipped.
    /// </summary>
    public bool BaiWanHaoLiRedPoint()
    {
        List<Tab_BaiWanHaoLi> tabList = DataInstance<Tab_BaiWanHaoLi>.Instance.ListData;
        for (int i = 0; i < tabList.Count; i++)
        {
            if (tabList[i].type == 1)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tabList[i].charLv && !HasGot(tabList[i]))
                    return true;
            }
            else if (tabList[i].type == 2)
            {
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_SHENMOSHENMAOUPDATE1) >= tabList[i].charLv && !HasGot(tabList[i]))
                    return true;
            }
        }
        return false;
    }

    private bool HasGot(Tab_BaiWanHaoLi vCurTab)
    {
        if (vCurTab == null)
            return false;

        return GameManager.gameManager.PlayerDataPool.BaiWanHaoLiRewardList.Contains(vCurTab.Id);
    }

    public bool GMHaoLiRedPoint()
    {
        GC_QianKunDuoBao dateBao = GameManager.gameManager.PlayerDataPool.GMHaoLiData;
        if (dateBao == null)
            return false;
        // Keeps only the rows for the main player's MenPai.
        List<Tab_QianKunDuoBaoBase1> useTabList = new List<Tab_QianKunDuoBaoBase1>();
        List<Tab_QianKunDuoBaoBase1> TabList = DataInstance<Tab_QianKunDuoBaoBase1>.Instance.ListData;
        for (int k = 0; k < TabList.Count; k++)
        {
            if (TabList[k].MenPai == ObjManager.GetInstance().MainPlayer.MenPai)
            {
                useTabList.Add(TabList[k]);
            }
        }

        // Here bRedPoint actually means "every listed reward is already in RewList". It starts
        // true and turns false as soon as any reward item is missing.
        bool bRedPoint = true;

        for (int i = 0; i < useTabList.Count; i++)
        {
            for (int j = 0; j < useTabList[i].RewItemListList.Count; j++)
            {
                if (!dateBao.DuoBaoData.RewList.Contains(useTabList[i].RewItemListList[j]))
                {
                    bRedPoint = false;
                }
            }
        }

        //判断是否积分足够
        int nowValue = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData.Integral;
        // The red point shows only when some reward is still uncollected and Integral is at least
        // 3000. If no rows match the MenPai, bRedPoint stays true and the result is false.
        if (bRedPoint || nowValue < 3000)
        {
            return false;
        }
        
        return true;
    }

   
    /// <summary>
    /// First checks whether any owned badge can level up, then checks whether any unowned badge can
    /// be activated. The JinHui switch is applied only to the final result.
    /// </summary>
    public bool CheckHuiJiRedPoint()
    {
        List<int> OwnBadge = new List<int>();
        bool bRedPoint = false;
        List<SMDGoldenBadgeData> date = GameManager.gameManager.PlayerDataPool.HuiJiData;
        bool bOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen , (int)FunctionSwitch.FunctionSwitch_JinHui);
        OwnBadge.Clear();
        for (int i = 0; i < date.Count; i++)
        {
            int Id = date[i].Id;
            OwnBadge.Add(Id);
            int Level = date[i].Level;
            // The level-up row ID is Id*10000 + next level, so badge 7 at level 2 looks up row
            // 70003. Having at least CostItemCount of CostItemId in the backpack is enough.
            Tab_GoldenBadgeLevelUp upTab = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(Level + 1 + Id * 10000);
            if (upTab != null)
            {
                int itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(upTab.CostItemId);
                int costNum = upTab.CostItemCount;
                if (itemNum >= costNum)
                {
                    bRedPoint = true;
                }
            }
        }
        if (bRedPoint == false)
        {
            List<Tab_GoldenBadgeBase> allGolden = DataInstance<Tab_GoldenBadgeBase>.Instance.ListData;
            for (int i = 0; i < allGolden.Count; i++)
            {
                if (OwnBadge.Contains(allGolden[i].Id))
                {
                    continue;
                }
                // An unowned badge is tested against its level-1 row, Id*10000+1.
                Tab_GoldenBadgeLevelUp upTab = DataInstance<Tab_GoldenBadgeLevelUp>.Instance.GetDataById(allGolden[i].Id * 10000 + 1);
                if (upTab != null)
                {
                    int itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(upTab.CostItemId);
                    int costNum = upTab.CostItemCount;
                    if (itemNum >= costNum)
                    {
                        bRedPoint = true;
                    }
                }
            }
        }
        return bRedPoint && bOpen;
    }

    public void CheckDestinyRedPoint()
    {
        int index = (int)FunctionSwitch.FunctionSwitch_Destiny;
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, index)) //功能是否开启
            return;

        // Any one of the three destiny panels reporting a positive condition count shows the
        // shared red point.
        bool bShow = DestinyUI_NatalChart.IsMeetCondition() > 0 || DestinyUI_Galaxy.IsMeetCondition() > 0 || DestinyUI_Spirit.IsMeetCondition() > 0;

        if(bShow)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_DestinyUI);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_DestinyUI);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    //能否领取每日奖励
    public bool CanGetDaily()
    {
        // The stored value packs a day key and a level as day*100+level. For example, 45107 gives
        // day 451 and level 7.
        int cur = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.TimeSpan_Day);
        int tabLevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.RECEIVE_DAIL_REWARD);
        int day = tabLevel / 100;
        int level = tabLevel % 100;

        // The red point shows when the stored day is older than today's key, when the current VIP
        // tab's ID is above the stored level, or when an earlier tab's reward is still unclaimed.
        bool bRedPoint = !(day >= cur && GetCurrentTab().ID <= level) || HasFirstCanGet();

        return bRedPoint;
    }

    //当前锁状态
    private Tab_VIPLevelPower GetCurrentTab()
    {
        // Walks the list from the end and returns the last row in list order whose Exp is at most
        // the player's level. It returns null if no row qualifies.
        Tab_VIPLevelPower vipTab = null;
        List<Tab_VIPLevelPower> TabList = DataInstance<Tab_VIPLevelPower>.Instance.ListData;
        for (int i = TabList.Count - 1; i >= 0; i--)
        {
            if (TabList[i].Exp <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
            {
                vipTab = TabList[i];
                break;
            }
        }
        return vipTab;
    }
    //是否有之前可领取的奖励
    private bool HasFirstCanGet()
    {
        List<Tab_VIPLevelPower> TabList = DataInstance<Tab_VIPLevelPower>.Instance.ListData;
        for (int i = 0; i < TabList.Count; i++)
        {
            // Rows with an ID above the current tab are not reachable yet. GetCurrentTab is
            // recomputed on every iteration.
            if (TabList[i].ID > GetCurrentTab().ID)
            {
                continue;
            }

            int currentFlagValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.RECEIVE_FLAG_VIPLEVEL_REWARD);
            // Shift has lower precedence than subtraction, so this tests bit ID-1. ID 3 tests mask
            // 4, and a clear bit means that tab's reward is unclaimed.
            if ((currentFlagValue & (1 << TabList[i].ID - 1)) == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only VIP power rows with a real RMBID are considered, collected in reverse list order. If
    /// any of them has reached its purchase limit (CanBuyItemByRefresh returns false), the card
    /// counts as bought. A missing Tab_RMB row also returns false there, so it counts as bought as
    /// well.
    /// </summary>
    public bool HasBuyVipCard()
    {
        List<Tab_VIPPower> vipTabList = new List<Tab_VIPPower>();
        List<Tab_VIPPower> TabList = DataInstance<Tab_VIPPower>.Instance.ListData;
        for (int i = TabList.Count - 1; i >= 0; i--)
        {
            if (TabList[i].RMBID == -1) continue;
            vipTabList.Add(TabList[i]);
        }

        for (int i = 0; i < vipTabList.Count; i++)
        {

            if (!CanBuyItemByRefresh(vipTabList[i].RMBID))
            {
                return true;
            }
        }
        return HasBuyVIP();
    }

    private bool HasBuyVIP()
    {
        bool bget = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MISSIONHASGETVIP);
        // VIP level 0 counts as not bought. So does VIP level 1 once the MISSIONHASGETVIP flag is
        // set. Any higher level counts as bought.
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 1 || (bget && GameManager.gameManager.PlayerDataPool.VipLvl == 1))
        {
            return false;
        }

        return true;
    }

    //限购 checkvalue :: refreshindex : finishCondition
    private bool CanBuyItemByRefresh(int vCurRMBID)//等级vip，道具小红点
    {
        Tab_RMB vCurTab = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vCurTab == null)
            return false;
        bool bCanBuy = true;
        int curbuytime = -1;
        int day = -1;
        int buyMaxTimes = 0;
        int nowValue = 0;
        eRefreshType refreshType = (eRefreshType)vCurTab.RefreshType;
        switch (refreshType)
        {
            case Shark.eRefreshType.Refresh_None: //没有就是无限
                break;
            case Shark.eRefreshType.Refresh_14:
                if (vCurTab.MDId < 0)
                {
                    bCanBuy = false;
                    break;
                }
                buyMaxTimes = vCurTab.LimitValue;
                curbuytime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurTab.MDId);
                // For periodic limits the mission data packs a period key and a count as
                // key*100+count. The value 451203 gives key 4512 and count 3. If today's key is
                // also 4512 and LimitValue is 3, the item cannot be bought.
                day = Shark.TimeCheckHelp.CheckRefreshTime(curbuytime / 1000, Shark.ERefreshType.TimeSpan_Day);
                // When the stored key differs from the current one, a new period has started, the
                // count is ignored and the item stays buyable.
                if ((curbuytime / 100) == day)
                {
                    nowValue = (curbuytime % 100);
                    if ((curbuytime % 100) >= vCurTab.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
            case Shark.eRefreshType.Refresh_Month:
                if (vCurTab.MDId < 0)
                {
                    bCanBuy = false;
                    break;
                }
                buyMaxTimes = vCurTab.LimitValue;
                curbuytime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurTab.MDId);
                // Works like the daily case, but computes the key with TimeSpan_Dayas.
                day = Shark.TimeCheckHelp.CheckRefreshTime(curbuytime / 1000, Shark.ERefreshType.TimeSpan_Dayas);
                if ((curbuytime / 100) == day)
                {
                    nowValue = (curbuytime % 100);
                    if ((curbuytime % 100) >= vCurTab.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
            case Shark.eRefreshType.Refresh_2:
                if (vCurTab.MDId < 0)
                {
                    bCanBuy = false;
                    break;
                }
                buyMaxTimes = vCurTab.LimitValue;
                curbuytime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurTab.MDId);
                // Works like the daily case, but computes the key with a weekly span.
                day = Shark.TimeCheckHelp.CheckRefreshTime(curbuytime / 1000, Shark.ERefreshType.TimeSpan_Week);
                if ((curbuytime / 100) == day)
                {
                    nowValue = (curbuytime % 100);
                    if ((curbuytime % 100) >= vCurTab.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
            case Shark.eRefreshType.Refresh_100:
            case Shark.eRefreshType.Refresh_200:
                if (vCurTab.MDId < 0) //不满足
                {
                    bCanBuy = false;
                    break;
                }
                buyMaxTimes = vCurTab.LimitValue;
                curbuytime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurTab.MDId);
                // These types keep a plain running total with no period key, so the whole value is
                // compared with LimitValue.
                nowValue = curbuytime;
                if (curbuytime >= vCurTab.LimitValue)
                {
                    bCanBuy = false;
                }
                break;
        }
        return bCanBuy;
    }

    public bool CheckShouChongRedPoint()
    {
        {
            // SCLst is filled once from the first-recharge gift rows. If the table has no such
            // rows, the list stays empty and the scan repeats on every call.
            if (SCLst.Count <= 0)
            {
                List<Tab_OperationActivityGift> TabList = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
                for (int i = 0; i < TabList.Count; i++)
                {
                    if ((int)eOperationActivityGiftType.eOperationActivityGift_ShouChongLiBao == TabList[i].Type)
                    {
                        SCLst.Add(TabList[i].ID);
                    }
                }
            }

            for (int i = 0; i < SCLst.Count; i++)
            {
                int Id = SCLst[i];
                if (CanGetSCActPrize(SCLst[i]))
                {
                    return true;
                }
            }
        }
        return false;
    }

    //首冲
    public bool CanGetSCActPrize(int oActId)
    {
        Tab_OperationActivityGift oTabData = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(oActId);
        if (oTabData == null) return false;

        // Works like NewFirstRedPoint, except that the day gate is oActId % 10. For an ID such as
        // 1302 this is 2, which equals day-1 whenever the last two digits are under 10.
        int buyTime = ServerTimeHelper.GetCurDateTime().Day - new System.DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime).Day;

        int day = (oTabData.ID % 100) + 1;
        bool bCanGet = false;

        int nowValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_RECHARGE);
        bCanGet = nowValue >= oTabData.Param;

        if (bCanGet && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)oTabData.MDId) & (1 << (day))) == 0 && buyTime >= (oActId % 10))
        {
            return true;
        }
        return false;
    }

    //已购买
    private bool IsBuyRMB(Tab_OperationActivityGift vOperTab, out Tab_RMB vdate)
    {
        vdate = null;
        if (vOperTab == null)
            return false;
        if (vOperTab.BuyType == 1 && vOperTab.RMBID != -1)//RMB购买
        {
            Tab_RMB data = DataInstance<Tab_RMB>.Instance.GetDataById(vOperTab.RMBID);
            if (data != null)
            {
                vdate = data;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// bBuyandGet is reassigned for every Type 17 row, so the result reflects only the last Type 17
    /// row in table order. It is false when there are none.
    /// </summary>
    public bool FirstRechargeHasAllBuyAndGet()
    {
        bool bBuyandGet = false;
        List<Tab_OperationActivityGift> TabList = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
        Tab_OperationActivityGift curTab = null;
        int vMDValue = 0;
        int vMDValueSec = 0;
        for (int i = 0; i < TabList.Count; i++)
        {
            if (TabList[i].Type != 17)
            {
                continue;
            }
            curTab = TabList[i];
            Tab_RMB rmbData;
            if (IsBuyRMB(TabList[i], out rmbData))
            {
                vMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)curTab.MDId);
                vMDValueSec = (curTab.ID % 100) + 1;
                // The row counts as done when it is an RMB gift, its purchase limit is reached,
                // and the last two digits of its MD value equal ID%100+1.
                if (!CanBuyItemByRefresh(rmbData.ID))
                {
                    if ((vMDValue % 100) == vMDValueSec)
                    {
                        bBuyandGet = true;
                    }
                    else
                        bBuyandGet = false;
                }
                else
                    bBuyandGet = false;
            }
            else
                bBuyandGet = false;
        }
        return bBuyandGet;
    }

    /// <summary>
    /// Uses only the reward rows whose Index matches the server's current DZGDrawActivityIndex.
    /// </summary>
    public bool CheckDZGDrawRed()
    {
        int hasGetMD = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_FRUIT_BOX);
        int value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_HARVEST_FRUIT_NUM);

        List<Tab_RongYaoLotteryReward> curList = new List<Tab_RongYaoLotteryReward>();
        int mCurIndex = GameManager.gameManager.ServerCfg.DZGDrawActivityIndex;
        List<Tab_RongYaoLotteryReward> pTabList = DataInstance<Tab_RongYaoLotteryReward>.Instance.ListData;
        for (int i = 0; i < pTabList.Count; i++)
        {
            if (pTabList[i].Index == mCurIndex)
            {
                curList.Add(pTabList[i]);
            }
        }

        for (int i = 0; i < curList.Count; i++)
        {
            // Bit RewardIndex-1 of MD_FRUIT_BOX marks a claimed reward, so RewardIndex 1 tests bit
            // 0. An unclaimed row shows the red point once MD_HARVEST_FRUIT_NUM reaches its
            // PointLimit.
            if ((hasGetMD & (1 << (curList[i].RewardIndex - 1))) == 0 && value >= curList[i].PointLimit)
                return true;
        }

        return false;
    }

    public bool CheckBossGBRedPoint()
    {
        byte[] open = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        if (!BitOperator.GetBitFlag(open, (int)FunctionSwitch.FunctionSwitch_WorldMap))
            return false;

        bool bRedPoint = false;
        Tab_RMB buyTab = null;
        List<Tab_GaoBaoReward> TabList = DataInstance<Tab_GaoBaoReward>.Instance.ListData;
        for (int i = 0; i < TabList.Count; i++)
        {
            // Each row is stored in mCurRewardTab so that CanGet, which takes no argument,
            // evaluates this row.
            mCurRewardTab = TabList[i];
            if (mCurRewardTab == null)
                return false;
            if (mCurRewardTab.Type == 1)//购买
            {
                if (buyTab == null)
                    return false;
                if (CanBuyItemByRefresh(buyTab.ID))
                {
                    bRedPoint = true;
                }
            }
            else
            {
                // Each non-purchase row reassigns bRedPoint from CanGet and its MFId claim flag,
                // so the value after the loop comes from the last such row processed.
                bool bHasGet = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)(mCurRewardTab.MFId));
                if (CanGet() && !bHasGet)
                {
                    bRedPoint = true;
                }
                else
                    bRedPoint = false;
            }
        }

        return bRedPoint;
    }

    /// <summary>
    /// Evaluates whatever row CheckBossGBRedPoint last stored and returns false when none is set.
    /// Types other than 2 and 3 return false.
    /// </summary>
    private bool CanGet()
    {
        if (mCurRewardTab == null)
            return false;

        if (mCurRewardTab.Type == 2)
        {
            int curtime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.RECEIVE_DROP_MONEY_IN);
            int day = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.TimeSpan_Day);
            // The drop-money counter is only meaningful when RECEIVE_DROP_MONEY_IN holds today's
            // key. On any other day, the reward is not claimable.
            if (curtime != day)
            {
                return false;
            }

            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_DROP_MONEY_NUM) >= mCurRewardTab.Param;

        }
        else if (mCurRewardTab.Type == 3)
        {
            // The boss-fight count has no day check. The stored count alone must reach Param.
            int count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_FIGHT_WORLD_MAP_BOSS_NUM);
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_FIGHT_WORLD_MAP_BOSS_NUM) >= mCurRewardTab.Param;
        }
        return false;
    }

    public bool NewWelcomeRedPoint()
    {
        // Despite its name, isGetWelfare is true while bit 0 of MD_LOGIN_OPEN_CODE_ITEM is still
        // clear, meaning the welfare has not been taken.
        bool isGetWelfare = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_LOGIN_OPEN_CODE_ITEM) & 1) == 0;
        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;

        List<Tab_OpenScreenLevel> TabList = DataInstance<Tab_OpenScreenLevel>.Instance.ListData;

        bool IsRedPoint = false;
        for (int index = 0; index < TabList.Count; ++index)
        {
            // A level row qualifies once the player reaches its level while bit ID of the same
            // mission-data value is clear.
            if (TabList[index].level <= level && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MD_LOGIN_OPEN_CODE_ITEM) & (1 << TabList[index].ID)) == 0)
            {
                IsRedPoint = true;
                break;
            }
        }

        return IsRedPoint || isGetWelfare;
    }

    /// <summary>
    /// Fires Event_CheckQQGameRedPoint with no payload. Whatever code listens for that event
    /// performs the actual check.
    /// </summary>
    private void CheckQQGameRedPoint()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CheckQQGameRedPoint, null);
    }
}
