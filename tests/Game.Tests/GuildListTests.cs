using UnityEngine;
using Xunit;

[Collection("engine")]
public class GuildListTests
{
    const string Panel = "UI Root/BaseUIRoot/GuildListPanel";

    static string Text(string path) { return EngineHost.Find(path).GetComponent<UILabel>().text; }

    [Fact]
    public void TheGuildListListsSelectsAndApplies()
    {
        using var play = new Play("guildless",
            "on CG_GetAllGuildData GC_GetAllGuildData_Ret {\"Result\": 0, \"GuildData\": [" +
            "{\"Guid\": 101, \"Name\": \"Dragons\", \"Desc\": \"We fight dragons\", \"Level\": 3, \"MemberCount\": 10, \"MaxMemberCount\": 50, \"ChiefGuid\": 900, \"ChiefName\": \"Alice\"}, " +
            "{\"Guid\": 102, \"Name\": \"Tigers\", \"Desc\": \"Tigers welcome all\", \"Level\": 2, \"MemberCount\": 5, \"MaxMemberCount\": 40, \"ChiefGuid\": 901, \"ChiefName\": \"Bob\"}]}\n" +
            "on CG_ApplyPlayerGuild GC_ApplyPlayerGuild_Ret {\"Result\": 0}\n");

        // The function menu's 军团 (row 12) opens the guild list (98) of a role without a guild; its
        // rows show the server's guilds, the first selected.
        GameStart.ClickMenuEntry(12);
        GameStart.RunUntil(() => EngineHost.Find(Panel + "/GridList/Grid/102") != null, 300);
        Assert.Equal("Dragons", Text(Panel + "/GridList/Grid/101/m_lstLabel/1"));
        Assert.Equal("5/40", Text(Panel + "/GridList/Grid/102/m_lstLabel/3"));
        Assert.Equal("We fight dragons", Text(Panel + "/m_lstLabel/1"));

        // Selecting the second guild shows its description; apply asks the server and shows its tip.
        GameStart.Click(Panel + "/GridList/Grid/102/m_lstUIButton/0");
        Assert.True(EngineHost.Find(Panel + "/GridList/Grid/102/ClickBG").activeSelf);
        Assert.Equal("Tigers welcome all", Text(Panel + "/m_lstLabel/1"));
        GameStart.Click(Panel + "/m_lstUIButton/2");
        GameStart.RunUntil(() => play.Received("CG_ApplyPlayerGuild") == 1, 300);
        const string tip = "UI Root/MessageUIRoot/MessageTips/m_lstGameObj/0/3/Label";
        GameStart.RunUntil(() => EngineHost.Find(tip) != null && Text(tip) == "申请已发送，请等待审核", 300);
    }
}
