/*
 * Decides whether red-point markers should show for many activities and player systems, using data
 * held by the GameManager singleton. The data comes from the player data pool, server config,
 * mission data, backpack and config tables. The bool Check methods return true as soon as one
 * claimable or actionable condition is found, and some combine others with short-circuit OR. The
 * void Check methods write their result into the manager's red-point sets with
 * AddOtherRedPoint/DelOtherRedPoint or AddUpAndRedPoint/DelUpAndRedPoint, and most then fire
 * Event_UpdateBottomMenuRedPoint so listeners can redraw. Time-limited checks compare
 * ServerTimeHelper's current time with start and end times in the server config.
 */
using System;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;

public partial class UpAndRedPointManager
{

    /// <summary>
    /// 星愿系統檢測紅點
    /// </summary>
    public bool CheckStarWishRedPoint()
    {
        // Bottle progress comes from the player pool, while the task rows are the whole
        // StarWishItem table and are filtered below by bottle, world level and group.
        List<SMDStarWishBottleData> bottles = GameManager.gameManager.PlayerDataPool.StarWishBottlesData;
        List<Tab_StarWishItem> taskList = DataInstance<Tab_StarWishItem>.Instance.ListData;
        int serverLevel = GameManager.gameManager.ServerCfg.StarWishWorldLevel;
        int group = GameManager.gameManager.ServerCfg.StarWishGroup;
        int starWishItemCount;

        // Only full bottles (rate of 100 or more) are considered, and each one scans every task
        // row whose RewardType equals its bottle id.
        for (int i = 0; i < bottles.Count; i++)
        {
            if (bottles[i].StarWishBottleRate >= 100)
            {
                for (int j = 0; j < taskList.Count; j++)
                {
                    if (taskList[j].RewardType == bottles[i].StarWishBottleId)
                    {
                        // The world-level bounds are inclusive: with WorldMin 50 and WorldMax 99,
                        // a server level of 50 or 99 passes and 100 is skipped.
                        if (serverLevel < taskList[j].WorldMin || serverLevel > taskList[j].WorldMax)
                        { continue; }

                        // The row's paramSec must also equal the server's star-wish group.
                        if (taskList[j].paramSec != group) { continue; }

                        // The remaining count is CountLimit minus the mission value, e.g. a limit
                        // of 3 with a value of 1 leaves 2 and shows the point; a value of 3 or
                        // more leaves nothing.
                        int curCompleteValue = taskList[j].CountLimit - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)taskList[j].MDId);
                        if (curCompleteValue > 0)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        // If no bottle task qualifies, the check falls back to the backpack count of this item id.
        starWishItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500038);

        // Holding the item only counts while the activity has not ended.
        if (!IsStarWishEnd() && starWishItemCount > 0) return true;
        return false;
    }
    /// <summary>
    /// Counts as ended unless the configured end time is strictly after the current server time, so
    /// an end time equal to now already counts as ended.
    /// </summary>
    private bool IsStarWishEnd()
    {
        bool isStarWishEnd = true;
        DateTime endTime = GameManager.gameManager.ServerCfg.StarWishEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (endTime > curTime)
        {
            isStarWishEnd = false;
        }
        return isStarWishEnd;
    }

    /// <summary>
    /// 【小鸡快跑】活动-每日挑战任务-检测红点（只检测当前活动 根据需求红点需要知道有没有奖励可以领取 可领取奖励的证明可以显示红点）
    /// </summary>
    public bool CheckChickenLittleDailyMissionRedPoint()
    {
        //没有任务数据时不显示红点
        SMDChickenFightReward data = GameManager.gameManager.PlayerDataPool.ChickenLittleMissionData;
        // Without mission data there is nothing to claim, so no red point.
        if (data == null)
        {
            return false;
        }
        // The loop is bounded by ChickenProgress, and ChickenTaskId and ChickenRewardState are
        // read at the same index, so both must be at least as long.
        var taskCount = data.ChickenProgress.Count;
        for (var i = 0; i < taskCount; i++)
        {
            // Tasks whose id has no config row are skipped rather than treated as claimable.
            var cfg = DataInstance<Tab_ActivityChickenMission>.Instance.GetDataById(data.ChickenTaskId[i]);
            if (cfg == null)
            {
                continue;
            }

            // 检查下面的所有过滤条件
            var hasFilter = false
                || data.ChickenRewardState[i] == 1 // 已经领取过
                || data.ChickenProgress[i] < cfg.limitTimes // 还未达到领取条件
            ;
            // The leading false above only lets each filter sit on its own line. A task is skipped
            // if already claimed (state 1) or its progress is below limitTimes.
            if (hasFilter)
            {
                continue;
            }

            // The first task that is unclaimed and has reached its limit decides it, e.g. progress
            // 5 with limitTimes 5 and state 0 returns true, while progress 4 would be skipped.
            return true;
        }

        return false;
    }

    /// <summary>
    /// 【小鸡快跑】累计签到【神秘礼包】-有没有礼包可以领取
    /// </summary>
    /// <returns></returns>
    public bool CheckChickenLittleMysteriousGiftRedPoint()
    {
        // No gift data means nothing to claim.
        if (GameManager.gameManager.PlayerDataPool.ChickenLittleGiftData == null)
        {
            return false;
        }
        //当前具体积分
        var curScore = GameManager.gameManager.PlayerDataPool.ChickenLittleGiftData.MysteryGiftPoint;
        // 当前可领取的奖励状态列表
        var state_list = GameManager.gameManager.PlayerDataPool.ChickenLittleGiftData.MysteryGiftRewardStatus;
        //神秘礼包开启状态
        Tab_ActivityChickenBase mActivityChickenBase = DataInstance<Tab_ActivityChickenBase>.Instance.GetDataById(1);
        // Row 1 of the chicken base table gates the whole check, so without it the result is
        // false.
        if (mActivityChickenBase != null)
        {
            //积分达到且奖励状态为0的礼包存在时显示红点
            //【神秘礼包】总数据列表
            var cfg = DataInstance<Tab_ActivityChickenGift>.Instance.ListData;
            //符合世界等级的礼包列表
            var list = MyListPool<Tab_ActivityChickenGift>.Get();
            // World level picks one of two gift sets by the last three digits of the gift ID. At
            // 250 or above, IDs ending in 250 are kept (e.g. 3250). Below 250, IDs ending in 000
            // are kept (e.g. 3000).
            var serverLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
            for (var i = 0; i < cfg.Count; ++i)
            {
                if (serverLevel >= 250)
                {
                    if (cfg[i].ID % 1000 == 250) // 符合世界等级的
                    {
                        list.Add(cfg[i]);
                    }
                }
                else
                {
                    if (cfg[i].ID % 1000 == 0) // 符合世界等级的
                    {
                        list.Add(cfg[i]);
                    }
                }
            }

            //表示 领取按钮是否显示红点
            bool isShowRedPoint = false;

            if (list.Count > 0)
            {
                // state_list is read at the same position as the filtered list, so its i-th status
                // pairs with the i-th kept gift. The first gift whose Score the current points
                // reach and whose status is 0 turns the point on.
                for (var i = 0; i < list.Count; ++i)
                {
                    //只要有一个礼包奖励可以领取就显示红点
                    if (curScore >= list[i].Score && state_list[i] == 0)
                    {
                        isShowRedPoint = true;
                        break;
                    }
                }
            }
            // The pooled list is handed back on every path that took it, because no return sits
            // between Get and Recycle.
            MyListPool<Tab_ActivityChickenGift>.Recycle(list);

            return isShowRedPoint;
        }
        return false;
    }

    /// <summary>
    /// 检查是否有贺卡的红点
    /// </summary>
    public bool CheckGreetingCardRedPoint()
    {
        // All three helpers are called before combining, and any one being true shows the
        // greeting-card point.
        bool ret1 = CardsPanelRedPoint();

        bool ret2 = CheckCardsRedPoint();

        bool ret3 = CardGiftRedPoint();

        return ret1 || ret2 || ret3;
    }

    //新春贺卡红点接口
    private bool CardsPanelRedPoint()
    {
        //充值任务有可领取的任务则显示
        int rechargeState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)2120);
        // Any positive value in this mission data slot means a recharge task reward is waiting.
        if (rechargeState > 0) return true;

