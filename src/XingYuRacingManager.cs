/*
 * Holds the client-side state of the XingYu racing season, filled from server messages and read by
 * the UI. SetXingYuData replaces the star table and the XingTu figures. UpdateXingYuData replaces
 * the season start, scores, tickets, reward info and mission list, and the two rank setters
 * replace the rankings. Each setter overwrites what it covers and merges nothing. The query
 * methods rebuild their answers on every call from these lists and from Tab_XingYuTicketMission
 * rows.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// The XingYu racing season (star craft): the player's tickets (MenPiao) and score, the stars with
/// their scores and the player's reward state on them, the season missions, the server and player
/// rankings, and the gathering (JiJie) call.
/// </summary>
public class XingYuRacingManager
{
    public int MenPiaoNum = 0;
    public int MenPiaoRate = 0;
    public int UserScore = 0;
    public int LeftScore = 0;
    /// <summary>
    /// Compared in CheckFuncOpenTime with server time divided by 1000. It stays 0 until
    /// UpdateXingYuData arrives, which keeps the season closed.
    /// </summary>
    public long SeasonStartDate = 0;
    /// <summary>
    /// A 1-based position of the player's server in the last server rank list. It is 0 when the
    /// server is absent or myData was null.
    /// </summary>
    public int CurRacingRank = 0;
    public int CurRacingProgress = 0;
    public int CurXingTuRank = 0;
    public string CurXingTuProgress = "";
    public SMDStarCraftJiJieInfo JiJieInfo = null;

    private Dictionary<int, SMDStarCraftStarUnit> m_StarData = new Dictionary<int, SMDStarCraftStarUnit>();
    private SMDStarCraftUserReward m_RewardInfo = null;
    private List<SMDStarCraftMissionData> m_MissionList = new List<SMDStarCraftMissionData>();
    private List<SMDStarCraftServerRankUnit> m_ServerRank = new List<SMDStarCraftServerRankUnit>();
    private List<SMDStarCraftUserRankUnit> m_UserRank = new List<SMDStarCraftUserRankUnit>();

    public void SetXingYuData(GC_XingYuData_Ret msg)
    {
        MenPiaoNum = msg.MenPiao;
        MenPiaoRate = msg.MenPiaoRate;
        UserScore = msg.UserScore;
        CurXingTuProgress = msg.TelvarelSuProgress;
        CurXingTuRank = msg.TelvarelSuRank;
        // Cleared first so that stars missing from the message disappear. Duplicate StarIDs keep
        // the last entry.
        m_StarData.Clear();
        for (int i = 0; i < msg.StarData.Count; i++)
        {
            m_StarData[msg.StarData[i].StarID] = msg.StarData[i];
        }
    }

    public void UpdateXingYuData(GC_UpdateXingYuData_Ret msg)
    {
        SeasonStartDate = msg.SeasonStartDate;
        MenPiaoNum = msg.MenPiao;
        MenPiaoRate = msg.MenPiaoRate;
        UserScore = msg.UserScore;
        LeftScore = msg.LeftScore;
        m_RewardInfo = msg.RewardInfo;
        // A null list becomes an empty one, so the mission queries can loop without null checks.
        m_MissionList = msg.MissionList ?? new List<SMDStarCraftMissionData>();
    }

    public void SetServerRankData(List<SMDStarCraftServerRankUnit> rankList, SMDStarCraftServerRankUnit myData)
    {
        m_ServerRank = rankList ?? new List<SMDStarCraftServerRankUnit>();
        CurRacingRank = 0;
        CurRacingProgress = myData != null ? myData.CurTotalScore : 0;
        // Example: if myData.ServerID matches the third entry, CurRacingRank becomes 3, and a
        // server not in the list keeps 0. CurRacingProgress comes from myData whatever its
        // position.
        for (int i = 0; myData != null && i < m_ServerRank.Count; i++)
        {
            if (m_ServerRank[i].ServerID == myData.ServerID)
            {
                CurRacingRank = i + 1;
                break;
            }
        }
    }

    public void SetUserRankData(List<SMDStarCraftUserRankUnit> rankList, SMDStarCraftUserRankUnit myData)
    {
        m_UserRank = rankList ?? new List<SMDStarCraftUserRankUnit>();
    }

    public void UpdateJiJieInfo(SMDStarCraftJiJieInfo info)
    {
        JiJieInfo = info;
    }

    /// <summary>
    /// The season runs from its start date on.
    /// </summary>
    public bool CheckFuncOpenTime(bool bShowTips = true)
    {
        // A start date of 0 or less always gives false. Otherwise, server time divided by 1000
        // must have reached the start date.
        return SeasonStartDate > 0 && ServerTimeHelper.CurServerTime / 1000 >= SeasonStartDate;
    }

    public Dictionary<int, SMDStarCraftStarUnit> GetStarDataDic()
    {
        // Returns the live dictionary, not a copy. Callers that change it change this manager's
        // state, and the next SetXingYuData clears it.
        return m_StarData;
    }

    public Dictionary<int, SMDStarCraftStarStatus> GetStarCraftUserRewardDic()
    {
        // A new dictionary keyed by StarID is built on each call. It is empty when no reward info
        // has been received.
        Dictionary<int, SMDStarCraftStarStatus> dic = new Dictionary<int, SMDStarCraftStarStatus>();
        if (m_RewardInfo != null)
        {
            for (int i = 0; i < m_RewardInfo.StarStatus.Count; i++)
            {
                dic[m_RewardInfo.StarStatus[i].StarID] = m_RewardInfo.StarStatus[i];
            }
        }
        return dic;
    }

    /// <summary>
    /// The stars the player finished with this rating (EStarCraftMissionType).
    /// </summary>
    public int GetSuccessStarNumByType(int nType)
    {
        int count = 0;
        if (m_RewardInfo != null)
        {
            for (int i = 0; i < m_RewardInfo.StarStatus.Count; i++)
            {
                // Counts the entries whose StarIDRewardStatus equals nType exactly.
                if (m_RewardInfo.StarStatus[i].StarIDRewardStatus == nType)
                {
                    count++;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// The season missions shown on this tab (Tab_XingYuTicketMission.Type).
    /// </summary>
    public List<SMDStarCraftMissionData> GetCurTaskByType(int nType)
    {
        List<SMDStarCraftMissionData> list = new List<SMDStarCraftMissionData>();
        for (int i = 0; i < m_MissionList.Count; i++)
        {
            // Missions whose id has no table row are left out of every tab.
            Tab_XingYuTicketMission tab = DataInstance<Tab_XingYuTicketMission>.Instance.GetDataById(m_MissionList[i].StarCraftMissionId);
            if (tab != null && tab.Type == nType)
            {
                list.Add(m_MissionList[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// A mission of this tab reached one of its stages.
    /// </summary>
    public bool GetTaskRedPointByType(int nType)
    {
        List<SMDStarCraftMissionData> list = GetCurTaskByType(nType);
        for (int i = 0; i < list.Count; i++)
        {
            Tab_XingYuTicketMission tab = DataInstance<Tab_XingYuTicketMission>.Instance.GetDataById(list[i].StarCraftMissionId);
            // Only the first stage is compared. With stages {5, 10}, progress 3 gives no red point
            // and progress 5 does. A mission with an empty StageList never counts.
            if (tab != null && tab.StageList.Count > 0 && list[i].CurProgress >= tab.StageList[0])
            {
                return true;
            }
        }
        return false;
    }

    public int DayGetMenPiao()
    {
        return m_RewardInfo != null ? m_RewardInfo.DayGetMenPiao : 0;
    }

    public bool IsGetMenPiaoRewardById(int nId)
    {
        // True when nId is in TicketBonusReward. It is false before any reward info arrives.
        return m_RewardInfo != null && m_RewardInfo.TicketBonusReward.Contains(nId);
    }

    public bool HasMenPiaoReward()
    {
        // Only mission tab types 1 to 3 are checked. Each check filters the mission list again and
        // repeats the table lookups.
        for (int type = 1; type <= 3; type++)
        {
            if (GetTaskRedPointByType(type))
            {
                return true;
            }
        }
        return false;
    }

    public bool HasRacingReward()
    {
        foreach (var status in GetStarCraftUserRewardDic().Values)
        {
            // A star counts only when both its reward status and the player's rank on it are above
            // 0.
            if (status.StarIDRewardStatus > 0 && status.UserRank > 0)
            {
                return true;
            }
        }
        return false;
    }
}
