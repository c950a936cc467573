/*
 * Tracks a player's ShenShi progress: a used-point count, unlocked units with their levels, and
 * per-system point totals, plus unused points derived from the YuanShen level. Init,
 * LevelUpShenShi and ResetShenShi take caller-supplied values and recompute unused points with the
 * same formula. UpdateShenShiPoint reapplies that formula when only the YuanShen level has
 * changed. CanUnlock and CanLevelUp check these points against Tab_ShenShiBase, optionally showing
 * a tip for the failing rule. CanAnyLevelUp and CanShowCombatUpBtn scan every table row behind a
 * function-open flag.
 */
using System;
using System.Collections.Generic;
using Shark;

public class ShenShiData
{
    /// <summary>
    /// Kept at YuanShenLevel + 9 - used while the YuanShen level is above zero, and 0 otherwise;
    /// for example, level 3 with 5 used gives 7. It goes negative if the used count exceeds that
    /// sum.
    /// </summary>
    private int m_UnusePoint = 0;
    public int UnusePoint { get { return m_UnusePoint; } }

    /// <summary>
    /// Taken as given from the caller, not counted from the units.
    /// </summary>
    private int m_UsedPoint = 0;
    public int UsedPoint { get { return m_UsedPoint; } }

    /// <summary>
    /// A unit appears here only once it is unlocked; GetShenShiUnit returning null is what marks a
    /// unit as not yet unlocked.
    /// </summary>
    private List<SMDShenShiUnit> m_ShenShiList = new List<SMDShenShiUnit>();
    public List<SMDShenShiUnit> ShenShiList { get { return m_ShenShiList; } }

    /// <summary>
    /// Per-system point totals matched by Id, exposed through ShenShgiSystemPointList.
    /// </summary>
    private List<SMDShenShiSystemPoint> m_ShenShiSystemPointList = new List<SMDShenShiSystemPoint>();
    public List<SMDShenShiSystemPoint> ShenShgiSystemPointList { get { return m_ShenShiSystemPointList; } }

    public ShenShiData()
    {
        CleanUp();
    }

    private void CleanUp()
    {
        m_UnusePoint = 0;
        m_UsedPoint = 0;
        m_ShenShiList.Clear();
        m_ShenShiSystemPointList.Clear();
    }

