using UnityEngine;
using Xunit;

[Collection("engine")]
public class MergeConsumeRankTests
{
    [Fact]
    public void AShorterLeaderboardHidesTheRowsOfTheLongerOne()
    {
        using var play = new Play("hero",
            "wait 1\n" +
            "GC_MergeRankActivity_Ret {\"Action\": 0, \"ActivityId\": 0, \"Data\": {\"RankList\": [{\"StrParam1\": \"Ann\", \"IntParam1\": 900}, {\"StrParam1\": \"Bob\", \"IntParam1\": 800}, {\"StrParam1\": \"Cid\", \"IntParam1\": 700}]}}\n" +
            "wait 1\n" +
            "GC_MergeRankActivity_Ret {\"Action\": 0, \"ActivityId\": 0, \"Data\": {\"RankList\": [{\"StrParam1\": \"Dan\", \"IntParam1\": 999}]}}\n");
        // The consume rank tip (830) shows the three ranked players, then the update with one.
        UIManager.ShowUI(830);
        GameStart.RunUntil(() => EngineHost.Screen().Contains("[UILabel: Cid]"), 1500);
        GameStart.RunUntil(() => EngineHost.Screen().Contains("[UILabel: Dan]"), 1500);

        string screen = EngineHost.Screen();
        Assert.DoesNotContain("[UILabel: Bob]", screen);
        Assert.DoesNotContain("[UILabel: Cid]", screen);
    }
}
