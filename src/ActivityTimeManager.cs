using System;
using System.Collections.Generic;
using Shark;

/// <summary>
/// The running times of grouped activities, from activity triggers (each with its activity id,
/// base id, group and start and end time in ms). A group is open while one of its activities runs
/// now; nothing sets the triggers, so none is.
/// </summary>
public class ActivityTimeManager
{
    private List<SMDActivityTrigger> m_Triggers = new List<SMDActivityTrigger>();

    private SMDActivityTrigger GetOpenTrigger(int nGroup)
    {
        long now = ServerTimeHelper.CurServerTime;
        for (int i = 0; i < m_Triggers.Count; i++)
        {
            SMDActivityTrigger t = m_Triggers[i];
            if (t.Group == nGroup && t.StartTime <= now && now < t.EndTime)
            {
                return t;
            }
        }
        return null;
    }

    public bool GetOpenActivityByGroup(int nGroup)
    {
        return GetOpenTrigger(nGroup) != null;
    }

    /// <summary>Base id of the group's running activity, -1 when none runs.</summary>
    public int GetActivityABId(int nGroup)
    {
        SMDActivityTrigger t = GetOpenTrigger(nGroup);
        return t == null ? -1 : t.BaseId;
    }

    /// <summary>Time left of the group's running activity, zero when none runs.</summary>
    public TimeSpan GetActivityRemindTimeByGroup(int nGroup)
    {
        SMDActivityTrigger t = GetOpenTrigger(nGroup);
        if (t == null)
        {
            return TimeSpan.Zero;
        }
        return TimeSpan.FromMilliseconds(t.EndTime - ServerTimeHelper.CurServerTime);
    }
}
