using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's wings: the wing worn, the one picked in the wing panel, and each owned wing's unit
/// (level-up row, small level and total small level, expiry).
/// </summary>
public class WingData
{
    public int WingId = -1;
    public int SelectedWingId = -1;
    public Dictionary<int, SMDWingUnit> WingUnits = new Dictionary<int, SMDWingUnit>();

    public void CleanUp()
    {
        WingId = -1;
        SelectedWingId = -1;
        WingUnits.Clear();
    }

    public void SetWingUnit(SMDWingUnit unit)
    {
        if (unit != null)
        {
            WingUnits[unit.Id] = unit;
        }
    }

    public SMDWingUnit GetWingUnit(int nId)
    {
        SMDWingUnit unit;
        WingUnits.TryGetValue(nId, out unit);
        return unit;
    }

    public int GetWingUnitLevelUpId(int nId)
    {
        SMDWingUnit unit = GetWingUnit(nId);
        return unit != null ? unit.LevelUpId : -1;
    }

    public int GetWingUnitSmallLevel(int nId)
    {
        SMDWingUnit unit = GetWingUnit(nId);
        return unit != null ? unit.SmallLevel : 0;
    }

    public int GetWingUnitSmallTotalLevel(int nId)
    {
        SMDWingUnit unit = GetWingUnit(nId);
        return unit != null ? unit.SmallTotalLevel : 0;
    }

    /// <summary>
    /// The bag changed: the wing button's red point is shown again as the break hint says.
    /// </summary>
    public void OnItemChange()
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnWingBtn, CheckWingBreakBtnHint());
    }

    /// <summary>
    /// A wing not owned yet can be unlocked: the bag holds its Tab_WingTransmog unlock items.
    /// </summary>
    public bool CheckUnLockWingBtnHint()
    {
        List<Tab_WingTransmog> rows = DataInstance<Tab_WingTransmog>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            Tab_WingTransmog row = rows[i];
            if (row.UnLockItemId <= 0 || WingUnits.ContainsKey(row.ID))
            {
                continue;
            }
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(row.UnLockItemId) >= row.UnLockItemNum)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The wing worn can break through: it is owned and has reached the top small level of its
    /// level-up row (Tab_WingBase row of the next level exists).
    /// </summary>
    public bool CheckWingBreakBtnHint()
    {
        SMDWingUnit unit = GetWingUnit(WingId);
        if (unit == null)
        {
            return false;
        }
        return unit.SmallLevel > 0 && unit.SmallLevel == unit.SmallTotalLevel
            && DataInstance<Tab_WingBase>.Instance.GetDataById(unit.LevelUpId + 1) != null;
    }
}
