using UnityEngine;
using Xunit;

[Collection("engine")]
public class GuildBossTests
{
    const string Window = "UI Root/PopUIRoot/GuildChooseTabUI";

    [Fact]
    public void TheGuildBossWindowShowsItsOpenTime()
    {
        // A role in guild 7, whose server answers the guild data.
        using var play = new Play("guildbossfan",
            "GC_UserBaseData {\"GuildId\": 7}\n" +
            "on CG_GetAllGuildMembersData GC_GetAllGuildMembersData_Ret {\"Result\": 0, \"Stage\": 0, \"GuildData\": " +
            "{\"Guid\": 7, \"Name\": \"Dragons\", \"Level\": 1, \"MemberCount\": 1, \"MaxMemberCount\": 50, \"ChiefGuid\": 100001, \"ChiefName\": \"guildbossfan\"}}\n");

        // The function menu's 军团 opens the guild window; its info page's boss button (GuildInfoPanel
        // button 9) opens the guild boss window (270), whose time line reads Tab_ActivityBase 43:
        // Saturday 19:30 (61930) to 20:00 (62000).
        GameStart.ClickMenuEntry(12);
        GameStart.RunUntil(() => EngineHost.Find(Window + "/MainPanel/GuildInfoPanel") != null, 300);
        GameStart.Click(Window + "/MainPanel/GuildInfoPanel/m_lstUIButton/9");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.GuildBoss) != null, 300);
        string time = GameStart.PathOf(UIManager.GetUIByUIInfo(UIInfo.GuildBoss)) + "/m_lstGameObj/3";
        Assert.Equal("开启时间：每周六19:30-20:00", EngineHost.Find(time).GetComponent<UILabel>().text);
    }
}
