using UnityEngine;
using Xunit;

[Collection("engine")]
public class GuildBattleInfoTests
{
    const string Window = "UI Root/PopUIRoot/GuildChooseTabUI";

    [Fact]
    public void TheGuildWindowsWelfareTabShowsTheServersGuildBattle()
    {
        // A role in guild 7, whose server answers the guild data and the guild battle: the ready stage
        // (EGuildBattleState.GuildBattleReady), guild 7 against guild 8 in a round still to be fought.
        using var play = new Play("guildmember",
            "GC_UserBaseData {\"GuildId\": 7}\n" +
            "on CG_GetAllGuildMembersData GC_GetAllGuildMembersData_Ret {\"Result\": 0, \"Stage\": 0, \"GuildData\": " +
            "{\"Guid\": 7, \"Name\": \"Dragons\", \"Level\": 1, \"MemberCount\": 1, \"MaxMemberCount\": 50, \"ChiefGuid\": 100001, \"ChiefName\": \"guildmember\"}}\n" +
            "on CG_RequestGuildBattleInfo GC_GuildBattleInfo {\"State\": 1, \"GuildList\": [7, 8], \"GuildName\": [\"Dragons\", \"Tigers\"], " +
            "\"RoundList\": [{\"RedGuild\": 7, \"BlueGuild\": 8, \"Win\": 0}]}\n");

        // The function menu's 军团 opens the guild window (100) of a role with a guild.
        GameStart.ClickMenuEntry(12);
        GameStart.RunUntil(() => EngineHost.Find(Window + "/m_lstGameObj/0/m_lstGameObj/1/0(Clone)#2") != null, 300);

        // Its 福利 tab asks for the guild battle; the answer shows the round's two guilds.
        GameStart.Click(Window + "/m_lstGameObj/0/m_lstGameObj/1/0(Clone)#2");
        const string Round = Window + "/MainPanel/GuildBattlePanelLogic/m_lstGameObj/1/m_lstGameObj/0";
        GameStart.RunUntil(() => EngineHost.Find(Round + "/Blue") != null && EngineHost.Find(Round + "/Blue").activeInHierarchy, 300);
        Assert.Equal(1, play.Received("CG_RequestGuildBattleInfo"));
        Assert.EndsWith("Dragons", EngineHost.Find(Round + "/Red").GetComponent<UILabel>().text);
        Assert.EndsWith("Tigers", EngineHost.Find(Round + "/Blue").GetComponent<UILabel>().text);
    }
}