    /// <summary>
    /// Read on every access, so point recomputation always uses the current YuanShen level.
    /// </summary>
    private YuanShenData PlayerYuanShenData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.YuanShenData;
        }
    }

    /// <summary>
    /// Clears first, so repeated calls replace the state; the incoming elements are added to the
    /// lists by reference.
    /// </summary>
    public void Init(int usedPoint, List<SMDShenShiUnit> list, List<SMDShenShiSystemPoint> systemPointList)
    {
        CleanUp();

        m_UsedPoint = usedPoint;
        if (PlayerYuanShenData.YuanShenLevel > 0)
        {
            m_UnusePoint = PlayerYuanShenData.YuanShenLevel + 9 - usedPoint;
        }
        else
        {
            m_UnusePoint = 0;
        }
        m_ShenShiList.AddRange(list);
        m_ShenShiSystemPointList.AddRange(systemPointList);
    }

    /// <summary>
    /// Recomputes unused points from the stored used count, for when the YuanShen level changes
    /// without any ShenShi change.
    /// </summary>
    public void UpdateShenShiPoint()
    {
        if (PlayerYuanShenData.YuanShenLevel > 0)
        {
            m_UnusePoint = PlayerYuanShenData.YuanShenLevel + 9 - m_UsedPoint;
        }
        else
        {
            m_UnusePoint = 0;
        }
    }

    public void LevelUpShenShi(int nId, int nLevel, int nUsedPoint, int systemId, int systemPoint)
    {
        // Inserts or updates the unit's level and the system's point total from caller-supplied
        // values, creating entries that do not exist yet, and replaces the used-point count rather
        // than adding to it.
        SMDShenShiUnit unit = GetShenShiUnit(nId);
        if (unit != null)
        {
            unit.Level = nLevel;
        }
        else
        {
            unit = new SMDShenShiUnit();
            unit.Id = nId;
            unit.Level = nLevel;
            m_ShenShiList.Add(unit);
        }

        m_UsedPoint = nUsedPoint;
        if (PlayerYuanShenData.YuanShenLevel > 0)
        {
            m_UnusePoint = PlayerYuanShenData.YuanShenLevel + 9 - nUsedPoint;
        }
        else
        {
            m_UnusePoint = 0;
        }

        SMDShenShiSystemPoint systemPointUnit = GetShenShiSystemPoint(systemId);
        if (systemPointUnit != null)
        {
            systemPointUnit.Point = systemPoint;
        }
        else
        {
            systemPointUnit = new SMDShenShiSystemPoint();
            systemPointUnit.Id = systemId;
            systemPointUnit.Point = systemPoint;
            m_ShenShiSystemPointList.Add(systemPointUnit);
        }
    }

    public SMDShenShiUnit GetShenShiUnit(int nId)
    {
        // Returns the first unit with the Id, or null if none matches.
        SMDShenShiUnit unit = null;
        for (int i = 0; i < m_ShenShiList.Count; i++)
        {
            if (m_ShenShiList[i].Id == nId)
            {
                unit = m_ShenShiList[i];
                break;
            }
        }

        return unit;
    }

    public SMDShenShiSystemPoint GetShenShiSystemPoint(int nId)
    {
        SMDShenShiSystemPoint unit = null;
        for (int i = 0; i < m_ShenShiSystemPointList.Count; i++)
        {
            if (m_ShenShiSystemPointList[i].Id == nId)
            {
                unit = m_ShenShiSystemPointList[i];
                break;
            }
        }

        return unit;
    }

    public void ResetShenShi(int nUsedPoint)
    {
        // Empties both lists, so every unit reads as locked again, and sets the used count from
        // the argument.
        CleanUp();
        m_UsedPoint = nUsedPoint;
        if (PlayerYuanShenData.YuanShenLevel > 0)
        {
            m_UnusePoint = PlayerYuanShenData.YuanShenLevel + 9 - nUsedPoint;
        }
        else
        {
            m_UnusePoint = 0;
        }
    }

    public int GetSystemPoint(int systemId)
    {
        // There is no break, so a duplicated system Id yields the last entry's point; an absent
        // system gives 0.
        int point = 0;
        for (int i = 0; i < m_ShenShiSystemPointList.Count; i++)
        {
            SMDShenShiSystemPoint unit = m_ShenShiSystemPointList[i];
            if (unit.Id == systemId)
            {
                point = unit.Point;
            }
        }
        return point;
    }
    public bool CanUnlock(int nId, bool isShowTips = false)
    {
        // Requires at least one unused point, a table row, and a MenPai of 0 or less or one equal
        // to the player's; then every unlock condition must hold. isShowTips only controls whether
        // a tip is shown on failure.
        if (m_UnusePoint <= 0)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(195507);
            }
            return false;
        }
        Tab_ShenShiBase data = DataInstance<Tab_ShenShiBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return false;
        }
        if (data.MenPai > 0 && data.MenPai != GameManager.gameManager.PlayerDataPool.AttrData.MenPai)
        {
            return false;
        }
        // Conditions are parallel lists read by position. The loop stops at the shortest list, and
        // a type of 0 or less marks an unused entry.
        for (int i = 0; i < data.UnLockTypeList.Count; i++)
        {
            if (i >= data.UnLockIdList.Count)
            {
                break;
            }
            if (i >= data.UnLockValueList.Count)
            {
                break;
            }
            if (data.UnLockTypeList[i] <= 0)
            {
                continue;
            }
            // Unlock types the switch does not list impose no requirement.
            switch ((EShenShiUnLockType)data.UnLockTypeList[i])
            {
                case EShenShiUnLockType.EShenShiUnLockType_SystemPoint:
                    {
                        int tagSystemId = data.UnLockIdList[i];
                        int tagPoint = GetSystemPoint(tagSystemId);
                        // A system-point condition fails when the player's points in system
                        // UnLockIdList[i] are below UnLockValueList[i].
                        if (tagPoint < data.UnLockValueList[i])
                        {
                            if (isShowTips)
                            {
                                // The tip text id is a per-system base plus an offset derived from
                                // MenPai. For example, MenPai 20 gives offset 1, so system 2 reads
                                // string 195021. Systems outside 1 to 8 leave the text empty.
                                int menPai = Singleton<ObjManager>.Instance.MainPlayer.MenPai / 10 - 1;
                                string text = "";
                                switch (tagSystemId)
                                {
                                    case 1:
                                        text = StrDictionary.GetClientDictionaryString(195000 + menPai);
                                        break;
                                    case 2:
                                        text = StrDictionary.GetClientDictionaryString(195020 + menPai);
                                        break;
                                    case 3:
                                        text = StrDictionary.GetClientDictionaryString(195100 + menPai);
                                        break;
                                    case 4:
                                        text = StrDictionary.GetClientDictionaryString(195120 + menPai);
                                        break;
                                    case 5:
                                        text = StrDictionary.GetClientDictionaryString(195200 + menPai);
                                        break;
                                    case 6:
                                        text = StrDictionary.GetClientDictionaryString(195220 + menPai);
                                        break;
                                    case 7:
                                        text = StrDictionary.GetClientDictionaryString(195300 + menPai);
                                        break;
                                    case 8:
                                        text = StrDictionary.GetClientDictionaryString(195320 + menPai);
                                        break;
                                }
                                MessageTipManager.ShowTips(195506, text);
                            }
                            return false;
                        }
                    }
                    break;
                case EShenShiUnLockType.EShenShiUnLockType_ShenShiLevel:
                    {
                        int tagShenShiId = data.UnLockIdList[i];
                        SMDShenShiUnit tagShenShi = GetShenShiUnit(tagShenShiId);
                        // A level condition fails when the referenced unit is not unlocked or is
                        // below the required level.
                        if (tagShenShi == null || tagShenShi.Level < data.UnLockValueList[i])
                        {
                            if (isShowTips)
                            {
                                MessageTipManager.ShowTips(195505);
                            }
                            return false;
                        }
                    }
                    break;
            }
        }
        return true;
    }

    public bool CanLevelUp(int nId, bool isShowTips = false)
    {
        // The unused-point check comes first, so its tip takes precedence. A unit that is not yet
        // unlocked defers to CanUnlock, and an unlocked one only needs to be below the table's
        // MaxLevel.
        if (m_UnusePoint <= 0)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(195507);
            }
            return false;
        }
        SMDShenShiUnit systemUnit = GetShenShiUnit(nId);
        if (systemUnit == null)
        {
            return CanUnlock(nId, isShowTips);
        }
        Tab_ShenShiBase tabData = DataInstance<Tab_ShenShiBase>.Instance.GetDataById(nId);
        if (tabData == null)
        {
            return false;
        }
        if (systemUnit.Level >= tabData.MaxLevel)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(195508);
            }
            return false;
        }
        return true;
    }

    public bool CanAnyLevelUp()
    {
        // Returns false while function flag 255 is off. Otherwise it returns true as soon as any
        // table row passes CanLevelUp, without showing tips.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 255))
        {
            return false;
        }
        bool can = false;
        List<Tab_ShenShiBase> data = DataInstance<Tab_ShenShiBase>.Instance.ListData;
        for (int i = 0; i < data.Count; i++)
        {
            if (CanLevelUp(data[i].ID))
            {
                can = true;
                break;
            }
        }
        return can;
    }

    public bool CanShowCombatUpBtn()
    {
        // Runs the same scan as CanAnyLevelUp but also requires at least 5 unused points.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 255))
        {
            return false;
        }
        bool can = false;
        List<Tab_ShenShiBase> data = DataInstance<Tab_ShenShiBase>.Instance.ListData;
        for (int i = 0; i < data.Count; i++)
        {
            if (CanLevelUp(data[i].ID))
            {
                can = true;
                break;
            }
        }
        return can && UnusePoint >= 5;
    }
}
