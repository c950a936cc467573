/*
 * Holds the client-side state of the JiLing feature and answers the questions its screens ask,
 * mostly whether a red-point hint should show. InitJiLing copies a server SMDJiLingData message
 * into the public fields. The query methods then combine those fields with table rows fetched
 * through DataInstance<T>.Instance.GetDataById and with the player's backpack, money and
 * function-open flags reached through GameManager.gameManager. Many lookups build a row key from
 * the current level plus one, so a missing row means the top level has been reached. JuHunCSData,
 * at the end, is a separate serializable record that resets itself when constructed.
 */
using System;
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// Assigning a list from the message shares that list object rather than copying it, because
/// List&lt;T&gt; is a reference type. WuHunAttrList is the only list here that InitJiLing refills
/// instead of replacing.
/// </summary>
public class JiLingData
{
    //元素亲和度比例
    public int Attrper;
    //当前宝箱场景id
    public int CurTreasureSceneId;
    //暂存宝箱场景id
    public int NextTreasureSceneId;
    //可领取宝箱id
    public List<int> TreasureRewardList;
    /// <summary>
    /// Copied from the server message; stays -1 until InitJiLing runs.
    /// </summary>
    public long LastRewardTime;
    public long GetRewardTime;
    //境界阶级
    public int TelvarelJieLevel;
    //天命等级
    public int DestinyLevel;
    //武魂技能
    public SMDWuHunJiLingData WuHunData;
    //器灵
    public List<SMDQiLingLevelData> QiLingDataList;
    //脱下的魂饰
    public List<SMDJiLingBagUnit> BagList;
    //器灵吞噬列表
    public List<int> PlayList;

    /// <summary>
    /// Copy of WuHunData.WuHunLevel taken in InitJiLing; CheckWuHunLvUpRedPoint adds one to it to
    /// find the next-level row.
    /// </summary>
    public int WuHunLevel;
    /// <summary>
    /// The same list object is kept for the life of the instance. Its Count is the row key in
    /// CheckWuHunNingHunRedPoint.
    /// </summary>
    public List<int> WuHunAttrList;

    public int tmpLevel;//临时等級
    public int qlTypeIndex;//当前打开器灵类型1=器魂,2=工坊,3器盟

    #region 对外数据接口

    /// <summary>
    /// 设置境界等级
    /// </summary>
    /// <param name="nLevel"></param>
    public void SetTelvarelJieLevel(int nLevel)
    {
        TelvarelJieLevel = nLevel;
    }

    /// <summary>
    /// 设置天命等级
    /// </summary>
    /// <param name="nLevel"></param>
    public void SetDestinyLevel(int nLevel)
    {
        DestinyLevel = nLevel;
    }

    #endregion

    /// <summary>
    /// Every list field starts empty, and every int or long field starts at -1 except
    /// TelvarelJieLevel, which keeps the default 0. WuHunData stays null until InitJiLing.
    /// </summary>
    public JiLingData()
    {
        Attrper = -1;
        CurTreasureSceneId = -1;
        NextTreasureSceneId = -1;
        TreasureRewardList = new List<int>();
        LastRewardTime = -1;
        GetRewardTime = -1;
        DestinyLevel = -1;
        WuHunLevel = -1;
        tmpLevel = -1;
        qlTypeIndex = -1;
        QiLingDataList = new List<SMDQiLingLevelData>();
        BagList = new List<SMDJiLingBagUnit>();
        WuHunAttrList = new List<int>();
        PlayList = new List<int>();
    }

	/// <summary>
	/// Should run before the queries that read QiLingDataList, BagList or TreasureRewardList,
	/// because until then those lists are the empty ones made by the constructor.
	/// </summary>
	public void InitJiLing(SMDJiLingData m_Data)
	{
        Attrper = m_Data.JiLingAttrPercent;
        CurTreasureSceneId = m_Data.CcurTreasureSceneId;
        NextTreasureSceneId = m_Data.NextTreasureSceneId;
        TreasureRewardList = m_Data.TreasureRewardList;
        LastRewardTime = m_Data.LastRewTime;
        GetRewardTime = m_Data.GetRewardTime;
        WuHunData = m_Data.WuHunJiLingData;
        QiLingDataList = m_Data.QiLingDataList;
        TelvarelJieLevel = m_Data.TelvarelJieLevel;
        DestinyLevel = m_Data.DestinyLevel;
        BagList = m_Data.JiLingBagList;
        PlayList = m_Data.PlayList;
        WuHunLevel = WuHunData.WuHunLevel;
        // The list is cleared first, so calling InitJiLing twice keeps only the new attribute
        // rates. WuHunData must be non-null.
        WuHunAttrList.Clear();
        WuHunAttrList.AddRange(WuHunData.AttrRateList);
    }

