/*
 * Holds the player's LingGang state: level and experience, step level and step experience,
 * attribute bonus, learned skills with their unused points, and the XuLing ID list. It also
 * answers the UI's can-upgrade and red-point questions. Server data comes in through Init,
 * AddSkillData, UpdateUnUsedPoint, ResetLingGangSkill and the two SyncLGXuLing methods. The checks
 * combine this state with config rows read through DataInstance, backpack item counts and the
 * function-open bits. The red-point queries nest: CanShowLingGangRedPoint ORs the train, set-up,
 * skill and XuLing checks, and each of those calls narrower checks. CleanUp empties everything and
 * runs from the constructor and at the start of Init.
 */
using System;
using System.Collections.Generic;
using Shark;
using Games.Item;

/// <summary>
/// 灵纲数据
/// </summary>
public class LingGangData
{
    /// <summary>
    /// Used directly as the row ID into Tab_LingGangBase by CanShowLevelUpRedPoint; if no row
    /// exists for level plus one, the level-up dot never shows.
    /// </summary>
    int m_nLingGangLevel;                       //灵纲等级
    long m_lLingGangExp;                        //灵纲升级经验
    /// <summary>
    /// Row ID into Tab_LingGangStepBase; the current row and the row at plus one drive the step-up,
    /// decompose, breakthrough and XuLing step-limit checks.
    /// </summary>
    int m_nLingGangStepLevel;                   //灵纲进阶等级
    int m_nLingGangStepExp;                     //灵纲进阶经验
    long m_nLingGangValue;                      //灵纲属性加成
    /// <summary>
    /// Searched linearly by Id. AddSkillData keeps one entry per Id for skills added through it,
    /// but Init copies the server list exactly as given.
    /// </summary>
    List<SMDLingGangSkillData> m_lstSkillData;  //已学会的灵纲技能
    /// <summary>
    /// CanUnlock and CanLevelUp fail on zero or less before any table is read.
    /// </summary>
    int m_UnusePoint = 0;                       //可提升的灵纲技能点
    /// <summary>
    /// CleanUp resets this to 1 rather than 0; Init sets it from the server and every AddSkillData
    /// call overwrites it.
    /// </summary>
    int m_lastLearnSkillId;                     //最后习得的灵纲技能
    /// <summary>
    /// Each ID encodes a type and a level: the type is the ID divided by 100000 and the level is
    /// the remainder, so 300012 is type 3 at level 12.
    /// </summary>
    List<int> m_LGXuLingIdList;                 //灵纲虚灵ID列表

    /// <summary>
    /// Set from the server's LingWuCount; IsRedShow compares it with the CostPoint of a
    /// Tab_LingGangLingWuLevelUp row.
    /// </summary>
    public int LGXuLingLoseCount { get; private set; }
    /// <summary>
    /// ID difference left by the last matching entry in SyncLGXuLingLvUp; for example, 300012
    /// replaced by 300015 gives 3. The value is unchanged when no entry matches.
    /// </summary>
    public int LGXuLingDiffLv { get; private set; }

    /// <summary>
    /// 最后升级的灵纲技能
    /// </summary>
    public int LastLearnSkillId
    {
        get
        {
            return m_lastLearnSkillId;
        }
        set
        {
            m_lastLearnSkillId = value;
        }
    }

