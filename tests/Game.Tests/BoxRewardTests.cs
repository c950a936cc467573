using UnityEngine;
using Xunit;

[Collection("engine")]
public class BoxRewardTests
{
    const string Box = "UI Root/PopUIRoot/baoxiang/";

    // A box opened, then another from its window's button with more rewards than the first: the
    // window reuses the first's slots and places every reward, highest quality first (rewards 4, 3,
    // 2, 1, 0 by quality 5, 4, 3, 2, 1).
    [Fact]
    public void ASecondBoxWithMoreRewardsShowsEachRewardByQuality()
    {
        using var play = new Play("hero",
            "GC_ItemList {\"m_lstComItemInBag\": [{\"ItemGuid\": 101, \"ItemId\": 102000001, \"ItemCount\": 2}]}\n" +
            "GC_OpenBoxInfo {\"BoxId\": 102000001, \"AwardItemId\": [102000001, 102000002, 103050001], \"AwardItemCount\": [1, 1, 1]}\n" +
            "on CG_USE_ITEM GC_OpenBoxInfo {\"BoxId\": 102000001, \"AwardItemId\": [102000001, 103050001, 102500062, 110010043, 110010053], \"AwardItemCount\": [1, 1, 1, 1, 1]}\n");
        GameStart.RunUntil(() => EngineHost.Find(Box + "m_lstGameObj/1") != null && EngineHost.Find(Box + "m_lstGameObj/1").transform.childCount == 3, 1500);

        GameStart.Click(Box + "m_lstUIButton/0");
        Transform grid = EngineHost.Find(Box + "m_lstGameObj/1").transform;
        GameStart.RunUntil(() => grid.GetChild(0).name == "4", 1500);
        EngineHost.RunFrames(120);

        string names = "";
        for (int i = 0; i < grid.childCount; i++)
            names += grid.GetChild(i).name + (grid.GetChild(i).gameObject.activeSelf ? "" : "-");
        Assert.Equal("43210", names);
    }
}
