using System.Collections.Generic;
using Shark;

/// <summary>
/// The pet soul stones (Tab_PetSoulStone) and their levels. A stone is unlocked from the player
/// level UnlockLimit and goes up to its Level with one ItemID each step.
/// </summary>
public class PetSoulStoneData
{
    private Dictionary<int, int> m_Levels = new Dictionary<int, int>();

    public void SetPetSoulStoneLevel(int nId, int nLevel)
    {
        m_Levels[nId] = nLevel;
    }

    /// <summary>The soul stones the player has, with their levels, in id order.</summary>
    public List<SMDPetSoulStoneUnit> PetSoulStoneList
    {
        get
        {
            List<int> ids = new List<int>(m_Levels.Keys);
            ids.Sort();
            List<SMDPetSoulStoneUnit> list = new List<SMDPetSoulStoneUnit>();
            for (int i = 0; i < ids.Count; i++)
            {
                SMDPetSoulStoneUnit unit = new SMDPetSoulStoneUnit();
                unit.Id = ids[i];
                unit.Level = m_Levels[ids[i]];
                list.Add(unit);
            }
            return list;
        }
    }

    public int GetPetSoulStoneLevel(int nId)
    {
        int level;
        return m_Levels.TryGetValue(nId, out level) ? level : 0;
    }

    public bool IsUnLock(int nId)
    {
        Tab_PetSoulStone tab = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(nId);
        return tab != null && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= tab.UnlockLimit;
    }

    public bool CanLevelUp(int nId)
    {
        Tab_PetSoulStone tab = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(nId);
        if (tab == null || !IsUnLock(nId) || GetPetSoulStoneLevel(nId) >= tab.Level)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.ItemID) > 0;
    }

    /// <summary>
    /// The first stone of this type that can go up, or -1.
    /// </summary>
    public int GetFirstCanLevelUp(int nType)
    {
        List<Tab_PetSoulStone> rows = DataInstance<Tab_PetSoulStone>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].Type == nType && CanLevelUp(rows[i].Id))
            {
                return rows[i].Id;
            }
        }
        return -1;
    }

    public bool CanShowRedPoint(int nType)
    {
        return GetFirstCanLevelUp(nType) != -1;
    }
}