    /// <summary>
    /// 可提升的灵纲技能点
    /// </summary>
    public int UnusePoint
    {
        get
        {
            return m_UnusePoint;
        }
    }
    /// <summary>
    /// 灵纲等级
    /// </summary>
    public int LingGangLevel
    {
        get
        {
            return m_nLingGangLevel;
        }
        set
        {
            m_nLingGangLevel = value;
        }
    }
    /// <summary>
    /// 灵纲升级经验
    /// </summary>
    public long LingGangExp
    {
        get
        {
            return m_lLingGangExp;
        }
        set
        {
            m_lLingGangExp = value;
        }
    }
    /// <summary>
    /// 灵纲进阶等级
    /// </summary>
    public int LingGangStepLevel
    {
        get
        {
            return m_nLingGangStepLevel;
        }
        set
        {
            m_nLingGangStepLevel = value;
        }
    }
    /// <summary>
    /// 灵纲进阶经验
    /// </summary>
    public int LingGangStepExp
    {
        get
        {
            return m_nLingGangStepExp;
        }
        set
        {
            m_nLingGangStepExp = value;
        }
    }
    /// <summary>
    /// 灵纲属性加成
    /// </summary>
    public long LingGangValue
    {
        get
        {
            return m_nLingGangValue;
        }
        set
        {
            m_nLingGangValue = value;
        }
    }
    /// <summary>
    /// 已学会的灵纲技能
    /// </summary>
    public List<SMDLingGangSkillData> SkillData
    {
        get
        {
            return m_lstSkillData;
        }
    }

    /// <summary>
    /// Both lists are created before CleanUp runs, because CleanUp calls Clear on them.
    /// </summary>
    public LingGangData()
    {
        m_lstSkillData = new List<SMDLingGangSkillData>();
        m_LGXuLingIdList = new List<int>();
        CleanUp();
    }

    /// <summary>
    /// 清除
    /// </summary>
    public void CleanUp()
    {
        m_nLingGangLevel = 0;
        m_lLingGangExp = 0;
        m_nLingGangStepLevel = 0;
        m_nLingGangStepExp = 0;
        m_nLingGangValue = 0;

        m_UnusePoint = 0;
        m_lastLearnSkillId = 1;

        m_lstSkillData.Clear();
        m_LGXuLingIdList.Clear();
    }

    /// <summary>
    /// 初始化灵纲传进来的数据
    /// </summary>
    /// <param name="data">灵纲数据</param>
    public void Init(SMDLingGangData data)
    {
        // Clearing first means a null message leaves the empty state, and AddRange never appends
        // to skills from earlier data.
        CleanUp();

        if (data == null)
        {
            return;
        }

        m_nLingGangLevel = data.LingGangLevel;
        m_lLingGangExp = data.LingGangExp;
        m_nLingGangStepLevel = data.LingGangStepLevel;
        m_nLingGangStepExp = data.LingGangStepExp;
        m_nLingGangValue = data.LingGangValue;
        // The list holds the message's own skill objects, so later level edits in AddSkillData
        // change those objects in place.
        m_lstSkillData.AddRange(data.SkillList);
        m_UnusePoint = data.UnUsePoint;
        m_lastLearnSkillId = data.LastLevelUpId;
    }
    /// <summary>
    /// 添加或更新灵纲技能
    /// </summary>
    /// <param name="vData"></param>
    public void AddSkillData(SMDLingGangSkillData vData)
    {
        // When the Id is already present, only Level is written on the existing object and nothing
        // is appended; a new Id is added as the passed object.
        bool isExist = false;
        for (int i = 0; i < m_lstSkillData.Count; i++)
        {
            SMDLingGangSkillData item = m_lstSkillData[i];
            if (item.Id == vData.Id)
            {
                item.Level = vData.Level;
                isExist = true;
                break;
            }
        }

        if (isExist == false)
        {
            m_lstSkillData.Add(vData);
        }

        // Recorded whether the skill was newly added or only upgraded.
        m_lastLearnSkillId = vData.Id;
    }
    /// <summary>
    /// 根据Id获取灵纲技能
    /// </summary>
    /// <param name="nId">技能Id</param>
    /// <returns></returns>
    public SMDLingGangSkillData GetSkillDataById(int nId)
    {
        // Returns the first entry with a matching Id; null means the skill is not learned.
        for (int i = 0; i < m_lstSkillData.Count; i++)
        {
            SMDLingGangSkillData item = m_lstSkillData[i];
            if (item.Id == nId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 更新未分配的技能点
    /// </summary>
    /// <param name="point"></param>
    public void UpdateUnUsedPoint(int point)
    {
        m_UnusePoint = point;
    }

    /// <summary>
    /// 清除掉灵纲技能信息
    /// </summary>
    void CleanSkillValue()
    {
        m_UnusePoint = 0;
        m_lstSkillData.Clear();
    }

    /// <summary>
    /// 重置所有灵纲技能，并将消耗的技能点返回
    /// </summary>
    public void ResetLingGangSkill(int point)
    {
        // Clearing must come first, because CleanSkillValue zeroes the point count that is then
        // set to the refunded total.
        CleanSkillValue();
        m_UnusePoint = point;
    }

    /// <summary>
    /// 是否可以解锁灵纲技能
    /// </summary>
    /// <param name="nId">技能ID</param>
    /// <param name="isShowTips">不满足条件时，是否弹tip提示</param>
    /// <returns></returns>
    public bool CanUnlock(int nId, bool isShowTips = false)
    {
        // Checks run in this order: points, table row, school, then prerequisite levels. Only the
        // point and prerequisite failures can show a tip.
        if (m_UnusePoint <= 0)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(4593);
            }
            return false;
        }
        Tab_LingGangSkillBase skillTab = DataInstance<Tab_LingGangSkillBase>.Instance.GetDataById(nId);
        if (skillTab == null)
        {
            return false;
        }
        // A MenPai of zero or less lets any school pass; otherwise it must equal the player's
        // MenPai.
        if (skillTab.MenPai > 0 && skillTab.MenPai != GameManager.gameManager.PlayerDataPool.AttrData.MenPai)
        {
            return false;
        }

        int nSkillLevel = 0;
        // Sums the current levels of the listed prerequisite skills, skipping negative IDs and
        // counting unlearned ones as 0. Example: list 101, 102, -1 with levels 2 and 3 and an
        // UnLockValue of 5 passes, since 5 is not below 5.
        for (int i = 0; i < skillTab.UnLockIdList.Count; i++)
        {
            if (skillTab.UnLockIdList[i] < 0)
            {
                continue;
            }
            SMDLingGangSkillData kSkillData = GetSkillDataById(skillTab.UnLockIdList[i]);
            if (kSkillData != null)
            {
                nSkillLevel += kSkillData.Level;
            }
        }
        if (nSkillLevel < skillTab.UnLockValue)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(195505);
            }
            return false;
        }

