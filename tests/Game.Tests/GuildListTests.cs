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

    [Fact]
    public void ASearchAnswerNamingAGuildNotInTheListShowsTheGuildsFound()
    {
        // The search answers a guild made since the list came (103) and one of the list (102).
        using var play = new Play("guildseeker",
            "on CG_GetAllGuildData GC_GetAllGuildData_Ret {\"Result\": 0, \"GuildData\": [" +
            "{\"Guid\": 101, \"Name\": \"Dragons\", \"Desc\": \"We fight dragons\", \"Level\": 3, \"MemberCount\": 10, \"MaxMemberCount\": 50, \"ChiefGuid\": 900, \"ChiefName\": \"Alice\"}, " +
            "{\"Guid\": 102, \"Name\": \"Tigers\", \"Desc\": \"Tigers welcome all\", \"Level\": 2, \"MemberCount\": 5, \"MaxMemberCount\": 40, \"ChiefGuid\": 901, \"ChiefName\": \"Bob\"}]}\n" +
            "on CG_SearchGuild GC_SearchGuild_Ret {\"Result\": 0, \"GuildId\": [103, 102]}\n");

        GameStart.ClickMenuEntry(12);
        GameStart.RunUntil(() => EngineHost.Find(Panel + "/GridList/Grid/102") != null, 300);

        // The search text (the field's label, m_lstLabel 0) and the search button: of the list's ten
        // rows (m_lstGameObj 7 to 16) only one shows, the one guild known.
        EngineHost.Find(Panel + "/m_lstLabel/0").GetComponent<UILabel>().text = "Tigers";
        GameStart.Click(Panel + "/m_lstUIButton/5");
        GameStart.RunUntil(() => play.Received("CG_SearchGuild") == 1, 300);
        var rows = EngineHost.Find(Panel).GetComponent<AttributeList>().m_lstGameObj.GetRange(7, 10);
        GameStart.RunUntil(() => rows.Exists(r => r.activeSelf && r.name == "102" && r.transform.Find("Idx").GetComponent<UILabel>().text == "0"), 300);
        EngineHost.RunFrames(2);
        GameObject shown = Assert.Single(rows.FindAll(r => r.activeSelf));
        Assert.Equal("Tigers", shown.transform.Find("m_lstLabel/1").GetComponent<UILabel>().text);
    }
}
