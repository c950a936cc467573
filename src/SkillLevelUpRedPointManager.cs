/*
 * Works out whether any ShenTong upgrade is affordable and fires two UI events with the answer.
 * OnItemChange only queues a refresh. Update, which an owner must call each frame, runs the
 * recheck on a later frame, and the recheck clears the queue, so a burst of item changes costs one
 * scan. The scan walks the player's sect skill slots and expands each slot into three skill-data
 * ids. For each id it compares table costs with bag item counts and the player's level.
 */
using UnityEngine;
using Games.Item;
using System.Collections.Generic;
using Shark;
using Games.Mission;

public class SkillLevelUpRedPointManager
{
    /// <summary>
    /// One bool per non-empty sect skill slot, cleared and rebuilt on each scan, in the order of
    /// PlayerDataPool.MenPaiSkills.
    /// </summary>
    private List<bool> skillRetPointList = new List<bool>();
    //神通
    private List<bool> shenTongRetPointList = new List<bool>();

    private List<bool> SkillRetPointList
    {
        get { return skillRetPointList; }
        set { skillRetPointList = value; }
    }

    private List<bool> ShenTOngRetPointList
    {
        get { return shenTongRetPointList; }
        set { shenTongRetPointList = value; }
    }

    /// <summary>
    /// Pending-refresh mark: above zero means a refresh is queued from that time; InitSkillRedPoint
    /// resets it to -1 so the next OnItemChange can queue again.
    /// </summary>
    float nextUpdateTime = 0f;
    public void OnItemChange()
    {
        // A refresh is already queued, so further item changes before the recheck are folded into
        // it.
        if (nextUpdateTime > 0)
            return;
        nextUpdateTime = UnityEngine.Time.time;
    }

    public void Update()
    {
        // The comparison is strictly greater, so a change recorded this frame is handled on a
        // later frame once Time.time has moved on.
        if (nextUpdateTime > 0 && UnityEngine.Time.time > nextUpdateTime)
        {
            OnRealUpdatePoint();
        }
    }