        return true;
    }

    /// <summary>
    /// 是否可以提升灵纲技能等级
    /// </summary>
    /// <param name="nId">技能ID</param>
    /// <param name="isShowTips">不满足条件时，是否弹tip提示</param>
    /// <returns></returns>
    public bool CanLevelUp(int nId, bool isShowTips = false)
    {
        // A skill not yet learned is judged by CanUnlock with the same tip flag. A learned skill
        // only needs a table row and a level below MaxLevel.
        if (m_UnusePoint <= 0)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(195507);
            }
            return false;
        }

        SMDLingGangSkillData kSkillData = GetSkillDataById(nId);
        if (kSkillData == null)
        {
            //是否可以解锁灵刚技能
            return CanUnlock(nId, isShowTips);
        }
        Tab_LingGangSkillBase skillTab = DataInstance<Tab_LingGangSkillBase>.Instance.GetDataById(nId);
        if (skillTab == null)
        {
            return false;
        }
        if (kSkillData.Level >= skillTab.MaxLevel)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(4557);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否可以显示灵纲技能效果
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public bool CanShowEffect(int nId)
    {
        // Ignores unused points and MaxLevel: a learned skill qualifies whenever its table row
        // exists, and an unlearned one goes through CanUnlockEffect.
        SMDLingGangSkillData kSkillData = GetSkillDataById(nId);
        if (kSkillData == null)
        {
            //是否可以解锁灵刚技能
            return CanUnlockEffect(nId);
        }
        Tab_LingGangSkillBase skillTab = DataInstance<Tab_LingGangSkillBase>.Instance.GetDataById(nId);
        if (skillTab == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否可以解锁灵纲技能      
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    private bool CanUnlockEffect(int nId)
    {
        // Applies the same school and prerequisite-sum rules as CanUnlock, but with no point check
        // and no tips, so it can pass with zero points.
        Tab_LingGangSkillBase skillTab = DataInstance<Tab_LingGangSkillBase>.Instance.GetDataById(nId);
        if (skillTab == null)
        {
            return false;
        }
        if (skillTab.MenPai > 0 && skillTab.MenPai != GameManager.gameManager.PlayerDataPool.AttrData.MenPai)
        {
            return false;
        }

        int nSkillLevel = 0;
        for (int i = 0; i < skillTab.UnLockIdList.Count; i++)
        {
            if (skillTab.UnLockIdList[i] < 0)
            {
                continue;
            }
            SMDLingGangSkillData kSkillData = GetSkillDataById(skillTab.UnLockIdList[i]);
            if (kSkillData != null)
            {
                nSkillLevel += kSkillData.Level;
            }
        }
        if (nSkillLevel < skillTab.UnLockValue)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 是否可以激活灵纲技能或者提升等级
    /// </summary>
    /// <returns></returns>
    public bool CanAnyLevelUp()
    {
        // Stops at the first skill row that passes CanLevelUp with tips off; an empty table gives
        // false.
        bool isActive = false;
        List<Tab_LingGangSkillBase> skillList = DataInstance<Tab_LingGangSkillBase>.Instance.ListData;
        for (int i = 0; i < skillList.Count; ++i)
        {
            if (CanLevelUp(skillList[i].ID))
            {
                isActive = true;
                break;
            }
        }
        return isActive;
    }

    /// <summary>
    /// 是否显示灵纲技能升级总按钮
    /// </summary>
    /// <returns></returns>
    public bool CanShowCombatUpBtn()
    {
        bool isActive = false;
        List<Tab_LingGangSkillBase> skillList = DataInstance<Tab_LingGangSkillBase>.Instance.ListData;
        for (int i = 0; i < skillList.Count; ++i)
        {
            if (CanLevelUp(skillList[i].ID))
            {
                isActive = true;
                break;
            }
        }
        // Same scan as CanAnyLevelUp, but also needs at least 5 unused points; with 4 points and
        // an upgradable skill it returns false.
        return isActive && UnusePoint >= 5;
    }

    /// <summary>
    /// 是否在灵纲按钮上面播放提示特效
    /// </summary>
    /// <returns></returns>
    public bool CanShowLingGangRedPoint()
    {
        // Short-circuit OR, so the later checks, which scan tables and the backpack, run only
        // while the earlier ones are false.
        return CanShowLingGangTrainRedPoint() || CanShowLingGangSetUpRedPoint() || CanShowSkillLevelUpRedPoint() || CanShowLGXuLingRedPoint();
    }
    /// <summary>
    /// 是否在修炼按钮上面播放提示特效
    /// </summary>
    /// <returns></returns>
    public bool CanShowLingGangTrainRedPoint()
    {
        return CanShowLevelUpRedPoint() || CanShowLingGangZhiYuanRedPoint();
    }
    /// <summary>
    /// 是否在造化按钮上面播放提示特效
    /// </summary>
    /// <returns></returns>
    public bool CanShowLingGangSetUpRedPoint()
    {
        // When the current step row has Star 8, only the breakthrough check decides. For any other
        // star value, a step-up or a decompose chance shows the dot.
        Tab_LingGangStepBase currentStepTab = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel);
        if(currentStepTab == null)
        {
            return false;
        }
        //满星之后看是否有突破的提示，否则分解和进阶
        if(currentStepTab.Star == 8)
        {
            return CanShowTuPoRedPoint();

        }
        return CanShowStepUpRedPoint() || CanShowFenJieRedPoint();
    }

    /// <summary>
    /// 修炼判断：是否显示修炼红点
    /// 1、检测修炼道具
    /// 2、检测经验是否足够
    /// </summary>
    /// <returns></returns>
    public bool CanShowLevelUpRedPoint()
    {
        // Both the current and the next level rows must exist, so at the last level no dot shows
        // even when exp items are owned.
        Tab_LingGangBase nowTab = DataInstance<Tab_LingGangBase>.Instance.GetDataById(m_nLingGangLevel);
        if (nowTab == null)
        {
            return false;
        }
        Tab_LingGangBase nextTab = DataInstance<Tab_LingGangBase>.Instance.GetDataById(m_nLingGangLevel + 1);
        if (nextTab == null)
        {
            return false;
        }

        /*************************检测修炼道具************************/
        List<int> addExpItem = MyListPool<int>.Get(); 
        // Three item IDs are read from client config rows 5700 to 5702, matching the three passes
        // of the loop; owning any one of them shows the dot whatever the experience.
        addExpItem.Add(DataInstance<Tab_ClientConfig>.Instance.GetDataById(5700).Param);
        addExpItem.Add(DataInstance<Tab_ClientConfig>.Instance.GetDataById(5701).Param);
        addExpItem.Add(DataInstance<Tab_ClientConfig>.Instance.GetDataById(5702).Param);
        bool contianProd = false;
        for (int i = 0; i < 3; i++)
        {
            int itemCount = GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(addExpItem[i]);
            if (itemCount > 0)
            {
                contianProd = true;
                break;
            }
        }
        // The pooled list is returned to the pool before the early return, so it is not held after
        // the call.
        MyListPool<int>.Recycle(addExpItem);
        if (contianProd) return contianProd;
        /*************************检测修炼道具************************/

        if (m_lLingGangExp < nowTab.Exp)
        {
            // Without those items, experience must reach the current level row's Exp; for example,
            // 900 against 1000 returns false here.
            return false;
        }

        return true;
    }
    /// <summary>
    /// 修炼判断：是否显示灵纲助缘红点
    /// </summary>
    /// <returns></returns>
    public bool CanShowLingGangZhiYuanRedPoint()
    {
        // Only soul stone rows with Type 3 are tested, each through the pet soul stone data's
        // CanLevelUp; the first one that passes returns true.
        List<Tab_PetSoulStone> petSoulStoneList = DataInstance<Tab_PetSoulStone>.Instance.ListData;
        for (int i = 0; i < petSoulStoneList.Count; ++i)
        {
            if (petSoulStoneList[i].Type == 3)
            {
                //判断是否可以激活或者升级
                if (GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanLevelUp(petSoulStoneList[i].Id))
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 造化判断：是否显示进阶红点
    /// 1、当前是否有比他更高品阶的灵纲存在
    /// 2、当前等级是否达到进化要求
    /// 3、经验是否满满足
    /// </summary>
    /// <returns></returns>
    public bool CanShowStepUpRedPoint()
    {
        // Needs a next step row, step experience of at least the current row's Exp, and a LingGang
        // level of at least its UnLockLevel; both limits come from the current row, not the next.
        Tab_LingGangStepBase nowStep = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel);
        if (nowStep == null)
        {
            return false;
        }
        Tab_LingGangStepBase nextStep = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel + 1);
        if (nextStep == null)
        {
            return false;
        }
        if (LingGangStepExp < nowStep.Exp)
        {
            return false;
        }
        if (LingGangLevel < nowStep.UnLockLevel)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 造化判断：是否显示分解红点
    /// 1、是否有灵纲
    /// </summary>
    /// <returns></returns>
    public bool CanShowFenJieRedPoint()
    {
        // At the last step this returns false even when matching items are held. Null items, and
        // items without a common item row, are logged and skipped; the first item whose UseLogicId
        // is 60 shows the dot.
        Tab_LingGangStepBase nextStep = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel + 1);
        if (nextStep == null)
        {
            return false;
        }
        List<CItem> backPackItemList = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < backPackItemList.Count; ++i)
        {
            if(backPackItemList[i] == null)
            {
                LogModule.DebugLog($"###1  CanShowFenJieRedPoint: {i}");
            }
            else if (backPackItemList[i].GetCommonItemTab == null)
            {
                LogModule.DebugLog($"###2  CanShowFenJieRedPoint: {i}  {backPackItemList[i].ItemId}");
            }
            else if (backPackItemList[i].GetCommonItemTab.UseLogicId == 60)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 造化判断：是否显示突破红点
    /// 1、满星之后才会显示可突破
    /// </summary>
    /// <returns></returns>
    public bool CanShowTuPoRedPoint()
    {
        // Applies only at Star 8 with a next step row. The backpack must then hold at least
        // UnLockItemNum of the current row's UnLockItem.
        Tab_LingGangStepBase currentStepTab = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel);
        if (currentStepTab == null)
        {
            return false;
        }
        if (currentStepTab.Star == 8)
        {
            Tab_LingGangStepBase targetTab = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel + 1);
            if (targetTab == null) //最后一个品阶不能显示突破
            {
                return false;
            }
            //判断满足突破条件：拥有指定数量的道具
            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(currentStepTab.UnLockItem);
            if (itemCount >= currentStepTab.UnLockItemNum)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 是否显示灵纲技能升级红点
    /// </summary>
    /// <returns></returns>
    public bool CanShowSkillLevelUpRedPoint()
    {
        // Same scan as CanAnyLevelUp, returning on the first skill that can level up.
        List<Tab_LingGangSkillBase> skillList = DataInstance<Tab_LingGangSkillBase>.Instance.ListData;
        for (int i = 0; i < skillList.Count; ++i)
        {
            if (CanLevelUp(skillList[i].ID))
            {
                return true;
            }
        }
        return false;
    }
    #region 灵纲虚灵
    /// <summary>
    /// 同步灵纲虚灵数据
    /// </summary>
    /// <param name="xl"></param>
    public void SyncLGXuLingData(SMDLingGangXuLing xl)
    {
        // The old list is emptied and the field then points at the message's own list, so later
        // SyncLGXuLingLvUp edits write into that list.
        m_LGXuLingIdList.Clear();
        m_LGXuLingIdList = xl.XuLingList;
        LGXuLingLoseCount = xl.LingWuCount;
    }
    /// <summary>
    /// 同步灵纲虚灵升级
    /// </summary>
    /// <param name="vId"></param>
    /// <param name="vType"></param>
    /// <param name="vWuCount"></param>
    public void SyncLGXuLingLvUp(int vId, int vType, int vWuCount)
    {
        // Every entry of the given type is replaced by vId, and LGXuLingDiffLv keeps the
        // difference from the last one replaced. The lose count is updated even when no type
        // matches.
        for (int i = 0; i < m_LGXuLingIdList.Count; i++)
        {
            if (vType == GetLGXuLingTypeById(m_LGXuLingIdList[i]))
            {
                LGXuLingDiffLv = vId - m_LGXuLingIdList[i];
                m_LGXuLingIdList[i] = vId;
            }
        }
        LGXuLingLoseCount = vWuCount;
    }
    /// <summary>
    /// 是否可以显示灵纲虚灵红点（-1 表示全部）
    /// </summary>
    /// <param name="vTypeId"></param>
    /// <returns></returns>
    public bool CanShowLGXuLingRedPoint(int vTypeId = -1)
    {
        // Returns false while the XuLing function-open bit is clear. With -1, every held ID is
        // tested until one qualifies; otherwise only the current ID of that type is tested, and it
        // is -1 when that type is not held.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunction.LGXuLingOpenFlag))
        {
            return false;
        }

        bool isShow = false;
        if (vTypeId == -1)
        {
            for (int i = 0; i < m_LGXuLingIdList.Count; i++)
            {
                isShow = IsRedShow(vTypeId, m_LGXuLingIdList[i]);
                if (isShow) return true;
            }
        }
        else
        {
            int curXuLingId = GetLGXuLingCurId(vTypeId);
            isShow = IsRedShow(vTypeId, curXuLingId);
            return isShow;
        }
        return isShow;
    }
    /// <summary>
    /// 获取当前虚灵ID
    /// </summary>
    /// <param name="vType"></param>
    /// <returns></returns>
    public int GetLGXuLingCurId(int vType)
    {
        // Returns the first entry of that type, or -1 when none exists.
        for (int i = 0; i < m_LGXuLingIdList.Count; i++)
        {
            if (vType == GetLGXuLingTypeById(m_LGXuLingIdList[i]))
            {
                return m_LGXuLingIdList[i];
            }
        }
        return -1;
    }
    /// <summary>
    /// 获取当前虚灵等级
    /// </summary>
    /// <param name="vType"></param>
    /// <returns></returns>
    public int GetLGXuLingCurLv(int vType)
    {
        for (int i = 0; i < m_LGXuLingIdList.Count; i++)
        {
            if (vType == GetLGXuLingTypeById(m_LGXuLingIdList[i]))
            {
                // The level is the remainder after 100000; for example, 200007 gives 7.
                return m_LGXuLingIdList[i] % 100000;
            }
        }
        return -1;
    }
    /// <summary>
    /// 是否满级
    /// </summary>
    /// <param name="vType"></param>
    /// <param name="isWu">灵物</param>
    /// <returns></returns>
    public bool IsLGXuLingMaxLv(int vType, bool isWu)
    {
        // Takes the largest ID of the same type from the XuLing table, or from the LingWu level-up
        // table when isWu is set, and compares the current ID with it. If no row has that type,
        // maxId stays -1 and a missing current ID of -1 counts as max; a missing ID against real
        // rows gives false.
        int curXuLingId = GetLGXuLingCurId(vType);
        int maxId = -1;
        if (!isWu)
        {
            List<Tab_LingGangXuLing> list = DataInstance<Tab_LingGangXuLing>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                Tab_LingGangXuLing data = list[i];
                if (data != null && vType == GetLGXuLingTypeById(data.Id))
                {
                    if (maxId < data.Id)
                    {
                        maxId = data.Id;
                    }
                }
            }
        }
        else
        {
            List<Tab_LingGangLingWuLevelUp> list = DataInstance<Tab_LingGangLingWuLevelUp>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                Tab_LingGangLingWuLevelUp data = list[i];
                if (data != null && vType == GetLGXuLingTypeById(data.Id))
                {
                    if (maxId < data.Id)
                    {
                        maxId = data.Id;
                    }
                }
            }
        }
        return curXuLingId >= maxId;
    }

    /// <summary>
    /// An ID found in Tab_LingGangXuLing is judged by the step limit and item count. Any other ID
    /// is looked up in Tab_LingGangLingWuLevelUp and judged by LGXuLingLoseCount against CostPoint.
    /// An ID already at max never shows the dot.
    /// </summary>
    bool IsRedShow(int vTypeId, int vXuLingId)
    {
        int xuLingType = GetLGXuLingTypeById(vXuLingId);
        if (vTypeId == -1 || vTypeId == xuLingType)
        {
            Tab_LingGangXuLing tab_LingGangXuLing = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(vXuLingId);
            if (tab_LingGangXuLing != null)
            {
                bool isMax = IsLGXuLingMaxLv(xuLingType, false);
                if (isMax)
                    return false;
                Tab_LingGangStepBase stepTab = DataInstance<Tab_LingGangStepBase>.Instance.GetDataById(LingGangStepLevel);
                // A missing step row skips the step-limit check rather than failing it.
                if (stepTab != null)
                {
                    if (stepTab.Step < tab_LingGangXuLing.LimitStep)
                    {
                        return false;
                    }
                }
                int haveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab_LingGangXuLing.ItemId);
                if (haveItemCount >= tab_LingGangXuLing.ItemCount)
                {
                    return true;
                }
            }
            else
            {
                Tab_LingGangLingWuLevelUp tab_LingGangLingWuLevelUp = DataInstance<Tab_LingGangLingWuLevelUp>.Instance.GetDataById(vXuLingId);
                if (tab_LingGangLingWuLevelUp != null)
                {
                    bool isMax = IsLGXuLingMaxLv(xuLingType, true);
                    if (isMax)
                        return false;
                    if (LGXuLingLoseCount >= tab_LingGangLingWuLevelUp.CostPoint)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Integer division, so 199999 gives 1 and 200000 gives 2.
    /// </summary>
    private int GetLGXuLingTypeById(int vId)
    {
        return vId / 100000;
    }
    #endregion
}
