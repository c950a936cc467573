using System.Collections.Generic;
using Shark;

/// <summary>
/// The WanGu treasure (QiBao) level rewards: the level and exp reached, whether the senior
/// reward line is open, and per level whether its low and high rewards were taken.
/// </summary>
public class AcWGQiBaoDataList
{
    public int CurLevel = 0;
    public int CurExp = 0;
    public bool IsSeniorOpened = false;
    private Dictionary<int, WanGuPropLevelData> m_LevelData = new Dictionary<int, WanGuPropLevelData>();

    public void UpdateExp(GC_UpdateWanGuPropExp vMsg)
    {
        CurLevel = vMsg.Level;
        CurExp = vMsg.CurExp;
    }

    public WanGuPropLevelData GetAcQBLevelAwDataItem(int nLevel)
    {
        WanGuPropLevelData data;
        return m_LevelData.TryGetValue(nLevel, out data) ? data : null;
    }

    /// <summary>True while a reached level still has a reward to take.</summary>
    public bool CheckWGiBaoTotalRed()
    {
        foreach (var pair in m_LevelData)
        {
            if (pair.Key > CurLevel)
            {
                continue;
            }
            if (!pair.Value.LowRewardStatus || (IsSeniorOpened && !pair.Value.HighRewardStatus))
            {
                return true;
            }
        }
        return false;
    }
}
