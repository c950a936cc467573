using System.Collections.Generic;
using Shark;

/// <summary>
/// The seven stars the player activated and their levels, as the server syncs them.
/// </summary>
public class SevenStarData
{
    public const int StarCount = 7;

    private Dictionary<int, int> m_StarLevels = new Dictionary<int, int>();

    private int GetStarLevel(int nId)
    {
        int level;
        return m_StarLevels.TryGetValue(nId, out level) ? level : 0;
    }

    public void SyncSevenStarDataById(SMDSevenStartLevelUpData data)
    {
        if (data != null)
        {
            m_StarLevels[data.Id] = data.Level;
        }
    }

    public void SyncSevenStarLvUpDataById(SMDSevenStartLevelUpData data)
    {
        SyncSevenStarDataById(data);
    }

    /// <summary>
    /// The first star (1 to 7) not activated yet, or -1 when all are.
    /// </summary>
    public int IsRedCanActiveOrLvUp()
    {
        for (int i = 1; i <= StarCount; i++)
        {
            if (GetStarLevel(i) <= 0)
            {
                return i;
            }
        }
        return -1;
    }
}
