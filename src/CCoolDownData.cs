using System.Collections.Generic;
using Shark;

/// <summary>
/// One running cooldown: its length in ms and the server time (ms) it started at.
/// </summary>
public class CCoolDownUnit
{
    public int m_nCdId;
    public int m_nCdTime;
    public long m_nCdStartTime;
}

/// <summary>
/// The player's cooldowns by cooldown id (skills, items, poses, chat). Times are in ms and are
/// measured against ServerTimeHelper.CurServerTime; an id with no entry is out of cooldown.
/// </summary>
public class CCoolDownData
{
    private Dictionary<int, CCoolDownUnit> m_CdDict = new Dictionary<int, CCoolDownUnit>();

    public void RemoveCdTime(int nCdId)
    {
        m_CdDict.Remove(nCdId);
    }

    public CCoolDownUnit GetSMDCoolDown(int nCdId)
    {
        CCoolDownUnit unit;
        return m_CdDict.TryGetValue(nCdId, out unit) ? unit : null;
    }

    /// <summary>Full length of the cooldown in ms, 0 when none runs.</summary>
    public int GetCdTime(int nCdId)
    {
        CCoolDownUnit unit = GetSMDCoolDown(nCdId);
        return unit == null ? 0 : unit.m_nCdTime;
    }

    /// <summary>Ms passed since the cooldown started, capped at its length; 0 when none runs.</summary>
    public int GetCdTimeElapsed(int nCdId)
    {
        CCoolDownUnit unit = GetSMDCoolDown(nCdId);
        if (unit == null)
        {
            return 0;
        }
        long elapsed = ServerTimeHelper.CurServerTime - unit.m_nCdStartTime;
        if (elapsed < 0) elapsed = 0;
        return (int)System.Math.Min(elapsed, unit.m_nCdTime);
    }

    /// <summary>Ms left, never below 0.</summary>
    public int GetCdTimeLeft(int nCdId)
    {
        CCoolDownUnit unit = GetSMDCoolDown(nCdId);
        if (unit == null)
        {
            return 0;
        }
        return unit.m_nCdTime - GetCdTimeElapsed(nCdId);
    }

    public bool WhetherOutCd(int nCdId)
    {
        return GetCdTimeLeft(nCdId) <= 0;
    }
}
