/*
 * Works out which red-dot hints to show for a group of character-growth and event features. It
 * reads player state from GameManager.gameManager.PlayerDataPool, mission counters and
 * DataInstance config tables. Some methods only return a bool for the caller to use. Others set
 * flags themselves: AddUpAndRedPoint/DelUpAndRedPoint for per-button EUpAndRedPointType points,
 * and AddOtherRedPoint/DelOtherRedPoint for ETopLeftRedPointType tab points. Many of the methods
 * that set tab flags then fire Event_UpdateBottomMenuRedPoint. Several methods first test a bit in
 * the player's function-open mask and return early when it is clear, leaving any flags set earlier
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.Item;

public partial class UpAndRedPointManager
{
    /// <summary>
    /// 天命UI标签上的红点
    /// </summary>
    private void CheckDestinyUpRedPoint()
    {
        // All ten destiny flags are cleared before any check. After this method runs, at most one
        // of the eight natal-chart and galaxy flags is set, plus at most one of the two blood
        // flags.
        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Total);
        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_LvUp);
        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_CuiLian);
        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_CuiYuan);

        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Galaxy_Total);
        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Galaxy_LvUp);
        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Galaxy_CuiLian);
        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Galaxy_CuiYuan);

        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_BloodMix);
        DelUpAndRedPoint(EUpAndRedPointType.Type_Destiny_BloodUp);

        int ret = 0;
        int meetType = 0;
        // A non-negative ret lets meetType choose the flag: 1 sets Total, 2 LvUp, 3 CuiLian, 4
        // CuiYuan. Any other meetType sets nothing, even though ret was non-negative.
        ret = DestinyUI_NatalChart.IsMeetCondition(out meetType);
        if (0 <= ret)
        {
            switch (meetType)
            {
                case 1:
                    AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Total);
                    break;

                case 2:
                    AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_LvUp);
                    break;

                case 3:
                    AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_CuiLian);
                    break;

                case 4:
                    AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_CuiYuan);
                    break;
                default:
                    break;
            }
        }

        // Galaxy is checked only when the natal chart returned a negative ret, so a natal-chart
        // point always takes precedence. For example, natal ret 0 with meetType 5 adds no point
        // and also skips the galaxy check.
        if (ret < 0)
        {

            int galRet = 0;
            int galMeetType = 0;
            // Uses the same ret/meetType convention as the natal chart; galaxy meetType values 1–4
            // map to the four Galaxy flags.
            galRet = DestinyUI_Galaxy.IsMeetCondition(out galMeetType);
            if (0 <= galRet)
            {
                switch (galMeetType)
                {
                    case 1:
                        AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Galaxy_Total);
                        break;

                    case 2:
                        AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Galaxy_LvUp);
                        break;

                    case 3:
                        AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Galaxy_CuiLian);
                        break;

                    case 4:
                        AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_Galaxy_CuiYuan);
                        break;
                    default:
                        break;
                }
            }
        }


        int bloodRet = 0;
        int bloodMeetType = 0;
        // The blood check runs whatever the two checks above returned. A non-negative bloodRet
        // with meetType 1 sets BloodMix and 2 sets BloodUp; other values set neither.
        bloodRet = DestinyUI_Blood.IsMeetCondition(out bloodMeetType);
        if (0 <= bloodRet)
        {
            switch (bloodMeetType)
            {
                case 1:
                    AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_BloodMix);
                    break;

                case 2:
                    AddUpAndRedPoint(EUpAndRedPointType.Type_Destiny_BloodUp);
                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 灵宝
    /// </summary>
    public void CheckLingBaoRedPoint()
    {
        // When the function bit is clear or LingBaoData is null, the method returns before
        // touching any flag. Existing LingBao flags stay as they were and no menu event is fired.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenDefine.en_lingbao_suipian))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.LingBaoData == null)
        {
            return;
        }

        //灵宝二级页签红点
        if (GameManager.gameManager.PlayerDataPool.LingBaoData.CanShowLingBaoTabRedPoint())
        {
            // The tab flag comes from CanShowLingBaoTabRedPoint alone. The level-up and QiLing
            // button flags below are decided separately, so they can disagree with the tab.
            AddOtherRedPoint(ETopLeftRedPointType.Type_LingBao);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_LingBao);
        }
        //触发的红点表现
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
        //灵宝升级红点
        if (GameManager.gameManager.PlayerDataPool.LingBaoData.CanLevelUp())
        {
            // These flags are updated after Event_UpdateBottomMenuRedPoint has already fired in
            // this call.
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingBaoLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingBaoLevelUp);
        }
        //灵宝器灵红点
        if (GameManager.gameManager.PlayerDataPool.LingBaoData.CanQiLing())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_LingBaoQiLing);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_LingBaoQiLing);
        }
    }

    /// <summary>
    /// 装备是否可以注魂
    /// </summary>
    /// <returns></returns>
    public bool CheckEquipZhuHun()
    {
        //暂未开启
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenDefine.en_zhu_hun))
        {
            return false;
        }
        // The per-equip test uses each item's Component as the slot index. The list is emptied on
        // both return paths.
        List<CItem> ZhuHunEquipList = ItemTool.GetZhuHunEquipList();
        for (int i = 0; i < ZhuHunEquipList.Count; ++i)
        {
            var equip = ZhuHunEquipList[i];
            if (equip.GetEquipAttrTab == null)
            {
                continue;
            }
            // Stops at the first listed equip whose slot passes either the ZhuHun check or the
            // BaoShi check. Equips without an attribute table are skipped and never count.
            if (this.CanShowZhuHunUnitRedPoint(equip.GetEquipAttrTab.Component))
            {
                //清理每次更新的内容
                ZhuHunEquipList.Clear();
                return true;
            }
        }

        //清理每次更新的内容
        ZhuHunEquipList.Clear();

        return false;
    }

    /// <summary>
    /// 装备是否可以注魂
    /// </summary>
    /// <param name="vComponent"></param>
    /// <returns></returns>
    public bool CanShowZhuHunUnitRedPoint(int vComponent)
    {
        // True when either the regular ZhuHun step or the BaoShi step for this slot can be paid
        // for. The low check runs first, and the high check is skipped once it passes.
        return CanShowZhuHunUnitLowRedPoint(vComponent) || CanShowZhuHunUnitHighRedPoint(vComponent);
    }

    //设置触发红点方法
    // (注魂框内右侧单独注魂item红点 与 批量注魂flag 区分开来，各自可更新。 战魂中旧规则去掉。)
    public bool CanShowZhuHunUnitLowRedPoint(int vComponent)
    {
        // The check is made against the item currently equipped in slot vComponent, not a bag
        // item. An empty slot gives false.
        CItem equip = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(vComponent);
        if (equip == null || equip.GetEquipAttrTab == null)
        {
            return false;
        }
        // Row 18001's Param is used as a JieLvl threshold. If that row is missing, no slot can
        // show a point.
        Tab_ClientConfig data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(18001);
        if (data == null)
        {
            return false;
        }
        // Rejects only when both conditions hold. With Param 5, an item at JieLvl 3 and
        // RMBAttribute 1 still continues, and so does one at JieLvl 6 with RMBAttribute 0.
        if (equip.GetEquipAttrTab.JieLvl < data.Param && equip.GetEquipAttrTab.RMBAttribute <=0 )
        {
            return false;
        }
        int ZhuHunLevel = 0;
        // If the level list is shorter than or equal to the slot index, the slot is treated as
        // level 0.
        if (GameManager.gameManager.PlayerDataPool.EquipShenBingLevel.Count > vComponent)
        {
            ZhuHunLevel = GameManager.gameManager.PlayerDataPool.EquipShenBingLevel[vComponent];
        }
        // Row ids are component*1000 + level. Slot 2 at level 7 reads row 2007 as current and 2008
        // as next. When the next row is absent, the last configured level never shows a point.
        Tab_EquipPartZhuHun curInfo = DataInstance<Tab_EquipPartZhuHun>.Instance.GetDataById(vComponent * 1000 + ZhuHunLevel);
        Tab_EquipPartZhuHun nextInfo = DataInstance<Tab_EquipPartZhuHun>.Instance.GetDataById(vComponent * 1000 + ZhuHunLevel + 1);
        if (curInfo == null || nextInfo == null)
        {
            return false;
        }
        // The star requirement and the material cost both come from the current level's row, not
        // the next one.
        if (equip.StartCount < curInfo.StarNeed)
        {
            return false;
        }
        // Passes when the bag holds at least ItemCount of ItemId. For example, 10 held against 10
        // required gives true.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curInfo.ItemId) >= curInfo.ItemCount)
        {
            return true;
        }
        return false;
    }

       /// <summary>
       /// Mirrors CanShowZhuHunUnitLowRedPoint step for step, but uses EquipBaoShiLevel and
       /// Tab_EquipPartZhuHunBaoShi with the same component*1000 + level id scheme.
       /// </summary>
       public bool CanShowZhuHunUnitHighRedPoint(int vComponent)
    {
        CItem equip = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(vComponent);
        if (equip == null || equip.GetEquipAttrTab == null)
        {
            return false;
        }
        Tab_ClientConfig data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(18001);
        if (data == null)
        {
            return false;
        }
        if (equip.GetEquipAttrTab.JieLvl < data.Param && equip.GetEquipAttrTab.RMBAttribute <=0 )
        {
            return false;
        }
        int ZhuHunBaoShiLevel = 0;
        // Same fallback as the ZhuHun level: a short list means level 0 for this slot.
        if (GameManager.gameManager.PlayerDataPool.EquipBaoShiLevel.Count > vComponent)
        {
            ZhuHunBaoShiLevel = GameManager.gameManager.PlayerDataPool.EquipBaoShiLevel[vComponent];
        }
        Tab_EquipPartZhuHunBaoShi curInfo = DataInstance<Tab_EquipPartZhuHunBaoShi>.Instance.GetDataById(vComponent * 1000 + ZhuHunBaoShiLevel);
        Tab_EquipPartZhuHunBaoShi nextInfo = DataInstance<Tab_EquipPartZhuHunBaoShi>.Instance.GetDataById(vComponent * 1000 + ZhuHunBaoShiLevel + 1);
        // A missing next row, for example at the last configured BaoShi level, gives false even
        // when materials are in the bag.
        if (curInfo == null || nextInfo == null)
        {
            return false;
        }
        if (equip.StartCount < curInfo.StarNeed)
        {
            return false;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curInfo.ItemId) >= curInfo.ItemCount)
        {
            return true;
        }
        return false;
    }

    //是否可以战魂
    public void CheckEquipCollectBool()
    {
        //暂未开启
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (int)FunctionOpenDefine.en_zhanhun))
        {
            // Reads the m_FunctionOpen member directly rather than FunctionOpen. When the bit is
            // clear, Type_EquipCollect is left unchanged and no event fires.
            return;
        }
        // The tab flag mirrors SuitEquipData.CheckCollectRedPoint, and the bottom menu is told to
        // refresh afterwards in both cases.
        if (GameManager.gameManager.PlayerDataPool.SuitEquipData.CheckCollectRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_EquipCollect);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_EquipCollect);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// 神装可强化可突破
    /// </summary>
    /// <returns></returns>
    public bool CheckShenZhuangEquipBool()
    {
        //暂未开启
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenDefine.en_shenzhuang))
        {
            return false;
        }
        // Returns whatever ShenZhuangData reports once the function bit is set; it does not change
        // any flag here.
        return GameManager.gameManager.PlayerDataPool.ShenZhuangData.CanShowStrengthenRedPoint();

    }

    /// <summary>
    /// 充值神殿
    /// </summary>
    /// <returns></returns>
    public bool CheckDailyRecharge()
    {
        // Works on a pooled list holding every Tab_DailyRecharge row. The list is handed back to
        // the pool below whether or not it was empty.
        List<Tab_DailyRecharge> ret = GetCopySceneList();
        bool bShowRedPoint = false;
        if (ret.Count > 0)
        {
            // Takes the low six decimal digits of MDI_DayRecharge and the low two of
            // MDI_DayRechargeGlod. For example, a stored 12345678 gives rNum 345678, and 1234
            // gives dNum 34.
            int rNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_DayRecharge) % 1000000;
            int dNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_DayRechargeGlod) % 100;

            for (int i = 0; i < ret.Count; i++)
            {
                // Type 2 rows compare dNum and test their bit in record 1071. Type 1 rows compare
                // rNum and test record 1070. Rows of other types are ignored. The loop has no
                // early exit, so one qualifying row is enough.
                if (ret[i].Type == 2)
                {
                    if (dNum >= ret[i].ScoreLimit && GetTreasureRecord(ret[i].ID, 1071))
                    {
                        bShowRedPoint = true;
                    }
                }
                else if (ret[i].Type == 1)
                {
                    if (rNum >= ret[i].ScoreLimit && GetTreasureRecord(ret[i].ID, 1070))
                    {
                        bShowRedPoint = true;
                    }
                }
            }
        }

        // After recycling, ret belongs to the pool again and must not be read here.
        RecleRechargeList(ret);

        return bShowRedPoint;
    }

    private void RecleRechargeList(List<Tab_DailyRecharge> list)
    {
        MyListPool<Tab_DailyRecharge>.Recycle(list);
    }

    private List<Tab_DailyRecharge> GetCopySceneList()
    {
        // Each config row is appended unfiltered and in table order, so callers apply their own
        // Type and ScoreLimit tests.
        List<Tab_DailyRecharge> relist = MyListPool<Tab_DailyRecharge>.Get();

        List<Tab_DailyRecharge> cfgList = DataInstance<Tab_DailyRecharge>.Instance.ListData;
        for (int i = 0; i < cfgList.Count; i++)
        {
            Tab_DailyRecharge alert = cfgList[i];

            relist.Add(alert);
        }
        return relist;
    }

    /// <summary>
    /// 资源任务And充值
    /// </summary>
    /// <param name="Index"></param>
    /// <param name="Md"></param>
    /// <returns></returns>
    public bool GetTreasureRecord(int Index, int Md)
    {
        // The bit at position Index in the mission value marks a claimed entry, and a clear bit
        // returns true. With Index 3 the mask is 8: a value of 5 gives true and 13 gives false. C#
        // masks an int shift count to its low five bits, so Index 33 tests bit 1.
        int recordValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Md);
        int bit = (1 << Index);
        if ((recordValue & bit) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 天道副本是否第一次进入
    /// </summary>
    /// <returns></returns>
    public bool CheckLevelSealCopySceneFristEnter()
    {
        // Uses the current WorldSealLevel row and requires a player level of at least LevelLimit −
        // 50. A LevelLimit of 300 needs level 250 or more.
        Tab_LevelSealBase curLevelSealTabBase = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);
        if (curLevelSealTabBase == null)
            return false;

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < curLevelSealTabBase.LevelLimit - 50)
            return false;

        // The copy-scene row id is WorldSealLevel*100 + 1, so seal level 4 reads row 401.
        int curCopySceneID = GameManager.gameManager.PlayerDataPool.WorldSealLevel * 100 + 1;
        Tab_LevelSealCopyScene cfg = DataInstance<Tab_LevelSealCopyScene>.Instance.GetDataById(curCopySceneID);
        if (cfg == null)
        {
            return false;
        }
        Tab_CopySceneLimit copySceneCfg = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(cfg.CopySceneId);
        if (copySceneCfg == null)
        {
            return false;
        }

        // Only the low two digits of the mission value count as entries. True only when
        // AttendTimes minus entries is exactly 3: AttendTimes 3 with 0 entries gives true, and
        // after one entry it gives false.
        int joinCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)copySceneCfg.MDId);
        if (copySceneCfg.AttendTimes - (joinCount % 100) == 3)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 专属神灵快速学习可使用次数
    /// </summary>
    /// <returns></returns>
    public bool CheckShengLingRedPoint()
    {
        // Delegates entirely to PetData; nothing is cached here.
        return GameManager.gameManager.PlayerDataPool.PetData.CheckShengLingRedPoint();
    }

    /// <summary>
    /// 检测云购是否有红点
    /// </summary>
    /// <returns></returns>
    public bool CheckYunGouRedPoint()
    {
        // Relies on the cached server reply; before one has been stored the result is false.
        GC_YunGou_Ret ret = GameManager.gameManager.PlayerDataPool.CacheYunGouData;
        if (ret == null) return false;

        // Nothing below is evaluated until TimeCheckHelp reports the daily trigger for 2100 as
        // reached; before that the method returns false.
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryDay, 2100))
        {
            bool showRanKing = false;
            // The one-winner and many-winner branches both set true, so showRanKing simply means
            // at least one big-gift winner exists.
            List<SMDYunGouPlayerData> bigGift = ret.BigGiftWinners;
            if (bigGift.Count == 0)
            {
                showRanKing = false;
            }
            else if (bigGift.Count == 1)
            {
                showRanKing = true;
            }
            else
            {
                showRanKing = true;
            }
            // Returns true only when IsGetSuccess is false, a winner exists, the player's own gift
            // data is present and its IsGet is false.
            if (!ret.IsGetSuccess)
            {
                if (showRanKing)
                {
                    if (ret.MySelfGiftData != null)
                    {
                        if (!ret.MySelfGiftData.IsGet)
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 检测劫元灵犀红点
    /// </summary>
    public void CheckJieYuanRedPoint()
    {
        // If either data object is null, the method returns without changing any JieYuan flag and
        // without firing the event.
        if (GameManager.gameManager.PlayerDataPool.JieYuanData == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.JieSoulStoneData == null)
        {
            return;
        }

        //劫元 灵犀 二级页签红点
        bool JieYuanRedPoint = GameManager.gameManager.PlayerDataPool.JieYuanData.CheckRedPoint();
        // The soul-stone result is computed once and used twice, for the shared tab flag and for
        // Type_JieYuanSoul below.
        bool JieSoulRedPoint = GameManager.gameManager.PlayerDataPool.JieSoulStoneData.CanShowRedPoint();

        // The tab shows if either JieYuan or soul stone wants attention. The equip and level-up
        // button flags below are decided independently of it.
        if (JieYuanRedPoint || JieSoulRedPoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_JieYuan);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_JieYuan);
        }
             //触发的红点表现
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);

        //劫元装备红点
        if (GameManager.gameManager.PlayerDataPool.JieYuanData.CheckEquipRedPoint())
        {
            // Equip and level-up flags each follow their own JieYuanData check and are set after
            // the bottom-menu event has fired.
            AddUpAndRedPoint(EUpAndRedPointType.Type_JieYuanEquip);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_JieYuanEquip);
        }

        //劫元升级
        if (GameManager.gameManager.PlayerDataPool.JieYuanData.CheckLevelUpBtnRedPoint())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_JieYuanLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_JieYuanLevelUp);
        }

        //灵犀
        if (JieSoulRedPoint)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_JieYuanSoul);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_JieYuanSoul);
        }
    }

    public void CheckBlessingRed()
    {
        bool blessingRed = false;
        // Looks up the row for the current BlessingLevel. If it is missing, the method returns
        // early, leaving Type_Blessing unchanged and firing no event.
        Tab_LevelSealAttr curLevelSealTabBase = DataInstance<Tab_LevelSealAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BlessingLevel);
        if (curLevelSealTabBase == null)
        {
            return;
        }
        // At or above GameDefines.BlessingMax both tests are skipped, so blessingRed stays false
        // and the flag is removed.
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel < GameDefines.BlessingMax)
        {
            // Tests three consecutive item ids, 103000710 and the next two. Holding any one of
            // them is enough.
            int itemCode = 103000710;
            for (int i = 0; i < 3; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemCode) > 0)
                {
                    blessingRed = true;
                }
                itemCode++;
            }
            // Compares the sum of both experience values with the row's Exp. For example, 80 + 30
            // against 100 sets the point.
            if (GameManager.gameManager.PlayerDataPool.BlessingExp + GameManager.gameManager.PlayerDataPool.curBlessingExp >= curLevelSealTabBase.Exp)
            {
                blessingRed = true;
            }
        }
        if (blessingRed)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Blessing);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Blessing);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    public bool CheckTheInheritRed(int curChapter)
    {
        // An unknown chapter id returns false.
        Tab_TheInherit cfg = Shark.DataInstance<Tab_TheInherit>.Instance.GetDataById(curChapter);
        if (cfg != null)
        {
            HonorData honorData = GameManager.gameManager.PlayerDataPool.HonorData;
            int count = 0;
            for (int i = 0; i < cfg.AchievementIDList.Count; i++)
            {
                SMDAchievementUnitData data = honorData.GetAchvSMDDataById(cfg.AchievementIDList[i]);
                if (data != null)
                {
                    // A status of 1 returns immediately. Any status above 1 is counted toward
                    // completion, while missing entries or statuses below 1 are not counted.
                    if (data.Status == 1)
                    {
                        return true;
                    }
                    else if (data.Status >= 1)
                    {
                        count += 1;
                    }
                }
            }
            // The extra check applies only to chapters where curChapter % 3 == 2 (2, 5, 8, …) and
            // every listed achievement is counted.
            if (curChapter % 3 == 2 && count == cfg.AchievementIDList.Count)
            {
                // Chapter 5 gives 5/3 = 1, so the point shows while RewList holds at most one
                // entry. Otherwise it shows when RewList has at least five entries and
                // PassiveSkillList lacks 409000 + MenPai.
                if (GameManager.gameManager.PlayerDataPool.InheritData.RewList.Count <= curChapter / 3)
                {
                    return true;
                }
                else if (GameManager.gameManager.PlayerDataPool.InheritData.RewList.Count >= 5 &&
                    !GameManager.gameManager.PlayerDataPool.PassiveSkillList.Contains(409000 + GameManager.gameManager.PlayerDataPool.AttrData.MenPai))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void CheckLingGangRedPoint()
    {
        // Reads m_FunctionOpen directly. When the bit is clear, Type_LingGang and the menu are
        // left as they are.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (int)FunctionOpenDefine.en_gangbang))
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.m_LingGangData.CanShowLingGangRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_LingGang);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_LingGang);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    public bool CheckPurchaseAndRestitutRed()
    {
        // Only entries with state 0 are examined, and the first one whose time has come returns
        // true.
        List<SMDLingYuanGou> ret = GameManager.gameManager.PlayerDataPool.LingYuanGouData;
        DateTime cur = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < ret.Count; i++)
        {
            SMDLingYuanGou curData = ret[i];
            if (curData.state == 0)
            {
                Tab_PurchaseAndRestitut curTab = DataInstance<Tab_PurchaseAndRestitut>.Instance.GetDataById(curData.Id);
                // buytime is multiplied by 10000 to get DateTime ticks of 100 ns, so it is read as
                // milliseconds from year 1. For example, buytime 1000 gives 10,000,000 ticks,
                // which is one second.
                DateTime curBuyTime = new DateTime(curData.buytime * 10000L);
                curBuyTime = curBuyTime.AddDays(curTab.RestituteTime);
                // Compares against the buy time plus the row's RestituteTime in days. Reaching
                // that moment exactly already counts.
                if (cur >= curBuyTime)
                {
                    return true;
                }
            }

        }
        return false;
    }
    /// <summary>
    /// 乾坤宝殿红点
    /// </summary>
    public bool CheckQKZBRedPoint()
    {
        GC_QianKunDuoBao ret = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        if (ret != null)
        {
            DateTime curTime = ServerTimeHelper.GetCurDateTime();
            // ActEndTime is passed straight to the DateTime constructor, so it is read as ticks
            // rather than milliseconds.
            DateTime endTime = new DateTime(ret.ActEndTime);
            if (endTime > curTime)
            {
                // The reward count comes from QianKunDuoBaoBase row 1. The point can show only
                // while fewer rewards than that have been recorded.
                int count = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
                if (ret.DuoBaoData.RewList.Count < count)
                {
                    // Reads the same object as ret through PlayerDataPool again. The point shows
                    // once Integral reaches 3000.
                    int curJiFen = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.DuoBaoData.Integral;
                    return curJiFen >= 3000;
                }

            }
        }
        return false;
    }
    /// <summary>
    /// 太古义宝是否有免费道具
    /// </summary>
    /// <returns></returns>
    public bool CheckJalsaBexYiBaoFreeItem()
    {
        List<RelicShopData> ret = GameManager.gameManager.PlayerDataPool.JalsaBexRelicData;
        for (int i = 0; i < ret.Count; i++)
        {
            RelicShopData one = ret[i];
            Tab_JalsaBexRelicShopItem cfg = DataInstance<Tab_JalsaBexRelicShopItem>.Instance.GetDataById(one.TabId);
            if (cfg != null)
            {
                // Only rows priced at 0 are considered, and one free row with purchases left is
                // enough.
                if (cfg.CcurPrice == 0)//免费的
                {
                    // With LimitBuyNum 1 and BuyCount 0 the difference is 1, so the point shows.
                    // After one purchase it is 0, and the row no longer counts.
                    if (cfg.LimitBuyNum - one.BuyCount > 0)//不是只能买一次的或者 还有次数
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    

    /// <summary>
    /// 七星功能红点
    /// </summary>
    public void CheckSevenStarRedPoint()
    {
        // IsRedCanActiveOrLvUp returning -1 means no point, and any other value sets it. Unlike
        // the other tab checks, no bottom-menu event is fired here.
        if (GameManager.gameManager.SevenStarData.IsRedCanActiveOrLvUp() != -1)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_SevenStar);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_SevenStar);
        }
    }

   

    public bool CheckCardTreasureHunt()
    {
        // Only config row 1 is used. Holding any positive count of its NeedItemId returns true.
        Tab_CardXunBaoBase cfg = DataInstance<Tab_CardXunBaoBase>.Instance.GetDataById(1);
        if (cfg != null)
        {
            int Num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cfg.NeedItemId);
            if (Num > 0)
            {
                return true;
            }
        }
        return false;

    }

    public bool CheckCardRankRedPoint()
    {
        /// <summary>
        /// 一键领取全部奖励
        /// </summary>
        int Num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_EatAllPaiHangReward) % 1000;
        List<int> hasGetReward = GameManager.gameManager.PlayerDataPool.CardGameData.m_CardFlopRewardIdList;
        CardGameData cardData = GameManager.gameManager.PlayerDataPool.CardGameData;
        List<Tab_JiBanBase> cfgList = DataInstance<Tab_JiBanBase>.Instance.ListData;
        int Amount = 0;
        // For each JiBan row still at level 0, returns true when every card in CardIDList has a
        // level above 0; -1 entries are skipped, so an empty or all -1 list also gives true. Rows
        // with a non-zero level are counted in Amount.
        for (int i = 0; i < cfgList.Count; i++)
        {
            bool checkVar = false;
            if (cardData.GetJiBanLevel(cfgList[i].ID) == 0)
            {
                checkVar = true;
                for (int j = 0, J = cfgList[i].CardIDList.Count; j < J; j++)
                {
                    int cardId = cfgList[i].CardIDList[j];
                    if (cardId == -1)
                        continue;
                    if (cardData.GetCardLevel(cardId) == 0)
                    {
                        checkVar = false;
                    }
                }
                if (checkVar == true)
                {
                    return true;
                }
            }
            else
            {
                Amount++;
            }
        }

        // Amount is used here only when no level-0 row returned earlier. A reward row shows when
        // it is unclaimed and Amount reaches its ActivateLimitNum. A null claim list skips this
        // part.
        List<int> hasGetTypeList = GameManager.gameManager.PlayerDataPool.CardGameData.m_AlreadyGetRewardList;
        List<Tab_CardJiBanActivateReward> rewardList = DataInstance<Tab_CardJiBanActivateReward>.Instance.ListData;
        for (int i = 0; i < rewardList.Count; i++)
        {
            if (hasGetTypeList != null && !hasGetTypeList.Contains(rewardList[i].Id))
            {
                if (Amount >= rewardList[i].ActivateLimitNum)
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 卡牌全服排行红点
        /// </summary>
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // The rank check applies from CardRankActivityEndTime, inclusive, until
        // CardRankActivityContinueTime, exclusive, and only while CardRankStatu is 0.
        if (curTime >= GameManager.gameManager.ServerCfg.CardRankActivityEndTime
            && curTime < GameManager.gameManager.ServerCfg.CardRankActivityContinueTime)
        {
            if (GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu == 0)
            {
                // The candidate reward rows come from the TypeList of KaiFuPaiHang row 11.
                Tab_KaiFuPaiHang rankTab = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(11);
                List<SMDRankUnit> CardRankList = GameManager.gameManager.PlayerDataPool.GetCardRank().RankList;
                if (CardRankList != null)
                {
                    long MyGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
                    DataInstance<Tab_CardRankRewardBase> cardRank = DataInstance<Tab_CardRankRewardBase>.Instance;
                    for (int i = 0, count = CardRankList.Count; i < count; i++)
                    {
                        // The player's position i in RankList, counting from 0, is used as the
                        // rank, and IntParam1 as the score.
                        if (CardRankList[i].Guid == MyGuid)
                        {
                            long MyValue = CardRankList[i].IntParam1;
                            //寻找这个排名下，自己没有领取的奖励
                            for (int j = rankTab.TypeList.Count, J = 0; J < j; J++)
                            {
                                Tab_CardRankRewardBase tab = cardRank.GetDataById(rankTab.TypeList[J]);
                                if (tab != null)
                                {
                                    if (GetTagStage(tab, i, MyValue))
                                        return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    public bool GetTagStage(Tab_CardRankRewardBase vTab, int MyRank, long value)
    {
        // The last digit of ID picks the bracket. 0 is rank 0 only, 1 is ranks 1–4, 2 is ranks
        // 5–19, and 3 is rank 20 or lower, all against GoalList[0]. 4 is also rank 20 or lower but
        // uses GoalList[1]. Any other digit gives false. For example, ID 52 needs rank 5–19.
        switch (vTab.ID % 10)
        {
            case 0:
                if (MyRank == 0 && value >= vTab.GoalList[0])
                    return true;
                break;
            case 1:
                if (MyRank >= 1 && MyRank < 5 && value >= vTab.GoalList[0])
                    return true;
                break;
            case 2:
                if (MyRank >= 5 && MyRank < 20 && value >= vTab.GoalList[0])
                    return true;
                break;
            case 3:
                if (MyRank >= 20 && value >= vTab.GoalList[0])
                    return true;
                break;
            case 4:
                if (MyRank >= 20 && value >= vTab.GoalList[1])
                    return true;
                break;
        }
        return false;
    }

    public void CheckMarryBtnRedPoint()
    {
        //暂未开启
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenDefine.en_marry_xinwu))
        {
            return;
        }
        // The tab shows if either the keepsake check or the gift-box check passes; the second runs
        // only when the first fails.
        bool bShowRedPoint = GameManager.gameManager.PlayerDataPool.MarryBaseData.CanShowMarryXinWuRedPoint() ||
                             GameManager.gameManager.PlayerDataPool.MarryBaseData.CanShowMarryGiftBoxRedPoint();
        if (bShowRedPoint)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_Marry);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_Marry);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    public void CheckWarPetBtnRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenDefine.en_war_pet))
        {
            return;
        }
        // Each sub-check runs once. Its result feeds both the combined tab flag and its own button
        // flag below.
        WarPetData data = GameManager.gameManager.PlayerDataPool.WarPetData;
        bool warPetLevelUpR = data.WarPetLevelUpTabsCanShowRedPoint();

        bool warPetSkillR = data.WarPetSkillTabsCanShowRedPoint();

        bool tacticalR = data.CanShowTacticalTabRedPoint();

        bool tacticalUpR = data.CanShowTacticalLevelUpRedPoint() || data.CanShowTacticalJinJieRedPoint();

        bool tacticalItemR = data.CanShowTacticalItemUnLockRedPoint();

        bool equipBagR = data.CanShowWarPetEquipBagRedPoint(false);

        bool equipStrengR = data.CanShowWarPetEquipStrengthenRedPoint();

        bool equipStarR = data.CanShowWarPetEquipStarUpgradeRedPoint();

        //动态升阶、战宠升级、战宠技能、战策、战策进阶、战策道具解锁，6个红点，才合并为一个。战宠装备、战宠强化、战宠升星，不属于这6个红点的任何一个。
        bool bShowRedPoint = (data.HasWarPetTelvarelYanDan() || data.CanUnLockWarPet()) ||
                             data.CanShowRedPointOfShowWarPetLearnSkill();

        // The tab shows if any of the eight button results is true or if the extra combined test
        // is true. That extra test only affects the tab and has no button flag of its own.
        if (bShowRedPoint || warPetLevelUpR || warPetSkillR || tacticalR || tacticalUpR || tacticalItemR ||
            equipBagR || equipStrengR || equipStarR)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_WarPet);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_WarPet);
        }

        //战宠装备红点
        if (equipBagR)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquip);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquip);
        }
        //战宠装备强化红点
        if (equipStrengR)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquipStrengthen);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquipStrengthen);
        }
        //战宠装备升星红点
        if (equipStarR)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquipStarUpgrade);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetEquipStarUpgrade);
        }
        //战宠升级红点
        if (warPetLevelUpR)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetLevelUp);
        }
        //战宠技能升级红点
        if (warPetSkillR)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetSkillLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetSkillLevelUp);
        }
        //战策红点
        if (tacticalR)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetTactical);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetTactical);
        }
        //战策升级或进阶红点
        if (tacticalUpR)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetTacticalLevelUp);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetTacticalLevelUp);
        }
        //战策道具解锁红点
        if (tacticalItemR)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_WarPetTacticalUnLock);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_WarPetTacticalUnLock);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
    }

    public bool CheckActivityTreasureHunt()
    {
        // Delegates to the activity treasure-hunt data and sets no flag here.
        return GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsRedCanShowMain();
    }
    /// <summary>
    /// 许愿池是否有红点
    /// </summary>
    /// <returns></returns>
    public bool CheckRedPoint_Wish()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenDefine.en_wish))
        {
            return false;
        }
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        // A positive free wish count is the only condition checked once the function bit is set.
        if (data.WishGoldFreeCount > 0)
        {
            return true;
        }
        return false;
    }

    public bool CheckAcRedBag()
    {
        // Delegates to the red-bag activity data, with no function-open gate in this method.
        return GameManager.gameManager.PlayerDataPool.AcRedBagData.IsRedCanShowMain();
    }
}
