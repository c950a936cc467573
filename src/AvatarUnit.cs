/*
 * Represents one skin, owned or not, with its expiry, star level data and color parts keyed by
 * part id. The table constructor builds a placeholder marked UnGet with default parts, and the
 * server constructor and UpdateAvatarUnit load or merge owned state. CleanUp forwards to every
 * part to drop unsaved color edits.
 */
using System.Collections.Generic;

using Shark;


public class AvatarUnit
{
    public int Id = 0;
    Dictionary<int, AvatarPartUnit> m_dictAvatarParts = new Dictionary<int, AvatarPartUnit>();
    public long ExpireTime;
    public bool IsSelect = false;

    public bool UnGet = false;

    public int LevelUpId;
    public int SmallLevel;
    public int SmallTotalLevel;
    public Dictionary<int, AvatarPartUnit> DictAvatarParts
    {
        get { return m_dictAvatarParts; }
    }

    /// <summary>
    /// Placeholder for a skin the player lacks: parts come from PartColorIDList, skipping -1 and
    /// repeats, and SmallTotalLevel stays 0, which the star checks treat as not owned.
    /// </summary>
    public AvatarUnit(Tab_PlayerSkinBase vSkinBase)
    {
        UnGet = true;
        Id = vSkinBase.ID;
        ExpireTime = 0;
        LevelUpId = 0;
        for (int i = 0; i < vSkinBase.PartColorIDList.Count; i++)
        {
            int nPartId = vSkinBase.PartColorIDList[i];
            if(nPartId == -1)
                continue;

            if (!m_dictAvatarParts.ContainsKey(nPartId))
            {
                m_dictAvatarParts.Add(nPartId, new AvatarPartUnit(Id, nPartId));
            }
        }
    }

    /// <summary>
    /// A part id repeated in the message keeps its first entry.
    /// </summary>
    public AvatarUnit(SMDAvatarUnit vAvatarUnit)
    {
        UnGet = false;
        Id = vAvatarUnit.Id;
        ExpireTime = vAvatarUnit.ExpireTime;
        LevelUpId = vAvatarUnit.LevelUpId;
        SmallLevel = vAvatarUnit.SmallLevel;
        SmallTotalLevel = vAvatarUnit.SmallTotalLevel;
        for (int i = 0; i < vAvatarUnit.AvatarPartUnit.Count; i++)
        {
            SMDAvatarPartUnit vPart = vAvatarUnit.AvatarPartUnit[i];
            if (!m_dictAvatarParts.ContainsKey(vPart.PartId))
            {
                m_dictAvatarParts.Add(vPart.PartId, new AvatarPartUnit(vPart));
            }
        }
    }

    /// <summary>
    /// Merges server state: known parts are updated, new ones added, and parts absent from the
    /// message are kept as they are.
    /// </summary>
    public void UpdateAvatarUnit(SMDAvatarUnit vAvatarUnit)
    {
        UnGet = false;
        Id = vAvatarUnit.Id;
        ExpireTime = vAvatarUnit.ExpireTime;
        LevelUpId = vAvatarUnit.LevelUpId;
        SmallLevel = vAvatarUnit.SmallLevel;
        SmallTotalLevel = vAvatarUnit.SmallTotalLevel;
        
        for (int i = 0; i < vAvatarUnit.AvatarPartUnit.Count; i++)
        {
            SMDAvatarPartUnit vPart = vAvatarUnit.AvatarPartUnit[i];
            if (!m_dictAvatarParts.ContainsKey(vPart.PartId))
            {
                m_dictAvatarParts.Add(vPart.PartId, new AvatarPartUnit(vPart));
            }
            else
            {
                m_dictAvatarParts[vPart.PartId].UpdateAvatarPartUnit(vPart);
            }
        }
    }

    public AvatarPartUnit GetPartUnit(int nPartId)
    {
        AvatarPartUnit vPartUnit;
        if (m_dictAvatarParts.TryGetValue(nPartId, out vPartUnit))
        {
            return vPartUnit;
        }
        return null;
    }
    
    public void CleanUp()
    {
        foreach (int vKey in m_dictAvatarParts.Keys)
        {
            AvatarPartUnit vUnit = m_dictAvatarParts[vKey];
            vUnit.CleanUp();
        }
    }
}
