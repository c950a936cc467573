/*
 * Runs the guild horn flow: the test opens the guild window from the function menu, goes to the
 * horn window, types a message and sends it. The scripted server answers the horn ask, and the
 * test checks the message tip text that the answer shows.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class GuildHornTipTests
{
    /// <summary>
    /// Shared prefix of the horn window's objects; child 6 takes the text and child 4 sends it.
    /// </summary>
    const string Horn = "UI Root/BaseUIRoot/GuildHornUI/m_lstGameObj/";
    const string Tip = "UI Root/MessageUIRoot/MessageTips/m_lstGameObj/0/3/Label";

    [Fact]
    public void TheGuildHornsAnswerShowsItsTipText()
    {
        using var play = new Play("horn",
            "GC_UserBaseData {\"GuildId\": 7}\n" +
            "GC_VipLevel {\"VipInfo\": {\"VIPLvl\": 4, \"VIPExp\": 0, \"VIPTime\": 0}}\n" +
            "on CG_GetAllGuildMembersData GC_GetAllGuildMembersData_Ret {\"Result\": 0, \"Stage\": 0, \"GuildData\": {\"Guid\": 7, \"Name\": \"Dragons\", \"Desc\": \"Welcome\", " +
            "\"Level\": 1, \"MemberCount\": 1, \"MaxMemberCount\": 50, \"ChiefGuid\": 100001, \"ChiefName\": \"horn\", " +
            "\"Members\": [{\"CharGuid\": 100001, \"CharName\": \"horn\", \"CharLevel\": 2, \"GuildPosition\": 1}]}}\n" +
            "on CG_GuildHorn_Ask GC_GuildHorn_Ret {\"Ret_Type\": 1}\n");
        // VIP level 4 comes from a pushed message, so seeing it shows that the pushed data has
        // been applied.
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.VipLvl == 4, 600);
        EngineHost.RunFrames(100);

        // The function menu's 军团 opens the guild window; its horn button opens 384, whose send asks the server.
        GameStart.ClickMenuEntry(12);
        const string HornBtn = "UI Root/PopUIRoot/GuildChooseTabUI/MainPanel/GuildInfoPanel/m_lstUIButton/3";
        GameStart.RunUntil(() => EngineHost.Find(HornBtn) != null && EngineHost.Find(HornBtn).activeInHierarchy, 300);
        GameStart.Click(HornBtn);
        GameStart.RunUntil(() => EngineHost.Find(Horn + "4") != null, 300);
        // The text is typed before the send button is clicked, so the ask carries it.
        EngineHost.Type(Horn + "6", "hello guild");
        EngineHost.Click(Horn + "4");
        // Exactly one ask: one send click yields one message.
        GameStart.RunUntil(() => play.Received("CG_GuildHorn_Ask") == 1, 300);
        GameStart.RunUntil(() => EngineHost.Find(Tip) != null && EngineHost.Find(Tip).GetComponent<UILabel>().text == "军团号角发送成功", 300);
    }
}