    void OnRealUpdatePoint()
    {
        // Both events carry the same flag, so the switch UI and the skill button always show the
        // same state.
        bool isshenTongUpdate = InitSkillRedPoint();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, isshenTongUpdate);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnSkillBtn, isshenTongUpdate);
    }

    /// <summary>
    /// 检测神通是否有红点
    /// </summary>
    bool InitSkillRedPoint()
    {
        // The mark is cleared before scanning, so item changes from now on queue a fresh refresh.
        nextUpdateTime = -1;
        var isUpdate = false;

        GetShenTongItemListRedPoint();
        // Stops at the first true entry; an empty list yields false.
        for (int i = 0; i < ShenTOngRetPointList.Count; i++)
        {
            if (ShenTOngRetPointList[i])
            {
                isUpdate = true;
                break;
            }
        }

        return isUpdate;

    }

    /// <summary>
    /// 得到技能红点
    /// </summary>
    void GetSkillItemListRedPoint()
    {
        var menPaiData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
        // If the sect has no occupation row, the previous list is left unchanged.
        if (menPaiData != null)
        {
            if (skillRetPointList.Count != 0)
                skillRetPointList.Clear();

            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count; i++)
            {
                // -1 marks an empty slot and adds no entry, so list positions need not match slot
                // positions.
                if (GameManager.gameManager.PlayerDataPool.MenPaiSkills[i] == -1)
                    continue;

                skillRetPointList.Add(SkillIconHaveRedPoint(GameManager.gameManager.PlayerDataPool.MenPaiSkills[i]));
            }
        }
    }

    void GetShenTongItemListRedPoint()
    {
        var menPaiData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.m_AttrData.m_MenPai);
        if (menPaiData != null)
        {
            if (shenTongRetPointList.Count != 0)
                shenTongRetPointList.Clear();

            // Skips the first and last slots; each non-empty slot between them adds one entry.
            for (int i = 1; i < GameManager.gameManager.PlayerDataPool.m_MenPaiSkills.Count - 1; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.m_MenPaiSkills[i] == -1)
                    continue;

                shenTongRetPointList.Add(ShenTongPanelHaveRedPoint(GameManager.gameManager.PlayerDataPool.m_MenPaiSkills[i]));
            }
        }
    }

    /// <summary>
    /// 检测Item上是否有红点
    /// </summary>
    /// <returns></returns>
    bool SkillIconHaveRedPoint(int skillId)
    {
        bool ret = false;
        // Both the cost and level check and the function-open gate must pass.
        ret = SkillBtnHaveRedPoint(skillId) && SkillFunOpen(skillId);
        return ret;
    }

    /// <summary>
    /// 检测神通按钮上是否有红点
    /// </summary>
    /// <param name="skillId"></param>
    /// <returns></returns>
    bool ShenTongPanelHaveRedPoint(int skillId)
    {
        bool ret = false;
        ret = ShenTongBtnHaveRedPoint(skillId);
        return ret;
    }

    /// <summary>
    /// 刀中3开通才显示
    /// </summary>
    /// <param name="skillId"></param>
    /// <returns></returns>
    bool SkillFunOpen(int skillId)
    {
        var isFunOpen = true;
        // Takes the hundreds digit. For skillId 1234, 1234 / 100 = 12 and 12 % 10 = 2, so flag 42
        // is read. Digits other than 2 to 5 leave the skill open.
        int firstNumber = skillId / 100 % 10;

        if (firstNumber == 2) //刀中3
        {
            isFunOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag(42);
        }
        else if (firstNumber == 3)//刀中6
        {
            isFunOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag(43);
        }
        else if (firstNumber == 4)//刀中9
        {
            isFunOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag(44);
        }
        else if (firstNumber == 5)//刀中12
        {
            isFunOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag(64);
        }

        return isFunOpen;
    }

    /// <summary>
    /// 神通按钮红点显示
    /// </summary>
    /// <param name="skillId"></param>
    /// <returns></returns>
    bool ShenTongBtnHaveRedPoint(int skillId)
    {
        bool ret = false;
        for (int i = 0; i < 3; i++)
        {
            // Keeps all but the last digit and appends 1, 2 and 3, so skillId 457 checks 451, 452
            // and 453. Once one is true, || stops calling ShenTongIconHaveRedPoint.
            int skillDataId = (skillId / 10) * 10 + i + 1;
            ret = ret || ShenTongIconHaveRedPoint(skillDataId);
        }

        return ret;
    }

    /// <summary>
    /// 神通Item上是否显示红点
    /// </summary>
    bool ShenTongIconHaveRedPoint(int skillDataID)
    {
        bool isRet = false;

        var baseAttr = GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr;
        int playerLevel = baseAttr.Level;

        bool itemOrMoney = false;
        bool Levelup = false;

        //神通基础表
        var SkillExTableDataSingle = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillDataID);
        if (SkillExTableDataSingle == null)
            return false;

        //神通等级
        int skillLevel = GetSkillLevel(skillDataID);

        //升级上限
        var nextSkillLevelTable = DataInstance<Tab_SkillLevel>.Instance.GetDataById(SkillExTableDataSingle.TheurgyUpID + skillLevel);
        // The level row id is TheurgyUpID plus the current level, so 5000 + 3 looks up row 5003. A
        // missing row, like a missing SkillEx row, means no red point.
        if (nextSkillLevelTable == null)
            return false;

        // Bag count of the row's upgrade item, compared against PayItem below.
        int hasItemNum = GetBookNum(nextSkillLevelTable.ItemID);

        // 不等于 - 1 ， 说明 未满级
        if (nextSkillLevelTable.NextLevel != -1)
        {
            if (hasItemNum >= nextSkillLevelTable.PayItem)
            {
                itemOrMoney = true;
            }

            if (playerLevel >= nextSkillLevelTable.LevelLimit)
            {
                Levelup = true;
            }
        }

        // Both flags are needed. A max-level row (NextLevel -1) sets neither flag, so it returns
        // false.
        if (itemOrMoney && Levelup)
        {
            isRet = true;
        }

        return isRet;
    }

    /// <summary>
    /// 拥有神通升级书数量
    /// </summary>
    int GetBookNum(int needItemID)
    {
        Games.Item.CItemContainer bag = GameManager.gameManager.PlayerDataPool.m_oBackPack;
        var hasItem = bag.GetItemCountByDataId(needItemID);
        return hasItem;
    }

    /// <summary>
    /// 技能面板按钮上是否 有红点
    /// </summary>
    /// <param name="skillId"></param>
    /// <returns></returns>
    bool SkillBtnHaveRedPoint(int skillId)
    {
        bool ret = false;
        var skillExTableData = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
        var skillBaseTable = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExTableData.BaseId);
        // Skill levels are stored under the id rounded down to hundreds, so 1234 is looked up as
        // 1200.
        int skillLevel = GetSkillLevel(skillId / 100 * 100);
        // Row id is LevelUpID plus the current level; here a missing row skips the cost check and
        // leaves the result false.
        var nextSkillLevelTable = DataInstance<Tab_SkillLevel>.Instance.GetDataById(skillBaseTable.LevelUpID + skillLevel);

        var baseAttr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
        int playerLevel = baseAttr.Level;

        if (nextSkillLevelTable != null)
        {
            // 不等于 - 1 ， 说明 未满级
            if (nextSkillLevelTable.NextLevel != -1)
            {
                // GoldType picks the currency, and money must cover PayGold before the player
                // level is compared with LevelLimit.
                long curMoney = GetMoney(nextSkillLevelTable.GoldType);

                if (curMoney >= nextSkillLevelTable.PayGold)
                {
                    if (playerLevel >= nextSkillLevelTable.LevelLimit)
                    {
                        ret = true;
                    }
                }
            }
        }

        return ret;
    }

    //获取技能等级
    int GetSkillLevel(int skillid)
    {
        int SkillLevel = 0;
        OwnSkillData[] OwnSkillInfo = GameManager.gameManager.PlayerDataPool.m_OwnSkillInfo;
        // Linear scan that skips negative ids. A skill that is not found gets level 0, so callers
        // then look up the level-0 row.
        for (int i = 0; i < OwnSkillInfo.Length; i++)
        {
            if (OwnSkillInfo[i].m_nSkillId < 0)
                continue;
            if (OwnSkillInfo[i].m_nSkillId == skillid)
            {
                SkillLevel = OwnSkillInfo[i].SkillLevel;
                break;
            }
        }

        return SkillLevel;
    }

    long GetMoney(int goldType)
    {
        long money = 0;

        // Only types 0, 1 and 2 are read; any other value returns 0.
        if (goldType == 0) //铜钱
            money = GameManager.gameManager.PlayerDataPool.m_Money.GetMoney_Money();
        else if (goldType == 1) //元宝
            money = GameManager.gameManager.PlayerDataPool.m_Money.GetMoney_YuanBao();
        else if (goldType == 2) //绑定元宝
            money = GameManager.gameManager.PlayerDataPool.m_Money.GetMoney_BindMoney();

        return money;
    }
}
