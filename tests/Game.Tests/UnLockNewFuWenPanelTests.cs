using UnityEngine;
using Xunit;

[Collection("engine")]
public class UnLockNewFuWenPanelTests
{
    // The rune unlock panel opened (as CopySceneEndData opens it) for a tower progress that unlocks
    // no rune has nothing to reveal and no continue button: it closes instead of staying open.
    [Fact]
    public void ThePanelWithNoRuneUnlockedCloses()
    {
        using var play = new Play("runeless");

        UIManager.ShowUI(UIInfo.UnLockFuWen);
        EngineHost.RunFrames(30);

        Assert.Null(UIManager.GetUIByUIInfo(UIInfo.UnLockNewFuWenPanel));
    }
}
