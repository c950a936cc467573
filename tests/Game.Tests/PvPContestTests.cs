/*
 * Drives the PvP contest panel from a pushed rank reply. The first test checks that the reply is
 * stored and that its win ratio and rank are shown. The second sends a reply that marks a match in
 * progress, presses the match button, and checks that only a cancel is sent.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PvPContestTests
{
    const string Panel = "UI Root/PopUIRoot/PvPContestPanel";

    [Fact]
    public void TheServersRankReplyOpensTheContestPanelWithTheRolesRecord()
    {
        // The rank reply alone opens the panel; no click is needed.
        using var play = new Play("contender",
            "wait 1\n" +
            "GC_GetPvpRankData_Ret {\"Result\": 1, \"PvpRankData\": {\"PlayerId\": 1, \"WinNum\": 3, \"LoseNum\": 1, \"WinningStreak\": 2, \"MaxWinningStreak\": 2, \"Score\": 1500, \"Rank\": 12}, \"Time\": 600, \"PvpType\": 1, \"IsPvpMatch\": false, \"FirstWinGift\": 0, \"FiveBattleGift\": 0}\n");

        // The reply is kept and shown: wins of battles, the score and the rank.
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.PvPContestPanel) != null, 2400);
        EngineHost.RunFrames(2);
        Assert.Equal(12, GameManager.gameManager.PlayerDataPool.PvPContestData.RankData.Rank);
        // Shown as wins over battles: WinNum 3 over WinNum + LoseNum, 3 + 1 = 4.
        Assert.Equal("3/4", EngineHost.Find(Panel + "/m_lstLabel/2").GetComponent<UILabel>().text);
        Assert.Equal("12", EngineHost.Find(Panel + "/m_lstLabel/17").GetComponent<UILabel>().text);
    }

    [Fact]
    public void TheMatchButtonWhileMatchingCancelsTheMatch()
    {
        using var play = new Play("contender",
            "wait 1\n" +
            "GC_GetPvpRankData_Ret {\"Result\": 1, \"PvpRankData\": {\"PlayerId\": 1, \"WinNum\": 3, \"LoseNum\": 1, \"WinningStreak\": 2, \"MaxWinningStreak\": 2, \"Score\": 1500, \"Rank\": 12}, \"Time\": 600, \"PvpType\": 1, \"IsPvpMatch\": true, \"FirstWinGift\": 0, \"FiveBattleGift\": 0}\n");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.PvPContestPanel) != null, 2400);
        EngineHost.RunFrames(2);
        Assert.Equal("取消匹配", EngineHost.Find(Panel + "/m_lstLabel/8").GetComponent<UILabel>().text);

        // While matching the button reads 取消匹配: a press cancels, it asks no second match.
        GameStart.Click(Panel + "/m_lstUIButton/1");
        // The test waits for either message, so sending the wrong one fails the asserts below
        // instead of timing out.
        GameStart.RunUntil(() => play.Received("CG_PvpMatchCancel") + play.Received("CG_PvpMatch") > 0, 600);
        Assert.Equal(1, play.Received("CG_PvpMatchCancel"));
        Assert.Equal(0, play.Received("CG_PvpMatch"));
    }
}
