/*
 * Tracks the player's soul power units and derives, for each configured soul power, a red-point
 * state from the player's money, backpack items and the level and step config tables.
 * SetSoulPowerData replaces the server snapshot and rebuilds m_RedPointTypeDic through
 * UpdataRedPointDic, then notifies the red-point manager and the panel. The check and lookup
 * methods read that dictionary. GetSoulPowerLevelUpConfig and GetSoulPowerLevelUpAttrValue turn a
 * level into a config row and an attribute value, and the decompose helpers hand out pooled CItem
 * lists that callers return through RecycleCItemLst.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using System;
using UnityEngine;

public class SoulPowerData
{	
    public int CurrentItemId
    {
        get
        {
            return m_CurrentItemId;
        }
        set
        {
            m_CurrentItemId = value;
        }
    }
    
    private int m_CurrentItemId = -1;
    
    /// <summary>
    /// Red-point state keyed by soul power config Id. UpdataRedPointDic adds or overwrites entries
    /// and never removes them, so an Id that leaves the table keeps its last state.
    /// </summary>
    public Dictionary<int, SoulPowerRedPointType> m_RedPointTypeDic;

    public SMDSoulPowerData m_SMDSoulPowerData;

    public SoulPowerData()
    {
        m_RedPointTypeDic = new Dictionary<int, SoulPowerRedPointType>();
        m_SMDSoulPowerData = new SMDSoulPowerData();
    }

    public SoulPowerDataUnit GetDataUnitById(int nId)
    {
        for(int i = 0; i < m_SMDSoulPowerData.PowerDataUnit.Count; i++)
        {
            if(m_SMDSoulPowerData.PowerDataUnit[i].Id == nId) return m_SMDSoulPowerData.PowerDataUnit[i];
        }
        return null;
    }

    /// <summary>
    /// Ids that UpdataRedPointDic never wrote read as Normal, so callers need no presence check.
    /// </summary>
    public SoulPowerRedPointType GetRedPointTypeById(int nId)
    {
        if(m_RedPointTypeDic.ContainsKey(nId))
        {
            return m_RedPointTypeDic[nId];
        }
        else
        {
            return SoulPowerRedPointType.Normal;
        }
    }

    /// <summary>
    /// The dictionary is rebuilt before CheckSoulPowerRedPoint and the panel event run, so both see
    /// states for the new snapshot and not the previous one.
    /// </summary>
    public void SetSoulPowerData(SMDSoulPowerData mData)
    {
        m_SMDSoulPowerData = mData;
        UpdataRedPointDic();
        GameManager.gameManager.UpAndRedPointManager.CheckSoulPowerRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerPanel, null);
    }

    /// <summary>
    /// Walks every Tab_SoulPowerBase row. A row the player owns a unit for gets All, LevelUp, JieUp
    /// or Normal from two independent checks. A row with no unit gets UnLock when the backpack
    /// holds at least UnlockParam of UnlockItemId, and Lock otherwise.
    /// </summary>
    public void UpdataRedPointDic()
    {
        List<Tab_SoulPowerBase> tmplist = DataInstance<Tab_SoulPowerBase>.Instance.ListData;
        for(int id = 0;id < tmplist.Count; id ++)
        {
            bool tmpCanLevelUp = false;
            bool tmpCanJieUp = false;
            SoulPowerRedPointType tmpType = SoulPowerRedPointType.Normal;
            bool tmpLocked = true;
            for(int i = 0; i < m_SMDSoulPowerData.PowerDataUnit.Count; i ++)
            {
                if(m_SMDSoulPowerData.PowerDataUnit[i].Id == tmplist[id].Id)
                {
                    Tab_SoulPowerLevelUp tmpLevelUpData = GetSoulPowerLevelUpConfig(tmplist[id].Id,m_SMDSoulPowerData.PowerDataUnit[i].Level);
                    // Level-up needs three things: Step at or above the current row's JieLevel,
                    // enough of the row's MoneyType, and a row for Level + 1. Rows span ten
                    // levels, so for level 29 the Level + 1 lookup reads the next band's row and
                    // fails when that band has none.
                    if(tmpLevelUpData != null && m_SMDSoulPowerData.PowerDataUnit[i].Step >= tmpLevelUpData.JieLevel)
                    {
                        Tab_SoulPowerLevelUp tmpNextLevelUpData = GetSoulPowerLevelUpConfig(tmplist[id].Id, m_SMDSoulPowerData.PowerDataUnit[i].Level + 1);
                        long num = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tmpLevelUpData.MoneyType);
                        if(num >= tmpLevelUpData.MoneyCost && tmpNextLevelUpData != null)
                        {
                            tmpCanLevelUp = true;
                        }
                    }
                    // Step rows are keyed as config Id * 1000 + Step, and the next step is that
                    // key + 1, so config Id 3 at step 2 reads 3002 and 3003. Step-up needs
                    // ItemCost of ItemId in the backpack and an existing next row.
                    Tab_SoulPowerJieUp tmpJieUp = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(tmplist[id].Id * 1000 + m_SMDSoulPowerData.PowerDataUnit[i].Step);
                    if(tmpJieUp != null)
                    {
                        Tab_SoulPowerJieUp nextJieUp = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(tmpJieUp.Id + 1);
                        int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tmpJieUp.ItemId);
                        if(num >= tmpJieUp.ItemCost  && nextJieUp != null)
                        {
                            tmpCanJieUp = true; 
                        }
                    }
                    if(tmpCanLevelUp && tmpCanJieUp)
                    {
                        tmpType = SoulPowerRedPointType.All;
                    }
                    else if (tmpCanLevelUp && !tmpCanJieUp)
                    {
                        tmpType = SoulPowerRedPointType.LevelUp;
                    }
                    else if (!tmpCanLevelUp && tmpCanJieUp)
                    {
                        tmpType = SoulPowerRedPointType.JieUp;
                    }
                    else
                    {
                        tmpType = SoulPowerRedPointType.Normal;
                    }
                    if(!m_RedPointTypeDic.ContainsKey(tmplist[id].Id))
                    {
                        m_RedPointTypeDic.Add(tmplist[id].Id, tmpType);
                    }
                    else
                    {
                        m_RedPointTypeDic[tmplist[id].Id] = tmpType;
                    }
                    tmpLocked = false;
                    // Resumes scanning the remaining units. Setting tmpLocked to false makes the
                    // outer pass skip the unlock check below.
                    continue;
                } 
            }
            if(!tmpLocked)
            {
                continue;
            }
            
            int num2 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tmplist[id].UnlockItemId);
            if (num2 >= tmplist[id].UnlockParam)
            {
                tmpType = SoulPowerRedPointType.UnLock;
            }
            else
            {
                tmpType = SoulPowerRedPointType.Lock;
            }
            if(!m_RedPointTypeDic.ContainsKey(tmplist[id].Id))
            {
                m_RedPointTypeDic.Add(tmplist[id].Id, tmpType);
            }
            else
            {
                m_RedPointTypeDic[tmplist[id].Id] = tmpType;
            }
        }
    }

    /// <summary>
    /// Rebuilds the dictionary of the SoulPowerData held by the player data pool, then returns true
    /// on the first key of this instance's dictionary that is JieUp, LevelUp, All or UnLock. The
    /// keys are copied into a pooled list, which goes back to the pool before returning.
    /// </summary>
    public bool CheckSoulPowerRedPoint()
    {
        List<int> LstKey = MyListPool<int>.Get();
        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        LstKey.AddRange(m_RedPointTypeDic.Keys);
        bool bIsShowRedPoint = false;
        for (int i = 0; i < LstKey.Count; i++)
        {
            if(m_RedPointTypeDic[LstKey[i]] == (SoulPowerRedPointType.JieUp) || m_RedPointTypeDic[LstKey[i]] == (SoulPowerRedPointType.LevelUp) || m_RedPointTypeDic[LstKey[i]] == (SoulPowerRedPointType.All) || m_RedPointTypeDic[LstKey[i]] == (SoulPowerRedPointType.UnLock))
            {
                bIsShowRedPoint = true;
                break;
            }
        }
        
        MyListPool<int>.Recycle(LstKey);
        return bIsShowRedPoint;
    }

    /// <summary>
    /// Picks a config Id in key enumeration order. The first choice is an Id whose state is neither
    /// 0 as an int nor Lock. Failing that it takes the first Lock Id, and failing both it returns
    /// the fixed Id 11.
    /// </summary>
    public int GetFirstPoint()
    {
        List<int> LstKey = new List<int>();
        LstKey.AddRange(m_RedPointTypeDic.Keys);
        for (int i = 0; i < LstKey.Count; i++)
        {
            if((int)m_RedPointTypeDic[LstKey[i]] == 0 || m_RedPointTypeDic[LstKey[i]] == SoulPowerRedPointType.Lock) continue;
            return LstKey[i];
        }
        for (int i = 0; i < LstKey.Count; i++)
        {
            if(m_RedPointTypeDic[LstKey[i]] == SoulPowerRedPointType.Lock)
            {
                return LstKey[i];
            }
        }
        return 11;
    }  

    public void RecycleCItemLst(List<CItem> vLst)
    {
        MyListPool<CItem>.Recycle(vLst);
    }

    /// <summary>
    /// Returns a pooled list of backpack items whose ItemId has a Tab_SoulPowerDecompose row. The
    /// list is empty, not null, when the backpack list is null. Hand it back through
    /// RecycleCItemLst.
    /// </summary>
    public List<CItem> GetDecomposeItemList()
    {
    
        List<CItem> tmplist = MyListPool<CItem>.Get();
        List<CItem> tmpbaglist = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        if(tmpbaglist != null)
        {
            for(int i = 0; i < tmpbaglist.Count; i ++)
            {
                Tab_SoulPowerDecompose id = DataInstance<Tab_SoulPowerDecompose>.Instance.GetDataById(tmpbaglist[i].ItemId);
                if(id != null)
                {
                    tmplist.Add(tmpbaglist[i]);
                }
            }
        }
        return tmplist;
    }

    /// <summary>
    /// True only when the player owns at least one soul power unit and the decomposable backpack
    /// items sum to 10 or more by ItemCount. For example, stacks of 4 and 6 make 10 and return
    /// true.
    /// </summary>
    public bool CheckDecomposeRedPoint()
    {
        bool tmpCheck = false;
        List<SoulPowerDataUnit> tmplist = GameManager.gameManager.PlayerDataPool.SoulPowerData.m_SMDSoulPowerData.PowerDataUnit;
        if(tmplist == null || tmplist.Count <= 0)
        {
            return tmpCheck;
        }
        List<CItem> LstByDash = this.GetDecomposeItemList();
        int num = 0;
        for (int k = 0; k < LstByDash.Count; k++)
        {
            num += LstByDash[k].ItemCount;
        }
        RecycleCItemLst(LstByDash);
        if(num >= 10)
        {
            tmpCheck = true;
        }
        return tmpCheck; 
    }

    public void SortFenJieItem(List<CItem> vList)
    {
        vList.Sort((x, y) => SortFenJieItem(x, y));
    }

    /// <summary>
    /// Puts the five listed item ids ahead of all other items and orders each group by descending
    /// ItemId. For x = 109250013 and y = 109250015 it returns 2, so y sorts first.
    /// </summary>
    private int SortFenJieItem(CItem tab_1, CItem tab_2)
    {
        if(tab_1.ItemId == 109250012 || tab_1.ItemId == 109250013 || tab_1.ItemId == 109250014 || tab_1.ItemId == 109250015 || tab_1.ItemId == 109250016)
        {
            if(tab_2.ItemId == 109250012 || tab_2.ItemId == 109250013 || tab_2.ItemId == 109250014 || tab_2.ItemId == 109250015 || tab_2.ItemId == 109250016)
            {
                return tab_2.ItemId - tab_1.ItemId;
            }
            else
            {
                return -1; 
            }
        }
        else
        {
            if(tab_2.ItemId == 109250012 || tab_2.ItemId == 109250013 || tab_2.ItemId == 109250014 || tab_2.ItemId == 109250015 || tab_2.ItemId == 109250016)
            {
                return 1;
            }
            else
            {
                return tab_2.ItemId - tab_1.ItemId;
            }
        }
    }

    /// <summary>
    /// Each config row covers ten levels, keyed as tabId * 1000 + level / 10 + 1. For tabId 3 at
    /// level 25 that is 3000 + 2 + 1 = 3003, and levels 0 to 9 read row 3001. Returns null when the
    /// row is missing.
    /// </summary>
    public Tab_SoulPowerLevelUp GetSoulPowerLevelUpConfig(int tabId, int level)
    {
        int id = tabId * 1000 + level / 10 + 1;
        Tab_SoulPowerLevelUp tmpLevelUp = DataInstance<Tab_SoulPowerLevelUp>.Instance.GetDataById(id);
        return tmpLevelUp; 
    }

    /// <summary>
    /// The value is the base AttrValueList[index] plus (level % 10) steps of
    /// AttrValueIncList[index], floored at 0. With base 100, increment 4 and level 25 it gives 100
    /// + 5 * 4 = 120. A null config, or an index past either list, gives 0.
    /// </summary>
    public int GetSoulPowerLevelUpAttrValue(Tab_SoulPowerLevelUp config, int level, int index)
    {
        if(config == null)
        {
            return 0;
        }
        if(config.AttrValueList.Count <= index
          ||
          config.AttrValueIncList.Count <= index)
        {
            return 0;
        }

        int inc = (level % 10) * config.AttrValueIncList[index];
        int rtn = config.AttrValueList[index] + inc;
        if(rtn < 0)
        {
            rtn = 0;
        }
        return rtn;
    }
}
