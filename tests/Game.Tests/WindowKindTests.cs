using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class WindowKindTests
{
    [Fact]
    public void TheChapterCardShowsWithThePopUpsHidden()
    {
        // Mission 1 (its row names a chapter) handed in with its dialogue: the complete window (71) hides the
        // pop-ups' root after a second, then opens the chapter card (72).
        using var play = new Play("chapter", "GC_Sync_MissionCommitFlag {\"MissionCommitFlag\": \"AA==\", \"MissionId\": 1, \"commited\": true, \"showDialogue\": true}\n");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MissionChapUI) != null, 600);
        EngineHost.RunFrames(1);
        Assert.False(EngineHost.Find("UI Root/PopUIRoot").activeSelf);
        Assert.True(UIManager.GetUIByUIInfo(UIInfo.MissionChapUI).activeInHierarchy);
    }
}
