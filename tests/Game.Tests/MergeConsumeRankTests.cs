using UnityEngine;
using Xunit;

[Collection("engine")]
public class MergeConsumeRankTests
{
    [Fact]
    public void AShorterLeaderboardHidesTheRowsOfTheLongerOne()
    {
        using var play = new Play("hero");
        // The consume rank tip (830) shows the three ranked players, then the update with one
        // (each sent at the client's next ping, once the tip is open).
        UIManager.ShowUI(UIInfo.MergeConsumeRankTip);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MergeConsumeRankTip) != null, 300);
        System.IO.File.WriteAllText(play.Script, "on Msg_Ping GC_MergeRankActivity_Ret {\"Action\": 0, \"ActivityId\": 0, \"Data\": {\"RankList\": [{\"StrParam1\": \"Ann\", \"IntParam1\": 900}, {\"StrParam1\": \"Bob\", \"IntParam1\": 800}, {\"StrParam1\": \"Cid\", \"IntParam1\": 700}]}}\n");
        GameStart.RunUntil(() => EngineHost.Screen().Contains("[UILabel: Cid]"), 6000);
        System.IO.File.WriteAllText(play.Script, "on Msg_Ping GC_MergeRankActivity_Ret {\"Action\": 0, \"ActivityId\": 0, \"Data\": {\"RankList\": [{\"StrParam1\": \"Dan\", \"IntParam1\": 999}]}}\n");
        GameStart.RunUntil(() => EngineHost.Screen().Contains("[UILabel: Dan]"), 6000);

        string screen = EngineHost.Screen();
        Assert.DoesNotContain("[UILabel: Bob]", screen);
        Assert.DoesNotContain("[UILabel: Cid]", screen);
    }
}
