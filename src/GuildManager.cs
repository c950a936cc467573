/*
 * Keeps the client's copy of guild data and sends guild requests to the server. SetGuildsData
 * rebuilds the guild list whole. The player's own guild and its members live in one GuildContainer
 * that the CurGuild and GuildMemberDict properties reach into, so every setter here changes that
 * shared object. Battle and defence-battle state sit in their own objects, and SetFlagState passes
 * straight through to GuildBattle. SetGuildRedPoints works its result out from the applicant list
 * and PersonalGuildSharedRedNum, so both should be set before it is called.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// The guilds as the client knows them: the list of all guilds (GuildDict, by guid), the
/// player's own guild with its members and applicants (GuildContainerForMem), and the guild
/// events (battle, defence battle, gas refining). It also sends the guild requests the UI makes.
/// Member positions count up from 1 (chief); 0 means not in the guild.
/// </summary>
public class GuildManager
{
    /// <summary>
    /// Keyed by guild guid. Each unit's RankId is its 1-based place in the list SetGuildsData last
    /// received.
    /// </summary>
    public Dictionary<long, GuildMemberUnit> GuildDict = new Dictionary<long, GuildMemberUnit>();
    public GuildContainer m_GuildContainerForMem = new GuildContainer();
    public GuildBattleData GuildBattle = new GuildBattleData();
    public GuildDefenceBattleData GuildDefenceBattle = new GuildDefenceBattleData();
    public GuildRefineForceData GuildRefineForce = new GuildRefineForceData();

    public bool FromGuildtoFriendUI = false;
    public bool OpenMark = false;
    public int PersonalGuildSharedRedNum = 0;
    public bool HasGuildRedPoint = false;

    public GuildContainer GuildContainerForMem
    {
        get { return m_GuildContainerForMem; }
    }

    public GuildMemberUnit CurGuild
    {
        get { return m_GuildContainerForMem.CurGuild; }
    }

    public Dictionary<long, SMDGuildMember> GuildMemberDict
    {
        get { return m_GuildContainerForMem.GuildMemberDict; }
    }

    public List<GuildMemberUnit> GetGuilds()
    {
        // A new list each call: adding to it or removing from it does not change GuildDict.
        return new List<GuildMemberUnit>(GuildDict.Values);
    }

    public List<SMDGuildMember> GetGuildMemList()
    {
        return m_GuildContainerForMem.GuildMembers;
    }

    public void SetGuildsData(List<SMDGuildData> list)
    {
        // Clearing first drops guilds missing from the new list; a null list leaves the dictionary
        // empty.
        GuildDict.Clear();
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            GuildMemberUnit unit = new GuildMemberUnit(list[i]);
            // The third entry in the list gets RankId 3. If two entries share a guid, the later
            // one overwrites the earlier and keeps its own rank.
            unit.RankId = i + 1;
            GuildDict[unit.GuildGuidId] = unit;
        }
    }

    public void SetGuildMemberData(SMDGuildData data)
    {
        // Null data is ignored and the current members stay.
        if (data != null)
        {
            m_GuildContainerForMem.SetGuildData(data);
        }
    }

    /// <summary>Stage 1 brings the guild's own fields, later stages its member and applicant lists.</summary>
    public void SetGuildMemberData(GC_GetAllGuildMembersData_Ret data)
    {
        // A null reply, or one without guild data, leaves everything unchanged.
        if (data == null || data.GuildData == null)
        {
            return;
        }
        // Stage 1 touches only CurGuild's fields and leaves the member dictionary as it is. Any
        // other stage goes through SetGuildData, which clears the members and refills them from
        // the reply.
        if (data.Stage == 1)
        {
            m_GuildContainerForMem.CurGuild.InitStage1(data.GuildData);
        }
        else
        {
            m_GuildContainerForMem.SetGuildData(data.GuildData);
        }
    }

    public long GetChiefGuid(long lGuildGuid)
    {
        GuildMemberUnit unit;
        // -1 for a guid not in the guild list.
        return GuildDict.TryGetValue(lGuildGuid, out unit) ? unit.GuildChiefGuidId : -1;
    }

    public string GetNamesByPlayerId(long lPlayerGuid)
    {
        SMDGuildMember member;
        return GuildMemberDict.TryGetValue(lPlayerGuid, out member) ? member.CharName : string.Empty;
    }

    public List<SMDGuildMember> GetNamesByPosition(int nPosition)
    {
        List<SMDGuildMember> list = new List<SMDGuildMember>();
        // Returns an empty list when no member holds the position.
        foreach (var member in GuildMemberDict.Values)
        {
            if (member.GuildPosition == nPosition)
            {
                list.Add(member);
            }
        }
        return list;
    }

    public int GetPositionInGuild(long lPlayerGuid)
    {
        SMDGuildMember member;
        // A player who is not a member gets 0, the same value as "not in the guild".
        return GuildMemberDict.TryGetValue(lPlayerGuid, out member) ? member.GuildPosition : 0;
    }

    /// <summary>nPosition goes to the member lUpPlayerId; lDownPlayerId, if any, takes the one given up.</summary>
    public void ChangeMemberPosition(int nPosition, long lUpPlayerId, long lDownPlayerId)
    {
        SMDGuildMember up;
        SMDGuildMember down;
        // The old position is read before it is overwritten. For example, if up holds 3 and
        // nPosition is 2, up becomes 2 and down gets 3. If up is not found, oldPosition stays 0
        // and down is left alone.
        int oldPosition = GuildMemberDict.TryGetValue(lUpPlayerId, out up) ? up.GuildPosition : 0;
        if (up != null)
        {
            up.GuildPosition = nPosition;
        }
        if (GuildMemberDict.TryGetValue(lDownPlayerId, out down) && oldPosition > 0)
        {
            down.GuildPosition = oldPosition;
        }
    }

    public void SetGuildAnnouncement(List<SMDGuildAnnouncement> announcement)
    {
        CurGuild.Announcement = announcement;
    }

    public void SetGuildAutoAccept(bool bAutoAccept)
    {
        CurGuild.IsAutoAccept = bAutoAccept;
    }

    public void SetGuildDesc(string strDesc)
    {
        CurGuild.GuildDesc = strDesc;
    }

    public void SetGuildFormationResearchTime(long lTime)
    {
        CurGuild.FormationResearchTime = lTime;
    }

    public void SetGuildProposers(List<SMDGuildProposer> proposers)
    {
        CurGuild.GuildProposersList = proposers;
    }

    public void SetGuildProposersClear()
    {
        // A fresh empty list is assigned rather than clearing the old one, so a reference to the
        // previous list still sees its entries.
        CurGuild.GuildProposersList = new List<SMDGuildProposer>();
    }

    public void SetPersonalGuildSharedRedNum(int nNum)
    {
        PersonalGuildSharedRedNum = nNum;
    }

    /// <summary>The guild has something to look at: applicants waiting or shared red packets to take.</summary>
    public void SetGuildRedPoints()
    {
        List<SMDGuildProposer> proposers = CurGuild.GuildProposersList;
        // With no applicants but PersonalGuildSharedRedNum at 2, the flag is true; it is false
        // only when both are empty.
        HasGuildRedPoint = (proposers != null && proposers.Count > 0) || PersonalGuildSharedRedNum > 0;
        // The result is copied into the player data pool, so other code reading GuildAlertType
        // sees the same state.
        GameManager.gameManager.PlayerDataPool.GuildAlertType = HasGuildRedPoint;
    }

    public void SetFlagState(int nIndex, int nCamp)
    {
        GuildBattle.SetFlagState(nIndex, nCamp);
    }

    /// <summary>Asks for the guild and its members; nStage says which part (see the reply's Stage).</summary>
    public void GetCurGuildDataMsg(long lGuildId, int nStage)
    {
        CG_GetAllGuildMembersData msg = new CG_GetAllGuildMembersData();
        msg.GuildId = lGuildId;
        msg.Stage = nStage;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void SendAgreeJoinGuildMsg(long lGuildId, long lPlayerId, bool bAgree)
    {
        CG_AgreeInviteGuild msg = new CG_AgreeInviteGuild();
        msg.GuildId = lGuildId;
        msg.PlayerId = lPlayerId;
        msg.AgreeJoin = bAgree;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void GetGuildBlessInfoMsg()
    {
        NetworkSystem.Instance.SendMessage(new CG_RequestGuildBlessInfo());
    }
}
