using UnityEngine;
using Xunit;

[Collection("engine")]
public class GuildBattleAssignTests
{
    // The champion guild's chief opens the reward assigning, picks the second member (Bob), closes
    // it and opens it again: the first member (Alice) is selected again and the assign button shows.
    [Fact]
    public void ReopeningTheAssignPanelSelectsTheFirstMemberAndShowsTheAssignButton()
    {
        using var play = new Play("champion",
            "GC_UserBaseData {\"GuildId\": 7}\n" +
            "GC_GetAllGuildMembersData_Ret {\"Result\": 105, \"Stage\": 0, \"GuildData\": {\"Guid\": 7, \"Name\": \"Dragons\", \"Members\": [" +
            "{\"CharGuid\": 501, \"CharName\": \"Alice\", \"GuildPosition\": 1, \"CharLevel\": 10}, " +
            "{\"CharGuid\": 502, \"CharName\": \"Bob\", \"GuildPosition\": 2, \"CharLevel\": 5}]}}\n" +
            "GC_RequestGuildBlessInfo {\"ChampionInfo\": {\"GuildGuid\": 7, \"WinCount\": 3, \"ItemIdList\": [102000001, 102000002]}}\n");
        // The champion info and the member list come from separate messages, so both are awaited
        // before the window opens.
        GameStart.RunUntil(() => GameManager.gameManager.GuildManager.GuildBattle.Champion.WinCount == 3
            && GameManager.gameManager.GuildManager.GetGuildMemList().Count == 2, 600);
        UIManager.ShowUI(UIInfo.ChampionAward);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.ChampionAward) != null, 300);
        GameObject window = UIManager.GetUIByUIInfo(UIInfo.ChampionAward);
        GameObject assign = window.transform.Find("RewardAssign/AssignBtn").gameObject;

        AttributeList attrs = window.GetComponent<AttributeList>();
        Transform grid = attrs.m_lstGameObj[8].transform;

        GameStart.Click(GameStart.PathOf(window.transform.Find("RewardOp/AssignBtn").gameObject));
        // Bob's row is grid child 1, addressed by its name with the '#1' suffix.
        GameStart.Click(GameStart.PathOf(grid.gameObject) + "/" + grid.GetChild(1).name + "#1");
        GameStart.Click(GameStart.PathOf(attrs.m_lstUIButton[0].gameObject));
        // Closing the panel hides the assign button; the reopen below must show it again.
        Assert.False(assign.activeSelf);

        GameStart.Click(GameStart.PathOf(window.transform.Find("RewardOp/AssignBtn").gameObject));
        Assert.True(assign.activeSelf);
        // ChooseSprite marks the selected row: after the reopen only child 0, Alice's row, shows
        // it.
        Assert.True(grid.GetChild(0).Find("ChooseSprite").gameObject.activeSelf);
        Assert.False(grid.GetChild(1).Find("ChooseSprite").gameObject.activeSelf);
    }
}
