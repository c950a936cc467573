using System.Collections.Generic;
using Shark;

/// <summary>
/// The egg-smashing (ZaDan) activities and their apple variant: the activity times from the
/// server config, and per activity the eggs (or apples) on the board. An egg in state 0 is still
/// whole; a board with a whole egg and free draws left shows the red point while its activity
/// runs. The apple board is the second ZaDan activity.
/// </summary>
public class ActivityZaDanData
{
    private List<SMDActivityTrigger> m_ZaDanActivitys = new List<SMDActivityTrigger>();
    private SMDZaDanData m_EggData = null;
    private SMDZaDanData m_AppleData = null;

    public List<SMDActivityTrigger> ZaDanActivitys
    {
        get { return m_ZaDanActivitys; }
    }

    public void SetZaDanActivitysByMessage(List<SMDActivityTrigger> activitys)
    {
        m_ZaDanActivitys.Clear();
        if (activitys != null)
        {
            m_ZaDanActivitys.AddRange(activitys);
        }
    }

    private bool IsActivityOpen(int nActivityId)
    {
        long now = ServerTimeHelper.CurServerTime;
        for (int i = 0; i < m_ZaDanActivitys.Count; i++)
        {
            SMDActivityTrigger t = m_ZaDanActivitys[i];
            if (t.ActivityId == nActivityId && t.StartTime <= now && now < t.EndTime)
            {
                return true;
            }
        }
        return false;
    }

    private bool HasWholeEgg(SMDZaDanData data)
    {
        if (data == null || !IsActivityOpen(data.ActivityId) || data.DrawTimes <= 0)
        {
            return false;
        }
        for (int i = 0; i < data.EggList.Count; i++)
        {
            if (data.EggList[i].State == 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckActivityEggRedPoint()
    {
        return HasWholeEgg(m_EggData);
    }

    public bool CheckActivityAppleRedPoint()
    {
        return HasWholeEgg(m_AppleData);
    }

    public SMDEggUnit GetSMDAppleUnitByIndex(int nIndex)
    {
        if (m_AppleData == null)
        {
            return null;
        }
        for (int i = 0; i < m_AppleData.EggList.Count; i++)
        {
            if (m_AppleData.EggList[i].Index == nIndex)
            {
                return m_AppleData.EggList[i];
            }
        }
        return null;
    }

    /// <summary>The apple's name for its quality, from the client dictionary (ActivityApple_Name + quality).</summary>
    public string GetAppleNameByQuality(int nQuality)
    {
        return StrDictionary.GetClientDictionaryString("ActivityApple_Name" + nQuality);
    }
}