    /// <summary>
    /// Attrper doubles as the row id of the attribute-percent table, and the level counts as max
    /// when no row exists for Attrper + 1. With the constructor's -1, the lookup is for row 0.
    /// </summary>
    public bool IsMax()
    {
        Tab_JiLingAttrPercentLevelUp dd = DataInstance<Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(Attrper + 1);
        return dd == null ? true : false;
    }

    /// <summary>
    /// Returns the AddAttrPercent of the next row. At max level it falls back to the current row,
    /// e.g. Attrper 4 with rows up to 4 returns row 4's value.
    /// </summary>
    public int NextLevelAttrPercent()
    {
        Tab_JiLingAttrPercentLevelUp data = DataInstance<Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(Attrper + 1);
        Tab_JiLingAttrPercentLevelUp data2 = DataInstance<Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(Attrper);
        if (data != null)
        {
            return data.AddAttrPercent;
        }
        else
        {
            return data2.AddAttrPercent;
        }
    }

    /// <summary>
    /// False at max level, since there is no next row. Otherwise the backpack count of the next
    /// row's CostItemId must be at least CostItemNum, so equal counts pass.
    /// </summary>
    public bool HasEnoughAddAttrItem()
    {
        Tab_JiLingAttrPercentLevelUp data2 = DataInstance<Tab_JiLingAttrPercentLevelUp>.Instance.GetDataById(Attrper + 1);
        if (data2 != null)
        {
            int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data2.CostItemId);
            if (num >= data2.CostItemNum)
                return true;
            else
                return false;
        }
        return false;
    }

    /// <summary>
    /// Replaces every entry with the single given one while keeping the same list object. Does
    /// nothing when the list is null.
    /// </summary>
    public void SetQiLiList(SMDQiLingLevelData vData)
    {
        if(QiLingDataList!=null)
        {
            QiLingDataList.Clear();
            QiLingDataList.Add(vData);
        }
    }

    /// <summary>
    /// Button ids with no table row count as closed.
    /// </summary>
    public bool TreeFuncOpen(int BtnId)
    {
        Tab_JiLingTreeBase Data = DataInstance<Tab_JiLingTreeBase>.Instance.GetDataById(BtnId);
        if (Data == null) return false;
        return Data.IsOpen;
    }

    /// <summary>
    /// Scans the whole list without stopping early, so when several entries share TabId the last
    /// one wins. Returns 0 when nothing matches or the list is empty, the same value as level zero.
    /// </summary>
    public int GetQLLevelUpLevel(int id)
    {
        int qlLevelUpLevel = 0;
        for (int i = 0; i < QiLingDataList.Count; i++)
        {
            if (QiLingDataList[i].TabId == id)
            {
                qlLevelUpLevel = QiLingDataList[i].StrengthenLevel;
            }
        }
        return qlLevelUpLevel;
    }

    /// <summary>
    /// Same scan as GetQLLevelUpLevel but reads ResonanceLevel; a missing entry also reads as 0.
    /// </summary>
    public int GetQLGongMingLevel(int id)
    {
        int qlGongMingLevel = 0;
        for (int i = 0; i < QiLingDataList.Count; i++)
        {
            if (QiLingDataList[i].TabId == id)
            {
                qlGongMingLevel = QiLingDataList[i].ResonanceLevel;
            }
        }
        return qlGongMingLevel;
    }

    /// <summary>
    /// Comparison passed to List.Sort in GetQLDecomposeItemList: the item with the higher
    /// GetQuality() goes first.
    /// </summary>
    public int CompareTo(CItem unit1, CItem unit2)
    {
        return unit1.GetQuality() > unit2.GetQuality() ? -1 : 1;
    }

    /// <summary>
    /// Keeps backpack items whose ItemId has a decompose row of the given DecomposeType; items with
    /// no row are skipped. The result is a new list, empty when the backpack list is null or
    /// nothing matches, ordered by quality from highest to lowest.
    /// </summary>
    public List<CItem> GetQLDecomposeItemList(int decType)
    {
        List<CItem> decomposeItemList = new List<CItem>();
        List<CItem> mItemList = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        if (mItemList!=null)
        {
            for (int i = 0; i < mItemList.Count; i++)
            {
                Tab_JiLingDecompose data = DataInstance<Tab_JiLingDecompose>.Instance.GetDataById(mItemList[i].ItemId);
                if (data != null && data.DecomposeType == decType)
                {
                    decomposeItemList.Add(mItemList[i]);
                }
            }
        }
        decomposeItemList.Sort(CompareTo);
        return decomposeItemList;
    }

    public bool QLisEnough(int TabId)
    {
        // The row key is TabId * 10000 + next level, so TabId 2 at strengthen level 7 reads row
        // 20008. A missing row means max level and returns false.
        Tab_JiLingQiLingLevelUp data = DataInstance<Tab_JiLingQiLingLevelUp>.Instance.GetDataById(TabId * 10000 + GetQLLevelUpLevel(TabId) + 1);
        if (data != null)
        {
            int moneyType = -1;
            // TabId 1, 2 and 3 map to money types 58, 59 and 60. Any other id leaves moneyType at
            // -1, which still goes to the money lookup. QlLeftRedPoint repeats this mapping.
            switch (TabId)
            {
                case 1:
                    moneyType = 58;
                    break;
                case 2:
                    moneyType = 59;
                    break;
                case 3:
                    moneyType = 60;
                    break;
            }
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(moneyType) >= data.CostValue)
            {
                return true;
            }
        }
        return false;
    }

    public bool QLGongMingisEnough(int TabId)
    {
        // Same key scheme with the resonance level, e.g. TabId 3 at level 0 reads row 30001.
        // ItemID is counted over BagList through GetCountInFenShenBag, not over the backpack.
        Tab_JiLingQiLingGongMing data = DataInstance<Tab_JiLingQiLingGongMing>.Instance.GetDataById(TabId * 10000 + GetQLGongMingLevel(TabId) + 1);
        if (data != null)
        {
            if (GetCountInFenShenBag(data.ItemID) >= data.ItemCount)
            {
                return true;
            }
        }
        return false;
    }

    public bool QLBenTiGongMingisEnough(int TabId)
    {
        // Reads the same row as QLGongMingisEnough, but counts RealityItemID in the backpack
        // against the same ItemCount.
        Tab_JiLingQiLingGongMing data = DataInstance<Tab_JiLingQiLingGongMing>.Instance.GetDataById(TabId * 10000 + GetQLGongMingLevel(TabId) + 1);
        if (data != null)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.RealityItemID) >= data.ItemCount)
            {
                return true;
            }
        }
        return false;
    }

	public int GetExtractBaseData()
	{
        // Walks the rows in list order and stops at the first whose UnlockingLevel is above
        // DestinyLevel, returning its Id. If no row is above, the last row's Id comes back. E.g.
        // unlock levels 10, 20 and 30 with DestinyLevel 15 return the second row. The result is
        // only right when the list is ordered by UnlockingLevel.
        List<Tab_JiLingDestinyAddAttr> tmpList = DataInstance<Tab_JiLingDestinyAddAttr>.Instance.ListData;
		Tab_JiLingDestinyAddAttr tmpData = null;
		for (int i = 0; i < tmpList.Count; i++)
		{
			tmpData = tmpList[i];
			if (tmpData.UnlockingLevel > DestinyLevel)
			{
				break;
			}
		}
		return tmpData.Id;
	}

	public float GetLastFillAmount()
    {

        // Progress between the previous row (Id - 1) and the row chosen by GetExtractBaseData.
        // E.g. unlock levels 10 and 20 with DestinyLevel 15 give (15 - 10) / (20 - 10) = 0.5.
        // Returns -1 when either row is missing, as for the first Id in the table.
        Tab_JiLingDestinyAddAttr data = DataInstance<Tab_JiLingDestinyAddAttr>.Instance.GetDataById(GetExtractBaseData());
        Tab_JiLingDestinyAddAttr lastData = DataInstance<Tab_JiLingDestinyAddAttr>.Instance.GetDataById(GetExtractBaseData() - 1);
        if (data != null && lastData != null)
        {
            return (float)(DestinyLevel - lastData.UnlockingLevel) / (float)(data.UnlockingLevel - lastData.UnlockingLevel);
        }

        return -1;
    }

    /// <summary>
    /// Writes have/need into the label with bracket color tags, where [-] ends the first color.
    /// With num 3 and needCount 5 the first branch runs and only the have part gets the first
    /// color. With 5 and 5 the second branch runs, because equal counts are enough.
    /// </summary>
    public void SetNeedCountColor(UILabel m_Label, long num, int needCount)
    {
        StringBuilder sb = MyStrBuilder.Get();
        if (num < needCount)
        {
            sb.Append("[F93F4C]");
            sb.Append(num);
            sb.Append("[-]/[DCE3EC]");
            sb.Append(needCount);
        }
        else
        {
            sb.Append("[DCE3EC]");
            sb.Append(num);
            sb.Append("/");
            sb.Append(needCount);
        }
        // The string is taken before the builder goes back to MyStrBuilder, because a pooled
        // builder may be handed out again once recycled.
        string s = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_Label, s);
    }

    /// <summary>
    /// 本体天命材料是否足够
    /// </summary>
    /// <returns></returns>
    public bool BTianMingEnough()
    {
        // Keyed by DestinyLevel + 1, so max level returns false. The amount of money type 61 must
        // be at least CostValue.
        Tab_JiLingDestinyLevelUp data = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(DestinyLevel + 1);
        if (data != null)
        {
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(61) >= data.CostValue)
            {
                return true;
            }
        }
        return false;
    }

    #region 天命红点
    /// <summary>
    /// 天命分解
    /// </summary>
    /// <returns></returns>
    public bool TianMingDecom()
    {
        // The || stops at the first check that passes, so the later checks are skipped.
        if (TianMingSelectOther() || IsHaveOtherHunDunXuanJin() || IsHaveOteherTianYu1()|| IsHaveOteherTianYu2() || IsHaveOteherTianYu3())
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 是否可选择其他天命
    /// </summary>
    /// <returns></returns>
    public bool TianMingSelectOther()
    {
        // Each destiny check here starts by requiring function flag 517 and loaded destiny server
        // data.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 517)) return false;
        if (GameManager.gameManager.TheDestinyManager.destinyServerData == null) return false;
        List<SMDDestinyLevelUpData> mDestinyLeveUp = GameManager.gameManager.TheDestinyManager.destinyServerData.DestinyLevelUpData;
        for (int i = 0; i < mDestinyLeveUp.Count; i++)
        {
            // The key is Id * 1000 + level. When there is no row for Level + 1, the entry counts
            // as max level. The check then reads the costs of the row for Level - 1, and the entry
            // is skipped if that row is missing.
            Tab_DestinyBaseLevelUp baseTab = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(mDestinyLeveUp[i].Id * 1000 + mDestinyLeveUp[i].Level + 1);
            Tab_DestinyBaseLevelUp baseTab1 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(mDestinyLeveUp[i].Id * 1000 + mDestinyLeveUp[i].Level - 1);
            if (baseTab == null && baseTab1 != null)
            {
                // isShow stays true only when each cost id other than -1 has at least one copy in
                // the backpack. Counts are not compared with any required amount.
                bool isShow = true;
                for (int j = 0; j < baseTab1.CostItemIdList.Count; j++)
                {
                    if (baseTab1.CostItemIdList[j] != -1)
                    {
                        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(baseTab1.CostItemIdList[j]) <= 0)
                        {
                            isShow = false;
                        }
                    }
                }
                if (isShow)
                {
                    // Returns on the first entry that passes; the rest are not checked.
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取天命已满天命list
    /// </summary>
    /// <returns></returns>
    public List<int> GetTianMingMaxId()
    {
        List<int> maxTemperId = new List<int>();
        // Returns null rather than an empty list when the flag is off or server data is missing.
        // Callers must handle both.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 517)) return null;
        if (GameManager.gameManager.TheDestinyManager.destinyServerData == null) return null;
        List<SMDDestinyLevelUpData> mDestinyLeveUp = GameManager.gameManager.TheDestinyManager.destinyServerData.DestinyLevelUpData;
        for (int i = 0; i < mDestinyLeveUp.Count; i++)
        {
            Tab_DestinyBaseLevelUp baseTab = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(mDestinyLeveUp[i].Id * 1000 + mDestinyLeveUp[i].Level + 1);
            // Row key is Id * 1000 + Level, so entry Id 4 at level 12 reads row 4012. Only its Id
            // is added, for entries with no next-level row.
            Tab_DestinyBaseLevelUp baseTab1 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(mDestinyLeveUp[i].Id * 1000 + mDestinyLeveUp[i].Level);
            if (baseTab == null)
            {
                maxTemperId.Add(baseTab1.Id);
            }
        }
        return maxTemperId;
    }

    /// <summary>
    /// 是否有可升级的魂盾
    /// </summary>
    /// <returns></returns>
    public bool IsHaveOtherHunDunXuanJin()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 517)) return false;
        if (GameManager.gameManager.TheDestinyManager.destinyServerData == null) return false;

        List<SMDDestinyLevelUpData> mDestinyLeveUp = GameManager.gameManager.TheDestinyManager.destinyServerData.DestinyLevelUpData;

        // The pooled list goes back in the finally block, so it returns to the pool even if a
        // table lookup throws.
        List<bool> mtmpList = MyListPool<bool>.Get();
        int number = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102600012); // 背包拥有魂盾数量
        bool hasNotMax = false;
        try
        {
            for (int i = 0; i < mDestinyLeveUp.Count; i++)
            {
                Tab_DestinyBaseLevelUp baseTab = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(mDestinyLeveUp[i].Id * 1000 + mDestinyLeveUp[i].Level + 1);
                if (baseTab == null)    // 满级判断成立
                    mtmpList.Add(true);
                else
                    mtmpList.Add(false);    // 未满级判断
            }
            hasNotMax = mtmpList.Contains(false);
        }
        finally
        {
            MyListPool<bool>.Recycle(mtmpList);
        }

        // True only when no entry has a next-level row and the item count is positive. An empty
        // entry list gives no false, so it passes on the item count alone.
        if (hasNotMax || !(number > 0))
            return false;
        else
            return true;
    }

    /// <summary>
    /// 是否有可升级的天玉
    /// </summary>
    /// <returns></returns>
    public bool IsHaveOteherTianYu1()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 517)) return false;
        if (GameManager.gameManager.TheDestinyManager.destinyServerData == null) return false;

        // These three lists have the same shape as the ones in IsHaveOteherTianYu2 and
        // IsHaveOteherTianYu3; the three methods differ only in the cost item id.
        List<int> mtemperIdList = MyListPool<int>.Get();    // 雷劫ID
        List<bool> mtemperMaxBool = MyListPool<bool>.Get(); // 雷劫bool

        List<Tab_DestinyTemperBase> tamperBaseList = DataInstance<Tab_DestinyTemperBase>.Instance.ListData; // 天命雷劫categroy
        SMDDestinyData destiny = GameManager.gameManager.TheDestinyManager.destinyServerData;
        for (int i = 0; i < tamperBaseList.Count; i++)  // 天命雷劫 cost
        {
            // Keeps temper rows that cost item 102600020, then adds the row Id once for each
            // server entry with the same Id and TotalCount above zero, so duplicates are possible.
            if (tamperBaseList[i].CostItemId == 102600020)  // 背包能提升几个雷劫
            {
                List<SMDDestinyLevelUpData> mDestinyLeveUp = destiny.DestinyLevelUpData;    // 服务器拥有比劫
                for (int k = 0; k < mDestinyLeveUp.Count; k++)
                {
                    if (mDestinyLeveUp[k].Id == tamperBaseList[i].Id && mDestinyLeveUp[k].TotalCount > 0)
                        mtemperIdList.Add(tamperBaseList[i].Id);
                }
            }
        }

        for (int i = 0; i < mtemperIdList.Count; i++)   // 雷劫ID
        {
            // TheDestinyManager.GetTemperIsMax decides max level per matched Id; this class does
            // not repeat that rule.
            mtemperMaxBool.Add(GameManager.gameManager.TheDestinyManager.GetTemperIsMax(mtemperIdList[i]));
        }
        int number = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102600020);   // 背包雷劫数量
        bool flag = false;
        // Count != 0 stops an empty match list from passing, unlike IsHaveOtherHunDunXuanJin. With
        // ids A and B, both not max, and one item held, the result is true.
        if (!mtemperMaxBool.Contains(true) && (mtemperMaxBool.Count != 0) && (number > 0))
            flag = true;
        else
            flag = false;

        // Recycled only after the last read of mtemperMaxBool, since a pooled list may be handed
        // out again.
        MyListPool<int>.Recycle(mtemperIdList);
        MyListPool<bool>.Recycle(mtemperMaxBool);
        return flag;

    }

    /// <summary>
    /// 是否有可升级的天极
    /// </summary>
    /// <returns></returns>
    public bool IsHaveOteherTianYu2()
    {
        // Same steps as IsHaveOteherTianYu1, with cost item 102600021.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 517)) return false;
        if (GameManager.gameManager.TheDestinyManager.destinyServerData == null) return false;

        List<int> mtemperIdList = MyListPool<int>.Get();
        List<bool> mtemperMaxBool = MyListPool<bool>.Get();

        List<Tab_DestinyTemperBase> tamperBaseList = DataInstance<Tab_DestinyTemperBase>.Instance.ListData;
        SMDDestinyData destiny = GameManager.gameManager.TheDestinyManager.destinyServerData;
        for (int i = 0; i < tamperBaseList.Count; i++)
        {
            if (tamperBaseList[i].CostItemId == 102600021)
            {
                List<SMDDestinyLevelUpData> mDestinyLeveUp = destiny.DestinyLevelUpData;
                for (int k = 0; k < mDestinyLeveUp.Count; k++)
                {
                    if (mDestinyLeveUp[k].Id == tamperBaseList[i].Id && mDestinyLeveUp[k].TotalCount > 0)
                        mtemperIdList.Add(tamperBaseList[i].Id);
                }
            }
        }

        for (int i = 0; i < mtemperIdList.Count; i++)
        {
            mtemperMaxBool.Add(GameManager.gameManager.TheDestinyManager.GetTemperIsMax(mtemperIdList[i]));
        }
        bool flag = false;
        int number = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102600021);
        if (!mtemperMaxBool.Contains(true) && (mtemperMaxBool.Count != 0) && (number > 0))
            flag = true;
        else
            flag = false;

        MyListPool<int>.Recycle(mtemperIdList);
        MyListPool<bool>.Recycle(mtemperMaxBool);
        return flag;
    }

    /// <summary>
    /// 是否有可升级的天魄
    /// </summary>
    /// <returns></returns>
    public bool IsHaveOteherTianYu3()
    {
        // Same steps as IsHaveOteherTianYu1, with cost item 102600022.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 517)) return false;
        if (GameManager.gameManager.TheDestinyManager.destinyServerData == null) return false;

        List<int> mtemperIdList = MyListPool<int>.Get();
        List<bool> mtemperMaxBool = MyListPool<bool>.Get();

        List<Tab_DestinyTemperBase> tamperBaseList = DataInstance<Tab_DestinyTemperBase>.Instance.ListData;
        SMDDestinyData destiny = GameManager.gameManager.TheDestinyManager.destinyServerData;
        for (int i = 0; i < tamperBaseList.Count; i++)
        {
            if (tamperBaseList[i].CostItemId == 102600022)
            {
                List<SMDDestinyLevelUpData> mDestinyLeveUp = destiny.DestinyLevelUpData;
                for (int k = 0; k < mDestinyLeveUp.Count; k++)
                {
                    if (mDestinyLeveUp[k].Id == tamperBaseList[i].Id && mDestinyLeveUp[k].TotalCount > 0)
                        mtemperIdList.Add(tamperBaseList[i].Id);
                }
            }
        }

        for (int i = 0; i < mtemperIdList.Count; i++)
        {
            mtemperMaxBool.Add(GameManager.gameManager.TheDestinyManager.GetTemperIsMax(mtemperIdList[i]));
        }
        bool flag = false;
        int number = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102600022);
        if (!mtemperMaxBool.Contains(true) && (mtemperMaxBool.Count !=0) && (number > 0))
            flag = true;
        else
            flag = false;

        MyListPool<int>.Recycle(mtemperIdList);
        MyListPool<bool>.Recycle(mtemperMaxBool);
        return flag;

    }
    #endregion

    #region 器灵红点
    /// <summary>
    /// 器灵是否可共鸣
    /// </summary>
    /// <returns></returns>
    public bool QiLiCanGongMing()
    {
        // Checks QLType.QiHun, Studio and Union in that order; the || stops at the first type that
        // passes.
        if (QlGongMingLeftRedPoint((int)QLType.QiHun) || QlGongMingLeftRedPoint((int)QLType.Studio) || QlGongMingLeftRedPoint((int)QLType.Union))
            return true;
        return false;
    }

    /// <summary>
    /// 器灵是否可升级
    /// </summary>
    /// <returns></returns>
    public bool QiLiCanLevelUp()
    {
        // Same order and early stop as QiLiCanGongMing, using the level-up check.
        if (QlLeftRedPoint((int)QLType.QiHun) || QlLeftRedPoint((int)QLType.Studio) || QlLeftRedPoint((int)QLType.Union))
            return true;
        return false;
    }

    public bool QlLeftRedPoint(int id)
    {
        // Same row key and money mapping as QLisEnough, e.g. id 1 at level 0 reads row 10001 and
        // compares money type 58 with CostValue.
        Tab_JiLingQiLingLevelUp data = DataInstance<Tab_JiLingQiLingLevelUp>.Instance.GetDataById(id * 10000 + GetQLLevelUpLevel(id) + 1);
        if (data != null)
        {
            int moneyType = -1;
            switch (id)
            {
                case 1:
                    moneyType = 58;
                    break;
                case 2:
                    moneyType = 59;
                    break;
                case 3:
                    moneyType = 60;
                    break;
            }
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(moneyType) >= data.CostValue)
            {
                return true;
            }
        }
        return false;
    }

    public bool QlGongMingLeftRedPoint(int id)
    {
        // Same test as QLGongMingisEnough: the BagList count of ItemID must be at least ItemCount.
        Tab_JiLingQiLingGongMing data = DataInstance<Tab_JiLingQiLingGongMing>.Instance.GetDataById(id * 10000 + GetQLGongMingLevel(id) + 1);
        if (null != data)
        {
            int nCount = GetCountInFenShenBag(data.ItemID);
            if (nCount >= data.ItemCount)
            {
                return true;
            }
        }
        return false;
    }

    public bool QiLingDec()
    {
        // Requires function flag 173 and a cached selected equip; the equip's component decides
        // which set stones are read.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 173))
            return false;
        if (GameManager.gameManager.EquipSetStoneManager.CacheSelectEquip == null)
            return false;
        int equipCom = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(GameManager.gameManager.EquipSetStoneManager.CacheSelectEquip.ItemGuid);

        bool flag = false;
        List<Tab_JiLingDecompose> Data = DataInstance<Tab_JiLingDecompose>.Instance.ListData;
        for (int i = 0; i < Data.Count; i++)
        {
            if (Data[i].DecomposeType == 1)
            {
                // More than one copy is needed, so a single item of a type-1 decompose row does
                // not set flag.
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(Data[i].Id) > 1)
                    flag = true;
            }
        }
        List<EquipSetStone> search = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(equipCom);
        // Any set stone below level 15 returns false before flag is used. With no stones the
        // result is flag alone.
        for (int i = 0; i < search.Count; i++)
        {
            if (search[i].Level < 15)
            {
                return false;
            }
        }
        return flag;
    }
    #endregion

    //在不计算魂饰背包的情况下
    public int GetCountInFenShenBag(int nItemID)
    {
        // Sums Num over each BagList unit whose Id matches, skipping null units. Returns 0 for an
        // empty list.
        int nCount = 0;
        for (int i = 0; i < BagList.Count; i++)
        {
            SMDJiLingBagUnit SMDData = BagList[i];
            if (SMDData == null)
            {
                continue;
            }

            if (nItemID == SMDData.Id)
            {
                nCount += SMDData.Num;
            }
        }
        return nCount;
    }

    #region 宝箱红点
    public bool CheckBoxRedPoint()
    {
        // True when the list holds at least one id; the ids themselves are not checked.
        if (TreasureRewardList.Count > 0)
        {
            return true;
        }

        return false;
    }
    #endregion

    #region 境界红点
    public bool CheckTelvarelJieRedPoint()
    {
        // Level 0 is mapped to row 1 for this existence check only; the next row below is still
        // keyed TelvarelJieLevel + 1.
        Tab_JiLingTelvarelJie data = DataInstance<Tab_JiLingTelvarelJie>.Instance.GetDataById(TelvarelJieLevel == 0 ? 1 : TelvarelJieLevel);
        if (data == null)
        {
            return false;
        }

        Tab_JiLingTelvarelJie data2 = DataInstance<Tab_JiLingTelvarelJie>.Instance.GetDataById(TelvarelJieLevel + 1);
        if (data2 != null)
        {
            int itemId = data2.ItemID;
            int itemCount = data2.ItemCount;
            int itemTmpCount = GetCountInFenShenBag(itemId);
            // A difference of 0 passes, e.g. 5 held and 5 needed.
            int tmpCount = itemTmpCount - itemCount;
            if (tmpCount >= 0)
            {
                return true;
            }
        }

        return false;
    }
    #endregion

    #region 武魂红点
    public bool CheckWuHunRedPoint()
    {
        // The level-up check runs first; either check alone turns the hint on.
        if (CheckWuHunLvUpRedPoint())
        {
            return true;
        }
        if (CheckWuHunNingHunRedPoint())
        {
            return true;
        }

        return false;
    }

    public bool CheckWuHunLvUpRedPoint()
    {
        // No row for WuHunLevel + 1 means max level and no hint.
        Tab_JiLingWuHunLevelUp data2 = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(WuHunLevel + 1);
        if (data2 == null)
        {
            return false;
        }
        // Only checked for existence, with level 0 mapped to row 1; none of its values are read.
        Tab_JiLingWuHunLevelUp data1 = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(WuHunLevel == 0 ? 1 : WuHunLevel);

        if (data1 == null)
        {
            return false;
        }

        // The next row names its own money type, so different levels may cost different
        // currencies.
        if (data2.CostValue <= GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(data2.CostType))
        {
            return true;
        }

        return false;
    }

    public bool CheckWuHunNingHunRedPoint()
    {
        // The row key is the number of attribute rates, with an empty list mapped to row 1, so 3
        // rates read row 3.
        int index = WuHunAttrList.Count == 0 ? 1 : WuHunAttrList.Count;
        Tab_JiLingWuHunNingHun data = DataInstance<Tab_JiLingWuHunNingHun>.Instance.GetDataById(index);
        if (data == null)
        {
            return false;
        }

        if (WuHunAttrList.Count == 5 && WuHunAttrList[4] == 10000)    // 全满
        {
            return false;
        }

        // Money of the row's CostType must be at least CostValue, so equal amounts pass.
        if (data.CostValue <= GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(data.CostType))
        {
            return true;
        }
        return false;
    }
    #endregion
}

/// <summary>
/// Serializable record with four counters; a new instance starts at Stage -1, IsBattle true, Exp 0
/// and MonNum 0.
/// </summary>
[Serializable]
public class JuHunCSData
{
    public int Stage;       // 当前阶段 
    public bool IsBattle;   // 是否在战斗模式
    public long Exp;        //累计经验
    public int MonNum;     //击杀怪物数

    public JuHunCSData()
    {
        CleanUp();
    }

    /// <summary>
    /// Private, so the constructor is its only caller here. IsBattle starts true, not false.
    /// </summary>
    void CleanUp()
    {
        Stage = -1;
        IsBattle = true;
        Exp = 0;
        MonNum = 0;
    }
}
