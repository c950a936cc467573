/*
 * Decides whether each top-right activity entry should show for the current player. It combines a
 * Tab_ActivityBase table row, shared player state read through GameManager (level, function-unlock
 * bits, mission data) and time windows held on ServerConfig. IsActivityOpenById routes an activity
 * base ID to one per-activity check. Most of those checks first require the table row and
 * IsActOpenByFunc, then test server time against a window, sometimes adding a sold-out, bought or
 * reward-count test. Further helpers answer display questions for the opening-server panels and
 * turn a remaining time into text. The class keeps no state of its own, so every answer is read
 * from the global managers at the moment of the call.
 */
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class TopRightActivityData
{
    /// <summary>
    /// Resolves through GameManager on every access, so it reflects whatever ActivityTimeManager
    /// the player data pool holds when a check runs, not the one present at construction.
    /// </summary>
    private ActivityTimeManager ActivityTimeManage
    {
        get { return GameManager.gameManager.PlayerDataPool.ActivityTimeManager; }
    }
    public TopRightActivityData()
    {
        // CleanUp has an empty body, so construction does nothing beyond allocating the object.
        CleanUp();
    }

    public void CleanUp()
    {


    }

    /// <summary>
    /// 带功能开关及开启时间判定
    /// </summary>
    /// <param name="id">活动ID</param>
    /// <returns></returns>
    public bool IsActOpenByFunc(int id)
    {
        // Starts as true, and each later test can only lower it through &&. A missing table row
        // therefore means "not blocked", which differs from the per-activity checks below: they
        // return false on a missing row before calling this method.
        bool bool_rst = true;
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(id);
        if (ReferenceEquals(tab, null))
        {
            return bool_rst;
        }
        ////////////////////类型为.通用判定
        if (tab.JoinLimitType == 0)
        {
            // Only JoinLimitType 0 applies a level gate, and it needs player level >= JoinLimit.
            // For example, level 59 against JoinLimit 60 gives false. Any other JoinLimitType
            // skips the level test entirely.
            bool_rst = GameManager.gameManager.PlayerDataPool.AttrData.Level >= tab.JoinLimit;
        }
        if (tab.FunctionBaseID > 0)
        {
            // A positive FunctionBaseID is used as a bit index into the player's FunctionOpen byte
            // array, and that bit must be set for the activity to pass.
            bool_rst = bool_rst && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, tab.FunctionBaseID);
        }
        if (tab.RechargeJudgment > 0)
        {
            // Total recharge is read from mission data and must reach RechargeJudgment. For
            // example, 300 against a threshold of 500 gives false. A threshold of 0 or less skips
            // this test.
            int rechargeValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_RMBTotalCount);
            bool_rst = bool_rst && rechargeValue >= tab.RechargeJudgment;
        }

        ////////////////////类型为.活动开始时间判定
        // -1-未知 0-相对变化  1-每天  2-每天循环  3-绝对时间  4-剧情一次 5-服务器开启时间 6-开服时间
        if (tab.OpenTimeType != -1
            && (tab.OpenTimeType == 0 || tab.OpenTimeType == 1 || tab.OpenTimeType == 2
                 || tab.OpenTimeType == 5 || tab.OpenTimeType == 6 || tab.OpenTimeType == 8))
        {
            // The schedule check runs only for OpenTimeType 0, 1, 2, 5, 6 and 8. Types 3, 4, 7 and
            // -1 pass here whatever the time, so their windows must be enforced by the caller's
            // own checks.
            bool_rst = bool_rst && ActivityUtils.IsActivityTime(id);
        }

        return bool_rst;
    }

    /// <summary>
    /// 统一判定所有活动开启条件可用
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsActivityOpenById(int baseId)
    {
        // Stays false for any ID that matches no branch below, and for an ID with no
        // Tab_ActivityBase row.
        bool rst = false;
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return rst;
        }
        // Branches are tested top to bottom and the first match wins. Each branch hands the ID to
        // one dedicated check, and that check applies its own row and function tests again.
        if (baseId == 1002)
        {
            rst = IsOpenActYunGou(baseId);
        }
        else if (baseId == 1003 || baseId == 1004 || baseId == 1005 || baseId == 1006 || baseId == 1007 || baseId == 1008)
        {
            // IDs 1003 to 1008 share one check, which matches the ID against slot IDs configured
            // on ServerConfig rather than against these literals.
            rst = JugleHasYunYingAct(baseId);
        }
        else if (baseId == 1012)
        {
            rst = IsOpenActDailyRecharge(baseId);
        }
        else if (baseId == 1060)
        {
            rst = IsOpenActLimitSpecialDiscount(baseId);
        }
        else if (baseId == 1061)
        {
            rst = IsOpenActPurchaseRestitut(baseId);
        }
        else if (baseId == 1100)
        {
            rst = IsOpenActJalsaBexYiBao(baseId);
        }
        else if (baseId == 1200)
        {
            rst = IsOpenActQianKunDuoBao(baseId);
        }
        else if (baseId == 1300)
        {
            rst = IsOpenActCardTreasureHunt(baseId);
        }
        else if (baseId == 1301)
        {
            rst = IsOpenActCardRank(baseId);
        }
        else if (baseId == 1400)
        {
            rst = IsOpenActMarryPerfectLover(baseId);
        }
        else if (baseId == 1500)
        {
            rst = IsOpenActTreasureHunt(baseId);
        }
        else if (baseId == 1501)
        {
            rst = IsOpenActChickenLittle(baseId);
        }
        else if (baseId == 1700)
        {
            rst = IsOpenActStarWish(baseId);
        }
        else if (baseId == 2002)
        {
            rst = IsOpenActLuckyRoll(baseId);
        }
        else if (baseId == 2100)
        {
            rst = IsOpenActIapGift(baseId);
        }
        else if (baseId >= 2101 && baseId <= 2150)
        {
            // The range 2101 to 2150 is inclusive at both ends, so every ID in it goes to the same
            // check.
            rst = IsOpenActDaZhiGou(baseId);
        }
        else if (baseId == 2200)
        {
            rst = IsOpenActMeiRiTeHui(baseId);
        }
        else if (baseId == 2300)
        {
            rst = IsOpenActQiYuanBaoGe(baseId);
        }
        else if (baseId == 2301)
        {
            rst = IsOpenActAllPeopleTreasure(baseId);
        }
        else if (baseId == 2801)
        {
            rst = IsOpenActXianShiMiaoSha(baseId);
        }
        else if (baseId == 2803)
        {
            rst = IsOpenActXianShiTeMai(baseId);
        }
        else if (baseId == 2805)
        {
            rst = IsOpenActTelvarelPinTeHui(baseId);
        }
        else if (baseId == 2806)
        {
            rst = IsOpenActGanEnHuiKui(baseId);
        }
        else if (baseId == 2901 || baseId == 2902)
        {
            // Both 2901 and 2902 share the same check, which has no time window apart from the
            // last minute of each day.
            rst = IsOpenActJuBaoPen(baseId);
        }
        else if (baseId == 3001)
        {
            rst = IsOpenActBaiWanJiJie(baseId);
        }
        else if (baseId == 3004)
        {
            rst = IsOpenActBaiWanJiJie2(baseId);
        }
        else if (baseId == 3101)
        {
            rst = IsOpenActZaDan(baseId);
        }
        else if (baseId == 3102)
        {
            rst = IsOpenActApple(baseId);
        }
        else if (baseId == 3103)
        {
            rst = IsOpenActPray(baseId);
        }
        else if (baseId == GameManager.gameManager.ServerCfg.JianActivityBaseId)
        {
            // These three branches compare against IDs read from ServerConfig at call time. They
            // come after all the fixed literals, so a configured ID that equals an earlier literal
            // is handled by that earlier branch instead.
            rst = IsOpenActJianBaoGe(baseId);
        }
        else if (baseId == GameManager.gameManager.ServerCfg.NiuDanJiActivityBaseId)
        {
            rst = IsOpenActNiuDanJi(baseId);
        }
        else if (baseId == GameManager.gameManager.ServerCfg.DZGDrawActivityBaseId)
        {
            rst = IsOpenActDAZDraw(baseId);
        }
        else if (baseId == 3107)
        {
            rst = IsOpenConPur(baseId);
        }
        else if (baseId == 3307)
        {
            // For 3307 the answer comes entirely from XianShiMiaoSha2Enter.CheckEnterCondition.
            // baseId only mattered for the row lookup above.
            rst = XianShiMiaoSha2Enter.CheckEnterCondition();
        }
        else if (baseId == 3308)
        {
            rst = IsOpenActNewIapGift(baseId);
        }
        return rst;
    }
    /// <summary>
    /// 云购开启判定
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActYunGou(int baseId)
    {
        // The row lookup repeats work that IsActOpenByFunc also does. Here a missing row yields
        // false instead of IsActOpenByFunc's true.
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime endTime = serverCfg.YunGouEndTime;
        DateTime startTime = serverCfg.YunGouStartTime;
        // The window is half-open: the activity is open at exactly startTime and closed at exactly
        // endTime.
        if(nowTime >= startTime && nowTime < endTime){
            return true;
        }
        return false;
    }

    public bool JugleHasYunYingAct(int ActivityBaseId)
    {
        // Unlike the other checks, this one does not tie a single window to the ID. It scans many
        // server-configured activity slots to see whether any of them currently carries the ID.
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(ActivityBaseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(ActivityBaseId))
        {
            return false;
        }

        // Every block below pairs one server window with the activity base ID configured for that
        // slot. The numeric labels above the blocks are comments only: matching is done solely
        // against the ServerConfig ID fields.
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();

        // Stays false. A true result comes only from one of the early returns, at the first block
        // whose window contains now and whose configured ID equals ActivityBaseId.
        bool isOpen = false;
        //1003
        if (nowTime >= serverCfg.ActivityRechargeStart && nowTime < serverCfg.ActivityRechargeEnd
            && serverCfg.RechargeActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        //1004
        if (nowTime >= serverCfg.ActivityFireWorksStart && nowTime < serverCfg.ActivityFireWorksEnd
            && serverCfg.FireWorkActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        //1005
        if (nowTime >= serverCfg.ActivityAllPeopleStart && nowTime < serverCfg.ActivityAllPeopleEnd
            && serverCfg.AllPeopleActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        //1006
        if (nowTime >= serverCfg.ActivityRankStart && nowTime < serverCfg.ActivityRankEnd
            && serverCfg.RankActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        //1007
        if (nowTime >= serverCfg.TreasurePlaceStartTime && nowTime < serverCfg.TreasurePlaceEndTime
            && serverCfg.JiuTianActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        //1008
        if (nowTime >= serverCfg.OneRechargeStartTime && nowTime < serverCfg.OneRechargeEndTime
            && serverCfg.OneRechargeActivityBaseId == ActivityBaseId)
        {
            return true;
        }

        //1009
        if (nowTime >= serverCfg.OneConsumeStartTime && nowTime < serverCfg.OneConsumeEndTime
            && serverCfg.OneConsumeActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        //1010
        if (nowTime >= serverCfg.TotalRechargeStartTime && nowTime < serverCfg.TotalRechargeEndTime
            && serverCfg.TotalRechargeActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        //1011
        if (nowTime >= serverCfg.TotalConsumeStartTime && nowTime < serverCfg.TotalConsumeEndTime
            && serverCfg.TotalConsumeActivityBaseId == ActivityBaseId)
        {
            return true;
        }

        //1013
        if (nowTime >= serverCfg.TianXingBaoGeStartTime && nowTime < serverCfg.TianXingBaoGeEndTime
            && serverCfg.TianXingActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        //1020
        if (nowTime >= serverCfg.XianShiQiangGouOpenTime && nowTime < serverCfg.XianShiQiangGouEndTime
            && serverCfg.XianShiActivityBaseId == ActivityBaseId)
        {
            return true;
        }

        //2800
        if (nowTime >= serverCfg.FestivalSignInStart && nowTime < serverCfg.FestivalSignInEnd
            && serverCfg.SignInActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FestivalSignInStart2 && nowTime < serverCfg.FestivalSignInEnd2
            && serverCfg.SignInActivityBaseId2 == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FestivalMonsterStart && nowTime < serverCfg.FestivalMonsterEnd
            && serverCfg.FesMonsterActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FestivalDropStart && nowTime < serverCfg.FestivalDropEnd
            && serverCfg.FesDropActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FestivalDropStart2 && nowTime < serverCfg.FestivalDropEnd2
            && serverCfg.FesDropActivityBaseId2 == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FestivalDropStart3 && nowTime < serverCfg.FestivalDropEnd3
            && serverCfg.FesDropActivityBaseId3 == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FestivalShopStart && nowTime < serverCfg.FestivalShopEnd
            && serverCfg.FesShopActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FestivalShopStart2 && nowTime < serverCfg.FestivalShopEnd2
            && serverCfg.FesShopActivityBaseId2 == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FestivalShopStart3 && nowTime < serverCfg.FestivalShopEnd3
            && serverCfg.FesShopActivityBaseId3 == ActivityBaseId)
        {
            return true;
        }
        if (nowTime >= serverCfg.FesCarnivalStartTime && nowTime < serverCfg.FesCarnivalEndTime
            && serverCfg.FesCarnicalActBaseId == ActivityBaseId)
        { // 3110
            return true;
        }
        if (nowTime >= serverCfg.FesRandomShopStartTime && nowTime < serverCfg.FesRandomShopEndTime
            && serverCfg.FesRandomShopActivityBaseId == ActivityBaseId)
        {//3109
            return true;
        }
        if (nowTime >= serverCfg.ExpAddStartTime && nowTime < serverCfg.ExpAddEndTime
            && serverCfg.ExpAddActivityId == ActivityBaseId)
        {//3111
            return true;
        }
        if (nowTime >= serverCfg.ExpAddStartTime2 && nowTime < serverCfg.ExpAddEndTime2
            && serverCfg.ExpAddActivityId2 == ActivityBaseId)
        {//3111
            return true;
        }
        if (nowTime >= serverCfg.JianBaoGeStartTime && nowTime < serverCfg.JianBaoGeEndTime
            && serverCfg.JianActivityBaseId == ActivityBaseId)
        {//3113
            return true;
        }
        if (nowTime >= serverCfg.NiuDanJiStartTime && nowTime < serverCfg.NiuDanJiEndTime
            && serverCfg.NiuDanJiActivityBaseId == ActivityBaseId)
        {//3114
            return true;
        }
        if (nowTime >= serverCfg.DZGDrawStartTime && nowTime < serverCfg.DZGDrawEndTime
            && serverCfg.DZGDrawActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        // The last test asks ActivityTimeManager whether group 33 has an open activity and whether
        // that group's current activity ID equals ActivityBaseId. It uses no ServerConfig window.
        if (ActivityTimeManage.GetOpenActivityByGroup(33) && ActivityBaseId == ActivityTimeManage.GetActivityABId(33))
        {
            //3305 每日抢购3305-3306 
            return true;
        }
        return isOpen;
    }
    /// <summary>
    /// 每日充值开启判定
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActDailyRecharge(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();

        // Only the DailyRecharge window is checked. baseId is not compared with any configured ID.
        if (nowTime >= serverCfg.DailyRechargeStart && nowTime < serverCfg.DailyRechargeEnd)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 限时特价礼包开启判定
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActLimitSpecialDiscount(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        // The activity counts as open if any row of the time-limited bag table passes
        // LimitSpecialDiscount.CheckOpenState. The loop stops at the first such row, and an empty
        // table gives false.
        List<Tab_TimeLimitBag> listData = DataInstance<Tab_TimeLimitBag>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            if (LimitSpecialDiscount.CheckOpenState(listData[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 开服限定礼包開啟判定
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActPurchaseRestitut(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime endTime = serverCfg.LingYuanGouEnd;
        DateTime startTime = serverCfg.LingYuanGouStart;
        // Uses the LingYuanGou start and end fields as a half-open window.
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 太古遗宝
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActJalsaBexYiBao(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }
        // A negative end time means the server has sent no JalsaBex window, and it is treated as
        // closed.
        if (GameManager.gameManager.PlayerDataPool.JalsaBexRelicEndTime < 0)
        {
            return false;
        }

        // Multiplying by 10000 turns milliseconds into DateTime ticks, since one tick is 100 ns.
        // Because new DateTime(ticks) counts from year 1, the stored value must count from that
        // same origin. For example, 5 becomes 50,000 ticks.
        DateTime endTime = new DateTime(GameManager.gameManager.PlayerDataPool.JalsaBexRelicEndTime * 10000);
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // The end time is inclusive here (>=), unlike the half-open windows elsewhere. Even inside
        // the window, the entry shows only while at least one item can still be bought.
        if (endTime >= nowTime)
        {
            //所有商品剩余量为0则红点消失
            if (!CheckJalsaBexYiBaoItemIsSellOut())
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns true when no item is still buyable. An empty JalsaBexRelicData list, or rows missing
    /// from the shop table, count as sold out.
    /// </summary>
    private bool CheckJalsaBexYiBaoItemIsSellOut()
    {
        bool IsSellOut = true;
        // Rows in JalsaBexRelicData whose TabId has no shop-table row are skipped, so they can
        // never make the result false.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.JalsaBexRelicData.Count; i++)
        {
            Tab_JalsaBexRelicShopItem ParentItem = DataInstance<Tab_JalsaBexRelicShopItem>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.JalsaBexRelicData[i].TabId);
            if (ReferenceEquals(ParentItem, null))
            {
                continue;
            }
            // Remaining stock is LimitBuyNum minus BuyCount. A limit of 5 with 3 bought leaves 2
            // and goes on to the validity test, while 5 with 5 bought leaves 0 and the row is
            // ignored.
            if (ParentItem.LimitBuyNum - GameManager.gameManager.PlayerDataPool.JalsaBexRelicData[i].BuyCount > 0)
            {
                // ItemValidTime uses the same millisecond-to-ticks scaling as JalsaBexRelicEndTime.
                DateTime itemValidTime = new DateTime(GameManager.gameManager.PlayerDataPool.JalsaBexRelicData[i].ItemValidTime * 10000);
                DateTime nowTime = ServerTimeHelper.GetCurDateTime();
                // The item's validity is also inclusive of its end. The first item that is both in
                // stock and still valid ends the scan with "not sold out".
                if (itemValidTime >= nowTime)
                {
                    IsSellOut = false;
                    break;
                }
            }
        }
        return IsSellOut;
    }

    /// <summary>
    /// 乾坤夺宝
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActQianKunDuoBao(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }
        // If no QianKunDuoBao data has arrived in the pool, the method falls through to false.
        GC_QianKunDuoBao pb = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        if (pb != null)
        {//ActContinueTime == 是活动结束时间
            long endTime = pb.ActContinueTime;

            // ActContinueTime is divided by 10000 before it is compared with
            // ServerTimeHelper.CurServerTime, which is the opposite direction from the ×10000 used
            // for the JalsaBex fields. The comparison is strict, so the activity is closed once
            // CurServerTime reaches the scaled value.
            if (endTime / 10000 > ServerTimeHelper.CurServerTime)
            {
                // Config row 1 sets how many rewards exist. The entry stays open while fewer have
                // been claimed: 3 claimed of 8 configured gives true, and 8 of 8 gives false.
                int cfgRewCount = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
                if (pb.DuoBaoData.RewList.Count < cfgRewCount)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 集卡寻宝开启判定
    /// </summary>
    /// <returns></returns>
    public bool IsOpenActCardTreasureHunt(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime endTime = serverCfg.CardTreasureHuntEndTime;
        DateTime startTime = serverCfg.CardTreasureHuntStartTime;

        // A plain half-open window built from the CardTreasureHunt fields.
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }



    /// <summary>
    /// 集卡排行
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActCardRank(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        // Once this mission flag is set, the entry is hidden whatever the server window says.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.KP_ActivityHecheng))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        // The field named ContinueTime serves as the exclusive end of the window.
        DateTime endTime = serverCfg.CardRankActivityContinueTime;
        DateTime startTime = serverCfg.CardRankActivityStartTime;
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 完美情侣开启判定
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActMarryPerfectLover(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime endTime = serverCfg.MarryPerfectLoverEnd;
        DateTime startTime = serverCfg.MarryPerfectLoverStart;
        // A plain half-open window built from the MarryPerfectLover fields.
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }



    /// <summary>
    /// 夺宝活动
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActTreasureHunt(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.ActivityTreasureHuntStart;
        DateTime endTime = serverCfg.ActivityTreasureHuntEnd;

        // A plain half-open window built from the ActivityTreasureHunt fields. No ID is compared.
        if (nowTime >= startTime && nowTime < endTime)
        {
            //开启判断少点 老版本说活动是开着的，结果入口按钮没出来
            return true;
        }
        return false;
    }

    /// <summary>
    /// 锦鸡赠礼
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActChickenLittle(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.ChickenLittleStartTime;
        DateTime endTime = serverCfg.ChickenLittleEndTime;

        // Besides the window, the server's configured ChickenLittleId must equal baseId, so only
        // the configured ID shows.
        if (nowTime >= startTime && nowTime < endTime && serverCfg.ChickenLittleId == baseId)
        {
            //开启判断少点 老版本说活动是开着的，结果入口按钮没出来
            return true;
        }
        return false;
    }
    /// <summary>
    /// 星望祈愿
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActStarWish(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.StarWishStartTime;
        // The end is pushed one day later. For example, an end of midnight on the 10th keeps the
        // entry open until midnight on the 11th.
        DateTime endTime = serverCfg.StarWishEndTime.AddDays(1); //结束时间加1天

        // The configured StarWishId must also equal baseId.
        if (nowTime >= startTime && nowTime < endTime && serverCfg.StarWishId == baseId)
        {
            //开启判断少点 老版本说活动是开着的，结果入口按钮没出来
            return true;
        }
        return false;
    }
    /// <summary>
    /// 幸运翻牌
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActLuckyRoll(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.LuckyRollStartTime;
        DateTime endTime = serverCfg.LuckyRollEndTime;

        // A plain half-open window built from the LuckyRoll fields.
        if (nowTime >= startTime && nowTime < endTime)
        {
            //开启判断少点 老版本说活动是开着的，结果入口按钮没出来
            return true;
        }
        return false;
    }
    /// <summary>
    /// 破釜沉舟①
    /// </summary>
    /// <param name="activityBaseId"></param>
    /// <returns></returns>
    public bool IsOpenActIapGift(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        if (GameManager.gameManager.ServerCfg.IapGiftEndTime.Ticks < 0)
        {
            return false;
        }
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();

        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime endTime = serverCfg.IapGiftEndTime;

        // Only an end time is used, so the entry is open at any moment before IapGiftEndTime and
        // closed from that instant on.
        if (nowTime < endTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 大转轮图标才这里判定
    /// </summary>
    /// <param name="activityBaseId"></param>
    /// <returns></returns>
    public bool IsOpenActDaZhiGou(int baseId)
    {
        // The range is checked again here, so a direct call with an ID outside 2101 to 2150
        // returns false without any lookup.
        if (baseId >= 2101 && baseId <= 2150)
        {
            Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
            if (ReferenceEquals(tab, null))
            {
                return false;
            }
            if (!IsActOpenByFunc(baseId))
            {
                return false;
            }

            bool isOpen = GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData.IsOpenActivityByBaseId(baseId);
            bool isBought = GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData.IsBought(baseId);
            // Both answers come from the pool's DaZhiGou data for this ID. The entry shows while
            // that activity is open and not yet bought, and buying it hides the entry.
            if (isOpen && !isBought)
            {
                return true;
            }

        }
        return false;
    }
    /// <summary>
    /// 每日特惠
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActMeiRiTeHui(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        // The server open date is cut to midnight. The window then runs from 00:01 on the open day
        // to midnight seven days later. For example, opening at 14:30 on the 5th gives 00:01 on
        // the 5th up to 00:00 on the 12th.
        DateTime openServerTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        int day = 7;
        DateTime dtDayLater = openServerTime.AddDays(day);
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        if (dtDayLater >= nowTime)
        {
            DateTime startTime = openServerTime.AddMinutes(1);
            if (nowTime >= startTime && nowTime < dtDayLater)
            {

                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 祈愿宝阁
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActQiYuanBaoGe(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        // Function row 592 supplies the bit index through UnlockParam. If that row is missing, the
        // feature counts as unlocked and only the window decides.
        Tab_FunctionBase tabFunctionOpen = DataInstance<Tab_FunctionBase>.Instance.GetDataById(592);
        byte[] bytFunctionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        bool IsOpen = tabFunctionOpen == null || BitOperator.GetBitFlag(bytFunctionOpen, tabFunctionOpen.UnlockParam);
        if (!IsOpen)
        {
            return false;
        }
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.QiYuanBaoGeStartTime;
        DateTime endTime = serverCfg.QiYuanBaoGeEndTime;
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 人人夺宝
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActAllPeopleTreasure(int baseId)
    {

        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        // Reads the LuckyRoll window fields, so this entry opens and closes together with
        // IsOpenActLuckyRoll's window.
        DateTime startTime = serverCfg.LuckyRollStartTime;
        DateTime endTime = serverCfg.LuckyRollEndTime;
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 8.10 限时秒杀
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActXianShiMiaoSha(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        // Skips IsActOpenByFunc. Openness comes from ActivityUtils.IsXianshiActOopen with 21 as
        // the second argument, and the entry hides once the player has bought.
        bool isOpen = ActivityUtils.IsXianshiActOopen(baseId, 21);
        bool bought = GameManager.gameManager.PlayerDataPool.XianShiMiaoShaData.IsBought();
        if (isOpen && !bought)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 8.30 限时特卖
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActXianShiTeMai(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        // Same helper as above with 23 as the second argument, and with no bought test.
        bool isOpen = ActivityUtils.IsXianshiActOopen(baseId, 23);
        if (isOpen)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 8.50 精品特惠
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActTelvarelPinTeHui(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        // Same helper with 25 as the second argument. Nothing else is checked after the row
        // lookup.
        bool isOpen = ActivityUtils.IsXianshiActOopen(baseId, 25);
        if (isOpen)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 8.60 感恩回馈
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActGanEnHuiKui(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        // Same helper with 26 as the second argument.
        bool isOpen = ActivityUtils.IsXianshiActOopen(baseId, 26);
        if (isOpen)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 9.01 9.02 聚宝盆
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActJuBaoPen(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        // tab.ID belongs to the row fetched with baseId, so this is the same gate the other checks
        // apply.
        if (!IsActOpenByFunc(tab.ID))
        {
            return false;
        }
        var now = ServerTimeHelper.GetCurDateTime();
        // Hides the entry during the last minute of each server day, 23:59:00 up to midnight.
        // Outside that minute it has no window at all.
        if (now.Hour == 23 && now.Minute >= 59 && now.Hour < 24)//当天最后一分钟不显示
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 万箭齐发
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActBaiWanJiJie(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.BaiWanJiJieStartTime;
        DateTime endTime = serverCfg.BaiWanJiJieEndTime;
        // The server window alone is not enough: the entry must also be past 00:01 on the current
        // day.
        bool actOpen = nowTime >= startTime && nowTime < endTime;
        // padDay is today's midnight plus one minute. So at 00:00:30 the result is false even
        // inside the window, and from 00:01 on it follows the window.
        DateTime padDay = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day).AddMinutes(1);
        if (actOpen && nowTime >= padDay)//当天开启活动之后1分钟才提示，防止策划改时间了
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 万剑齐发
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActBaiWanJiJie2(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.BaiWanJiJieStartTime2;
        DateTime endTime = serverCfg.BaiWanJiJieEndTime2;
        // Identical logic to IsOpenActBaiWanJiJie, using the second set of window fields.
        bool actOpen = nowTime >= startTime && nowTime < endTime;
        DateTime padDay = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day).AddMinutes(1);
        if (actOpen && nowTime >= padDay)//当天开启活动之后1分钟才提示，防止策划改时间了
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 扎蛋
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActZaDan(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.ActivityEggStartTime;
        DateTime endTime = serverCfg.ActivityEggEndTime;
        // A plain half-open window built from the ActivityEgg fields.
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 苹果
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool IsOpenActApple(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.ActivityAppleStartTime;
        DateTime endTime = serverCfg.ActivityAppleEndTime;
        // A plain half-open window built from the ActivityApple fields.
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 祈神
    /// </summary>
    /// <param name="activityBaseId"></param>
    /// <returns></returns>
    public bool IsOpenActPray(int activityBaseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(activityBaseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(activityBaseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.ActivityPrayStartTime;
        DateTime endTime = serverCfg.ActivityPrayEndTime;
        // A plain half-open window built from the ActivityPray fields.
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 开服 - 剑宝阁
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActJianBaoGe(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        // A level stored in mission data picks the SYHJianBaoGe row. With no row for that level
        // the entry stays hidden.
        int JianActLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_JianActLv);
        Tab_SYHJianBaoGe tabSYH = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(JianActLv);
        if (ReferenceEquals(tabSYH, null))
        {
            return false;
        }

        // The server level, not the player level, must reach the row's LevelLimit before the
        // window is even checked.
        int svLv = GameManager.gameManager.PlayerDataPool.ServerLevel;
        if (svLv < tabSYH.LevelLimit)
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.JianBaoGeStartTime;
        DateTime endTime = serverCfg.JianBaoGeEndTime;
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 开服 - 扭蛋机
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActNiuDanJi(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        // Only the existence of a SYHNiuDanJi row for the stored level matters here. Its fields
        // are not compared.
        int level = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_NDJActLv);
        Tab_SYHNiuDanJi tab_SYHNDJ = DataInstance<Tab_SYHNiuDanJi>.Instance.GetDataById(level);
        if (ReferenceEquals(tab_SYHNDJ, null))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.NiuDanJiStartTime;
        DateTime endTime = serverCfg.NiuDanJiEndTime;
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 开服 - 大富豪转盘
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActDAZDraw(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime startTime = serverCfg.DZGDrawStartTime;
        DateTime endTime = serverCfg.DZGDrawEndTime;
        // Uses the same DZGDraw window that JugleHasYunYingAct also tests for the configured draw
        // slot.
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 开服 - 连充好礼
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenConPur(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // The window runs from today's midnight to the next midnight, which contains the current
        // time by construction. The result therefore depends only on the row and IsActOpenByFunc.
        DateTime startTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, 0, 0, 0);
        DateTime endTime = startTime.AddDays(1);
        if (nowTime >= startTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 重击好礼
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActChongJiGift(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }
        if (GameManager.gameManager.ServerCfg.ChongJiActivity == null ||
            GameManager.gameManager.ServerCfg.ChongJiActivity.EndTime < 0)
        {
            return false;
        }

        // ChongJiActivity.EndTime is used directly as DateTime ticks, with no ×10000 scaling as in
        // the JalsaBex fields. A negative value, or no ChongJiActivity at all, means closed.
        DateTime endTime = new DateTime(GameManager.gameManager.ServerCfg.ChongJiActivity.EndTime);
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // Inclusive end: the entry still shows at the exact EndTime instant.
        if (endTime >= nowTime)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 开局豪礼
    /// </summary>
    /// <param name="eId"></param>
    /// <returns></returns>
    public bool IsOpenActNewIapGift(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        if (GameManager.gameManager.ServerCfg.NewIapGiftEndTime.Ticks < 0)
        {
            return false;
        }
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();

        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime endTime = serverCfg.NewIapGiftEndTime;

        // Only an end time is used, as in IsOpenActIapGift, so the entry is open until
        // NewIapGiftEndTime is reached.
        if (nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 星御赛车入口
    /// </summary>
    /// <returns></returns>
    public bool IsOpenActXingYuRacing(int baseId)
    {
        Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (ReferenceEquals(tab, null))
        {
            return false;
        }
        if (!IsActOpenByFunc(baseId))
        {
            return false;
        }

        // The result is the negation: this returns true when CheckFuncOpenTime(false) reports
        // false.
        bool isOpen = GameManager.gameManager.XingYuRacingManager.CheckFuncOpenTime(false);

        return !isOpen;
    }

    /// <summary>
    /// 开服基金
    /// </summary>
    /// <returns></returns>
    public bool IsOpenKaiFuPanel()
    {
        // The server open date is cut to midnight before days are added, so the time of day of the
        // opening does not shift the deadline.
        DateTime openServerTime = new DateTime(
        GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
        GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
        GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        Tab_ClientConfig cfgKaiFuDay = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8002);
        // Config row 8002 can only lengthen the period. Param 12 gives 12 days, while Param 5
        // keeps the default of 9.
        int dayConfig = 9;
        if (cfgKaiFuDay.Param > 9) dayConfig = cfgKaiFuDay.Param;
        openServerTime = openServerTime.AddDays(dayConfig);//连开9天
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = openServerTime - nowTime;
        // The check is inclusive: the panel shows while now is at or before the open-day midnight
        // plus the day count. For example, with 9 days it shows up to exactly midnight nine days
        // after opening.
        if (ts.TotalDays >= 0)
        {
            return true;
        }
        return false;
    }
    public bool IsGetAllNewShouChongReward()
    {    //全部大于1才会显示在开服活动界面，小于一只显示 【更多】 用来提示玩家
        // Day holds the new-first-recharge day count from mission data, which sets how many of the
        // gift rows below have become available.
        int Day = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.KP_NewShouChongDay);
        // Covers gift rows 700, 701 and 702. A missing row is skipped and cannot make the result
        // false.
        for (int i = 700; i <= 702; i++)
        {
            Tab_OperationActivityGift tab_gift = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(i);
            if (tab_gift != null)
            {
                bool _IfDay = false;
                // Row 700 becomes available on any day count above 0. The other rows need the
                // count to reach their Param.
                if (tab_gift.ID == 700)   //生冲财神每天特大优惠 ：开服活动中第1天开启
                {
                    _IfDay = Day > 0;
                }
                else   //其他7日活动库：开服活动中第4天开启(首充3天后才能展示）
                {
                    _IfDay = Day >= tab_gift.Param;
                }

                // Each row maps to bit (ID − 699) of the claim mask, so 700, 701 and 702 map to
                // bits 1, 2 and 3. An available row with a clear bit still has an unclaimed
                // reward.
                bool _Receive = _IfDay && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_KaifuNewShouChongBitMask) & (1 << (tab_gift.ID - 699))) == 0;

                // Returns false at the first present row that is either not yet available or still
                // unclaimed. True comes only when every present row is available and claimed.
                if (!_IfDay)   //早于开服天数
                {
                    return false;
                }
                if (_Receive)  //领取奖励
                {
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// VIP好礼
    /// </summary>
    /// <returns></returns>
    public bool IsShowVipHaoli()
    {
        //全部大于1才会显示在开服活动界面，小于一只显示 【更多】 用来提示玩家
        SMDVipHaoliData vipData = GameManager.gameManager.PlayerDataPool.VipHaoliData;
        // Shows when no VIP gift data exists, or when the entry at index 6 of Data is not marked
        // as rewarded.
        if (vipData == null || vipData.Data[6].Reward == false)
        {
            return true;
        }
        return false;
    }

    public bool IsShowForeverVIP()
    {
        // Uses row 42003 of the RMB table. If the row is missing the result is false, and
        // otherwise the entry shows while the mission count named by the row's MDId is zero or
        // less.
        Tab_RMB tabRmb = DataInstance<Tab_RMB>.Instance.GetDataById(42003);
        if (tabRmb != null)
        {
            //服务器的mdid从1000开始，tab_rmb的mdid从0开始，客户端需要用tab_rmb的mdid+MDI_RMBCount       
            int haveCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(tabRmb.MDId));
            if (haveCount <= 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsShowShenWangZhanJia()
    {
        List<Tab_TheInherit> tabSWZJ = DataInstance<Tab_TheInherit>.Instance.ListData;
        int curSWZJId = GameManager.gameManager.PlayerDataPool.InheritData.SectionId;
        // Inheritance counts as finished once SectionId reaches the number of rows in the inherit
        // table. For example, SectionId 10 with 10 rows is finished.
        bool inheritEnd = curSWZJId >= tabSWZJ.Count;
        if (inheritEnd)
        {
            // After the inheritance has finished, the player's attribute level, read through
            // GameManager.Instance, must also be at least 500.
            int svLevel = GameManager.Instance.PlayerDataPool.AttrData.Level;
            if (svLevel >= 500)
            {
                return true;
            }
        }
        return false;
    }

    public int GetSevenMaxDays()
    {
        // The mission value packs two numbers: the low two digits are a day count, and the value
        // divided by 100 is the last recorded date. So a stored L×100 + n yields n here.
        int sevenDays = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.KP_Seven_DayLogin) % 100;   // last days
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // (year×10000 + month×100 + day) mod 1,000,000 keeps the last two year digits and gives a
        // YYMMDD number comparable with the stored date.
        int nowDay = (nowTime.Year * 10000 + nowTime.Month * 100 + nowTime.Day) % 1000000;
        int lastTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.KP_Seven_DayLogin) / 100;
        // A later calendar day adds one to the count, so n = 7 with a stored date before today
        // returns 8. A stored date of 0, meaning none was recorded, adds nothing.
        if (nowDay > lastTime && lastTime > 0)
        {
            sevenDays++;
        }
        return sevenDays;
    }
    public bool SevenDaysRedPoint()
    {
        // Function bit 162 must be unlocked, otherwise no red point is shown.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 162))
        {
            return false;
        }
        bool rtn = false;
        List<Tab_OperationActivityList> activityList = DataInstance<Tab_OperationActivityList>.Instance.ListData;
        for (int i = 0; i < activityList.Count; i++)
        {
            Tab_OperationActivityList cfg = activityList[i];
            // Only rows with GiftType 0 start the scan. Each such row repeats the same scan, and
            // the first hit returns. With no GiftType 0 row the result is false.
            if (cfg.GiftType == 0)
            {
                //处理下7日活动如果点击了查看，观看天数至少是7天，活动第二天就可领取活动奖励  
                int DayLimit = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.KP_Seven_DayLogin) % 100;
                if (DayLimit >= 14)
                {
                    DayLimit = 14;
                }
                // The claim bitmask uses bit j for day j. A set bit means that day's reward has
                // already been taken.
                int hasGet = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_KPSevendayGetReward);
                for (int j = 0; j < 14; j++)
                {
                    if (!BitOperator.GetBitFlag(hasGet, j))
                    {
                        // An unclaimed day lights the red point once it is below the reachable day
                        // count. For example, with 3 days reached and bits 0 and 1 set, bit 2 is
                        // clear and the result is true.
                        if (j < GetSevenMaxDays() && j < 14)//当前天数 大于0，小于14，没有领取
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return rtn;
    }

    public bool IsShowTowerUI()
    {
        int towerFloor = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_NiuQiShaMaStep);
        // A stored value of 1 is treated as 101 before the roll-over test.
        if (towerFloor == 1)
        {
            towerFloor = 101;
        }
        // When the last two digits exceed 8, the value rolls to the next hundred plus one: 309
        // becomes 401, and 12009 becomes 13001.
        if (towerFloor % 100 > 8)
        {
            towerFloor = (towerFloor / 100 + 1) * 100 + 1;
        }
        // The UI shows while the normalised value is below 12008. For example, 12007 shows, and
        // 12009, which rolls to 13001, does not.
        if (towerFloor < 12008)
        {
            return true;
        }
        return false;
    }
    public bool IsShowRechargeMore()
    {
        bool isAllGet = true;
        // Tests bits 1 to 3 of the recharge claim mask. Any clear bit means not all three have
        // been taken.
        for (int i = 1; i <= 3; i++)
        {

            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Kp_Chongzhi_IsGet) & (1 << i)) == 0)
            {
                isAllGet = false;
                break;
            }
        }
        // Shows only after the first-recharge day count has started and while at least one of
        // those three bits is still clear.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.KP_NewShouChongDay) > 0 && !isAllGet)
        {
            return true;
        }
        return false;
    }


    public string GetResidueTime(double nResidueTime)//剩余时间 返回天时分秒
    {
        string resultStr = "";
        // nResidueTime is an absolute target on Unity's Time.time clock in seconds, so the
        // remaining time is the target minus the current frame time.
        double nGetTime = nResidueTime - Time.time;

        // A remaining time of zero or less returns an empty string, not "0".
        if (nGetTime <= 0.0f)
        {
            return resultStr;
        }

        double nHour = nGetTime / 60.0 / 60.0;


        // Above 24 hours only whole days are shown. For example, 90000 s is 25 h and gives 1 plus
        // Utils.Day. Exactly 86400 s is not above 24 and falls to the hour branch.
        if (nHour > 24.0f)
        {
            int Day = ((int)(nGetTime) / 60 / 60 / 24);
            // The builder is borrowed from a pool and returned only after ToString has copied its
            // contents.
            StringBuilder strBuilder = MyStrBuilder.Get();
            strBuilder.Append(Day);
            strBuilder.Append(Utils.Day);
            string str = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            resultStr = str;
        }
        else
        {
            StringBuilder strBuilder = MyStrBuilder.Get();
            // Above one hour the text is hours plus two-digit minutes. For example, 3725 s is 62
            // minutes and gives 1 hour 02 minutes, and 86400 s gives 24 hours 00 minutes.
            if (nHour > 1)
            {
                int allMinute = ((int)nGetTime) / 60;

                int Hour = (int)allMinute / 60;
                int Minute = allMinute % 60;

                if (Hour > 0)
                {
                    strBuilder.Append(Hour);
                    strBuilder.Append(Utils.Hour);
                    if (Minute < 10)
                    {
                        strBuilder.Append("0");
                    }

                    strBuilder.Append(Minute);
                    strBuilder.Append(Utils.Minute);
                }
                else
                {
                    strBuilder.Append(Minute);
                    strBuilder.Append(Utils.Minute);
                }
            }
            else
            {
                // At one hour or less the text is minutes plus two-digit seconds. For example, 125
                // s gives 2 minutes 05 seconds, 45 s gives just 45 seconds, and exactly 3600 s
                // gives 60 minutes 00 seconds.
                int allSecond = ((int)(nGetTime));

                int Minute = allSecond / 60;
                int Second = allSecond % 60;

                if (Minute > 0)
                {
                    strBuilder.Append(Minute);
                    strBuilder.Append(Utils.Minute);

                    if (Second < 10)
                    {
                        strBuilder.Append("0");
                    }

                    strBuilder.Append(Second);
                    strBuilder.Append(Utils.Second);
                }
                else
                {
                    strBuilder.Append(Second);
                    strBuilder.Append(Utils.Second);
                }
            }
            string str = strBuilder.ToString();
            MyStrBuilder.Recycle(strBuilder);
            resultStr = str;
        }
        return resultStr;
    }
}
