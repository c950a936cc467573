using UnityEngine;
using Xunit;

[Collection("engine")]
public class RunningEventMenuTests
{
    [Fact]
    public void TheRunningEventMenuListsEachRunningEventOnce()
    {
        // The server opened today, so the opening ranking (Tab_AllActivity 1) runs; nothing else does.
        using var play = new Play("events");

        // As a racing mission's go opens it (Tab_XingYuTicketMission.UI).
        UIManager.ShowUI(UIInfo.ActivityPanel);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.ActivityPanel) != null, 300);
        EngineHost.RunFrames(2);

        Transform tags = EngineHost.Find(GameStart.PathOf(UIManager.GetUIByUIInfo(UIInfo.ActivityPanel)) + "/PanelAll/TagList").transform;
        Assert.Equal(1, tags.childCount);
        Assert.Equal("1", tags.GetChild(0).name);
    }
}
