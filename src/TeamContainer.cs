/*
 * Keeps the client's copy of a team: an id, the leader guid and an ordered list of member units,
 * where a member's index is its position. The On... handlers apply join, add, leave, leader-change
 * and move events to that list, and Reorder makes it follow a guid order sent with leave and
 * leader events. Guid lookups go through GetMemberPosition, which matches on CharGuid, and -1
 * marks no team, no leader or no match.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's team: its id, the leader, and the members in their positions (robots included).
/// </summary>
public class TeamContainer
{
    /// <summary>
    /// -1 means no team; CleanUp restores both sentinels.
    /// </summary>
    public int m_nTeamId = -1;
    public long GuidTeamLeader = -1;
    private List<TeamMemberUnit> m_Members = new List<TeamMemberUnit>();

    /// <summary>
    /// Counts robots too, same as GetMemberCountIncludeRobot; GetMemberCount leaves them out.
    /// </summary>
    public int MemberCount
    {
        get { return m_Members.Count; }
    }

    /// <summary>
    /// The members who are players (not robots).
    /// </summary>
    public int GetMemberCount()
    {
        int count = 0;
        for (int i = 0; i < m_Members.Count; i++)
        {
            if (!m_Members[i].IsRobot)
            {
                count++;
            }
        }
        return count;
    }

    public int GetMemberCountIncludeRobot()
    {
        return m_Members.Count;
    }

    /// <summary>
    /// Whether a robot of this model is in the team.
    /// </summary>
    public bool CheckTeamIsContainRobot(int nId)
    {
        for (int i = 0; i < m_Members.Count; i++)
        {
            if (m_Members[i].IsRobot && m_Members[i].ModelId == nId)
            {
                return true;
            }
        }
        return false;
    }

    public void OnJoinTeam(int nTeamId, long nLeaderGuid, List<TeamMemberInfo> lstMember)
    {
        m_nTeamId = nTeamId;
        GuidTeamLeader = nLeaderGuid;
        // Clears first so a rejoin replaces the old roster; a null list leaves the team empty.
        m_Members.Clear();
        for (int i = 0; lstMember != null && i < lstMember.Count; i++)
        {
            m_Members.Add(new TeamMemberUnit(lstMember[i]));
        }
    }

    /// <summary>
    /// Adds the member (or updates one already in) and returns its position.
    /// </summary>
    public int OnNewMemberAdd(TeamMemberInfo vInfo)
    {
        // Looks up vInfo.UserGuid against each member's CharGuid, so a repeat add refreshes that
        // member in place instead of duplicating it.
        int pos = GetMemberPosition(vInfo.UserGuid);
        if (pos >= 0)
        {
            m_Members[pos].InitInfo(vInfo);
            return pos;
        }
        m_Members.Add(new TeamMemberUnit(vInfo));
        return m_Members.Count - 1;
    }

    /// <summary>
    /// The member left; lstMember is the order of those who stay.
    /// </summary>
    public void OnUserLeaveTeam(long lUserGuid, List<long> lstMember)
    {
        int pos = GetMemberPosition(lUserGuid);
        if (pos >= 0)
        {
            m_Members.RemoveAt(pos);
        }
        // Runs even when the guid was not found; a null lstMember keeps the current order.
        Reorder(lstMember);
    }

    public void OnLeaderChange(long lNewLeaderGuid, List<long> lstMembers)
    {
        GuidTeamLeader = lNewLeaderGuid;
        Reorder(lstMembers);
    }

    public void MenberPosChange(long lUserGuid, int nPos)
    {
        int pos = GetMemberPosition(lUserGuid);
        // nPos is checked against the count before removal, which equals the valid range after
        // reinsertion: with [A, B, C], moving A to 2 removes it to give [B, C] and inserts to give
        // [B, C, A].
        if (pos < 0 || nPos < 0 || nPos >= m_Members.Count)
        {
            return;
        }
        TeamMemberUnit unit = m_Members[pos];
        m_Members.RemoveAt(pos);
        m_Members.Insert(nPos, unit);
    }

    /// <summary>
    /// Builds a new list: units named in order come first in that order, guids with no member are
    /// skipped, and any member not named keeps its relative place at the end. With members [A, B,
    /// C] and order [C, A], the result is [C, A, B].
    /// </summary>
    private void Reorder(List<long> order)
    {
        if (order == null)
        {
            return;
        }
        List<TeamMemberUnit> sorted = new List<TeamMemberUnit>();
        for (int i = 0; i < order.Count; i++)
        {
            TeamMemberUnit unit = GetMemberByGuid(order[i]);
            if (unit != null)
            {
                sorted.Add(unit);
            }
        }
        for (int i = 0; i < m_Members.Count; i++)
        {
            if (!sorted.Contains(m_Members[i]))
            {
                sorted.Add(m_Members[i]);
            }
        }
        m_Members = sorted;
    }

    public void CleanUpTeamShip()
    {
        for (int i = 0; i < m_Members.Count; i++)
        {
            m_Members[i].InTeamShip = false;
        }
    }

    public void CleanAcceptGoToCopyScene()
    {
        for (int i = 0; i < m_Members.Count; i++)
        {
            m_Members[i].AcceptGoToCopyScene = false;
        }
    }

    public void CleanUp()
    {
        m_nTeamId = -1;
        GuidTeamLeader = -1;
        m_Members.Clear();
    }

    /// <summary>
    /// The team has three places; one that nobody holds is an empty member (CharGuid -1).
    /// </summary>
    public TeamMemberUnit GetMemberByIndex(int nIndex)
    {
        // Indexes at or past the member count but below 3 get a fresh placeholder on each call;
        // negative indexes and those from 3 up get null.
        if (nIndex >= m_Members.Count && nIndex < 3)
        {
            return new TeamMemberUnit();
        }
        return nIndex >= 0 && nIndex < m_Members.Count ? m_Members[nIndex] : null;
    }

    public TeamMemberUnit GetMemberByGuid(long nGuid)
    {
        int pos = GetMemberPosition(nGuid);
        return pos >= 0 ? m_Members[pos] : null;
    }

    public int GetMemberPosition(long nGuid)
    {
        for (int i = 0; i < m_Members.Count; i++)
        {
            if (m_Members[i].CharGuid == nGuid)
            {
                return i;
            }
        }
        return -1;
    }

    public long GetMemberGuidByName(string strName)
    {
        for (int i = 0; i < m_Members.Count; i++)
        {
            if (m_Members[i].Name == strName)
            {
                return m_Members[i].CharGuid;
            }
        }
        return -1;
    }
}