        //充值档位达到3档且没领取的红点
        int price = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)2121);
        // The mission value is the recharge tier reached. Tiers 3 and 5 each show a point until
        // their own mission flag is set. E.g. tier 4 with flag 1145 set returns false, because
        // tier 5 is not reached.
        if (price >= 3 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)1145)) return true;

        //充值档位达到5档且没领取的红点
        if (price >= 5 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)1146)) return true;

        return false;
    }

    //贺卡是否有点开过 显示红点
    private bool CheckCardsRedPoint()
    {
        List<SMDGreetingCard> cardinfo = GameManager.gameManager.PlayerDataPool.GreetingCardList;

        // A null or empty card list shows nothing, and a single unopened card is enough to show
        // the point.
        if (cardinfo != null && cardinfo.Count != 0)
        {
            for (int i = 0; i < cardinfo.Count; i++)
            {
                if (!cardinfo[i].IsOpened)
                    return true;
            }
        }

        return false;
    }

    //新春礼包红点
    private bool CardGiftRedPoint()
    {
        // The point stays on for as long as this mission flag is unset.
        return !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)1147);
    }

    public bool CheckCanShowMergeActRedPoint()
    {
        // The four merge-server checks run in order and stop at the first true one.
        if (CheckMeActivityReCharge())
        {
            return true;
        }

        if (CheckMeFestivalSignIn())
        {
            return true;
        }

        if (CheckMergeTotalRechargeRedPoint())
        {
            return true;
        }

        if (CheckMergeTouZiRedPoint())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 合服充值双倍红点
    /// </summary>
    public bool CheckMeActivityReCharge()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // The window is half-open: the start time counts as inside and the end time does not.
        if (curTime >= serverConfig.MergeReChargeStartTime && curTime < serverConfig.MergeReChargeEndTime)
        {
            int state = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_ACTIVITY_RE_CHARGE);
            // Only a mission value of exactly 1 shows the point.
            if (state == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 合服先遇盛会 签到
    /// </summary>
    public bool CheckMeFestivalSignIn()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Same half-open window as the recharge check, but using the sign-in start and end times.
        if (curTime >= serverConfig.MergeSignInStartTime && curTime < serverConfig.MergeSignInEndTime)
        {
            Tab_SYHXianYuShengHuiBase _Tab_SYHXianYuShengHuiBase = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(10101);
            // Without base row 10101 the number of gift days is unknown, so no point is shown.
            if (_Tab_SYHXianYuShengHuiBase == null)
            {
                return false;
            }
            int monthSignIn = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_FESTIVAL_SIGN_IN);
            int monthSignInMark = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_FESTIVAL_SIGN_IN_MARK);
            // The number of days is EndId minus StartId, e.g. StartId 1 and EndId 8 gives days 1
            // to 7.
            int loginFestivalGiftCount = _Tab_SYHXianYuShengHuiBase.EndId - _Tab_SYHXianYuShengHuiBase.StartId;
            for (int Index = 1; Index <= loginFestivalGiftCount; Index++)
            {
                // When the mark value is nonzero, days with an index above that value are skipped.
                if (monthSignInMark != 0 && monthSignInMark < Index)
                {
                    continue;
                }
                // Days already recorded in the mark bits are skipped.
                if (!GetMergeSignInRecord(Index))
                {
                    continue;
                }
                // A day is claimable once the signed-in count reaches its index, e.g. a count of 3
                // with a mark of 0 returns true at day 1.
                if (monthSignIn >= Index)
                    return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns true when bit Index of the mark value is clear. E.g. Index 2 tests mask 4, so a mark
    /// of 6 gives false. The caller starts at 1, so bit 0 is never tested.
    /// </summary>
    private bool GetMergeSignInRecord(int Index)
    {
        int mergeSignIn = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_FESTIVAL_SIGN_IN_MARK);
        if ((mergeSignIn & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 合服充值阶梯红点
    /// </summary>
    public bool CheckMergeTotalRechargeRedPoint()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Unlike the other windows this one is closed, so a current time equal to the end time
        // still counts as inside.
        if (curTime < serverConfig.MergeTotalRechargeStartTime || curTime > serverConfig.MergeTotalRechargeEndTime)
        {
            return false;
        }
        // The RewardMD field of base row 10106 names the mission data slot whose value is the
        // reward row id looked up next.
        Tab_RechargeAndConsumeBase _Tab_RechargeAndConsumeBase = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(10106);
        if (_Tab_RechargeAndConsumeBase == null)
        {
            LogModule.ErrorLog("表RechargeAndConsumeBase ID 為104的數據不存在");
            return false;
        }
        Tab_SYHRechargeAndConsumeReward _Tab_SYHRechargeAndConsumeReward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)_Tab_RechargeAndConsumeBase.RewardMD));
        if (_Tab_SYHRechargeAndConsumeReward == null)
        {
            return false;
        }
        // GoldList holds the recharge thresholds. The claimed bits and the gold total are read
        // again on each pass.
        for (int Index = 0; Index < _Tab_SYHRechargeAndConsumeReward.GoldList.Count; Index++)
        {
            int mergeState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_TOTAL_RECHARGE_LADDER);
            int mergeNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_TOTAL_RECHARGE_LADDER_GOLD);
            // A threshold counts only when it is positive and the recharged gold has reached it,
            // so zero entries are never claimable.
            if (mergeNum >= _Tab_SYHRechargeAndConsumeReward.GoldList[Index] && _Tab_SYHRechargeAndConsumeReward.GoldList[Index] > 0)
            {
                // Bit Index of the ladder state marks that step as claimed. E.g. GoldList [100,
                // 300], gold 150 and state 0 returns true at index 0.
                if (!BitOperator.GetBitFlag(mergeState, Index))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 合服投资红点
    /// </summary>
    public bool CheckMergeTouZiRedPoint()
    {
        // The status value packs a start date as decimal digits: the value divided by 10000, plus
        // 2000, gives the year, the next two digits give the month and the last two give the day.
        int mdValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_INVESTIGATION_STATUS);
        int mfValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_INVESTIGATION_GETINFO);
        int dfValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ME_INVESTIGATION_DAY);
        List<Tab_MergeTouZi> list = DataInstance<Tab_MergeTouZi>.Instance.ListData;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // If the month is out of range, the start stays at year 1. The elapsed days then far
        // exceed 7, so no reward can pass the day window below.
        DateTime dateInitTime = new DateTime(1, 1, 1);
        //年
        int year = mdValue / 10000 + 2000;
        //月
        int m = mdValue / 100 % 100;
        if (m <= 12 && m >= 1 && year >= 1 && year <= 9999)
        {
            dateInitTime = new DateTime(mdValue / 10000 + 2000, mdValue / 100 % 100, mdValue % 100);
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
                continue;

            // ID / 100 gives the tier of the row, e.g. ID 305 belongs to tier 3, and only rows of
            // the player's tier are considered.
            if (list[i].ID / 100 != dfValue)  //确认是几档数据
                continue;

            // RewardDay doubles as the bit index in the claimed-info value.
            int index = list[i].RewardDay;  //领取的天数
            if (!BitOperator.GetBitFlag(mfValue, index))//查看天数是否领取过
            {
                // Elapsed whole days since the start date, truncated, must be at least RewardDay
                // minus 1 and at most 7.
                if ((int)(curTime - dateInitTime).TotalDays >= index - 1 && (int)(curTime - dateInitTime).TotalDays <= 7)
                {
                    // A day-0 reward can be claimed on any day inside the window.
                    if (index == 0 && !BitOperator.GetBitFlag(mfValue, index))
                    {
                        return true;
                    }
                    // Other rewards show only on their exact day, e.g. RewardDay 3 needs exactly 2
                    // elapsed days. With 3 elapsed days the outer test passes but this one fails.
                    if (index != 0 && !BitOperator.GetBitFlag(mfValue, index) && (int)(curTime - dateInitTime).TotalDays == index - 1)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 五格奇宝小红点
    /// </summary>
    public bool CheckAcWGQiBaoRedPoint()
    {
        // The decision is delegated entirely to the five-grid treasure data.
        bool result = GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CheckWGiBaoTotalRed();

        return result;
    }

    /// <summary>
    /// 开服清选特惠小红点
    /// </summary>
    public bool CheckCSQingXuanRedPoint()
    {
        // The decision is delegated entirely to the opening-sale data.
        bool result = GameManager.gameManager.PlayerDataPool.CSQingXuanData.IsRedCanShowMain();

        return result;
    }

    #region 1级界面RedPoint
    #region 魂力HuoLiRedPoint 条件：0.魂力突破 1.魂力升级 2.灵魂分解 
    /// <summary>
    /// 魂力RedPoint
    /// </summary>
    public void CheckSoulPowerRedPoint()
    {
        // While function bit 556 is off, the method returns without clearing existing marks and
        // without firing the update event.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 556))
        {
            return;
        }
        // The upgrade result is computed once and used for both sets: upgrade or decompose drives
        // the top-left mark, but only upgrade drives the up-and mark.
        bool soulPowerRedPoint = GameManager.gameManager.PlayerDataPool.SoulPowerData.CheckSoulPowerRedPoint();
        if (soulPowerRedPoint || GameManager.gameManager.PlayerDataPool.SoulPowerData.CheckDecomposeRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_SoulPower);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_SoulPower);
        }

        if (soulPowerRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_SoulPower);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_SoulPower);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    #endregion

    #region 气运RedPoint 条件：1.奇迹额外祈求次数 6.未接受Tip推送 2.活动任务完成 3.气运好礼道具是否足够
    /// <summary>
    /// 气运RedPoint
    /// </summary>
    public void CheckQiYuanRedPoint()
    {
        // While function bit 558 is off, existing marks stay untouched and no event fires.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 558))
        {
            return;
        }
        bool xingyunMark = GameManager.gameManager.PlayerDataPool.XingyunData.IsFirstExtra();
        bool xingyunMission = GameManager.gameManager.PlayerDataPool.XingyunData.HasFinishMission();
        // The blessing-item condition needs an item-type blessing whose event state is still
        // false.
        bool xingyunBlessProp = GameManager.gameManager.PlayerDataPool.XingyunData.BlessTypeIsItem() && !GameManager.gameManager.PlayerDataPool.XingyunData.BlessEventData.XingYunBlessEventState;
        // The accept condition holds if there is a pending event or the guild has not accepted.
        bool xingyunAccept = GameManager.gameManager.PlayerDataPool.XingyunData.HasEvent() || !GameManager.gameManager.PlayerDataPool.XingyunData.IsGuildAccept;
        if (xingyunMark || xingyunMission || xingyunAccept || xingyunBlessProp)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_QiYuan);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_QiYuan);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    #endregion

    #region 诸天宝轮RedPoint  
    /// <summary>
    /// True while any draw uses remain.
    /// </summary>
    public bool CheckZhuTianBaoLunRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum > 0;
    }
    #endregion

    #region 即灵RedPoint 条件：1.宝箱为领取 2.进阶可突破
    /// <summary>
    /// 即灵RedPoint
    /// </summary>
    public void CheckJiLingRedPoint()
    {
        // While function bit 560 is off, existing marks stay untouched and no event fires.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 560))
        {
            return;
        }
        bool jiLingBoxMark = GameManager.gameManager.PlayerDataPool.JiLingData.CheckBoxRedPoint();
        bool jiLingJinJie = GameManager.gameManager.PlayerDataPool.JiLingData.CheckTelvarelJieRedPoint();
        bool jiLingWuHun = GameManager.gameManager.PlayerDataPool.JiLingData.CheckWuHunRedPoint();
        bool CanGongMingRedPoint = GameManager.gameManager.PlayerDataPool.JiLingData.QiLiCanGongMing();
        bool CanLevelUpRedPoint = GameManager.gameManager.PlayerDataPool.JiLingData.QiLiCanLevelUp();
        bool HasQiLingToDec = GameManager.gameManager.PlayerDataPool.JiLingData.QiLingDec();
        bool HasTianMing = GameManager.gameManager.PlayerDataPool.JiLingData.BTianMingEnough();
        bool HasTianMingToDec = GameManager.gameManager.PlayerDataPool.JiLingData.TianMingDecom();
        bool HasEnoughItemToLevelUp = GameManager.gameManager.PlayerDataPool.JiLingData.HasEnoughAddAttrItem();
        // All nine conditions are evaluated first, and any one of them turns the top-left mark on.
        if (jiLingBoxMark || jiLingJinJie || jiLingWuHun || CanGongMingRedPoint || CanLevelUpRedPoint || HasQiLingToDec || HasTianMing || HasTianMingToDec || HasEnoughItemToLevelUp)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_JiLing);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_JiLing);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    #endregion

    #region 化神RedPoint 条件：1.化神 2.神纹 3.神之境
    /// <summary>
    /// 化神RedPoint
    /// </summary>
    public void CheckYuanShenRedPoint()
    {
        // While function bit 243 is off, existing marks stay untouched and no event fires.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 243))
        {
            return;
        }
        bool hasHuaShenRedPoint = GameManager.gameManager.PlayerDataPool.YuanShenData.CanShowYuanShenRedPoint();
        bool shiMingStoneRedPoint = GameManager.gameManager.PlayerDataPool.ShenShiData.CanAnyLevelUp();
        bool shenzhijingRedPoint = GameManager.gameManager.PlayerDataPool.YuanShenData.CanShowShenZhiTelvarelRedPoint();
        bool mainBtnRedPoint = GameManager.gameManager.PlayerDataPool.ShenShiData.CanShowCombatUpBtn();

        // The combat-up button alone drives the up-and ShenShi mark, independently of the three
        // conditions below.
        if (mainBtnRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenShi);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenShi);
        }

        // Any of the three conditions turns on the top-left HuaShen mark.
        if (hasHuaShenRedPoint || shiMingStoneRedPoint || shenzhijingRedPoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_HuaShen);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_HuaShen);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    #endregion

    public void CheckDiamondRedPoint()
    {
        // There is no early return here. When bit 572 is clear in both FunctionOpen and
        // m_FunctionOpen, all three conditions are false, so the mark is deleted and the event
        // still fires.
        bool bHasInlay = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 572) && CheckInlayRedPoint();
        if (bHasInlay || CheckGongZhenRedPoint() || CheckCuiLianRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_DiamondSystem);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_DiamondSystem);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    //淬炼-仙铸
    private bool CheckCuiLianRedPoint()
    {
        // Each helper checks bit 572 in m_FunctionOpen itself, so it can be called on its own.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 572))
        {
            return false;
        }

        bool hasCuilian = GameManager.gameManager.PlayerDataPool.m_inlayData.CheckCuiLianRedPoint();

        return hasCuilian;
    }

    //宫阵
    private bool CheckGongZhenRedPoint()
    {
        // Same bit 572 gate as the tempering check, then the palace-array check is delegated to
        // the inlay data.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 572))
        {
            return false;
        }

        bool hasGongzhen = GameManager.gameManager.PlayerDataPool.m_inlayData.CheckGongZhenRedPoint();

        return hasGongzhen;
    }

    #region 寻宝

    // 超凡寻宝：免费寻宝时间已到时显示红点
    public bool CheckChaoFanTreasureHunt()
    {
        // A free time of -1, or one at or before the current server time, means a free hunt is
        // available, e.g. a free time of 1000 with a server time of 1000 returns true.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 573)) return false;
        long tempTime = GameManager.Instance.PlayerDataPool.ChaoFanTreasureFreeTime;
        if (tempTime == -1 || tempTime <= ServerTimeHelper.CurServerTime)
        {
            return true;
        }

        return false;
    }

    //化神寻宝：免费寻宝时间已到时显示红点
    public bool CheckHuaShenTreasureHunt()
    {
        // Same free-time rule as the hunt above, gated by bit 574.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 574)) return false;
        long tempTime = GameManager.Instance.PlayerDataPool.HuaShenTreasureFreeTime;
        if (tempTime == -1 || tempTime <= ServerTimeHelper.CurServerTime)
        {
            return true;
        }

        return false;
    }

    //灵宝寻宝：免费寻宝时间已到时显示红点
    public bool CheckLingBaoTreasureHunt()
    {
        // Same free-time rule, gated by bit 575.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 575)) return false;
        long tempTime = GameManager.Instance.PlayerDataPool.LingBaoTreasureFreeTime;
        if (tempTime == -1 || tempTime <= ServerTimeHelper.CurServerTime)
        {
            return true;
        }

        return false;
    }

    //战魂寻宝：免费寻宝时间已到时显示红点
    public bool CheckZhanHunTreasureHunt()
    {
        // Same free-time rule, gated by bit 576.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 576)) return false;
        long tempTime = GameManager.Instance.PlayerDataPool.ZhanHunTreasureFreeTime;
        if (tempTime == -1 || tempTime <= ServerTimeHelper.CurServerTime)
        {
            return true;
        }

        return false;
    }

    //寻宝积分红点：背包中有寻宝积分道具
    public bool CheckJiPinTreansure()
    {
        // Any positive count of this item shows the point.
        bool tempTreasure = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014) > 0;

        return tempTreasure;
    }

    //TAB【神王殿】点击按钮闪烁（寻宝界面）
    //为了避免反复检测，提前检测红点
    public void CheckShenWangDianHunt()
    {
        // No function-open check is made here, and no update event is fired; only the top-left set
        // changes.
        if (GameManager.Instance.PlayerDataPool.ShenWangDianData.CheckShenWangDianHint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_ShenWangDian);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_ShenWangDian);
        }
    }

    #endregion
    #region 神域
    public bool CheckShenYuRedPoint()
    {
        // The null check comes first, so the two data calls below never run on missing data or
        // while bit 580 is off.
        if (GameManager.gameManager.PlayerDataPool.ShenYuData == null || !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 580))
        {
            return false;
        }
        bool salaryRedPoint = GameManager.gameManager.PlayerDataPool.ShenYuData.CanShowSalaryRedPoint();
        bool bAnyReward = GameManager.gameManager.PlayerDataPool.ShenYuData.RewardRedPoint();
        // Either salary or any reward is enough to show the point.
        return salaryRedPoint || bAnyReward;
    }
    #endregion 

    /// <summary>
    /// 新运转盘红点判断
    /// </summary>
    public bool CheckLuckyRollNewRed()
    {
        // The decision is delegated entirely to the new lucky-roll data.
        return GameManager.gameManager.PlayerDataPool.LuckyRollNewData.CheckLuckyRollRedPoint();
    }


    #region 谷神红点
    public void CheckGuShenRedPoint()
    {
        // Both guards return without changing the mark or firing the event.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 250))
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.GuShenData == null)
        {
            return;
        }

        bool bRedPoint = GameManager.gameManager.PlayerDataPool.GuShenData.CheckRedPoint();

        if (bRedPoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_GuShen);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_GuShen);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
    #endregion

    #endregion

    #region 充值寻宝刷新，抉择宝阁主界面红点

    public bool CheckQiYuanBaoGeRed()
    {
        // Twenty or more of the item shows the point straight away.
        var jueZeSocore = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);
        if (jueZeSocore >= 20) return true;

        // The stored value is multiplied by 10000 to give DateTime ticks (100 ns each), so it is
        // read as milliseconds counted from DateTime's year-1 origin.
        var endTime = new DateTime(GameManager.gameManager.PlayerDataPool.QiYuanBaoGeFreeEndTime * 10000L);
        var curTime = ServerTimeHelper.GetCurDateTime();
        // Counts of 20 or more have already returned, so any positive count is enough here. An
        // expired free time also shows the point, while a count of 0 with a future end time
        // returns false.
        if (endTime <= curTime || (jueZeSocore > 0 && jueZeSocore < 20))
        {
            return true;
        }
        return false;
    }
    #endregion
    /// <summary>
    /// 聚宝盆有没有可领取的红点
    /// </summary>
    /// <returns></returns>
    public bool CheckJuBaoPen()
    {
        //功能没解鎖 返回false
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 590))
        {
            return false;
        }
        //判断聚宝盆是否关闭
        DateTime currentTime = ServerTimeHelper.GetCurDateTime();
        DateTime jubaoPenEndTime = GameManager.gameManager.ServerCfg.JuBaoPenEndTime;
        // A negative span means the end time has passed, so an end time equal to now still counts
        // as open.
        if ((jubaoPenEndTime - currentTime).TotalSeconds < 0)
        {
            return false;
        }
        //判斷玩家數據池數據是否為空 是就返回false
        if (GameManager.gameManager.PlayerDataPool.JuBaoPenData == null) return false;
        //判断是否可以购买宝箱
        if (GameManager.gameManager.PlayerDataPool.JuBaoPenData.DrawTimes == 6) return false;
        // Starts with all 6 boxes unlocked and is lowered by the first tier the recharge has not
        // reached.
        int totalTimeCanBuy = 6; //累计充值允许购买宝箱的总次数
        Tab_JuBaoPenTreasure configTab_JuBaoPenTreasure = null;
        for (var i = 1; i <= 6; i++)
        {
            // Box ids are (Group + 1) * 100 + i, e.g. group 0 uses ids 101 to 106.
            var id = (GameManager.gameManager.PlayerDataPool.JuBaoPenData.Group + 1) * 100 + i;
            configTab_JuBaoPenTreasure = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(id);
            if (configTab_JuBaoPenTreasure == null) continue;
            // Missing rows are skipped without capping. Otherwise recharged value 250 against
            // tiers 100, 200, 300 caps buys at 2.
            if (configTab_JuBaoPenTreasure.Recharge > GameManager.gameManager.PlayerDataPool.JuBaoPenData.RechargeYuanBao)
            {
                totalTimeCanBuy = i - 1;
                break;
            }
        }
        // Buys left are the cap minus draws done, e.g. a cap of 2 after 1 draw leaves 1. Only an
        // exact 0 stops here.
        int last = Math.Min(6, totalTimeCanBuy) - GameManager.gameManager.PlayerDataPool.JuBaoPenData.DrawTimes;
        if (last == 0)
        {
            return false;
        }
        // The next box is the draw count plus 1, e.g. group 0 after 1 draw checks id 102.
        int currentTime1 = GameManager.gameManager.PlayerDataPool.JuBaoPenData.DrawTimes + 1;
        int currentTreasureId = (GameManager.gameManager.PlayerDataPool.JuBaoPenData.Group + 1) * 100 + currentTime1;
        var config = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(currentTreasureId);
        if (config == null)
        {
            return false;
        }
        // The next box must also be affordable with bound diamonds, so a Cost above the balance
        // gives no point.
        long ownMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)ECurrencyType.EMt_BindDiamond);
        //判断钻石是否足够
        if (config.Cost > ownMoney)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 检查米菈商店是否有兑换道具
    /// </summary>
    public bool CheckMiJuanShop()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Half-open window: the start time counts as inside and the end time does not.
        if (curTime >= serverConfig.MiJuanShopStartTime && curTime < serverConfig.MiJuanShopEndTime)
        {
            var list = GameManager.gameManager.PlayerDataPool.FestivalShopInfo4;
            for (int i = 0; i < list.Count; ++i)
            {
                var num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(list[i].ConsumItemId);
                // The bought-count slot is BUY_1 plus ItemIndex minus 1, so ItemIndex is 1-based,
                // e.g. ItemIndex 3 reads BUY_1 + 2.
                var missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.ME_ACTIVITY_MI_JUAN_SHOP_BUY_1 + list[i].ItemIndex - 1));
                var canExchangeCount = (list[i].CanBuyNum) - (missionValue);
                // An entry shows the point when buys remain (e.g. CanBuyNum 5 with 4 bought) and
                // the backpack holds at least ConsumNum of the cost item.
                if (canExchangeCount > 0 && list[i].ConsumNum <= num)
                {
                    return true;
                }
            }

        }
        return false;
    }

    /// <summary>
    /// 判断秘保商店是否有兑换道具
    /// </summary>
    public bool CheckMiBaoShop()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Same half-open window rule as the shop above.
        if (curTime >= serverConfig.MiBaoShopStartTime && curTime < serverConfig.MiBaoShopEndTime)
        {
            var list = GameManager.gameManager.PlayerDataPool.FestivalShopInfo5;
            for (int i = 0; i < list.Count; ++i)
            {
                var num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(list[i].ConsumItemId);
                // Same 1-based ItemIndex offset, counted from the MI_BAO_SHOP_BUY_1 slot.
                var missionValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.ME_ACTIVITY_MI_BAO_SHOP_BUY_1 + list[i].ItemIndex - 1));
                var canExchangeCount = (list[i].CanBuyNum) - (missionValue);
                if (canExchangeCount > 0 && list[i].ConsumNum <= num)
                {
                    return true;
                }
            }

        }
        return false;
    }

    /// <summary>
    /// 判断新勇对换商店是否有兑换道具
    /// </summary>
    public bool CheckXinWuDuiHuanShop()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Same half-open window rule as the shops above.
        if (curTime >= serverConfig.XinWuExchangeStartTime && curTime < serverConfig.XinWuExchangeEndTime)
        {
            var list = GameManager.gameManager.PlayerDataPool.FestivalShopInfo6;
            var backpack = GameManager.gameManager.PlayerDataPool.BackPack;
            var missions = GameManager.gameManager.MissionManager.Missions;
            for (int i = 0; i < list.Count; ++i)
            {
                var num = backpack.GetItemCountByDataId(list[i].ConsumItemId);
                // Same 1-based ItemIndex offset, counted from the XINWU_EXCHANGE_BUY_1 slot; the
                // backpack and missions are cached once before the loop.
                var missionValue = missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.ME_ACTIVITY_XINWU_EXCHANGE_BUY_1 + list[i].ItemIndex - 1));
                var canExchangeCount = (list[i].CanBuyNum) - (missionValue);
                if (canExchangeCount > 0 && list[i].ConsumNum <= num)
                {
                    return true;
                }
            }

        }
        return false;
    }

    #region 黑卡 

    public bool CheckBlackCardRewardsTask()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Half-open ticket window, and missing black-card data gives no point.
        if (curTime >= serverConfig.BlackCardTicketStartTime && curTime < serverConfig.BlackCardTicketEndTime)
        {
            SMDBlackCardData data = GameManager.gameManager.PlayerDataPool.BlackCardData;
            if (data == null) return false;
            for (int i = 0; i < data.TicketBonus.Count; i++)
            {
                // Any ticket bonus whose status equals Canget is enough.
                if (data.TicketBonus[i].Status == (int)EBlackCardRewardStauts.Canget)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 周年祈愿红点
    /// </summary>
    public bool CheckActivityPrayRedPoint()
    {
        // The decision is delegated entirely to the anniversary-prayer data.
        var isShow = GameManager.gameManager.PlayerDataPool.ActivityPrayData.CheckChangeShopRedPoint();

        return isShow;
    }

    public bool CheckBlackCardSevenDayCard()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime >= serverConfig.BlackCardBonusStartTime && curTime < serverConfig.BlackCardBonusEndTime)
        {
            SMDBlackCardData data = GameManager.gameManager.PlayerDataPool.BlackCardData;
            if (data == null) return false;
            // Each login day earns one free bonus, plus a paid bonus for VIP holders. E.g. 3 login
            // days with 3 free and 1 paid gives true for VIP and false otherwise.
            if (data.VipCard == true)
            {
                return data.FreeBonus.Count < data.LoginDays.Count || data.PayBonus.Count < data.LoginDays.Count;
            }
            else
            {
                return data.FreeBonus.Count < data.LoginDays.Count;
            }
        }
        else
            return false;
    }

    public bool CheckBlackCard()
    {
        // The ticket check runs first, and the seven-day check only runs if it is false.
        return CheckBlackCardRewardsTask() || CheckBlackCardSevenDayCard();
    }
    #endregion

    /// <summary>
    /// 通用判断指引大杀器活动是否有可领取奖励
    /// </summary>
    public bool CheckActivityDaZhiGouRedPointByBaseId(int baseId)
    {
        // The check is delegated to the shared activity data with the given base id.
        return GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData.CheckActivityRedPointByBaseId(baseId);
    }

    /// <summary>
    /// 规则灵域红点
    /// </summary>
    public void CheckGZLYRedPoint()
    {
        // While function bit 601 is off, existing marks stay untouched and no event fires.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 601))
        {
            return;
        }
        bool bRedPoint = GameManager.gameManager.PlayerDataPool.GuiZeLingYuData.CanShowGuiZeLingYuRedPoint();

        if (bRedPoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_MaiDianGZLY);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_MaiDianGZLY);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
	
    //脉点星魄
    public void CheckMaiDianStarSoul()
    {
        // While function bit 602 is off, existing marks stay untouched and no event fires.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 602))
        {
            return;
        }

        bool bRedPoint = GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.CheckMaiDianStarSoulRedPoint();

        if (bRedPoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_MaiDianStarSoul);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_MaiDianStarSoul);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    public void CheckRongYaoAwake()
    {
        // While function bit 596 is off, existing marks stay untouched and no event fires.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 596))
        {
            return;
        }

        bool bRedPoint = GameManager.gameManager.PlayerDataPool.m_AvatarData.CheckRongYaoAwakeRedPoint();

        if (bRedPoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_RongYaoAwake);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_RongYaoAwake);
        }
        //左上Main事件
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }
}
