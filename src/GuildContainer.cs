using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's own guild with its members: the guild (CurGuild) and its members by guid.
/// </summary>
public class GuildContainer
{
    public GuildMemberUnit CurGuild = new GuildMemberUnit();
    public Dictionary<long, SMDGuildMember> GuildMemberDict = new Dictionary<long, SMDGuildMember>();

    public List<SMDGuildMember> GuildMembers
    {
        get { return new List<SMDGuildMember>(GuildMemberDict.Values); }
    }

    public void SetGuildData(SMDGuildData data)
    {
        CurGuild.InitData(data);
        GuildMemberDict.Clear();
        if (data.Members != null)
        {
            for (int i = 0; i < data.Members.Count; i++)
            {
                GuildMemberDict[data.Members[i].CharGuid] = data.Members[i];
            }
        }
    }
}
